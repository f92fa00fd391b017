/*
 * Models a regular polygon defined by a screen bounding rectangle whose width is the diameter of a
 * reference circle, an edge count of at least 3, and a flag saying whether the vertices lie on
 * that circle or the edges touch it. Area, drawing and the vertex lists all rebuild the vertices
 * the same way: rectangle center, half width, GetVerticesOnCircle. The two render passes also
 * cache those vertices in Vertices. The diameter in map units is cached in kip-inch in
 * DiameterInKipInch, with -1 meaning not yet computed, and is converted to the control's unit
 * system whenever it is read or written. Serialization stores a corner point, the diameter and
 * "edges,flag"; Deserialization reverses each step.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using DalbeTec.UI;
using DalbeTec.Data;

namespace DalbeTec.Shape
{
    /// <summary>
    /// 正多边形的类
    /// </summary>
    public class CadRegularPolygon :CadShape
    {
        /// <summary>
        /// Only the rectangle and type are set; edge count and mode keep their defaults of 5 and
        /// Circumscribed.
        /// </summary>
        public CadRegularPolygon(RectangleF shape)
        {
            Shape = shape;
            Type = ShapeType.RegularPolygon;
        }

        public CadRegularPolygon() : this(RectangleF.Empty) { }

        public RectangleF Shape { get; set; }

        /// <summary>
        /// Pentagon by default.
        /// </summary>
        private int _EdgeNumber = 5;
        /// <summary>
        /// 边数
        /// </summary>
        public int EdgeNumber
        {
            get { return _EdgeNumber; }
            set {
                // Counts below 3 cannot form a polygon and are raised to 3; for example 2 or 0
                // become 3. Larger counts are kept as given.
                if (value < 3) {
                    value = 3;
                }
                _EdgeNumber = value; }
        }

        /// <summary>
        /// Circumscribed is the default, so vertices lie on the circle of the rectangle's width
        /// unless Inscribed is chosen.
        /// </summary>
        private InscribedOrCircumscribed _InscribedOrCircumscribed = InscribedOrCircumscribed.Circumscribed;
        /// <summary>
        /// 内接或外接
        /// </summary>
        public InscribedOrCircumscribed InscribedOrCircumscribed
        {
            get { return _InscribedOrCircumscribed; }
            set { _InscribedOrCircumscribed = value; }
        }

        /// <summary>
        /// Filled only by the two render methods, so it is empty until the shape has been drawn
        /// once.
        /// </summary>
        private readonly List<PointF> _Vertices = new List<PointF>();
        /// <summary>
        /// Returns the live list, not a copy; it is cleared and refilled on every render.
        /// </summary>
        public List<PointF> Vertices
        {
            get { return _Vertices; }
        }

        public override double Area
        {
            get
            {
                try
                {
                    // Only the rectangle width sets the radius; its height is used for the center
                    // but not for the size.
                    PointF center = new PointF(Shape.Left + this.Shape.Width / 2, this.Shape.Top + this.Shape.Height / 2);
                    float r = this.Shape.Width / 2;
                    int edgeNumber = this._EdgeNumber;

                    // When Inscribed, half the width is the distance from the center to each edge
                    // midpoint, so the vertex radius becomes r / cos(π/n); for example n = 4 and
                    // width 10 give 5 / 0.7071 ≈ 7.07, a square of side 10.
                    if (this._InscribedOrCircumscribed == InscribedOrCircumscribed.Inscribed)
                    {
                        r = Convert.ToSingle(r / Math.Cos(Math.PI / edgeNumber));
                    }
                    List<PointF> points = GetVerticesOnCircle(center, r, edgeNumber);
                    // The absolute value is taken because the sign of the polygon area depends on
                    // vertex order; any exception while computing yields 0.
                    return Math.Abs(CadIrregularPolygon.CalculateArea(points));
                }
                catch
                {
                    return 0;
                }
            }
            internal set
            {
                base.Area = value;
            }
        }

        /// <summary>
        /// Map-unit diameter in kip-inch; -1 marks it as not yet computed.
        /// </summary>
        private double DiameterInKipInch=-1;

        #region
        /// <summary>
        /// Resetting the cache makes the next LoadMapPoints recompute the diameter from the current
        /// screen width.
        /// </summary>
        public override void InitMaps()
        {
            base.InitMaps();
            DiameterInKipInch = -1;
        }

        /// <summary>
        /// Runs only when a BuddyControl is set and nothing is cached. The screen width times
        /// ZoomScale gives the diameter in the control's current unit system, which is then stored
        /// in kip-inch; for example width 50 at ZoomScale 0.2 gives 10 units before conversion.
        /// </summary>
        public override void LoadMapPoints()
        {
            base.LoadMapPoints();
            if (BuddyControl == null) { return; }
            if (this.DiameterInKipInch != -1) { return; }
            this.DiameterInKipInch = this.BuddyControl.ZoomScale * this.Shape.Width;
            this.DiameterInKipInch = this.UnitConvertLenght(this.BuddyControl.PrestrainUnitSystem, UnitSystemWidthGarranix.Kip_Inch, DiameterInKipInch);
        }

        /// <summary>
        /// Loads the cache lazily, then converts kip-inch back to the control's current units. It
        /// needs BuddyControl: without one the cache stays -1 and reading its unit system throws.
        /// </summary>
        public double GetDiameter()
        {
            if (this.DiameterInKipInch == -1)
            {
                LoadMapPoints();
            }
            return this.UnitConvertLenght(UnitSystemWidthGarranix.Kip_Inch, this.BuddyControl.PrestrainUnitSystem, this.DiameterInKipInch);
        }

        /// <summary>
        /// Takes a diameter in the control's current units and stores it as kip-inch; the screen
        /// rectangle is not resized.
        /// </summary>
        public void SetDiameter(double value) {
            this.DiameterInKipInch = this.UnitConvertLenght(this.BuddyControl.PrestrainUnitSystem, UnitSystemWidthGarranix.Kip_Inch, value);
        }
        #endregion

         #region Mirror
        
        /// <summary>
        /// MirrorBounds supplies both the reflected bounding rectangle, which replaces Shape, and
        /// the new rotate angle.
        /// </summary>
        public override void Mirror(PointF pt1, PointF pt2)
        {
            RectangleF bpts = RectangleF.Empty;
            float rotateAngle = 0;
            MirrorBounds(pt1, pt2, out bpts, out rotateAngle);
            this.Shape = bpts;
            this.RotateAngle = rotateAngle;
        }
        #endregion


        #region Clone
        public override CadShape Clone()
        {
            CadRegularPolygon triangle = new CadRegularPolygon();
            triangle.BorderColor = this.BorderColor;
            triangle.FillColor = this.FillColor;
            triangle.Index = this.Index;
            triangle.OutIndex = this.OutIndex;
            triangle.IsSelected = this.IsSelected;
            triangle.IsVoid = this.IsVoid;
            triangle.Name = this.Name;
            triangle.SelectedNodeRadius = this.SelectedNodeRadius;
            triangle.SelectedVetexIndex = this.SelectedVetexIndex;
            triangle.Shape = this.Shape;
            triangle.Type = this.Type;
            triangle.TotalRotateAngle = this.TotalRotateAngle;
            triangle.EdgeNumber = this.EdgeNumber;
            triangle.InscribedOrCircumscribed = this.InscribedOrCircumscribed;
            // The cached diameter is copied, so the clone needs no recomputation from the screen
            // width.
            triangle.DiameterInKipInch = this.DiameterInKipInch;
            // A new MapPoint gives the clone its own center object; BuddyControl is shared.
            triangle.CenterPointMap = new MapPoint(CenterPointMap.X, CenterPointMap.Y);
            triangle.BuddyControl = this.BuddyControl;
            return triangle;
        }
        #endregion




        /// <summary>
        /// The rectangle is moved by the offset between the current and the new center and keeps
        /// its size; for example center (10,10) moved to (15,8) shifts it by (5,-2).
        /// </summary>
        public override void SetCenterPoint(PointF newCenter)
        {
            base.SetCenterPoint(newCenter);
            if (this.Shape != null)
            {
                PointF center = GetCenterPoint();
                float a = newCenter.X - center.X;
                float b = newCenter.Y - center.Y;
                this.Shape = new RectangleF(this.Shape.X + a, this.Shape.Y + b, this.Shape.Width, this.Shape.Height);
            }
        }

        /// <summary>
        /// An empty rectangle draws nothing. Otherwise the vertices are rebuilt with the same
        /// radius rule as Area, cached in Vertices, and filled with FillBrush.
        /// </summary>
        protected override void RenderShapeFill(Graphics eg, RectangleF maxRect)
        {
            base.RenderShapeFill(eg, maxRect);
            if (this.Shape == null)
                return;
            if (this.Shape == RectangleF.Empty)
                return;
            PointF center = new PointF(this.Shape.Left + this.Shape.Width / 2, this.Shape.Top + this.Shape.Height / 2);
            float r = this.Shape.Width / 2;
            int edgeNumber = this._EdgeNumber;

            if (this._InscribedOrCircumscribed == InscribedOrCircumscribed.Inscribed)
            {
                r =Convert.ToSingle(r / Math.Cos(Math.PI / edgeNumber));
            }
            List<PointF> points = GetVerticesOnCircle(center, r, edgeNumber);
            // Clearing before refilling leaves Vertices holding exactly the vertices of the latest
            // render.
            _Vertices.Clear();
            _Vertices.AddRange(points.ToArray());

          
            eg.FillPolygon(FillBrush, points.ToArray());
        }

        /// <summary>
        /// Recomputes and re-caches the vertices like the fill pass. A selected shape is drawn with
        /// the selected pen plus a center cross; otherwise BorderPen is used.
        /// </summary>
        protected override void RenderShapeBorder(Graphics eg, RectangleF maxRect)
        {
            base.RenderShapeBorder(eg, maxRect);
            if (this.Shape == null)
                return;
            if (this.Shape == RectangleF.Empty)
                return;
            PointF center = new PointF(this.Shape.Left + this.Shape.Width / 2, this.Shape.Top + this.Shape.Height / 2);
            float r = this.Shape.Width / 2;
            int edgeNumber = this._EdgeNumber;

            if (this._InscribedOrCircumscribed == InscribedOrCircumscribed.Inscribed)
            {
                r = Convert.ToSingle(r / Math.Cos(Math.PI / edgeNumber));
            }
            List<PointF> points = GetVerticesOnCircle(center, r, edgeNumber);
            _Vertices.Clear();
            _Vertices.AddRange(points.ToArray());

            if (IsSelected)
            {
                //selected Pen and drawer
                eg.DrawPolygon(SelectedSidePen, points.ToArray());
                //形心的十字丝
                eg.DrawLine(SelectedShapeCenterCrossPen, center.X - 5, center.Y, center.X + 5, center.Y);
                // The cross arms reach 5 pixels each way from the center.
                eg.DrawLine(SelectedShapeCenterCrossPen, center.X, center.Y - 5, center.X, center.Y + 5);
            }
            else
            {
                eg.DrawPolygon(BorderPen, points.ToArray());
            }


            //Draw selected vertex
            if (SelectedVetexIndex >= 0)
            {
                // A non-negative SelectedVetexIndex marks that vertex with a red square; it
                // indexes the list just rebuilt, so it must be below EdgeNumber.
                this.RenderPoint(eg, this._Vertices[this.SelectedVetexIndex], PointStyle.Rectangle, System.Drawing.Color.Red);
            }
        }

        /// <summary>
        /// Same vertex rule as rendering, in screen coordinates and without rotation, and without
        /// touching the cached list.
        /// </summary>
        protected override List<PointF> ToPointsWidthNoRotate()
        {
             PointF center = new PointF(this.Shape.Left + this.Shape.Width / 2, this.Shape.Top + this.Shape.Height / 2);
             float  r = this.Shape.Width / 2;
             int edgeNumber = this._EdgeNumber;

            if (this._InscribedOrCircumscribed == InscribedOrCircumscribed.Inscribed)
            {
                r =Convert.ToSingle(r / Math.Cos(Math.PI / edgeNumber));
            }
            List<PointF> verticesList = GetVerticesOnCircle(center, r, edgeNumber);
            return verticesList;
        }

        /// <summary>
        /// Builds the vertices in map units from the unit center and half of GetDiameter, applying
        /// the same Inscribed adjustment.
        /// </summary>
        public override List<MapPoint> GetMapPointWithoutRotate()
        {
            MapPoint center = GetCenterPointUnit();
            double  r =  GetDiameter() / 2;
            int edgeNumber = this._EdgeNumber;

            if (this._InscribedOrCircumscribed == InscribedOrCircumscribed.Inscribed)
            {
                r = Convert.ToSingle(r / Math.Cos(Math.PI / edgeNumber));
            }
            List<MapPoint> points = GetVerticesOnCircleMap(center, r, edgeNumber);
            return points;
        }


        public override RectangleF GetExtent()
        {
            return Shape;
        }

        /// <summary>
        /// Writes the corner as the unit center minus half the diameter in X and plus half in Y,
        /// then the diameter twice; for example center (0,0) and diameter 10 give "-5,5,10,10".
        /// </summary>
        public override ShapeSerialization Serialization()
        {
            ShapeSerialization item = base.Serialization();
            MapPoint mp = GetCenterPointUnit();
            double side =GetDiameter();
            double x = mp.X - side/2;
            double y = mp.Y + side/2;
            item.Location = string.Format(CultureInfo.InvariantCulture, "{0},{1},{2},{3}", x, y, side, side);
            int rect = 0;
            if (this._InscribedOrCircumscribed == InscribedOrCircumscribed.Inscribed)
            {
                rect = 1;
            }
            // The flag is 1 for Inscribed and 0 otherwise; for example an inscribed hexagon writes
            // "6,1".
            item.OtherInfo = string.Format("{0},{1}", this.EdgeNumber, rect);
            return item;
        }

        /// <summary>
        /// Reverses Serialization. The corner becomes the rectangle's screen position, and width
        /// and height are divided by ZoomScale to get screen size. Any parse or lookup failure is
        /// swallowed by the empty catch.
        /// </summary>
        public override void Deserialization(ShapeSerialization item)
        {
            base.Deserialization(item);
            try
            {
                string location = item.Location.Trim();
                string[] vs = location.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                PointF pf = BuddyControl.FromMapPoint2ScreenPoint(new MapPoint(Convert.ToDouble(vs[0], CultureInfo.InvariantCulture), Convert.ToDouble(vs[1], CultureInfo.InvariantCulture)));
                float width = Convert.ToSingle(Convert.ToDouble(vs[2], CultureInfo.InvariantCulture) / BuddyControl.ZoomScale);
                float height = Convert.ToSingle(Convert.ToDouble(vs[3], CultureInfo.InvariantCulture) / BuddyControl.ZoomScale);
                Shape = new RectangleF(pf.X, pf.Y, width, height);
                string other = item.OtherInfo.Trim();
                string[] tmp = other.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                // Setting through the property applies the minimum of 3; a flag of 1 means
                // Inscribed and any other number Circumscribed.
                this.EdgeNumber =Convert.ToInt32(tmp[0]);
                int rect =Convert.ToInt32(tmp[1]);
                if (rect == 1)
                {
                    _InscribedOrCircumscribed = InscribedOrCircumscribed.Inscribed;
                }
                else
                {
                    _InscribedOrCircumscribed = InscribedOrCircumscribed.Circumscribed;
                }
                // Recovers the unit center as corner X plus half the width and corner Y minus half
                // the height, undoing the offsets written by Serialization.
                MapPoint mp = new MapPoint(Convert.ToDouble(vs[0], CultureInfo.InvariantCulture) + Convert.ToDouble(vs[2], CultureInfo.InvariantCulture) / 2, Convert.ToDouble(vs[1], CultureInfo.InvariantCulture) - Convert.ToDouble(vs[3], CultureInfo.InvariantCulture) / 2);
                this.SetCenterPointUnit(mp);
                // The stored width becomes the cached diameter, so GetDiameter returns the saved
                // value without depending on the screen size.
                SetDiameter(Convert.ToDouble(vs[2], CultureInfo.InvariantCulture));
            }
            catch { }
        }
    }
}
