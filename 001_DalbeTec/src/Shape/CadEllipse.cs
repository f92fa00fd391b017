/*
 * Models an ellipse inscribed in an axis-aligned screen rectangle, kept in Shape, and ties it to
 * map coordinates through BuddyControl. Its real width and height are cached in Kip_Inch units,
 * with -1 meaning not yet computed. LoadMapPoints derives them from the screen size times the zoom
 * scale, InitMaps clears them, and GetWidth and GetHeight convert them to the control's current
 * unit system. Drawing, extent and mirroring work on the screen rectangle. Serialization writes
 * the map-unit corner and size, and Deserialization reads them back into both the rectangle and
 * the cached sizes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Drawing.Drawing2D;
using DalbeTec.UI;
using DalbeTec.Data;

namespace DalbeTec.Shape
{
    /// <summary>
    /// 按方形的最大内切椭圆进行计算
    /// </summary>
    public class CadEllipse : CadShape
    {
        public CadEllipse(RectangleF shape)
            : base()
        {
            this.Shape = shape;
            this.Type = ShapeType.Ellipse;
        }

        public CadEllipse()
            : this(RectangleF.Empty)
        { }

        /// <summary>
        /// Screen-space bounding box of the ellipse; RectangleF.Empty means there is nothing to
        /// draw.
        /// </summary>
        public RectangleF Shape {
            get;
            set;
        }

        /// <summary>
        /// Computed from the screen rectangle as π·(w/2)·(h/2), so it is in screen units squared;
        /// for example, a 4 by 2 rectangle gives π·2·1 ≈ 6.28.
        /// </summary>
        public override double Area
        {
            get
            {
                double area = 0.0;
                try
                {
                    area = Math.PI * Shape.Width * 0.5 * Shape.Height * 0.5;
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
        /// -1 is the not-computed marker tested by LoadMapPoints, GetWidth and GetHeight.
        /// </summary>
        private double WidthInKipInch = -1;
        private double HeightInKipInch = -1;
        public override void InitMaps()
        {
            base.InitMaps();
            WidthInKipInch = -1;
            HeightInKipInch = -1;
        }
        public override void LoadMapPoints()
        {
            base.LoadMapPoints();

            if (this.BuddyControl == null)
            {
                return;
            }

            // Both caches are recomputed whenever either one is still -1, so a value stored by
            // SetWidth alone is overwritten here.
            if (WidthInKipInch != -1 && HeightInKipInch != -1)
            {
                return;
            }
            // Screen width times ZoomScale gives the size in the control's unit system, which is
            // then converted to Kip_Inch for storage.
            WidthInKipInch = this.BuddyControl.ZoomScale * this.Shape.Width;
            WidthInKipInch = UnitConvertLenght(BuddyControl.PrestrainUnitSystem, UnitSystemWidthGarranix.Kip_Inch, WidthInKipInch);

            HeightInKipInch = this.BuddyControl.ZoomScale * this.Shape.Height;
            HeightInKipInch = UnitConvertLenght(BuddyControl.PrestrainUnitSystem, UnitSystemWidthGarranix.Kip_Inch, HeightInKipInch);
        }

        /// <summary>
        /// Needs BuddyControl. The cache is converted to the control's current unit system on each
        /// call, so changing that unit system changes the result without touching the cache.
        /// </summary>
        public double GetWidth()
        {
            if(this.WidthInKipInch == -1)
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

        /// <summary>
        /// The value is taken in the control's current unit system and only the Kip_Inch cache
        /// changes, not the screen rectangle.
        /// </summary>
        public void SetWidth(double value)
        {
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
            MirrorBounds(pt1, pt2, out newShape, out newRotateAngle);
            this.Shape = newShape;
            this.RotateAngle = newRotateAngle;
        }
        /// <summary>
        /// The clone shares BuddyControl, keeps the cached Kip_Inch sizes and gets a new MapPoint
        /// built from this centre's coordinates.
        /// </summary>
        public override CadShape Clone()
        {
            CadEllipse shape = new CadEllipse();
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
            shape.WidthInKipInch = this.WidthInKipInch;
            shape.HeightInKipInch = this.HeightInKipInch;
            shape.CenterPointMap = new MapPoint(this.CenterPointMap.X, this.CenterPointMap.Y);
            shape.BuddyControl = BuddyControl;
            return shape;
        }

        /// <summary>
        /// The rectangle is moved by newCenter minus the centre that GetCenterPoint reports after
        /// the base call, and its size stays the same.
        /// </summary>
        public override void SetCenterPoint(PointF newCenter)
        {
            base.SetCenterPoint(newCenter);
            RectangleF box = this.Shape;
            PointF oldCenter = GetCenterPoint();
            float dx = newCenter.X - oldCenter.X;
            float dy = newCenter.Y - oldCenter.Y;
            this.Shape = new RectangleF(this.Shape.X + dx, this.Shape.Y + dy, this.Shape.Width, this.Shape.Height);
        }

        protected override void RenderShapeFill(Graphics eg, RectangleF maxRect)
        {
            base.RenderShapeFill(eg, maxRect);

            RectangleF shape = this.Shape;
            if (shape == RectangleF.Empty)
            {
                return;
            }
            eg.FillEllipse(this.FillBrush, shape.Left, shape.Top, shape.Width, shape.Height);
        }
        protected override void RenderShapeBorder(Graphics eg, RectangleF maxRect)
        {
            base.RenderShapeBorder(eg, maxRect);

            RectangleF shape = this.Shape;
            if (shape == RectangleF.Empty)
            {
                return;
            }
            // A selected ellipse is drawn with the selection pen and gets a cross 10 units wide
            // and high at the rectangle's centre.
            if (this.IsSelected == true)
            {
                eg.DrawEllipse(this.SelectedSidePen, shape.Left, shape.Top, shape.Width, shape.Height);
                PointF pt = GetRectCenter(shape);
                eg.DrawLine(base.SelectedShapeCenterCrossPen, pt.X - 5, pt.Y, pt.X + 5, pt.Y);
                eg.DrawLine(base.SelectedShapeCenterCrossPen, pt.X, pt.Y - 5, pt.X, pt.Y + 5);
            }
            else
            {
                eg.DrawEllipse(this.BorderPen, shape.Left, shape.Top, shape.Width, shape.Height);
            }
        }

        /// <summary>
        /// 将椭圆打散
        /// </summary>
        public List<PointF> GetVerticesOnEllipse(PointF center, float xRadius, float yRadius, int lineNum)
        {
            // Points are spaced 2π/lineNum apart. An even count starts half a step in, so 4 gives
            // π/4, 3π/4, 5π/4 and 7π/4. An odd count starts one full step in, so 3 gives 2π/3,
            // 4π/3 and 2π. A count of zero or less gives an empty list.
            List<PointF> pts = new List<PointF>();
            double angleInterval = (2 * Math.PI) / lineNum;
            double angle = angleInterval;
            if (lineNum % 2 == 0)
            {
                angle = angleInterval / 2;
            }

            for (int i = 0; i < lineNum; i++)
            {
                PointF pt = GetPointOnEllipse(center, xRadius, yRadius, angle);
                pts.Add(pt);
                angle = angle + angleInterval;
            }
            return pts;
        }

        public List<MapPoint> GetVerticesOnEllipseMap(MapPoint center, double xRadius, double yRadius, float flatness)
        {
            // The map values pass through float here, so the returned points carry only float
            // precision.
            float x = (float)center.X - (float)xRadius;
            float y = (float)center.Y - (float)yRadius;
            float width = (float)xRadius * 2;
            float heigh = (float)yRadius * 2;
            var rect = new RectangleF(x, y, width, heigh);
            GraphicsPath path = new GraphicsPath();
            path.AddEllipse(rect);
            var m = new Matrix();
            // With an identity matrix, Flatten replaces the ellipse's curves by line segments
            // lying within flatness of the curve.
            path.Flatten(m, flatness);
            var mapPoints = new List<MapPoint>();
            var count = path.PointCount;
            // Stops before the last path point, which closes the figure back at its start.
            for (int i = 0; i < count - 1; i++)
            {
                mapPoints.Add(new MapPoint(path.PathPoints[i].X, path.PathPoints[i].Y));
            }
            return mapPoints;
        }

        private MapPoint GetPointOnEllipseMap(MapPoint center, double xRadius, double yRadius, double angle)
        {
            // Uses the same angle and sign rules as GetPointOnEllipse, in double precision with
            // MapPoint.
            if (angle == 0)
            {
                return new MapPoint(center.X + xRadius, center.Y);
            }
            else if (angle == Math.PI / 2)
            {
                return new MapPoint(center.X, center.Y - yRadius);
            }
            else if (angle == Math.PI)
            {
                return new MapPoint(center.X - xRadius, center.Y);
            }
            else if (angle == 3 * Math.PI / 2)
            {
                return new MapPoint(center.X, center.Y + yRadius);
            }

            double xWidth = Convert.ToDouble(1 / Math.Sqrt(1 / (xRadius * xRadius) + Math.Pow(Math.Tan(angle), 2.0) / (yRadius * yRadius)));
            double yHeight = Convert.ToDouble(Math.Abs(xWidth * Math.Tan(angle)));
            MapPoint tempPt = new MapPoint();
            if (angle >= 0 && angle <= Math.PI / 2)
            {
                tempPt = new MapPoint(center.X + xWidth, center.Y - yHeight);
            }
            else if (angle >= Math.PI / 2 && angle <= Math.PI)
            {
                tempPt = new MapPoint(center.X - xWidth, center.Y - yHeight);
            }
            else if (angle >= Math.PI && angle <= 3 * Math.PI / 2)
            {
                tempPt = new MapPoint(center.X - xWidth, center.Y + yHeight);
            }
            else
            {
                tempPt = new MapPoint(center.X + xWidth, center.Y + yHeight);
            }
            return tempPt;
        }

        private PointF GetPointOnEllipse(PointF center, float xRadius, float yRadius, double angle)
        {
            // The four axis angles are answered directly because the tangent formula fails at the
            // vertical directions; π/2 gives a smaller y, so angles turn counter-clockwise on a
            // y-down screen.
            if (angle == 0)
            {
                return new PointF(center.X + xRadius, center.Y);
            }
            else if (angle == Math.PI / 2)
            {
                return new PointF(center.X, center.Y - yRadius);
            }
            else if (angle == Math.PI)
            {
                return new PointF(center.X - xRadius, center.Y);
            }
            else if (angle == 3 * Math.PI / 2)
            {
                return new PointF(center.X, center.Y + yRadius);
            }

            // xWidth is where the ray y = x·tan(angle) meets x²/a² + y²/b² = 1. For a = 2, b = 1
            // and angle π/4 it gives 1/√1.25 ≈ 0.894 for both offsets.
            float xWidth = Convert.ToSingle(1 / Math.Sqrt(1 / (xRadius * xRadius) + Math.Pow(Math.Tan(angle), 2.0) / (yRadius * yRadius)));
            float yHeight = Convert.ToSingle(Math.Abs(xWidth * Math.Tan(angle)));
            PointF tempPt = PointF.Empty;
            // The quadrant sets the signs: the upper half subtracts yHeight, the left half
            // subtracts xWidth, and angles past 3π/2, 2π included, land lower right.
            if (angle >= 0 && angle <= Math.PI / 2)
            {
                tempPt = new PointF(center.X + xWidth, center.Y - yHeight);
            }
            else if (angle >= Math.PI / 2 && angle <= Math.PI)
            {
                tempPt = new PointF(center.X - xWidth, center.Y - yHeight);
            }
            else if (angle >= Math.PI && angle <= 3 * Math.PI / 2)
            {
                tempPt = new PointF(center.X - xWidth, center.Y + yHeight);
            }
            else
            {
                tempPt = new PointF(center.X + xWidth, center.Y + yHeight);
            }
            return tempPt;
        }

        protected override List<PointF> ToPointsWidthNoRotate()
        {
            PointF shapeCenterPt = this.GetRectCenter(this.Shape);
            float xWidth = this.Shape.Width / 2;
            float yHeight = this.Shape.Height / 2;
            // The outline is approximated by 200 screen points placed around the rectangle's
            // centre.
            return GetVerticesOnEllipse(shapeCenterPt, xWidth, yHeight,200);
        }

        public override List<MapPoint> GetMapPointWithoutRotate()
        {
            // Works in map units; the radii come from GetWidth and GetHeight, and a flatness of
            // 0.1 limits how far the segments stray from the curve.
            MapPoint shapeCenter = GetCenterPointUnit();
            var xRadius = GetWidth()/2;
            var yRadius = GetHeight()/2;
            return GetVerticesOnEllipseMap(shapeCenter, xRadius, yRadius, 0.1f);
        }

        public override RectangleF GetExtent()
        {
            return Shape;
        }

        private float GetPointsDist(PointF pt1, PointF pt2)
        {
            return Convert.ToSingle(Math.Sqrt(Math.Pow(pt1.X - pt2.X, 2) + Math.Pow(pt1.Y - pt2.Y, 2)));
        }
        public override ShapeSerialization Serialization()
        {
            //类型、位置、信息、旋转角度(度为单位，顺时针为正)、Material名称（ref）、集束线颜色、折线点坐标、最大点ID
            ShapeSerialization item = base.Serialization();
            // Writes left x, top y, width, height in map units using the invariant culture; the
            // top y is the centre plus half the height, so centre (10,5) with size 4 by 2 gives
            // "8,6,4,2".
            MapPoint ctrMap = GetCenterPointUnit();
            double width = GetWidth();
            double height = GetHeight();
            double leftX = ctrMap.X - width / 2;
            double orgY = ctrMap.Y + height / 2;
            item.Location = string.Format(CultureInfo.InvariantCulture, "{0},{1},{2},{3}", leftX, orgY, width, height);
            item.OtherInfo = "";

            return item;
        }

        public override void Deserialization(ShapeSerialization item)
        {
            // Needs BuddyControl set beforehand, as ToShape does. A bad or short Location throws
            // inside the try and is swallowed, so the later steps are skipped.
            base.Deserialization(item);

            //initialpoint x,initialpoint y,width,height
            try
            {
                string locationStr = item.Location.Trim();
                string[] locs = locationStr.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                PointF sPt = BuddyControl.FromMapPoint2ScreenPoint(new MapPoint(Convert.ToDouble(locs[0], CultureInfo.InvariantCulture), Convert.ToDouble(locs[1], CultureInfo.InvariantCulture)));

                // Dividing by ZoomScale reverses the multiplication in LoadMapPoints and turns map
                // sizes into screen sizes.
                float w = Convert.ToSingle(Convert.ToDouble(locs[2], CultureInfo.InvariantCulture) / BuddyControl.ZoomScale);
                float h = Convert.ToSingle(Convert.ToDouble(locs[3], CultureInfo.InvariantCulture) / BuddyControl.ZoomScale);

                this.Shape = new RectangleF(sPt.X, sPt.Y, w, h);

                //初始化尺寸信息
                MapPoint ctrPt = new MapPoint(Convert.ToDouble(locs[0], CultureInfo.InvariantCulture) + Convert.ToDouble(locs[2], CultureInfo.InvariantCulture)/2,
                    Convert.ToDouble(locs[1], CultureInfo.InvariantCulture) - Convert.ToDouble(locs[3], CultureInfo.InvariantCulture)/2);
                // Rebuilds the centre as (x + w/2, y − h/2), so "8,6,4,2" gives (10,5). SetWidth
                // and SetHeight then fill the caches, so LoadMapPoints skips recomputing them.
                this.SetCenterPointUnit(ctrPt);
                this.SetWidth(Convert.ToDouble(locs[2], CultureInfo.InvariantCulture));
                this.SetHeight(Convert.ToDouble(locs[3], CultureInfo.InvariantCulture));
            }
            catch
            {
            }
        }
    }
}
