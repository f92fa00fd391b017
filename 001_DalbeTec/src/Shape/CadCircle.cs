/*
 * Models a circle on the CAD canvas as a screen-space bounding rectangle plus a cached diameter in
 * kip-inch units. The diameter is computed lazily from the rectangle width and ZoomScale, with -1
 * meaning not yet loaded, and is converted to and from the control's unit system on each read and
 * write. Rendering, outline points and extent use the screen rectangle, while map points and
 * serialization use the map-unit centre and diameter. Deserialization rebuilds both the screen
 * rectangle and the cached map values from one Location string.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Xml.Serialization;
using DalbeTec.Shapes;
using DalbeTec.Data;

namespace DalbeTec.Shape
{
    public class CadCircle : CadShape
    {
        /// <summary>
        /// The value -1 marks the diameter as not yet computed. LoadMapPoints fills it only while
        /// it is still -1, and InitMaps resets it to force a fresh calculation.
        /// </summary>
        protected double DiameterInKipInch = -1;

        #region Constructors
        public CadCircle() : this(RectangleF.Empty) { }
        public CadCircle(RectangleF shape)
        {
            Shape = shape;
            Type = ShapeType.Circle;
        }
        #endregion
        public RectangleF Shape { get; set; }
        public override double Area
        {
            get
            {
                double area = 0;
                try
                {
                    // Area uses the screen width as the diameter, so it is in screen units, not
                    // map units. For example, width 10 gives pi times 25, about 78.54.
                    area = (Math.PI * (Math.Pow((Shape.Width / 2) / 1, 2)));
                }
                catch
                {
                    area = 0;
                }
                return area;
            }
            internal set
            {
                base.Area = value;
            }
        }
        /// <summary>
        /// Initializes maping property: DiameterInKipInch
        /// </summary>
        public override void InitMaps()
        {
            base.InitMaps();
            DiameterInKipInch = -1;
        }
        /// <summary>
        /// Load map points.
        /// </summary>
        public override void LoadMapPoints()
        {
            base.LoadMapPoints();
            if (BuddyControl == null) return;
            // Once cached, the diameter is not recomputed from the rectangle. Zoom changes
            // therefore do not alter it until InitMaps resets it.
            if (DiameterInKipInch != -1) return;
            // Screen width times ZoomScale gives the diameter in the control's unit system, which
            // is then converted to kip-inch for storage.
            DiameterInKipInch = BuddyControl.ZoomScale * Shape.Width;
            DiameterInKipInch = UnitConvertLenght(BuddyControl.PrestrainUnitSystem, UnitSystemWidthGarranix.Kip_Inch, DiameterInKipInch);
        }
        public double GetDiameter()
        {
            if (DiameterInKipInch == -1)
                LoadMapPoints();
            // The cache is always in kip-inch, so each read converts back to the control's current
            // PrestrainUnitSystem.
            return UnitConvertLenght(UnitSystemWidthGarranix.Kip_Inch, BuddyControl.PrestrainUnitSystem, DiameterInKipInch);
        }
        public void SetDiameter(double value)
        {
            // This updates only the cached map diameter. The screen rectangle Shape is left
            // unchanged, so Deserialization sets both.
            DiameterInKipInch = UnitConvertLenght(BuddyControl.PrestrainUnitSystem, UnitSystemWidthGarranix.Kip_Inch, value);
        }
        /// <summary>
        /// Mirror the shape by two points.
        /// </summary>
        /// <param name="pt1"></param>
        /// <param name="pt2"></param>
        public override void Mirror(PointF pt1, PointF pt2)
        {
            RectangleF rf = RectangleF.Empty;
            float angle = 0;
            // MirrorBounds supplies the mirrored bounding rectangle and the new rotation angle.
            // Both replace the current values.
            MirrorBounds(pt1, pt2, out rf, out angle);
            Shape = rf;
            RotateAngle = angle;
        }
        public override void SetCenterPoint(PointF newCenter)
        {
            base.SetCenterPoint(newCenter);
            if (Shape == null) return;
            // The offset between the requested centre and the centre from GetCenterPoint moves the
            // rectangle while keeping its width and height.
            PointF oldCpt = GetCenterPoint();
            float dx = newCenter.X - oldCpt.X;
            float dy = newCenter.Y - oldCpt.Y;
            Shape = new RectangleF(Shape.X + dx, Shape.Y + dy, Shape.Width, Shape.Height);
        }
        public override CadShape Clone()
        {
            CadCircle cc = new CadCircle();
            cc.BorderColor = this.BorderColor;
            cc.FillColor = this.FillColor;
            cc.Index = this.Index;
            cc.OutIndex = this.OutIndex;
            cc.IsSelected = this.IsSelected;
            cc.IsVoid = this.IsVoid;
            cc.Name = this.Name;
            cc.SelectedNodeRadius = this.SelectedNodeRadius;
            cc.SelectedVetexIndex = this.SelectedVetexIndex;
            // RectangleF is a struct, so the clone gets its own copy of the bounds.
            cc.Shape = this.Shape;
            cc.Type = this.Type;
            cc.TotalRotateAngle = this.TotalRotateAngle;
            cc.DiameterInKipInch = this.DiameterInKipInch;
            // A new MapPoint is made so that moving the clone's map centre does not move this
            // circle.
            cc.CenterPointMap = new MapPoint ( this.CenterPointMap.X, this.CenterPointMap.Y);
            // The clone shares the same control, so unit conversions and zoom match the source.
            cc.BuddyControl = this.BuddyControl;
            return cc;
        }
        protected void Render(Graphics eg, RectangleF maxRect)
        {
            // Draws fill and border in one pass, unlike the separate RenderShapeFill and
            // RenderShapeBorder overrides, which the base class can call on their own.
            if (Shape == null || Shape == RectangleF.Empty) return;
            eg.FillEllipse(FillBrush, Shape.Left, Shape.Top, Shape.Width, Shape.Height);
            if (IsSelected)
            {
                eg.DrawEllipse(SelectedSidePen, Shape.Left, Shape.Top, Shape.Width, Shape.Height);
                // Single bars skip the 10-pixel centre cross drawn on other selected circles.
                if (!(this is CadSingleBar) )
                {
                    PointF pt = GetRectCenter(Shape);
                    eg.DrawLine(SelectedShapeCenterCrossPen, pt.X - 5, pt.Y, pt.X + 5, pt.Y);
                    eg.DrawLine(SelectedShapeCenterCrossPen, pt.X, pt.Y - 5, pt.X, pt.Y + 5);
                }

            }
            else
                eg.DrawEllipse(BorderPen, Shape.Left, Shape.Top, Shape.Width, Shape.Height);
        }
        public void RenderMe(Graphics eg, RectangleF maxRect)
        {
            Render(eg, maxRect);
        }
       
        protected override void RenderShapeFill(Graphics eg, RectangleF maxRect)
        {
            base.RenderShapeFill(eg, maxRect);
            if (Shape == null || Shape == RectangleF.Empty) return;
            eg.FillEllipse(FillBrush, Shape.Left, Shape.Top, Shape.Width, Shape.Height);
        }
        protected override void RenderShapeBorder(Graphics eg, RectangleF maxRect)
        {
            base.RenderShapeBorder(eg, maxRect);
            if (Shape == null || Shape == RectangleF.Empty) return;
            if (IsSelected)
            {
                eg.DrawEllipse(SelectedSidePen, Shape.Left, Shape.Top, Shape.Width, Shape.Height);
                if (!(this is CadSingleBar))
                {
                    PointF pt = GetRectCenter(Shape);
                    eg.DrawLine(SelectedShapeCenterCrossPen, pt.X - 5, pt.Y, pt.X + 5, pt.Y);
                    eg.DrawLine(SelectedShapeCenterCrossPen, pt.X, pt.Y - 5, pt.X, pt.Y + 5);
                }

            }
            else
                eg.DrawEllipse(BorderPen, Shape.Left, Shape.Top, Shape.Width, Shape.Height);
        }
       
        protected override List<PointF> ToPointsWidthNoRotate()
        {
            PointF pt = GetRectCenter(Shape);
            // The screen outline is approximated by 60 points around the rectangle's centre.
            List<PointF> pts = CadShape.GetVerticesOnCircle(pt, this.Shape.Width / 2, 60);
            return pts;
        }
        public override List<MapPoint> GetMapPointWithoutRotate()
        {
            MapPoint pt = GetCenterPointUnit();
            double radius = GetDiameter() / 2;
            // The map outline uses 200 points, with the radius taken from the cached diameter in
            // the control's units.
            List<MapPoint> pts = CadShape.GetVerticesOnCircleMap(pt, radius, 200);
            return pts;
        }
        public override RectangleF GetExtent()
        {
            return Shape;
        }
        #region Serialization

        public override ShapeSerialization Serialization()
        {
            ShapeSerialization item = base.Serialization();
            MapPoint cpt = GetCenterPointUnit();
            double diameter = GetDiameter();
            // Location stores the top-left corner in map units, where y grows upward, so top is
            // centre Y plus the radius. For example, centre (10,5) with diameter 4 gives
            // "8,7,4,4".
            double left = cpt.X -diameter / 2;
            double top = cpt.Y + diameter / 2;
            item.Location = string.Format(CultureInfo.InvariantCulture, "{0},{1},{2},{3}",
                left, top, diameter, diameter);
            // Circles carry no extra data, so OtherInfo is cleared.
            item.OtherInfo = "";
            return item;
        }
        public override void Deserialization(ShapeSerialization item)
        {
            base.Deserialization(item);
            try
            {
                // Location is expected as left,top,width,height. Empty entries are dropped, so
                // ",,8,7,4,4" parses the same as "8,7,4,4".
                string[] pts = item.Location.Trim().Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                // The stored top-left map point becomes the screen rectangle's corner, and the map
                // sizes become screen sizes by dividing by ZoomScale.
                PointF pt = BuddyControl.FromMapPoint2ScreenPoint(new MapPoint ( Convert.ToDouble( pts[0], CultureInfo.InvariantCulture), Convert.ToDouble(pts[1], CultureInfo.InvariantCulture)));
                float width = Convert.ToSingle(Convert.ToDouble(pts[2], CultureInfo.InvariantCulture) / BuddyControl.ZoomScale);
                float height = Convert.ToSingle(Convert.ToDouble(pts[3], CultureInfo.InvariantCulture) / BuddyControl.ZoomScale);
                Shape = new RectangleF(pt.X, pt.Y, width, height);
                // The centre is recovered by undoing the offsets used in Serialization. For
                // example, "8,7,4,4" gives centre (8+2, 7-2) = (10,5).
                MapPoint cpt = new MapPoint( Convert.ToDouble (pts[0], CultureInfo.InvariantCulture)+Convert.ToDouble (pts[2], CultureInfo.InvariantCulture)/2,Convert.ToDouble (pts[1], CultureInfo.InvariantCulture)-Convert.ToDouble (pts[3], CultureInfo.InvariantCulture)/2);
                SetCenterPointUnit(cpt);
                // Only the width entry is used as the diameter, matching Serialization, which
                // writes the diameter twice.
                SetDiameter(Convert.ToDouble(pts[2], CultureInfo.InvariantCulture));
            }
            catch
            {
            }
        }

        #endregion
    }
}
