/*
 * Represents a bar as a solid circle whose geometry lives wholly in the inherited Shape rectangle:
 * Location is its center and Radius is half its width. Each of those setters rebuilds Shape while
 * keeping the other value. Serialization writes the center in unit coordinates plus the prestrain
 * and radius. Deserialization turns them back into screen values through BuddyControl and
 * ZoomScale, and also restores the unit center and diameter.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using DalbeTec.Data;

namespace DalbeTec.Shape
{
    /// <summary>
    /// The circle bar which displays as a solid circle.
    /// </summary>
    public class CadSingleBar : CadCircle
    {
        #region Fields

        private double _Prestrain;

        #endregion

        #region Ctor

        public CadSingleBar(PointF location)
        {
            FillColor = Color.Black;
            // Radius is set before Location. The Radius setter sizes the rectangle around the
            // current center, then the Location setter moves it while keeping that size.
            Radius = 7;
            Location = location;

            Type = ShapeType.Bar;
        }

        public CadSingleBar()
            : this(PointF.Empty)
        {

        }

        #endregion

        #region Properties

        /// <summary>
        /// The reference is the center point of current circle.
        /// </summary>
        public PointF Location
        {
            get
            {
                return new PointF(Shape.Left + Shape.Width / 2f, Shape.Top + Shape.Height / 2f);
            }
            set
            {
                // Keeps the current size: a radius of 7 and a value of (100,50) give the rectangle
                // (93,43,14,14).
                Shape = new RectangleF(value.X - Radius, value.Y - Radius, Radius * 2, Radius * 2);
            }
        }

        /// <summary>
        /// The radius of current bar.
        /// </summary>
        public float Radius
        {
            get
            {
                return Shape.Width / 2;
            }
            set
            {
                // Keeps the current center; only the width and height change.
                Shape = new RectangleF(Location.X - value, Location.Y - value, value * 2, value * 2);
            }
        }

        public override double Area
        {
            get
            {
                try
                {
                    // Uses the screen width, so the area is in screen units squared.
                    return System.Math.PI * System.Math.Pow(Shape.Width / 2, 2);
                }
                catch
                {
                    return 0;
                }
            }
            internal set { base.Area = value; }
        }
        #endregion

        public List<PointF> GetBoundsPoint()
        {
            return CadShape.GetRectVertics(Shape);
        }
        public double Prestrain
        {
            get { return _Prestrain; }
            set { _Prestrain = value; }
        }

        #region Methods

        /// <summary>
        /// Only the center is reflected across the line pt1–pt2, so the radius is unchanged.
        /// MirrorBounds supplies the angle that is stored in RotateAngle.
        /// </summary>
        public override void Mirror(PointF pt1, PointF pt2)
        {
            RectangleF shape;
            float rotateAngle;
            MirrorBounds(pt1, pt2, out shape, out rotateAngle);

            Location = GetMirrorPoint(Location, pt1, pt2);

            RotateAngle = rotateAngle;
        }

        /// <summary>
        /// Setting Radius after Shape resizes about the copied center with the same value, so the
        /// size is unchanged. CenterPointMap is rebuilt from its coordinates.
        /// </summary>
        public override CadShape Clone()
        {
            CadSingleBar item = new CadSingleBar();
            item.BorderColor = this.BorderColor;
            item.FillColor = this.FillColor;
            item.Index = this.Index;
            item.OutIndex = this.OutIndex;
            item.IsSelected = this.IsSelected;
            item.IsVoid = this.IsVoid;
            item.Name = this.Name;
            item.SelectedNodeRadius = this.SelectedNodeRadius;
            item.SelectedVetexIndex = this.SelectedVetexIndex;
            item.Shape = this.Shape;
            item.Type = this.Type;
            item.Prestrain = this.Prestrain;
            item.Radius = this.Radius;
            item.TotalRotateAngle = this.TotalRotateAngle;
            item.DiameterInKipInch = this.DiameterInKipInch;

            item.CenterPointMap = new MapPoint(this.CenterPointMap.X, this.CenterPointMap.Y);
            item.BuddyControl = this.BuddyControl;
            return item;
        }

        /// <summary>
        /// Draws nothing here; the bar is drawn by the border pass, which calls Render.
        /// </summary>
        protected override void RenderShapeFill(Graphics eg, RectangleF maxRect)
        {

        }

        protected override void RenderShapeBorder(Graphics eg, RectangleF maxRect)
        {
            Render(eg,maxRect);
        }

        public List<PointF> ToCirclePoints()
        {
            CadCircle circle = new CadCircle(Shape);
            return circle.ToPoints();
        }

        /// <summary>
        /// The bar reduces to a single point, its center, both here and in
        /// GetMapPointWithoutRotate.
        /// </summary>
        protected override List<PointF> ToPointsWidthNoRotate()
        {
            List<PointF> re = new List<PointF>();
            re.Add(Location);

            return re;
        }

        public override List<MapPoint> GetMapPointWithoutRotate()
        {
            List<MapPoint> re = new List<MapPoint>();
            re.Add(GetCenterPointUnit());
            return re;
        }

        public override ShapeSerialization Serialization()
        {
            ShapeSerialization item = base.Serialization();
            MapPoint point = GetCenterPointUnit();
            // Invariant culture keeps '.' as the decimal mark, so the comma-separated fields split
            // back correctly.
            item.Location = string.Format(CultureInfo.InvariantCulture, "{0},{1}", point.X, point.Y);

            // The radius in unit coordinates; OtherInfo holds "prestrain,radius".
            double rSceen = (GetDiameter() / 2);
            item.OtherInfo = string.Format(CultureInfo.InvariantCulture, "{0},{1}", Prestrain, rSceen);
            return item;
        }

        public override void Deserialization(ShapeSerialization item)
        {
            base.Deserialization(item);

            // Any failure, such as a missing field, a bad number or a null BuddyControl, is
            // swallowed and leaves whatever was assigned before it.
            try
            {
                string[] values = item.Location.Trim().Split(new char[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries);
                PointF pt = BuddyControl.FromMapPoint2ScreenPoint(new MapPoint(System.Convert.ToDouble(values[0], CultureInfo.InvariantCulture), System.Convert.ToDouble(values[1], CultureInfo.InvariantCulture)));
                this.Location = pt;

                string[] others = item.OtherInfo.Trim().Split(new char[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries);
                Prestrain = System.Convert.ToDouble(others[0], CultureInfo.InvariantCulture);
                // Location is set first, so this setter keeps the restored center. With
                // "0.002,0.5" and a ZoomScale of 0.05, the screen radius is 10 and SetDiameter
                // gets 1.
                Radius = System.Convert.ToSingle(System.Convert.ToDouble(others[1], CultureInfo.InvariantCulture) / BuddyControl.ZoomScale);

                MapPoint cuPt = new MapPoint(System.Convert.ToDouble(values[0], CultureInfo.InvariantCulture), System.Convert.ToDouble(values[1], CultureInfo.InvariantCulture));
                this.SetCenterPointUnit(cuPt);
                SetDiameter(System.Convert.ToDouble(others[1], CultureInfo.InvariantCulture) * 2);
            }
            catch
            {

            }
        }

        /// <summary>
        /// The area and coordinates come from the caller; only Name comes from this bar.
        /// </summary>
        public CadBarInput OutputBars(double barArea, double x, double y)
        {
            CadBarInput barInput = new CadBarInput();
            barInput.barArea = barArea;
            barInput.barName = Name;
            barInput.x = x;
            barInput.y = y;

            return barInput;
        }

        #endregion
    }
}
