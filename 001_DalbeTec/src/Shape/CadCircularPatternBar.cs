/*
 * Models a group of equal bars placed at the vertices of a regular polygon inscribed in a circle.
 * Shape is the circle's bounding box in screen units, and EdgeNumber is the number of bars. Each
 * draw rebuilds the _Bars and _Vertices lists from Shape, so they reflect the last render. The
 * diameter and bar radius are also cached in kip-inch units: LoadMapPoints fills them lazily,
 * InitMaps clears them, and serialization uses them to write the circle in the control's unit
 * system while deserialization restores both screen and cached values.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;

namespace DalbeTec.Shape
{
    public class CadCircularPatternBar : CadShape
    {
        /// <summary>
        /// Copied onto each generated bar in Render and GetBars.
        /// </summary>
        double _Prestrain = 0;
        /// <summary>
        /// Number of bars, and so of polygon vertices; eight unless changed.
        /// </summary>
        int _EdgeNumber = 8;

        /// <summary>
        /// Screen centres of the bars from the last Render; empty before the first draw.
        /// </summary>
        private readonly List<PointF> _Vertices = new List<PointF>();        
        private readonly List<CadSingleBar> _Bars = new List<CadSingleBar>();

        public CadCircularPatternBar(RectangleF shape)
        {
            this.Shape = shape;
            FillColor = System.Drawing.Color.Black;

            this.SelectedNodeRadius = 7F;
            Type = ShapeType.CircularPatternBarGroup;
        }

        /// <summary>
        /// An empty Shape makes Render and GetBars produce nothing until a size is set.
        /// </summary>
        public CadCircularPatternBar() : this(RectangleF.Empty)
        {
        }

        /// <summary>
        /// kip/in
        /// </summary>
        public double Prestrain
        {
            get { return _Prestrain; }
            set { _Prestrain = value; }
        }

        /// <summary>
        /// The getter reads half the width of the first drawn bar, falling back to
        /// SelectedNodeRadius when no bars exist yet. The setter stores the value there and resizes
        /// the existing bars around their locations.
        /// </summary>
        public float BarRadius
        {
            get
            {
                if (_Bars.Count > 0)
                    return _Bars[0].Shape.Width / 2F;
                return SelectedNodeRadius;
            }
            set
            {
                SelectedNodeRadius = value;
                foreach (CadSingleBar item in _Bars)
                {
                    item.Shape = new RectangleF(item.Location.X - value
                                              , item.Location.Y - value
                                              , value * 2F
                                              , value * 2F);
                }
            }
        }

        public RectangleF Shape
        {
            get;
            set;
        }

        public int EdgeNumber
        {
            get { return _EdgeNumber; }
            set { _EdgeNumber = value; }
        }

        public List<PointF> Vertices
        {
            get { return _Vertices; }
        }

        public List<CadSingleBar> Bars
        {
            get { return _Bars; }
        }

        /// <summary>
        /// Area uses the screen radius: radius 2 with 8 bars gives π·4·8 ≈ 100.5. The getter
        /// ignores base.Area.
        /// </summary>
        public override double Area
        {
            get
            {
                try
                {
                    return Math.PI * Math.Pow(BarRadius, 2) * _EdgeNumber;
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
        /// -1 marks a value not yet computed; the Get methods and LoadMapPoints test for it.
        /// </summary>
        double BarRadiusInKipInch = -1;
        double DiameterInKipInch = -1;

        /// <summary>
        /// Clears both caches so the next LoadMapPoints recomputes them from the current screen
        /// size and zoom.
        /// </summary>
        public override void InitMaps()
        {
            base.InitMaps();
            BarRadiusInKipInch = -1;
            DiameterInKipInch = -1;
        }

        public override void LoadMapPoints()
        {
            base.LoadMapPoints();

            if(this.BuddyControl == null)
                return;

            // Once both caches are set, later zoom or size changes are not picked up until
            // InitMaps resets them.
            if (DiameterInKipInch != -1 && BarRadiusInKipInch != -1)
                return;

            // Screen width times ZoomScale gives the length in the control's unit system; for
            // example, 100 × 0.1 = 10. That value is then converted to kip-inch.
            DiameterInKipInch = BuddyControl.ZoomScale * Shape.Width;
            DiameterInKipInch = UnitConvertLenght(BuddyControl.PrestrainUnitSystem
                                                       , UnitSystemWidthGarranix.Kip_Inch
                                                       , DiameterInKipInch);

            BarRadiusInKipInch = BuddyControl.ZoomScale * BarRadius;
            BarRadiusInKipInch = UnitConvertLenght(BuddyControl.PrestrainUnitSystem
                                                       , UnitSystemWidthGarranix.Kip_Inch
                                                       , BarRadiusInKipInch);
            
        }

        /// <summary>
        /// Converts the cached kip-inch diameter back to the control's unit system; it needs a
        /// non-null BuddyControl.
        /// </summary>
        public double GetDiameter()
        {
            if (DiameterInKipInch == -1)
                LoadMapPoints();
            return UnitConvertLenght(UnitSystemWidthGarranix.Kip_Inch
                                       , BuddyControl.PrestrainUnitSystem
                                       , DiameterInKipInch);
        }

        public double GetBarRadius()
        {
            if (BarRadiusInKipInch == -1)
                LoadMapPoints();
            return UnitConvertLenght(UnitSystemWidthGarranix.Kip_Inch
                                        , BuddyControl.PrestrainUnitSystem
                                        , BarRadiusInKipInch);
        }

        /// <summary>
        /// Stores a diameter given in the control's units into the cache only; Shape is not
        /// resized.
        /// </summary>
        public void SetDiameter(double value)
        {
            DiameterInKipInch = UnitConvertLenght(BuddyControl.PrestrainUnitSystem
                                       , UnitSystemWidthGarranix.Kip_Inch
                                       , value);
        }

        public void SetBarRadius(double value)
        {
            BarRadiusInKipInch = UnitConvertLenght(BuddyControl.PrestrainUnitSystem
                                       , UnitSystemWidthGarranix.Kip_Inch
                                       ,value);
        }

        /// <summary>
        /// Replaces the bounds and rotation only; bar positions follow at the next render.
        /// </summary>
        public override void Mirror(PointF pt1, PointF pt2)
        {
            RectangleF mirRec;
            float newRotateAngle;
            MirrorBounds(pt1, pt2, out mirRec, out newRotateAngle);
            this.Shape = mirRec;
            this.RotateAngle = newRotateAngle;
        }

        public override CadShape Clone()
        {
            CadCircularPatternBar newShapeMe = new CadCircularPatternBar();

            newShapeMe.BorderColor = this.BorderColor;
            newShapeMe.FillColor = this.FillColor;
            newShapeMe.Index = this.Index;
            newShapeMe.OutIndex = this.OutIndex;
            newShapeMe.IsSelected = this.IsSelected;
            newShapeMe.IsVoid = this.IsVoid;
            newShapeMe.Name = this.Name;
            
            newShapeMe.SelectedNodeRadius = this.SelectedNodeRadius;
            newShapeMe.SelectedVetexIndex = this.SelectedVetexIndex;
            newShapeMe.Shape = this.Shape;
            newShapeMe.Type = this.Type;
            // Copies references to the same CadSingleBar objects, so the BarRadius assignment
            // below also resizes the bars the original holds.
            newShapeMe._Bars.AddRange(_Bars.ToArray());

            newShapeMe.BarRadius = this.BarRadius;
            newShapeMe.Prestrain = this.Prestrain;
            newShapeMe.EdgeNumber = this.EdgeNumber;
            newShapeMe.TotalRotateAngle = this.TotalRotateAngle;

            // Copying the caches lets the clone serialize without recomputing them from the
            // screen.
            newShapeMe.BarRadiusInKipInch = BarRadiusInKipInch;
            newShapeMe.DiameterInKipInch  = DiameterInKipInch;
            newShapeMe.CenterPointMap = new MapPoint(this.CenterPointMap.X
                                                    , this.CenterPointMap.Y);

            newShapeMe.BuddyControl = this.BuddyControl;
            
            return newShapeMe;
        }

        /// <summary>
        /// After the base call, moves Shape by the gap between newCenter and GetCenterPoint,
        /// keeping its width and height.
        /// </summary>
        public override void SetCenterPoint(PointF newCenter)
        {            
            base.SetCenterPoint(newCenter);
            RectangleF rec = Shape;
            PointF tempCenter = GetCenterPoint();
            float xDis = newCenter.X - tempCenter.X;
            float yDis = newCenter.Y - tempCenter.Y;
           
            this.Shape = new RectangleF(Shape.X + xDis
                , Shape.Y + yDis
                , Shape.Width
                , Shape.Height);
        }

        /// <summary>
        /// Builds new bars from GetMapPoint converted to screen coordinates; it does not touch
        /// _Bars or _Vertices.
        /// </summary>
        public List<CadSingleBar> GetBars()
        {
            List<CadSingleBar> result = new List<CadSingleBar>();
            RectangleF rec = Shape;
            if (Shape == RectangleF.Empty)
                return result;
            List<MapPoint> vertices = this.GetMapPoint();
            PointF vertix;
            CadSingleBar tempBar;
            foreach (MapPoint item in vertices)
            {
                vertix = BuddyControl.FromMapPoint2ScreenPoint(item);
                tempBar = new CadSingleBar(vertix);
                tempBar.Radius = BarRadius;
                tempBar.IsVoid = IsVoid;
                tempBar.Prestrain = Prestrain;
                tempBar.FillColor = FillColor;
                tempBar.IsSelected = IsSelected;
                result.Add(tempBar);
            }
            return result;
        }

        /// <summary>
        /// Uses the centre of Shape and half its width as the radius (height is ignored), draws a
        /// bar at each vertex, and replaces _Bars and _Vertices with the results.
        /// </summary>
        protected void Render(Graphics eg , RectangleF maxRect)
        {
            RectangleF rec = Shape;
            if (Shape == RectangleF.Empty)
                return;

            PointF center;

            RectangleF tempRec = Shape;
            center = new PointF(tempRec.Left + Shape.Width / 2F
                              , Shape.Top + Shape.Height / 2F);

            float originalRadius,barRadius;
            int edgeNumber;

            List<PointF> tempVertices;            
            tempRec = Shape;
            originalRadius = tempRec.Width / 2F;
            edgeNumber = _EdgeNumber;
            tempVertices = GetVertices(center, originalRadius, edgeNumber);
            // Read before _Bars.Clear: the BarRadius getter uses the first bar's width, and after
            // clearing it would fall back to SelectedNodeRadius.
            barRadius = this.BarRadius;
            _Bars.Clear();
            CadSingleBar tempBar;
            foreach (PointF item in tempVertices)
            {
                tempBar = new CadSingleBar(item);
                    tempBar.Radius = barRadius;
                    tempBar.IsVoid = IsVoid;
                    tempBar.Prestrain = Prestrain;
                    tempBar.FillColor = FillColor;
                    tempBar.IsSelected = IsSelected;
                tempBar.RenderMe(eg, maxRect);
                _Bars.Add(tempBar);
            }
            _Vertices.Clear();
            _Vertices.AddRange(tempVertices.ToArray());

            //绘制选中的边框
            if (IsSelected)
            {
                // Selection outline: the circle itself plus a 10-pixel cross at its centre.
                eg.DrawEllipse(this.ExtentPen, Shape.Left, Shape.Top, Shape.Width, Shape.Height);

                eg.DrawLine(this.SelectedShapeCenterCrossPen
                    , center.X - 5
                    , center.Y
                    , center.X + 5
                    , center.Y);
                eg.DrawLine(this.SelectedShapeCenterCrossPen
                    , center.X , center.Y  - 5
                    , center.X, center.Y  + 5);
            }
        }

        protected override void RenderShapeFill(Graphics eg, RectangleF maxRect)
        {
            base.RenderShapeFill(eg, maxRect);            
        }

        /// <summary>
        /// Bars are drawn during the border pass; the fill pass adds nothing of its own.
        /// </summary>
        protected override void RenderShapeBorder(Graphics eg, RectangleF maxRect)
        {
            base.RenderShapeBorder(eg, maxRect);

            Render(eg, maxRect);
        }
        /// <summary>
        /// 求得顶点坐标
        /// </summary>
        /// <param name="center">圆心的坐标</param>
        /// <param name="radius">半径</param>
        /// <param name="lineNum">边数</param>
        /// <returns></returns>
        public static List<PointF> GetVertices(PointF center, float radius, int lineNum)
        {
            // Vertices are evenly spaced at 2π/n, starting at one step for even n and half a step
            // for odd n. Each point is (cx − r·sin a, cy − r·cos a). With n=4, r=10 and centre
            // (0,0) this gives (−10,0), (0,10), (10,0), (0,−10). With n=0 the loop never runs and
            // the list is empty.
            List<PointF> result = new List<PointF>();
            double avg = Math.PI * 2 / lineNum;
            double angle = avg;
            
            if (lineNum % 2 == 1)
                angle = avg / 2F;

            for (int i = 0; i < lineNum; i++)
            {
                PointF tempLocation = new PointF(Convert.ToSingle(center.X - radius * Math.Sin(angle))
                                                , Convert.ToSingle(center.Y - radius * Math.Cos(angle)));
                result.Add(tempLocation);
                angle += avg;
            }

            return result;
        }


        /// <summary>
        /// Same spacing, but y adds r·cos a because map y grows upward: n=4, r=10 gives (−10,0),
        /// (0,−10), (10,0), (0,10).
        /// </summary>
        public static List<MapPoint> GetVerticesMap(MapPoint center, double radius, int lineNum)
        {
            List<MapPoint> result = new List<MapPoint>();
            double avg = Math.PI * 2 / lineNum;
            double angle = avg;

            if (lineNum % 2 == 1)
                angle = avg / 2F;

            for (int i = 0; i < lineNum; i++)
            {
                MapPoint tempLocation = new MapPoint(Convert.ToDouble(center.X - radius * Math.Sin(angle))
                                                , Convert.ToDouble(center.Y + radius * Math.Cos(angle)));
                result.Add(tempLocation);
                angle += avg;
            }

            return result;
        }

        /// <summary>
        /// Returns the live list from the last render, not a copy.
        /// </summary>
        protected override List<PointF> ToPointsWidthNoRotate()
        {
            return _Vertices;
        }

        public override List<MapPoint> GetMapPointWithoutRotate()
        {
            MapPoint originalCenter = GetCenterPointUnit();
            // Radius comes from the cached diameter, in the control's unit system.
            double radius = GetDiameter() / 2.0;
            List< MapPoint> mapPoints = GetVerticesMap(originalCenter, radius, _EdgeNumber);
            return mapPoints;
        }

        public override RectangleF GetExtent()
        {
            return Shape;
        }

        /// <summary>
        /// Location is the top-left corner in map units, "x,y,d,d" with x = cx − d/2 and y = cy +
        /// d/2; for centre (5,5) and d=4 this gives "3,7,4,4". OtherInfo holds
        /// "edges,barRadius,prestrain". All numbers use the invariant culture.
        /// </summary>
        public override Data.ShapeSerialization Serialization()
        {
            Data.ShapeSerialization result = base.Serialization();
            MapPoint centerMap = GetCenterPointUnit();
            double diameter = GetDiameter();
            double x = centerMap.X - diameter / 2;
            double y = centerMap.Y + diameter / 2;
            result.Location = string.Format(CultureInfo.InvariantCulture, "{0},{1},{2},{3}", x, y, diameter ,diameter);
            double Radius = GetBarRadius();

            result.OtherInfo = string.Format(CultureInfo.InvariantCulture, "{0},{1},{2}"
                           , EdgeNumber
                           , Radius
                           , Prestrain);
            return result;
        }

        public override void Deserialization(Data.ShapeSerialization item)
        {
            base.Deserialization(item);
            // A malformed or short string is swallowed, leaving whatever fields were set before
            // the failure.
            try
            {
                string[] strs = item.Location.Trim().Split(new char[] { ',' }
                                                   , StringSplitOptions.RemoveEmptyEntries);
                // Converts the stored top-left map corner to screen coordinates, and divides sizes
                // by ZoomScale to get pixels.
                PointF p = BuddyControl.FromMapPoint2ScreenPoint(new MapPoint(Convert.ToDouble(strs[0], CultureInfo.InvariantCulture)
                                                           , Convert.ToDouble(strs[1], CultureInfo.InvariantCulture)));
                
                float width = Convert.ToSingle(Convert.ToDouble(strs[2], CultureInfo.InvariantCulture) / BuddyControl.ZoomScale);
                float height = Convert.ToSingle(Convert.ToDouble(strs[3], CultureInfo.InvariantCulture) / BuddyControl.ZoomScale);
                this.Shape = new System.Drawing.RectangleF(p.X, p.Y
                                                   , width
                                                   , height);

                string[] text = item.OtherInfo.Trim().Split(new char[] { ',' }
                                        , StringSplitOptions.RemoveEmptyEntries);
                this.EdgeNumber = Convert.ToInt32(text[0]);
                this.BarRadius = Convert.ToSingle(Convert.ToDouble(text[1], CultureInfo.InvariantCulture) / BuddyControl.ZoomScale);
                this.Prestrain = Convert.ToDouble(text[2], CultureInfo.InvariantCulture);
                // Undoes the serialization offset: "3,7,4,4" gives centre (3+2, 7−2) = (5,5).
                MapPoint centerMap = new MapPoint(Convert.ToDouble(strs[0], CultureInfo.InvariantCulture) + Convert.ToDouble(strs[2], CultureInfo.InvariantCulture) / 2.0
                    , Convert.ToDouble(strs[1], CultureInfo.InvariantCulture) - Convert.ToDouble(strs[3], CultureInfo.InvariantCulture) / 2.0);
                this.SetCenterPointUnit(centerMap);
                // Refills the kip-inch caches directly from the file values instead of recomputing
                // them from the screen.
                SetDiameter(Convert.ToDouble(strs[2], CultureInfo.InvariantCulture));
                SetBarRadius(Convert.ToDouble(text[1], CultureInfo.InvariantCulture));
            }
            catch
            {
            }
        }
    }
}
