/*
 * Describes a circular arc by its center, start point, end point and winding, and derives its
 * start angle, signed sweep and small-or-large class. Only the four-argument constructor calls
 * Caculate, so changing the points later does not update those values. Angles are in degrees,
 * counted anticlockwise from +X with Y treated as pointing up. ToPoints turns the arc into a
 * polyline, and GetRotatePoint rotates any point about a center using the same angle helpers.
 */
using System;
using System.Collections.Generic;
using DalbeTec.Shapes;
using System.Windows.Forms;

namespace DalbeTec
{
    public class MapArc
    {
         public MapArc(MapPoint center, MapPoint ptFrom, MapPoint ptTo,SweepDirection sweepDirection)
        {
            this.Center = center;
            this.PtFrom = ptFrom;
            this.PtTo = ptTo;
            this.SweepDirection = sweepDirection;
            Caculate();
        }

        public MapArc()
        {

        }

        /// <summary>
        /// 圆心
        /// </summary>
        public MapPoint Center { get; set; }
        /// <summary>
        /// 起始点
        /// </summary>
        public MapPoint PtFrom { get; set; }
        /// <summary>
        /// 结束点
        /// </summary>
        public MapPoint PtTo { get; set; }

        /// <summary>
        /// 绕向
        /// </summary>
        public SweepDirection SweepDirection { get; set; }

        /// <summary>
        /// 起始角度
        /// </summary>
        public double FromAngle { get; internal set; }

        /// <summary>
        /// 扫过角度
        /// </summary>
        public double SweepAngle { get; internal set; }

        /// <summary>
        /// 大小弧
        /// </summary>
        public SmallOrLargeArc SmallOrLargeArc { get; internal set; }

        /// <summary>
        /// 半径
        /// </summary>
        public double Radius
        {
            get
            {
                // Measured to PtFrom only, on the assumption that PtTo lies on the same circle.
                return Convert.ToDouble(Math.Sqrt(Math.Pow(this.Center.X - this.PtFrom.X, 2) + Math.Pow(this.Center.Y - this.PtFrom.Y, 2)));
            }
        }

        /// <summary>
        /// 转换成多段线
        /// </summary>
        /// <returns></returns>
        public List<MapPoint> ToPoints()
        {
            List<MapPoint> ptList = new List<MapPoint>();
            // 50 steps give 51 points, including PtFrom.
            int segment = 50;
            
            
            double sweepAngleEach = SweepAngle / segment;
            double sweepAngle = FromAngle;
            ptList.Add(this.PtFrom);
            for (int i = 0; i < segment; i++)
            {
                // The angle is accumulated step by step, so the last point is computed rather than
                // copied from PtTo.
                sweepAngle += sweepAngleEach;
                ptList.Add(GetPointOnArc(this.Center,Radius, sweepAngle));
            }
            return ptList;
        }

        private void Caculate()
        {
            this.FromAngle = GetAngle(this.Center, this.PtFrom);
            double toAngle = GetAngle(this.Center, this.PtTo);
            // Both angles lie in [0, 360], so this direct difference lies strictly between -360
            // and 360.
            double sweepAngleCCW = toAngle - FromAngle;
            // The other way round has magnitude 360 - |ccw| and the opposite sign. For example,
            // 30→120 gives ccw = 90 and other = -270, while 120→30 gives ccw = -90 and other =
            // 270.
            double sweepAngleCCW_Click = 360 - Math.Abs(sweepAngleCCW);
            if (sweepAngleCCW > 0)
            {
                if (sweepAngleCCW_Click > 0)
                    sweepAngleCCW_Click = -sweepAngleCCW_Click;
            }
            else
            {
                if (sweepAngleCCW_Click < 0)
                    sweepAngleCCW_Click = -sweepAngleCCW_Click;
            }
            double radius = Radius;
         
            // arcTop is the point halfway along the direct sweep, which places it on the arc that
            // sweepAngleCCW spans.
            double arcTopAngle = FromAngle + sweepAngleCCW / 2;
            MapPoint arcTop = GetPointOnArc(this.Center, radius, arcTopAngle);
            List<MapPoint> list = new List<MapPoint>();
            list.Add(this.PtFrom);
            list.Add(arcTop);
            list.Add(this.PtTo);
            MapPoint point1 = new MapPoint(arcTop.X - PtFrom.X, arcTop.Y - PtFrom.Y);
            MapPoint point2 = new MapPoint(arcTop.X - PtTo.X, arcTop.Y - PtTo.Y);

            double L1 = Math.Sqrt(point1.X * point1.X + point1.Y * point1.Y);
            double L2 = Math.Sqrt(point2.X * point2.X + point2.Y * point2.Y);
            // This is the cosine of the angle at arcTop subtended by the two endpoints. An
            // inscribed angle is under 90 degrees on the major arc, so a positive cosine means the
            // arc through arcTop is the large one.
            double cosAngle = (point1.X * point2.X + point1.Y * point2.Y) / (L1 * L2);
            // When the turn From→arcTop→To matches the requested winding, the arc through arcTop
            // is kept with the direct sweep. Otherwise the complementary arc is used, and its
            // class is the opposite.
            if (IsCCWPolygon(PtFrom, arcTop, PtTo) == SweepDirection)
            {
                SweepAngle = sweepAngleCCW;
                if (cosAngle>0)
                {
                    this.SmallOrLargeArc = SmallOrLargeArc.Large;
                }
                else
                {
                    this.SmallOrLargeArc = SmallOrLargeArc.Small;
                }
               
            }
            else
            {
                SweepAngle = sweepAngleCCW_Click;
                if (cosAngle > 0)
                {
                    this.SmallOrLargeArc = SmallOrLargeArc.Small;
                }
                else
                {
                    this.SmallOrLargeArc = SmallOrLargeArc.Large;
                }
            }
        }

        private double GetAngle(MapPoint center,MapPoint pt)
        {
            // When center.X equals pt.X, k is ±infinity and Atan gives 90 degrees. The branches
            // below then return 90 for a point straight above the center and 270 for a point
            // straight below it.
            double k = (center.Y - pt.Y) / (center.X - pt.X);
            double angle = Convert.ToDouble(Math.Atan(Math.Abs(k)) * 180 / Math.PI);
            // The quadrant is chosen from the signs. For center (0,0) and pt (-1,1), angle = 45
            // becomes 135. A point straight to the right gives 360 rather than 0.
            if (pt.X > center.X)
            {
                if (pt.Y > center.Y)
                    return angle;
                else
                    return 360-angle;
            }
            else
            {
                if (pt.Y > center.Y)
                    return 180 - angle;
                else
                    return 180 + angle;
            }
        }

        private MapPoint GetPointOnArc(MapPoint center,double  radius,double sweepAngle)
        {
            // % keeps the sign, so -30 stays -30 and is lifted to 330 below. The absolute cos and
            // sin values are the same for both angles.
            double angleNew = (sweepAngle*1) % 360;
            double x = Math.Abs(radius * Math.Cos(angleNew*Math.PI/180));
            double y = Math.Abs( radius * Math.Sin(angleNew*Math.PI/180));
            if (angleNew > 360) angleNew -= 360;
            if (angleNew < 0) angleNew = 360 + angleNew;
            // The quadrant restores the signs that Abs removed. At 135 degrees, x is made negative
            // while y stays positive.
            if (angleNew < 90)
            {
            }
            else if (angleNew < 180)
            {
                x = x * -1;
            }
            else if (angleNew < 270)
            {
                x = x*-1;
                y = y * -1;
            }
            else
            {
                y = y * -1;
            }
            return new MapPoint(Convert.ToDouble(center.X + x), Convert.ToDouble(center.Y + y));
        }

        public MapPoint GetRotatePoint(MapPoint center,MapPoint pt,double sweepAngle)
        {
            // A point equal to the center, whether the same object or the same coordinates, is
            // returned unchanged. This avoids the 0/0 slope in GetAngle.
            if((object)center==(object)pt)
            {
                return pt;
            }
            if (center.X == pt.X && center.Y == pt.Y)
            {
                return pt;
            }
            double radius = Math.Sqrt(Math.Pow(center.X - pt.X, 2) + Math.Pow(center.Y - pt.Y, 2));
            double angle = GetAngle(center, pt);
            // A positive sweepAngle turns the point anticlockwise in this angle convention.
            double newAngle = angle+sweepAngle;
            MapPoint newPoint = GetPointOnArc(center, radius, newAngle);
            return newPoint;
        }

        public SweepDirection IsCCWPolygon(MapPoint pt1, MapPoint pt2, MapPoint pt3)
        {
            MapPoint vector1 = new MapPoint(pt2.X-pt1.X,pt2.Y-pt1.Y);
            MapPoint vector2 = new MapPoint(pt3.X - pt2.X, pt3.Y - pt2.Y);
            // The z-component of the cross product of two successive edges. A positive value maps
            // to Clockwise, while zero (collinear points included) or a negative value maps to
            // Counterclockwise.
            double temp = (vector1.X * vector2.Y - vector1.Y * vector2.X);
            if (temp > 0)
            {
                return SweepDirection.Clockwise;
            }
            else
            {
                return SweepDirection.Counterclockwise;
            }
        }
    }
}
