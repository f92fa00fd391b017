/*
 * Models a rectangle drawn on a CadControl. The screen RectangleF in Shape drives drawing,
 * mirroring and the extent, while width and height are also cached in kip-inch. LoadMapPoints
 * fills that cache from the screen size times the control's ZoomScale, converted from
 * PrestrainUnitSystem. GetWidth and GetHeight convert the cache back into the current unit system,
 * and SetWidth and SetHeight store new values in kip-inch. Serialization writes the top-left
 * corner and size in map units, and Deserialization rebuilds the screen rectangle, the centre and
 * the cache from that text, so BuddyControl must be set before either of them or the size getters
 * is used.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using DalbeTec.Data;

namespace DalbeTec.Shape
{
    /// <summary>
    /// Rectangle given by its screen bounds; width and height are also cached in kip-inch like
    /// CadEllipse.
    /// </summary>
    public class CadRectangle : CadShape
    {
        public CadRectangle(RectangleF shape)
            : base()
        {
            this.Shape = shape;
            this.Type = ShapeType.Rectangle;
        }

        public CadRectangle()
            : this(RectangleF.Empty)
        { }

        public RectangleF Shape { get; set; }

        /// <summary>
        /// Computed from the screen rectangle, not from the cached sizes: a 20 x 10 screen
        /// rectangle gives 200 at any zoom.
        /// </summary>
        public override double Area
        {
            get
            {
                return Shape.Width * Shape.Height;
            }
            internal set
            {
                base.Area = value;
            }
        }

        /// <summary>
        /// -1 marks a size not yet computed, as in CadEllipse.
        /// </summary>
        private double WidthInKipInch = -1;
        private double HeightInKipInch = -1;

        /// <summary>
        /// Resetting both sizes to -1 makes the next LoadMapPoints recompute them from the current
        /// screen size and zoom.
        /// </summary>
        public override void InitMaps()
        {
            base.InitMaps();
            WidthInKipInch = -1;
            HeightInKipInch = -1;
        }

        public override void LoadMapPoints()
        {
            base.LoadMapPoints();
            // With no control there is no zoom or unit system to convert with, so the cache stays
            // as it is, possibly -1.
            if (this.BuddyControl == null)
            {
                return;
            }
            // Once both sizes are cached they are kept, so later changes to Shape or the zoom
            // leave them alone until InitMaps resets them.
            if (WidthInKipInch != -1 && HeightInKipInch != -1)
            {
                return;
            }
            // For example, a screen width of 50 at ZoomScale 0.1 gives 5 drawing units, which are
            // then converted from PrestrainUnitSystem into kip-inch.
            WidthInKipInch = UnitConvertLenght(BuddyControl.PrestrainUnitSystem, UnitSystemWidthGarranix.Kip_Inch, this.BuddyControl.ZoomScale * this.Shape.Width);
            HeightInKipInch = UnitConvertLenght(BuddyControl.PrestrainUnitSystem, UnitSystemWidthGarranix.Kip_Inch, this.BuddyControl.ZoomScale * this.Shape.Height);
        }

        public double GetWidth()
        {
            // The cache is filled on first use, and the result is always given in the control's
            // current unit system.
            if (this.WidthInKipInch == -1)
            {
                this.LoadMapPoints();
            }
            return UnitConvertLenght(UnitSystemWidthGarranix.Kip_Inch, this.BuddyControl.PrestrainUnitSystem, this.WidthInKipInch);
        }

        public double GetHeight()
        {
            if (this.HeightInKipInch == -1)
            {
                this.LoadMapPoints();
            }
            return UnitConvertLenght(UnitSystemWidthGarranix.Kip_Inch, this.BuddyControl.PrestrainUnitSystem, this.HeightInKipInch);
        }

        public void SetWidth(double value)
        {
            // Only the cache changes; Shape keeps its screen width, so the drawing is unchanged.
            this.WidthInKipInch = UnitConvertLenght(this.BuddyControl.PrestrainUnitSystem, UnitSystemWidthGarranix.Kip_Inch, value);
        }

        public void SetHeight(double value)
        {
            this.HeightInKipInch = UnitConvertLenght(this.BuddyControl.PrestrainUnitSystem, UnitSystemWidthGarranix.Kip_Inch, value);
        }

        public override void Mirror(PointF pt1, PointF pt2)
        {
            RectangleF newShape = RectangleF.Empty;
            float newRotateAngle = 0.0f;
            // The mirrored bounds and rotation angle from MirrorBounds replace the current ones
            // together.
            MirrorBounds(pt1, pt2, out newShape, out newRotateAngle);
            this.Shape = newShape;
            this.RotateAngle = newRotateAngle;
        }

        public override CadShape Clone()
        {
            CadRectangle shape = new CadRectangle();
            shape.BorderColor = this.BorderColor;
            shape.FillColor = this.FillColor;
            shape.Index = this.Index;
            shape.OutIndex = this.OutIndex;
            shape.IsSelected = this.IsSelected;
            shape.IsVoid = this.IsVoid;
            shape.Name = this.Name;
            shape.SelectedNodeRadius = this.SelectedNodeRadius;
            shape.SelectedVetexIndex = this.SelectedVetexIndex;
            shape.Shape = this.Shape;
            shape.Type = this.Type;
            shape.TotalRotateAngle = this.TotalRotateAngle;
            // The cached sizes are copied as they are, so the clone does not recompute them, and
            // the centre gets its own MapPoint while BuddyControl is shared.
            shape.WidthInKipInch = this.WidthInKipInch;
            shape.HeightInKipInch = this.HeightInKipInch;
            shape.CenterPointMap = new MapPoint(this.CenterPointMap.X, this.CenterPointMap.Y);
            shape.BuddyControl = BuddyControl;
            return shape;
        }

        public override void SetCenterPoint(PointF newCenter)
        {
            base.SetCenterPoint(newCenter);
            PointF oldCenter = GetCenterPoint();
            // Moves the bounds by the offset between newCenter and the centre GetCenterPoint
            // returns after the base call, keeping width and height.
            this.Shape = new RectangleF(this.Shape.X + newCenter.X - oldCenter.X, this.Shape.Y + newCenter.Y - oldCenter.Y, this.Shape.Width, this.Shape.Height);
        }

        protected override void RenderShapeFill(Graphics eg, RectangleF maxRect)
        {
            base.RenderShapeFill(eg, maxRect);
            // An empty rectangle, which the parameterless constructor gives, draws no fill.
            if (this.Shape == RectangleF.Empty)
            {
                return;
            }
            eg.FillRectangle(this.FillBrush, Shape.Left, Shape.Top, Shape.Width, Shape.Height);
        }

        protected override void RenderShapeBorder(Graphics eg, RectangleF maxRect)
        {
            base.RenderShapeBorder(eg, maxRect);
            RectangleF shape = this.Shape;
            if (shape == RectangleF.Empty)
            {
                return;
            }
            if (this.IsSelected)
            {
                eg.DrawRectangle(this.SelectedSidePen, shape.Left, shape.Top, shape.Width, shape.Height);
                PointF pt = GetRectCenter(shape);
                // The selection cross is 10 units wide, 5 each side of the centre.
                eg.DrawLine(base.SelectedShapeCenterCrossPen, pt.X - 5, pt.Y, pt.X + 5, pt.Y);
                eg.DrawLine(base.SelectedShapeCenterCrossPen, pt.X, pt.Y - 5, pt.X, pt.Y + 5);
            }
            else
            {
                eg.DrawRectangle(this.BorderPen, shape.Left, shape.Top, shape.Width, shape.Height);
            }
            // Vertex 1 to 4 of RectangleProperties, in the order of GetRectVertics.
            if (SelectedVetexIndex >= 0 && SelectedVetexIndex < 4)
            {
                this.RenderPoint(eg, GetRectVertics(shape)[SelectedVetexIndex], PointStyle.Rectangle, Color.Red);
            }
        }

        protected override List<PointF> ToPointsWidthNoRotate()
        {
            return GetRectVertics(this.Shape);
        }

        /// <summary>
        /// The corners in the same order as on screen (top-left first, clockwise), with map y
        /// pointing up.
        /// </summary>
        public override List<MapPoint> GetMapPointWithoutRotate()
        {
            // For example, centre (10,5), width 4 and height 2 give (8,6), (12,6), (12,4) and
            // (8,4).
            MapPoint center = GetCenterPointUnit();
            double halfW = GetWidth() / 2;
            double halfH = GetHeight() / 2;
            List<MapPoint> list = new List<MapPoint>();
            list.Add(new MapPoint(center.X - halfW, center.Y + halfH));
            list.Add(new MapPoint(center.X + halfW, center.Y + halfH));
            list.Add(new MapPoint(center.X + halfW, center.Y - halfH));
            list.Add(new MapPoint(center.X - halfW, center.Y - halfH));
            return list;
        }

        public override RectangleF GetExtent()
        {
            return Shape;
        }

        public override ShapeSerialization Serialization()
        {
            // Location is the left x and top y in map units, then width and height, as CadEllipse.
            ShapeSerialization item = base.Serialization();
            MapPoint ctrMap = GetCenterPointUnit();
            double width = GetWidth();
            double height = GetHeight();
            // With the same numbers this gives "8,6,4,2". InvariantCulture keeps '.' as the
            // decimal sign, so ',' only ever separates fields.
            item.Location = string.Format(CultureInfo.InvariantCulture, "{0},{1},{2},{3}", ctrMap.X - width / 2, ctrMap.Y + height / 2, width, height);
            item.OtherInfo = "";
            return item;
        }

        public override void Deserialization(ShapeSerialization item)
        {
            base.Deserialization(item);
            try
            {
                // Empty fields from doubled commas are dropped. Fewer than four fields, or a field
                // that is not a number, throws, and the empty catch leaves the shape as
                // base.Deserialization left it.
                string[] locs = item.Location.Trim().Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                double x = Convert.ToDouble(locs[0], CultureInfo.InvariantCulture);
                double y = Convert.ToDouble(locs[1], CultureInfo.InvariantCulture);
                double w = Convert.ToDouble(locs[2], CultureInfo.InvariantCulture);
                double h = Convert.ToDouble(locs[3], CultureInfo.InvariantCulture);
                PointF sPt = BuddyControl.FromMapPoint2ScreenPoint(new MapPoint(x, y));
                // The map top-left becomes the screen location, and the map size divided by
                // ZoomScale gives the screen size: width 4 at ZoomScale 0.1 gives 40.
                this.Shape = new RectangleF(sPt.X, sPt.Y, Convert.ToSingle(w / BuddyControl.ZoomScale), Convert.ToSingle(h / BuddyControl.ZoomScale));
                // Map y points up, so the centre lies below the top: "8,6,4,2" gives (10,5).
                this.SetCenterPointUnit(new MapPoint(x + w / 2, y - h / 2));
                // The cache is set straight from the text, so GetWidth and GetHeight return the
                // stored values without recomputing from the screen.
                this.SetWidth(w);
                this.SetHeight(h);
            }
            catch
            {
            }
        }
    }
}
