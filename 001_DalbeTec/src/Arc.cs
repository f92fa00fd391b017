/*
 * Models a circular arc from a center, a start point, an end point and a sweep direction, and
 * turns it into a list of sample points. The four-argument constructor stores the inputs and runs
 * Caculate, which works out FromAngle, the signed SweepAngle and SmallOrLargeArc. ToPoints then
 * steps from FromAngle by SweepAngle through GetPointOnArc. All angles are in degrees, measured
 * from the +X axis toward +Y by GetAngle. GetPointOnArc maps an angle back to a point by the same
 * rule, so the two must stay in step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

namespace DalbeTec
{
    public class Arc
    {
        #region Ctor

        public Arc(PointF center, PointF ptFrom, PointF ptTo, SweepDirection sweepDirection)
        {
            this.Center = center;
            this.PtFrom = ptFrom;
            this.PtTo = ptTo;
            this.SweepDirection = sweepDirection;

            Caculate();
        }

        /// <summary>
        /// Leaves every property at its default. Within this class FromAngle, SweepAngle and
        /// SmallOrLargeArc are set only by Caculate, so assigning the points afterwards does not
        /// compute them.
        /// </summary>
        public Arc()
        {

        }
        #endregion

        #region Properties
        public PointF Center { get; set; }

        public PointF PtFrom { get; set; }

        public PointF PtTo { get; set; }

        public SweepDirection SweepDirection { get; set; }

        public float FromAngle { get; internal set; }

        public float SweepAngle { get; internal set; }

        /// <summary>
        /// Measured from Center to PtFrom only. PtTo is not consulted, so an end point off the
        /// circle still gives sample points on this radius.
        /// </summary>
        public float Radius
        {
            get
            {
                PointF p1 = this.Center;
                float radius = Convert.ToSingle(Math.Sqrt(Math.Pow(p1.X - this.PtFrom.X, 2) + Math.Pow(Center.Y - this.PtFrom.Y, 2)));
                return radius;
            }
        }
        public SmallOrLargeArc SmallOrLargeArc { get; internal set; }

        public RectangleF Rect
        {
            get
            {
                PointF ct = this.Center;
                return new RectangleF(ct.X - this.Radius, this.Center.Y - Radius, Radius * 2, Radius * 2);
            }
        }
        #endregion

        /// <summary>
        /// Changes an arc to a series of points.
        /// </summary>
        /// <returns></returns>
        public List<PointF> ToPoints()
        {
            List<PointF> re = new List<PointF>();
            // Returns PtFrom plus 50 computed points, 51 in all. The last one lands at FromAngle +
            // SweepAngle, which is the direction of PtTo. For a SweepAngle of -270 each step is
            // -5.4 degrees.
            int pointNumber = 50;

            float stepAngle = this.SweepAngle / pointNumber;
            float ang = this.FromAngle;
            re.Add(PtFrom);
            for (int i = 0; i < pointNumber; i++)
            {
                ang += stepAngle;
                re.Add(GetPointOnArc(this.Center, this.Radius, ang));
            }

            return re;
        }

        #region private method

        private void Caculate()
        {
            //compute from angle to nodeFrom
            FromAngle = GetAngle(Center, PtFrom);

            //compute from angle to nodeTo
            float toAngle = GetAngle(Center, PtTo);

            // There are two candidate sweeps: the plain difference of the two angles, and its
            // complement going the other way round with the opposite sign. For example, 45 to 135
            // gives angle 90 and angle2 -270.
            float angle = toAngle - FromAngle;//recommended direction
            float angle2 = 360 - Math.Abs(angle);//opposite direction

            // Gives angle2 the sign opposite to angle. When angle is 0, angle2 stays at +360.
            if (angle > 0)
            {
                if (angle2 > 0)
                {
                    angle2 = -angle2;
                }
            }
            else
            {
                if (angle2 < 0)
                {
                    angle2 = -angle2;
                }
            }

            //取得圆弧上的一点
            double r = Radius;
            // The midpoint of the arc that the plain difference sweeps; for 45 to 135 it lies at
            // 90 degrees.
            float calculateAngle = FromAngle + angle / 2;//角度 
            PointF ptAtArc = GetPointOnArc(this.Center, r, calculateAngle);//取得中间点的坐标

            //三点排序
            List<PointF> orderPointList = new List<PointF>();
            orderPointList.Add(PtFrom);
            orderPointList.Add(ptAtArc);
            orderPointList.Add(PtTo);

            //计算长大圆弧，判断矢量角度
            PointF pmn = new PointF(ptAtArc.X - PtFrom.X, ptAtArc.Y - PtFrom.Y);
            PointF pmp = new PointF(ptAtArc.X - PtTo.X, ptAtArc.Y - PtTo.Y);
            double v1 = Math.Sqrt(pmn.X * pmn.X + pmn.Y * pmn.Y);
            double v2 = Math.Sqrt(pmp.X * pmp.X + pmp.Y * pmp.Y);
            double angleResult = (pmn.X * pmp.X + pmn.Y * pmp.Y) / (v1 * v2);

            // When the turn from→mid→to matches the requested direction, the plain difference is
            // the sweep. Otherwise the complement is used, and the small/large verdict flips with
            // it.
            if (IsCCWPolygon(PtFrom, ptAtArc, PtTo) == this.SweepDirection)
            {
                SweepAngle = angle;
                if (angleResult > 0)
                    this.SmallOrLargeArc = SmallOrLargeArc.Large;
                else
                    this.SmallOrLargeArc = SmallOrLargeArc.Small;
            }
            else
            {
                SweepAngle = angle2;
                if (angleResult > 0)
                    this.SmallOrLargeArc = SmallOrLargeArc.Small;
                else
                    this.SmallOrLargeArc = SmallOrLargeArc.Large;
            }
        }

        /// <summary>
        /// Takes the reference angle from |dy/dx| and places it by quadrant. Seen from the origin,
        /// (1,1) gives 45, (-1,1) gives 135, (-1,-1) gives 225 and (1,-1) gives 315. A point
        /// straight along +X gives 360 rather than 0, and a point straight along +Y gives 90.
        /// </summary>
        private float GetAngle(PointF center, PointF pt)
        {
            double tan = (center.Y - pt.Y) / (center.X - pt.X);
            float angle = Convert.ToSingle(Math.Atan(Math.Abs(tan)) * 180 / Math.PI);
            if (pt.X > center.X)
            {
                if (pt.Y > center.Y)
                {
                    return angle;
                }
                else
                    return 360 - angle;
            }
            else
            {
                if (pt.Y > center.Y)
                {
                    return 180 - angle;
                }
                else
                    return 180 + angle;
            }
        }
        /// <summary>
        /// compute the to point if rotate the from point an angle.
        /// </summary>
        /// <param name="center">circle center</param>
        /// <param name="radius">circle radius</param>
        /// <param name="sweepAngle">rotate angle</param>
        /// <returns>the to point</returns>
        private PointF GetPointOnArc(PointF center, double radius, double sweepAngle)
        {
            // C# % keeps the sign of the dividend, so 450 becomes 90 while -90 stays -90 until the
            // fix below turns it into 270.
            double temp = 1 * sweepAngle % 360;
            // Only magnitudes are taken here; the quadrant tests below restore the signs. For
            // example, 135 degrees gives x = -0.707r and y = +0.707r.
            double x = Math.Abs(radius * Math.Cos(temp * Math.PI / 180));
            double y = Math.Abs(radius * Math.Sin(temp * Math.PI / 180));

            if (temp > 360)
            {
                temp -= 360;
            }

            if (temp < 0)
            {
                temp = 360 + temp;
            }

            if (temp < 90)
            {
                //do nothing
            }
            else if (temp < 180)
            {
                x *= -1;
            }
            else if (temp < 270)
            {
                x *= -1;
                y *= -1;
            }
            else
            {
                //x值不变，y值*-1
                y *= -1;
            }

            return new PointF(Convert.ToSingle(center.X + x), Convert.ToSingle(center.Y + y));
        }

        /// <summary>
        /// 将一角度对心旋转某一角度得到新的坐标点
        /// </summary>
        /// <param name="center"></param>
        /// <param name="pt"></param>
        /// <param name="sweepAngle"></param>
        /// <returns></returns>
        public PointF GetRotatePoint(PointF center, PointF pt, double sweepAngle)
        {
            // A coincident point has no direction, so it is returned unchanged and GetAngle is not
            // called.
            if (center == pt)
            {
                return pt;
            }
            double radius = Math.Sqrt(Math.Pow(center.X - pt.X, 2) + Math.Pow(center.Y - pt.Y, 2));


            //计算现在直线的角度
            float curAngle = GetAngle(center, pt);

            //计算旋转后的角度
            double newAngle = curAngle + sweepAngle;

            // Example: center (0,0) and pt (1,0) give 360 + 90 = 450, which reduces to 90 and
            // yields about (0,1).
            PointF newPoint = GetPointOnArc(center, radius, newAngle);

            return newPoint;
        }

        /// <summary>
        /// Uses the sign of the cross product of edges pt1→pt2 and pt2→pt3. A positive value maps
        /// to Clockwise; zero or a negative value, which includes collinear points, maps to
        /// Counterclockwise.
        /// </summary>
        public SweepDirection IsCCWPolygon(PointF pt1, PointF pt2, PointF pt3)
        {
            PointF vector1 = new PointF(pt2.X - pt1.X, pt2.Y - pt1.Y);
            PointF vector2 = new PointF(pt3.X - pt2.X, pt3.Y - pt2.Y);

            double crossValue = (vector1.X * vector2.Y - vector1.Y * vector2.X);
            if (crossValue > 0)//大于0证明是顺时针
            {
                return SweepDirection.Clockwise;
            }
            else
            {
                return SweepDirection.Counterclockwise;
            }

        }
        #endregion
    }
}
