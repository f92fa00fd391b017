/*
 * Stateless geometry helpers for the drawing code: a sign test, squaring, projecting a point onto
 * a line, stepping a grid coordinate, a winding-angle point-in-polygon test, point distance, a
 * large-arc test and chord lengths across a circle. Each method works only on its arguments and
 * shares no state with the others, so they can be called in any order.
 */
using System;
using System.Collections.Generic;

using System.Drawing;

namespace DalbeTec
{
    public static partial class Common
    {
        /// <summary>
        /// Returns true for zero and positive values; NaN compares false and so returns false.
        /// </summary>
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

        /// <summary>
        /// 计算点到线段的垂线与线段的交点
        /// </summary>
        /// <param name="p1">线段第一个点坐标</param>
        /// <param name="p2">线段第二个点坐标</param>
        /// <param name="p0">外部点坐标</param>
        public static Point Foot(PointF p1, PointF p2, PointF p0)
        {
            float k = (float)((p2.Y - p1.Y) / (p2.X - p1.X));
            float m = (float)((p2.X - p1.X) / (p2.Y - p1.Y));

            float k1 = ((p2.X * p2.X - p1.X * p1.X) + (p2.Y * p2.Y - p1.Y * p1.Y)) / 2.0f;

            // np4 is the projection parameter t = ((p0 - p1)·(p2 - p1)) / |p2 - p1|², and the foot
            // is p1 + t(p2 - p1); t is not clamped to 0..1, so the result can lie on the line
            // beyond the segment. Example: p1 (0,0), p2 (10,0), p0 (3,5) gives t = 30/100 = 0.3
            // and the point (3,0).
            float np4 = ((p0.X - p1.X) * (p2.X - p1.X) + (p0.Y - p1.Y) * (p2.Y - p1.Y)) / ((p2.X - p1.X) * (p2.X - p1.X) + (p2.Y - p1.Y) * (p2.Y - p1.Y));
            float np3 = p1.Y + np4 * (p2.Y - p1.Y);
            float np2 = p1.X + np4 * (p2.X - p1.X);

            // The int cast truncates toward zero, so (2.9, -2.9) becomes (2, -2).
            return new Point((int)(np2), (int)(np3));
        }

        /// <summary>
        /// Moves x by R for dx = ±1 and by 2R for dx = ±2; dx of 0 or any other value returns x.
        /// Example: x = 10, dx = -2, R = 3 gives 10 - 6 = 4.
        /// </summary>
        public static int Next(int x, int dx, int R)
        {
            int diameter2 = R << 1;

            switch (dx)
            {
                case -2:
                    return x - diameter2;
                case -1:
                    return x - R;
                case 0:
                    return x;
                case 1:
                    return x + R;
                case 2:
                    return x + diameter2;
            }

            return x;//for default
        }        

        //Determine whether a point is in a closed graphics
        public static bool IsPointWithin(PointF pt, List<PointF> ptCollection)
        {
            int nCount = ptCollection.Count;

            double jiaodu = 0;
            double OAX, OAY;
            double OBX, OBY;

            // Each edge adds the angle it subtends at pt, signed by its cross product; the modulo
            // includes the edge from the last point back to the first. Example: square
            // (0,0),(2,0),(2,2),(0,2) with pt (1,1) adds π/2 four times, one full turn, so true;
            // pt (3,1) sums to 0, so false.
            for (int i = 0; i < nCount; i++)
            {
                //Vector OA
                OAX = ptCollection[i % nCount].X - pt.X;
                OAY = ptCollection[i % nCount].Y - pt.Y;
                //Vector OB
                OBX = ptCollection[(i + 1) % nCount].X - pt.X;
                OBY = ptCollection[(i + 1) % nCount].Y - pt.Y;
                //Angle between vectors
                double fAngle = Math.Abs(Math.Atan2(OAX * OBY - OAY * OBX, OAX * OBX + OAY * OBY));
                //Cross product
                double fACrossB = OAX * OBY - OAY * OBX;

                if (fACrossB >= 0)//a counterclockwise happens
                    jiaodu += fAngle;
                else
                    jiaodu -= fAngle;
            }
            // Rounding to whole turns absorbs float error; zero turns means outside, and an empty
            // list also returns false.
            jiaodu = Math.Round(jiaodu / (2 * Math.PI), 0);

            if (jiaodu == 0)
                return false;

            return true;
        }

        public static double GetLenByPoint(PointF p1, PointF p2)
        {
            return Math.Sqrt(Math.Pow((double)(p1.X - p2.X), 2d) + Math.Pow((double)(p1.Y - p2.Y), 2d));
        }

        /// <summary>
        /// Places the start at (x1, y1) = (0, -1) on a unit circle and the end at (cos, sin) of
        /// deltaAngle in radians, then decides from the relative heights of start and end.
        /// </summary>
        public static bool IsArcLarge(PointF start, PointF end, float deltaAngle)
        {
            //判断该圆弧是否是大角度弧
            float x1 = 0;//第一点与圆心的X距离
            float y1 = -1;//第一点与圆心的Y距离
            float x2 = (float)Math.Cos(deltaAngle);
            float y2 = (float)Math.Sin(deltaAngle);

            // Since x1 is 0, the else branch decides this case: true exactly when sin(deltaAngle)
            // > 0.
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
                    // If (x2, y2) has a larger y than the line through (0, -1) with slope (end.X -
                    // start.X) / (start.Y - end.Y), the result is false; on or below it, true.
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
        /// Returns num/2 chord lengths 2·sqrt(r² - (r - d)²) for chords at depth d in from the
        /// circle's edge: d = (i + 0.5)·aperture for even num, d = i·aperture for odd num. Example:
        /// radius 10, aperture 4, num 4 gives 12 and about 18.33; num 5 gives 0 and 16.
        /// </summary>
        public static List<double> GetLenArray(int num, double radius, double aperture)
        {
            var result = new List<double>();
            if (num % 2 == 0)
            {
                for (int i = 0; i < num / 2; i++)
                {
                    result.Add(2 * Math.Sqrt((Math.Pow(radius, 2) - Math.Pow((radius - (i + 0.5) * aperture), 2))));
                }
            }
            else
            {
                // num / 2 is integer division before the cast, so num 5 runs i = 0 and 1.
                for (int i = 0; i < Math.Floor((double)(num / 2)); i++)
                {
                    result.Add(2 * Math.Sqrt((Math.Pow(radius, 2) - Math.Pow((radius - i * aperture), 2))));
                }
            }

            return result;
        }
    }
}
