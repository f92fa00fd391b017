/*
 * Builds an Arc through two points from a sweep angle in degrees, a sweep direction and a
 * small-or-large choice. Each setter of the three arc settings rebuilds Arc at once. Setting
 * PtFrom or PtTo does not rebuild it, so Refresh must be called after the endpoints change. The
 * parameterless constructor leaves Arc null until a setter or Refresh runs. To find a center, the
 * code offsets the chord midpoint along the chord's perpendicular, and it mirrors that center
 * through the midpoint to get the second candidate.
 */
using System;
using System.Drawing;
using DalbeTec.Shapes;

namespace DalbeTec
{
    public class ArcWidth2Points
    {
        private SmallOrLargeArc _SmallOrLargeArc;
        /// <summary>
        /// Default sweep of 60 degrees. It is used until the SweepAngle setter runs.
        /// </summary>
        private double _SweepAngle = 60;
        private SweepDirection _SweepDirection = SweepDirection.Counterclockwise;
        public ArcWidth2Points(PointF ptFrom,PointF ptTo)
        {
            this.PtFrom = ptFrom;
            this.PtTo = ptTo;
            GetCenterPoint();
        }

        public ArcWidth2Points()
        { 
        
        }

        public PointF PtFrom { get; set; }

        public PointF PtTo { get; set; }

        public double SweepAngle
        {
            get
            {
                return _SweepAngle;
            }
            set
            {
                 _SweepAngle = value;
                GetCenterPoint();
            }
        }

        public SweepDirection SweepDirection
        {
            get
            {
                return _SweepDirection;
            }
            set
            {
                _SweepDirection = value;
                GetCenterPoint();
            }
        }

        public SmallOrLargeArc SmallOrLargeArc
        {
            get
            {
                return _SmallOrLargeArc;
            }
            set
            {
                _SmallOrLargeArc = value;
                GetCenterPoint();
            }
        }

        public Arc Arc
        {
            get;
            internal set;
        }

        public void Refresh()
        {
            GetCenterPoint();
        }

        private void GetCenterPoint()
        {
            // Stores the result in Arc, so Refresh and every setter share this one path.
            this.Arc = GetCenterPoint(this.PtFrom,this.PtTo,_SweepAngle,_SweepDirection,_SmallOrLargeArc);
        }

        private Arc GetCenterPoint(PointF ptFrom,PointF ptTo,double sweepAngle,SweepDirection sweepDirection,SmallOrLargeArc smallOrLargeArc)
        {
            PointF ptCenter = PointF.Empty;
            PointF ptCenterOther = PointF.Empty;
            ptCenter = PointF.Empty;
            double sweepAngleInRadian = sweepAngle * Math.PI / 180;
            PointF ptMiddle = new PointF((ptFrom.X + ptTo.X) / 2, (ptFrom.Y + ptTo.Y) / 2);
            // The chord length between the two endpoints.
            double length = Math.Sqrt(Math.Pow(ptFrom.X - ptTo.X, 2) + Math.Pow(ptFrom.Y - ptTo.Y, 2));
            if (ptFrom.Y == ptTo.Y)  //平行与X轴
            {
                // The distance from the midpoint to the center is (chord/2)/tan(angle/2). For a
                // chord of 2 and an angle of 90 degrees this is 1/tan(45°) = 1, which puts the
                // center 1 unit from the midpoint. At 180 degrees the tangent is huge and the
                // offset is near zero, so the center sits on the midpoint.
                float deltY = Convert.ToSingle(length / 2 / Math.Tan(sweepAngleInRadian / 2));
                ptCenter = new PointF(ptMiddle.X, ptMiddle.Y + deltY);
            }
            else if (ptFrom.X == ptTo.X)  //平行与Y轴
            {
                float deltX = Convert.ToSingle(length / 2 / Math.Tan(sweepAngleInRadian / 2));
                ptCenter = new PointF(ptMiddle.X + deltX, ptMiddle.Y);
            }
            else //不平行于坐标轴
            {
                // With dx and dy of the chord, alpha = atan(|dx/dy|) makes the unit chord
                // direction (sin α, ±cos α). The perpendicular is then (∓cos α, sin α), and the
                // sign of d picks which one. In both branches the center is moved towards larger
                // Y.
                double d = (ptFrom.X - ptTo.X) / (ptFrom.Y - ptTo.Y);
                double alpha = Math.Atan(Math.Abs(d));
                double length1 = length / 2 / Math.Tan(sweepAngleInRadian / 2);
                float deltX = Convert.ToSingle(length1 * Math.Cos(alpha));
                float deltY = Convert.ToSingle(length1 * Math.Sin(alpha));
                if (d > 0)
                {
                    ptCenter = new PointF(ptMiddle.X - deltX, ptMiddle.Y + deltY);
                }
                else
                {
                    ptCenter = new PointF(ptMiddle.X + deltX, ptMiddle.Y + deltY);
                }

            }
            // The second candidate center is the first one mirrored through the chord midpoint.
            ptCenterOther = new PointF(ptMiddle.X * 2 - ptCenter.X, ptMiddle.Y * 2 - ptCenter.Y);
            Arc arcFirst = new Arc(ptCenter, ptFrom, ptTo,sweepDirection);
            Arc arcSecond = new Arc(ptCenterOther, ptFrom, ptTo,sweepDirection);
            // The Arc constructor classifies each candidate. The first is returned when its class
            // matches the request, and otherwise the second is returned without a check of its
            // own.
            if (arcFirst.SmallOrLargeArc == smallOrLargeArc)
            {
                return arcFirst;
            }
            else
            {
                return arcSecond;
            }
        }
    }
}
