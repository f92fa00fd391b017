/*
 * Static geometry helpers for shapes: grid stepping, a winding-angle point-in-polygon test,
 * projection of a point onto a line, a sign test, squaring, distance, a large-arc test and chord
 * lengths. The methods share no state and depend only on their arguments.
 */
using System;
using System.Collections.Generic;

using System.Drawing;

namespace DalbeTec.Shape
{
    public partial class Common
    {
        /// <summary>
        /// Returns x moved by R for dx = ±1 and by 2R for dx = ±2; dx of 0 or any other value
        /// returns x. Example: x = 5, dx = 1, R = 4 gives 9.
        /// </summary>
        public static int Next(int x, int dx, int R)
        {
            int nStep = R;
            int sStep = R * 2;

            if (dx == -2)
                return x - sStep;
            if (dx == -1)
                return x - nStep;
            if (dx == 0)
                return x;
            if (dx == 1)
                return x + nStep;
            if (dx == 2)
                return x + sStep;

            return x;
        }

        //判断某个点是否位于封闭图形内
        public static bool isPointWithin(PointF pt, List<PointF> ptCollection)
        {
            int nCount = ptCollection.Count;

            double jiaodu = 0;
            double OAX, OAY;
            double OBX, OBY;

            // Each edge, including the one from the last point back to the first through the
            // modulo, adds its subtended angle in 0..π from Atan2 of |cross| and dot, signed by
            // the cross product. Example: square (0,0),(4,0),(4,4),(0,4) with pt (2,2) adds π/2
            // four times, one turn, so true; pt (5,2) totals 0, so false.
            for (int i = 0; i < nCount; i++)
            {
                //向量OA
                OAX = ptCollection[i % nCount].X - pt.X;
                OAY = ptCollection[i % nCount].Y - pt.Y;
                //向量OB
                OBX = ptCollection[(i + 1) % nCount].X - pt.X;
                OBY = ptCollection[(i + 1) % nCount].Y - pt.Y;
                //向量的乘积
                double fDot = OAX * OBX + OAY * OBY;
                //叉集                               
                double fACrossB = OAX * OBY - OAY * OBX;
                double fAngle = Math.Atan2(Math.Abs(fACrossB), fDot);
                if (fACrossB >= 0)//逆时针发生了变化
                    jiaodu += fAngle;
                else
                    jiaodu -= fAngle;
            }
            // Rounding to whole turns absorbs float error; zero turns means outside, and an empty
            // list returns false.
            jiaodu = Math.Round(jiaodu / (2 * Math.PI), 0);
            if (jiaodu == 0)
                return false;
            return true;
        }

        //计算给定点到线段的垂线与线段的交点
        public static Point foot(PointF p1, PointF p2, PointF p0)
        {
            float dx = p2.X - p1.X;
            float dy = p2.Y - p1.Y;

            // t is the projection parameter of p0 on the line through p1 and p2, not limited to
            // 0..1, so the foot may lie beyond the segment; equal p1 and p2 make the denominator
            // zero.
            float t = ((p0.X - p1.X) * dx + (p0.Y - p1.Y) * dy) / (dx * dx + dy * dy);

            float np2 = p1.X + t * dx;
            float np3 = p1.Y + t * dy;

            // The int cast truncates the coordinates toward zero.
            return new Point((int)(np2), (int)(np3));
        }

        public static bool GrtEqZero(float value)
        {
            if (value >= 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public static float Power(float num)
        {
            return num * num;
        }

        public static double GetLenByPoint(PointF p1, PointF p2)
        {
            return Math.Sqrt(Math.Pow((double)(p1.X - p2.X), 2d) + Math.Pow((double)(p1.Y - p2.Y), 2d));
        }

        /// <summary>
        /// Puts the start at (0, -1) and the end at (cos, sin) of deltaAngle in radians; with equal
        /// Y values the result is true exactly when sin(deltaAngle) &gt; 0, since x1 is 0.
        /// </summary>
        public static bool IsArcLarge(PointF start, PointF end, float deltaAngle)
        {
            //判断该圆弧是否是大角度弧
            float x1 = 0;//第一点与圆心的X距离
            float y1 = -1;//第一点与圆心的Y距离
            float x2 = (float)Math.Cos(deltaAngle);
            float y2 = (float)Math.Sin(deltaAngle);

            if (start.Y - end.Y == 0)
            {
                if (x1 > 0)
                {
                    if (y2 > 0)
                    {

                        return false;
                    }
                    else
                    {

                        return true;
                    }

                }
                else
                {
                    if (y2 > 0)
                    {

                        return true;
                    }
                    else
                    {

                        return false;
                    }
                }
            }

            //判断圆弧上下
            if (start.Y - end.Y > 0)
            {
                if (x2 < 0)
                {

                    return false;
                }
                else
                {
                    // A point (x2, y2) with larger y than the line through (0, -1) with slope
                    // (end.X - start.X) / (start.Y - end.Y) gives false; on or below it, true.
                    if (y2 - (y1 + x2 * (end.X - start.X) / (start.Y - end.Y)) > 0)
                    {

                        return false;
                    }
                    else
                    {

                        return true;
                    }
                }


            }
            else
            {
                if (x2 > 0)
                {

                    return false;
                }
                else
                {
                    if (y2 - (y1 + x2 * (end.X - start.X) / (start.Y - end.Y)) > 0)
                    {

                        return false;
                    }
                    else
                    {

                        return true;
                    }
                }
            }
        }

        /// <summary>
        /// Returns num/2 chord lengths 2·sqrt(r² - (r - d)²), with d = (i + 0.5)·aperture for even
        /// num and d = i·aperture for odd num. Example: radius 5, aperture 2, num 2 gives d = 1 and
        /// length 6.
        /// </summary>
        public static List<double> GetLenArray(int num, double radius, double aperture)
        {
            List<double> result = new List<double>();
            if (num % 2 == 0)
            {
                for (int i = 0; i < num / 2; i++)
                {
                    result.Add(2 * Math.Sqrt((Math.Pow(radius, 2) - Math.Pow((radius - (i + 0.5) * aperture), 2))));
                }
            }
            else
            {
                for (int i = 0; i < Math.Floor((double)(num / 2)); i++)
                {
                    result.Add(2 * Math.Sqrt((Math.Pow(radius, 2) - Math.Pow((radius - i * aperture), 2))));
                }
            }

            return result;
        }
    }
}
