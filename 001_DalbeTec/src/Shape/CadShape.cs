/*
 * Holds the state and behaviour shared by the CAD shapes: pens and brushes, selection and void
 * flags, the accumulated rotation, and a cached centre in map coordinates kept in Kip_Inch units.
 * Subclasses supply their unrotated screen vertices, drawing and map points through virtual hooks.
 * The base turns these into extents, centres, rotated vertex lists, rotated map points and
 * serialized records. Rotation and mirroring change the screen geometry first, then move the
 * cached map centre the same way and hand the resulting offset to an After hook. Drawing goes
 * through RenderFill and RenderBorder, which wrap the subclass hook in a rotation about the
 * shape's centre.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
#endregion

namespace DalbeTec.Shape
{
    public class CadShape
    {
        /// <summary>
        /// Its colour is exposed as FillColor and also fills unselected point markers, so changing
        /// FillColor recolours both.
        /// </summary>
        protected SolidBrush FillBrush = new SolidBrush(Color.FromArgb(255, Color.Silver));
        protected Pen BorderPen = new Pen(Color.Black);
        protected Pen SelectedSidePen = new Pen(Color.Red, 2);
        protected Pen SelectedNodePen = new Pen(Color.Gray, 1);
        /// <summary>
        /// The colour overload of RenderVertics recolours this brush, and the new colour stays for
        /// later selected markers.
        /// </summary>
        protected SolidBrush SelectedNodeBrush = new SolidBrush(Color.Red);
        protected Pen SelectedShapeCenterCrossPen = new Pen(Color.Red, 2);
        protected Pen ExtentPen = new Pen(Color.Red);
        /// <summary>
        /// Serves ToPoints and ToPointsBounds; Rotate uses the separate ArcRotate below.
        /// </summary>
        private Arc Arc2Rotate = new Arc();
        private PointStyle PointStyle = PointStyle.Diamand;
        /// <summary>
        /// Gives the extent pen dashes of 5 on and 5 off, and fills the type-name table that
        /// Deserialization reads.
        /// </summary>
        public CadShape()
        {
            this.ExtentPen.DashStyle = DashStyle.Dash;
            this.ExtentPen.DashPattern = new float[] { 5, 5 };

            this.InitTypeStr();
        }

        /// <summary>
        /// Half-size of point markers: a radius of 4 draws an 8 by 8 square, circle or diamond.
        /// </summary>
        public float SelectedNodeRadius { get; set; } = 4;

        #region Unit Lenght

        /// <summary>
        /// Returns how many of the given length unit make one inch: 1/12 for the feet systems,
        /// 0.0254 for metres, 25.4 for millimetres, and 1 for the inch systems, None and anything
        /// else.
        /// </summary>
        private double FromUnit(UnitSystemWidthGarranix unit)
        {
            double x = 1;
            switch (unit)
            {
                case UnitSystemWidthGarranix.Kip_Feet:
                    x = 1.0 / 12;
                    break;
                case UnitSystemWidthGarranix.Kip_Inch:
                    x = 1;
                    break;
                case UnitSystemWidthGarranix.KN_M:
                    x = 2.54E-2;
                    break;
                case UnitSystemWidthGarranix.KN_MM:
                    x = 2.54E+1;
                    break;
                case UnitSystemWidthGarranix.LB_Feet:
                    x = 1.0 / 12;
                    break;
                case UnitSystemWidthGarranix.LB_Inch:
                    x = 1;
                    break;
                case UnitSystemWidthGarranix.N_M:
                    x = 2.54E-2;
                    break;
                case UnitSystemWidthGarranix.N_MM:
                    x = 2.54E+1;
                    break;
                case UnitSystemWidthGarranix.None:
                    x = 1;
                    break;
                default:
                    x = 1;
                    break;
            }
            return x;
        }

        /// <summary>
        /// Converts through inches: length is divided by the source factor and multiplied by the
        /// target factor. For example, 24 in Kip_Inch to Kip_Feet gives (1/12)*24/1 = 2, and 2 in
        /// Kip_Feet to N_MM gives 25.4*2/(1/12) = 609.6.
        /// </summary>
        public double UnitConvertLenght(UnitSystemWidthGarranix unitFrom, UnitSystemWidthGarranix unitTo, double length)
        {
            double fromunit = FromUnit(unitFrom);
            double tooutit = FromUnit(unitTo);
            return tooutit * length / fromunit;
        }


        #endregion

        #region Map Points

        /// <summary>
        /// Cached centre in map coordinates, stored in Kip_Inch units whatever PrestrainUnitSystem
        /// is. Null means not yet computed; LoadMapPoints or SetCenterPointUnit fill it.
        /// </summary>
        protected MapPoint CenterPointMap;

        /// <summary>
        /// Loads the cache on first use and returns the centre converted to
        /// BuddyControl.PrestrainUnitSystem. Returns null when the centre still cannot be computed
        /// because BuddyControl is not set.
        /// </summary>
        public MapPoint GetCenterPointUnit()
        {
            if (CenterPointMap == null)
            {
                this.LoadMapPoints();
            }
            if (CenterPointMap == null)
            {
                return null;
            }
            double x = UnitConvertLenght(UnitSystemWidthGarranix.Kip_Inch, this.BuddyControl.PrestrainUnitSystem, CenterPointMap.X);
            double y = UnitConvertLenght(UnitSystemWidthGarranix.Kip_Inch, this.BuddyControl.PrestrainUnitSystem, CenterPointMap.Y);
            return new MapPoint(x, y);
        }

        /// <summary>
        /// Stores mpt, given in PrestrainUnitSystem units, as the new cached centre in Kip_Inch,
        /// and returns how far the centre moved in PrestrainUnitSystem units. For example, with
        /// Kip_Feet and an old centre of (12,24) inches, the old centre reads (1,2); passing (3,2)
        /// stores (36,24) and returns (2,0).
        /// </summary>
        public virtual MapPoint SetCenterPointUnit(MapPoint mpt)
        {
            if (CenterPointMap == null)
            {
                this.LoadMapPoints();
            }
            double x1 = UnitConvertLenght(UnitSystemWidthGarranix.Kip_Inch, this.BuddyControl.PrestrainUnitSystem, CenterPointMap.X);
            double y1 = UnitConvertLenght(UnitSystemWidthGarranix.Kip_Inch, this.BuddyControl.PrestrainUnitSystem, CenterPointMap.Y);
            double x = mpt.X - x1;
            double y = mpt.Y - y1;
             double x2= UnitConvertLenght(this.BuddyControl.PrestrainUnitSystem, UnitSystemWidthGarranix.Kip_Inch, mpt.X);
             double y2 = UnitConvertLenght(this.BuddyControl.PrestrainUnitSystem, UnitSystemWidthGarranix.Kip_Inch, mpt.Y);
             CenterPointMap = new MapPoint(x2, y2);
             return new MapPoint(x, y);
            
        }

        /// <summary>
        /// Computes the cache only once. It returns early when there is no BuddyControl or a centre
        /// is already cached; otherwise it converts the screen centre to map coordinates and then
        /// from PrestrainUnitSystem into Kip_Inch.
        /// </summary>
        public virtual void LoadMapPoints()
        {
            if (this.BuddyControl == null)
            {
                return;
            }
            if (CenterPointMap != null)
            {
                return;
            }
            MapPoint tempmpt = BuddyControl.FromScreenPoint2MapPoint(GetCenterPoint());
            double x2 = UnitConvertLenght(this.BuddyControl.PrestrainUnitSystem, UnitSystemWidthGarranix.Kip_Inch, tempmpt.X);
            double y2 = UnitConvertLenght(this.BuddyControl.PrestrainUnitSystem, UnitSystemWidthGarranix.Kip_Inch, tempmpt.Y);
            CenterPointMap = new MapPoint(x2, y2);
			
        }

        /// <summary>
        /// Clearing the cache makes the next GetCenterPointUnit recompute it from the current
        /// screen geometry.
        /// </summary>
        public virtual void InitMaps()
        {
            CenterPointMap = null;
        }

        /// <summary>
        /// Subclasses return their unrotated vertices in map coordinates. The base returns null,
        /// which GetMapPoint passes on.
        /// </summary>
        public virtual List<MapPoint> GetMapPointWithoutRotate()
        {
            return null;
        }

        /// <summary>
        /// Applies the accumulated rotation in map space: each unrotated map point is turned about
        /// the unit centre by -TotalRotateAngle. Null entries are dropped, so the result can be
        /// shorter than the input.
        /// </summary>
        public virtual List<MapPoint> GetMapPoint()
        {
            List<MapPoint> mPtList = GetMapPointWithoutRotate();
            List<MapPoint> mlist = new List<MapPoint>();
            if (mPtList == null)
            {
                return null;
            }
            foreach (MapPoint mPt in mPtList)
            {
           
                MapPoint mbasePoint = GetCenterPointUnit();
                if (mPt != null)
                {
                    MapPoint mpoint = MArc.GetRotatePoint(mbasePoint, mPt, -this.TotalRotateAngle);
                    mlist.Add(mpoint);
                }
            }

            return mlist;
          
        }

        #endregion 

        #region Properties ...

        /// <summary>
        /// Reads and writes FillBrush directly, so a change shows on the next draw without
        /// recreating the brush.
        /// </summary>
        public System.Drawing.Color FillColor
        {
            get
            {
                return FillBrush.Color;
            }
            set
            {
                FillBrush.Color = value;
            }
        }

        public System.Drawing.Color BorderColor
        {
            get
            {
                return BorderPen.Color;
            }
            set
            {
                BorderPen.Color = value;
            }
        }

        public string Name { get; set; }

        public ShapeType Type { get; internal set; }

        private bool _IsVoid = false;
        public bool IsVoid
        {
            get
            {
                return _IsVoid;
            }
            set
            {
                _IsVoid = value;
            }
        }

        public virtual double Area { get; internal set; }

        /// <summary>
        /// -1 means no vertex is selected; IsSelected resets it to -1 when the shape is deselected.
        /// </summary>
        private int _SelectedVetexIndex = -1;

        public int SelectedVetexIndex
        {
            get { return _SelectedVetexIndex; }
            set { _SelectedVetexIndex = value; }
        }

        /// <summary>
        /// -1 means no side is selected. Unlike the vertex index, this value is left as it is when
        /// the shape is deselected.
        /// </summary>
        private int _SelectedSideIndex = -1;

        public int SelectedSideIndex
        {
            get { return _SelectedSideIndex; }
            set { _SelectedSideIndex = value; }
        }

        bool _IsSelected = false;

        /// <summary>
        /// Clearing the flag also drops the selected vertex. While the flag is set, point markers
        /// switch to the red node brush and gray pen in RenderPoint.
        /// </summary>
        public virtual bool IsSelected
        {
            get { return _IsSelected; }
            set
            {
                _IsSelected = value;

                if (!_IsSelected)
                {
                    _SelectedVetexIndex = -1;
                }
            }
        }

        /// <summary>
        /// Holds -1 until set; it is written to and read from the serialized record as text.
        /// </summary>
        private int _OutIndex = -1;
        public int OutIndex
        {
            get { return _OutIndex; }
            set { _OutIndex = value; }
        }

        public int Index { get; set; }

        /// <summary>
        /// The list reference is readonly, but callers change its contents; clones copy the strings
        /// into their own list.
        /// </summary>
        private readonly List<string> _IncludedShapes = new List<string>();
        public List<string> IncludedShapes
        {
            get { return _IncludedShapes; }
        }

        private bool _IsMain = false;

        public bool IsMain
        {
            get { return _IsMain; }
            set { _IsMain = value; }
        }

        /// <summary>
        /// Screen-to-map conversion and the unit system both come from this control. The map-point,
        /// rotation and mirror methods need it to be set.
        /// </summary>
        public DalbeTec.UI.CadControl BuddyControl { get; set; }

        #endregion Properties

        #region Intersection

        /// <summary>
        /// Points closer than one unit count as the same; for example, (0,0) and (0.6,0.6) are
        /// about 0.85 apart and match.
        /// </summary>
        private static bool IsSamePoint(PointF pt1, PointF pt2)
        {
            double dis = Math.Sqrt(Math.Pow(pt1.X - pt2.X, 2) + Math.Pow(pt1.Y - pt2.Y, 2));
            if (dis < 1)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 判断两个线段是否相交.
        /// </summary>
        public static bool LineSegmentsIntersects(PointF p1, PointF p2, PointF q1, PointF q2)
        {

            // Segments whose bounding boxes do not overlap cannot cross, so they are rejected
            // before the cross products are computed.
            if (!BoundsIntersects(p1, p2, q1, q2))
            {
                return false;
            }

            // Segments that share an endpoint, within the one-unit tolerance, are reported as not
            // intersecting, so neighbouring sides of a polygon never count as crossing.
            if (IsSamePoint(p1, q1) || IsSamePoint(p2, q2) || IsSamePoint(p1, q2) || IsSamePoint(p2, q1))
            {
                return false;
            }

            // Each product is positive only when both ends of one segment lie strictly on opposite
            // sides of the line through the other, and both products must be positive. Touching,
            // an endpoint lying on the other segment, or collinear overlap therefore give false.
            // For (0,0)-(2,2) against (0,2)-(2,0), the products are 4*4 and (-4)*(-4), both 16, so
            // the result is true.
            return ((p1.X - q1.X) * (q2.Y - q1.Y) - (q2.X - q1.X) * (p1.Y - q1.Y)) * ((q2.X - q1.X) * (p2.Y - q1.Y) - (q2.Y - q1.Y) * (p2.X - q1.X)) > 0
                   && ((q1.X - p1.X) * (p2.Y - p1.Y) - (p2.X - p1.X) * (q1.Y - p1.Y)) * ((p2.X - p1.X) * (q2.Y - p1.Y) - (p2.Y - p1.Y) * (q2.X - p1.X)) > 0;
        }


        /// <summary>
        /// Compares the axis-aligned boxes spanned by each pair of points.
        /// </summary>
        public static bool BoundsIntersects(PointF pt1, PointF pt2, PointF pt3, PointF pt4)
        {
            mRectangle mpRect = Get2PointsBounds(pt1, pt2);
            mRectangle mpRect2 = Get2PointsBounds(pt3, pt4);
            return Intersects(mpRect, mpRect2);
        }

        /// <summary>
        /// Only strict comparisons reject, so boxes that merely touch along an edge or at a corner
        /// count as overlapping. A null box never overlaps.
        /// </summary>
        public static bool Intersects(mRectangle envelope, mRectangle other)
        {
            if (envelope == null || other == null)
            {
                return false;
            }
            return !(envelope.Left > other.Right ||
                     envelope.Right < other.Left ||
                     envelope.Bottom < other.Top ||
                     envelope.Top > other.Bottom);
        }



        public static mRectangle Get2PointsBounds(PointF startPt, PointF endPt)
        {
            return new mRectangle(startPt, endPt);
        }

        #endregion

        /// <summary>
        /// The base returns null; shapes that support copying override it.
        /// </summary>
        public virtual CadShape Clone()
        {
            return null;
        }

        /// <summary>
        /// Moves the shape by a screen delta by casting to the subclass named by Type, so Type must
        /// match the runtime class. Bar groups also move each of their bars. The irregular polygon
        /// moves every vertex, rebuilds its arcs and sets RotateAngle to 0, which adds nothing to
        /// the total. None and unlisted types are not moved.
        /// </summary>
        void Pan(float deltaX, float deltaY)
        {
            switch (this.Type)
            {
                case ShapeType.None:
                    break;
                case ShapeType.Bar:
                    CadSingleBar bar = this as CadSingleBar;
                    bar.Location =new PointF(bar.Location.X+deltaX, bar.Location.Y + deltaY);
                    break;

                case ShapeType.Circle:
                    CadCircle  circle= this as CadCircle;
                    circle.Shape = new RectangleF(circle.Shape.Left + deltaX, circle.Shape.Top + deltaY, circle.Shape.Width, circle.Shape.Height);

                    break;
                case ShapeType.CircularPatternBarGroup:
                     CadCircularPatternBar cir = this as CadCircularPatternBar;
                     cir.Shape = new RectangleF(cir.Shape.Left + deltaX, cir.Shape.Top + deltaY, cir.Shape.Width, cir.Shape.Height);
                    foreach (CadSingleBar tbar in cir.Bars)
                    {
                        tbar.Location = new PointF(tbar.Location.X + deltaX, tbar.Location.Y + deltaY);
                    }
                    break;
                case ShapeType.Ellipse:
                    CadEllipse ellipse = this as CadEllipse;
                    ellipse.Shape = new RectangleF(ellipse.Shape.Left + deltaX, ellipse.Shape.Top + deltaY, ellipse.Shape.Width, ellipse.Shape.Height);

                    break;
                case ShapeType.IrregularPolygon:
                    CadIrregularPolygon irr = this as CadIrregularPolygon;
                    for (int i = 0; i < irr.Shape.Count; i++)
                    {
                        irr.Shape[i] = new PointF(irr.Shape[i].X + deltaX, irr.Shape[i].Y + deltaY);
                    }
                    irr.RefreshArcs();
                    
                    this.RotateAngle = 0;
                    break;
                case ShapeType.Point:
                    CadPoint point = this as CadPoint;
                    point.Shape = new PointF(point.Shape.X + deltaX, point.Shape.Y + deltaY);
               
                    break;
                case ShapeType.Rectangle:
                    CadRectangle rect = this as CadRectangle;
                    rect.Shape = new RectangleF(rect.Shape.Left + deltaX, rect.Shape.Top + deltaY, rect.Shape.Width, rect.Shape.Height);

                    break;
                case ShapeType.RectangularPatternBarGroup:
                    CadRectangularPatternBar rectBar = this as CadRectangularPatternBar;
                    rectBar.Shape = new RectangleF(rectBar.Shape.Left + deltaX, rectBar.Shape.Top + deltaY, rectBar.Shape.Width, rectBar.Shape.Height);
                    foreach (CadSingleBar tbar in rectBar.Bars)
                    {
                        tbar.Location = new PointF(tbar.Location.X + deltaX, tbar.Location.Y + deltaY);
                    }
                    break;
                case ShapeType.RegularPolygon:
                    CadRegularPolygon cirPol = this as CadRegularPolygon;
                    cirPol.Shape = new RectangleF(cirPol.Shape.Left + deltaX, cirPol.Shape.Top + deltaY, cirPol.Shape.Width, cirPol.Shape.Height);
                    break;
                default:
                    break;
            }
        }

        #region Rotation
        /// <summary>
        /// True for any accumulated angle that is not a whole multiple of 360, so 720 and -360
        /// count as not rotated.
        /// </summary>
        public bool IsRotate
        {
            get
            {
                return Is2Rotate(this.TotalRotateAngle);
          
            }
        }

        /// <summary>
        /// Sum of every value assigned to RotateAngle. Drawing, ToPoints, ToPointsBounds and
        /// GetMapPoint all rotate by this value, and serialization saves it.
        /// </summary>
        internal float TotalRotateAngle = 0;

        private float _RotateAngle = 0;

        /// <summary>
        /// Setting the property adds the value to TotalRotateAngle. Assigning 0 clears only the
        /// last step and never undoes earlier rotation; Deserialization writes TotalRotateAngle
        /// directly instead.
        /// </summary>
        public virtual float RotateAngle
        {
            get
            {
                return _RotateAngle;
            }
            set
            {
                _RotateAngle = value;
                TotalRotateAngle += value;
            }
        }

        protected void BeforeRotate(Graphics eg)
        {
            BeforeRotate(this.TotalRotateAngle,eg);
        }

        protected void AfterRotate(Graphics eg)
        {
            AfterRotate(this.TotalRotateAngle, eg);
        }

        private bool Is2Rotate(double angle)
        {
            if (angle % 360 == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Rotates the drawing surface about the unrotated centre by moving the centre to the
        /// origin, rotating, and moving it back. This is skipped when the angle is a multiple of
        /// 360.
        /// </summary>
        private void BeforeRotate(float angle, Graphics eg)
        {
            if (Is2Rotate(angle))
            {
                PointF pt = GetCenterPoint();
                eg.TranslateTransform(pt.X, pt.Y);
                eg.RotateTransform(angle);
                eg.TranslateTransform(-pt.X, -pt.Y);
            }


        }

        /// <summary>
        /// ResetTransform clears the whole transform, not just the rotation. Any transform the
        /// caller set on eg is gone after a rotated shape is drawn; unrotated shapes leave it
        /// alone.
        /// </summary>
        private void AfterRotate(float angle, Graphics eg)
        {
            if (Is2Rotate(angle))
            {
                eg.ResetTransform();
            }
        }

        /// <summary>
        /// Screen-space rotation helper, used only by Rotate.
        /// </summary>
        Arc ArcRotate = new Arc();

        /// <summary>
        /// Map-space rotation helper shared by GetMapPoint and Rotate.
        /// </summary>
        protected MapArc MArc = new MapArc();

        /// <summary>
        /// The angle is negated for screen space and added to the total through RotateAngle. The
        /// centre is then swung about the base point, and the shape is panned by the centre's
        /// displacement. RotateAngle is reset to 0 while the total is kept. On the map side, the
        /// cached centre is rotated about mbasePoint by the caller's original angle and stored, and
        /// the offset goes to AfterRotate. A call with 90 adds -90 to TotalRotateAngle.
        /// </summary>
        public virtual void Rotate(MapPoint mbasePoint, float angle)
        {
            PointF basePoint = this.BuddyControl.FromMapPoint2ScreenPoint(mbasePoint);
            angle = -angle;
            this.RotateAngle = angle;
            PointF origin = this.GetCenterPoint();
            PointF destination = ArcRotate.GetRotatePoint(basePoint, origin, angle);

            PointF delta = new PointF(destination.X - origin.X, destination.Y - origin.Y);
            this.Pan(delta.X, delta.Y);
            this.RotateAngle = 0;

            MapPoint centerpt = GetCenterPointUnit();
            MapPoint Prepoint = MArc.GetRotatePoint(mbasePoint, centerpt, -angle);
            MapPoint moffset = this.SetCenterPointUnit(Prepoint);
            this.AfterRotate(mbasePoint, -angle, moffset);
        }

        /// <summary>
        /// Hook called last by Rotate with the base point, the caller's original angle and the
        /// centre's offset in PrestrainUnitSystem units; the base does nothing.
        /// </summary>
        protected virtual void AfterRotate(MapPoint basePoint, float angle, MapPoint moffset)
        {

        }

        #endregion

        #region mirora

        /// <summary>
        /// Mirrors the screen geometry through the subclass Mirror, then reflects the cached map
        /// centre across the line through mp1 and mp2. It stores that centre and passes the
        /// centre's offset to AfterMirror. BuddyControl must be set.
        /// </summary>
        public void DoMirror(MapPoint mp1, MapPoint mp2)
        {
           
            PointF pt1 = this.BuddyControl.FromMapPoint2ScreenPoint(mp1);
            PointF pt2 = this.BuddyControl.FromMapPoint2ScreenPoint(mp2);
            this.Mirror(pt1, pt2);

            MapPoint centerpt = GetCenterPointUnit();
            MapPoint Prepoint = GetMirrorMapPoint(centerpt, mp1, mp2);
    
            MapPoint moffset = this.SetCenterPointUnit(Prepoint);

           
            this.AfterMirror(mp1, mp2, moffset);
 
        }

        /// <summary>
        /// Hook called last by DoMirror; the base does nothing.
        /// </summary>
        protected virtual void AfterMirror(MapPoint mp1, MapPoint mp2, MapPoint ossfet)
        {

        }


        /// <summary>
        /// 镜像变换.
        /// </summary>
        public virtual void Mirror(PointF pt1, PointF pt2)
        {

        }

        /// <summary>
        /// 镜像变换计算出新的位置 和旋转角度.
        /// </summary>
        protected void MirrorBounds(PointF pt1, PointF pt2, out RectangleF newBouns, out float rotateAngle)
        {
            // ptList holds the rotated corners of the extent in top-left, top-right, bottom-right,
            // bottom-left order, so corners 0 and 1 form the rotated top edge.
            List<PointF> ptList = this.ToPointsBounds();
            PointF ptpre0 = GetMirrorPoint(ptList[0], pt1, pt2);
            PointF ptpre1 = GetMirrorPoint(ptList[1], pt1, pt2);
            // ptpre2 is the mirrored top edge as a vector, running from the mirrored first corner
            // to the mirrored second one.
            PointF ptpre2 = new PointF(ptpre1.X - ptpre0.X, ptpre1.Y - ptpre0.Y);
            PointF pt;
            double fenmu1, fenmu2, cosTheta, theta, angle;


            pt = new PointF(ptList[1].X - ptList[0].X, ptList[1].Y - ptList[0].Y);
            fenmu1 = Math.Sqrt(ptpre2.X * ptpre2.X + ptpre2.Y * ptpre2.Y);
            fenmu2 = Math.Sqrt(pt.X * pt.X + pt.Y * pt.Y);
            // The size of the angle between the original and mirrored edge comes from the dot
            // product, and its sign from the turn direction tested by IsCCWPolygon.
            cosTheta = (ptpre2.X * pt.X + ptpre2.Y * pt.Y) / (fenmu1 * fenmu2);
            theta = Math.Acos(cosTheta);
            angle = (theta * 180) / Math.PI;
            if (IsCCWPolygon(new PointF(0, 0), pt, ptpre2))
            {
                angle = Math.Abs(angle);
            }
            else
            {
                angle = -Math.Abs(angle);
            }

            // For an unrotated shape mirrored across a vertical line, the edge (w,0) becomes
            // (-w,0). That gives 180 degrees and a collinear turn, which counts as
            // counter-clockwise, so rotateAngle is 0. Across a horizontal line the edge stays
            // (w,0), giving 0 degrees and a rotateAngle of 180.
            angle = 180 - angle; 
            rotateAngle = Convert.ToSingle(angle);

            // The new bounds are the unrotated extent moved by the displacement of the mirrored
            // centre; the size is unchanged.
            PointF oldCenter = this.GetCenterPoint();
			PointF newCenter = GetMirrorPoint(oldCenter, pt1, pt2);
            PointF deltaPt = new PointF(newCenter.X - oldCenter.X, newCenter.Y - oldCenter.Y);
            RectangleF extent =GetExtent();
            newBouns = new RectangleF(extent.X + deltaPt.X, extent.Y + deltaPt.Y, extent.Width, extent.Height);
		}

        /// <summary>
        /// Tests the sign of the cross product of pt2-pt1 and pt3-pt2. A zero result, meaning the
        /// points are collinear, is reported the same as counter-clockwise.
        /// </summary>
        public bool IsCCWPolygon(PointF pt1, PointF pt2, PointF pt3)
        {
            PointF a1, a2;
            a1 = new PointF(pt2.X - pt1.X, pt2.Y - pt1.Y);
            a2 = new PointF(pt3.X - pt2.X, pt3.Y - pt2.Y);
            double re = a1.X * a2.Y - a1.Y * a2.X;	//此处减法
            if (re > 0)
            {
                return false;//顺时针
            }
            else
                return true;//逆时针.	
        }
        #endregion mirror

        #region Drawing bounds

        /// <summary>
        /// Holds the maxRect from the last RenderFill or RenderBorder call, and RectangleF.Empty
        /// until the shape has been drawn.
        /// </summary>
        private RectangleF _MaxRect = RectangleF.Empty;

        public RectangleF MaxRect
        {
            get { return _MaxRect; }
            set { _MaxRect = value; }
        }

        /// <summary>
        /// Centre of the unrotated extent. Rotation about this point leaves it in place, and
        /// rotated vertices are built around it.
        /// </summary>
        public virtual PointF GetCenterPoint()
        {
            return GetRectCenter(GetExtent());
        }

        /// <summary>
        /// The base does nothing; shapes that can be moved by their centre override it.
        /// </summary>
        public virtual void SetCenterPoint(PointF newCenter)
        {

        }

        /// <summary>
        /// Records maxRect and rotates the surface about the centre when TotalRotateAngle is not a
        /// multiple of 360. The subclass then draws in unrotated coordinates, and the transform is
        /// reset afterwards. RenderBorder wraps the outline pass the same way.
        /// </summary>
        public void RenderFill(Graphics eg, RectangleF maxRect)
        {
            this.MaxRect = maxRect;
            BeforeRotate(eg);
            this.RenderShapeFill(eg, maxRect);
            AfterRotate(eg);
        }

        public void RenderBorder(Graphics eg, RectangleF maxRect)
        {
            this.MaxRect = maxRect;
            BeforeRotate(eg);
            this.RenderShapeBorder(eg, maxRect);
            AfterRotate(eg);
        }

        protected virtual void RenderShapeFill(Graphics eg, RectangleF maxRect)
        {
        }

        protected virtual void RenderShapeBorder(Graphics eg, RectangleF maxRect)
        {

        }

        /// <summary>
        /// Rotates each unrotated vertex about the unrotated centre by TotalRotateAngle, so it
        /// needs a subclass that returns vertices.
        /// </summary>
        public virtual List<PointF> ToPoints()
        {
            List<PointF> vertics = new List<PointF>();
            List<PointF> oldVertics = this.ToPointsWidthNoRotate();
            PointF origin = this.GetCenterPoint();
            foreach (PointF pt in oldVertics)
            {
                vertics.Add(Arc2Rotate.GetRotatePoint(origin,pt, this.TotalRotateAngle));
            }

            return vertics;
        }

        protected List<PointF> ToPointsBounds()
        {
            List<PointF> vertics = new List<PointF>();
            RectangleF rect = GetExtent();
            List<PointF> rectpoints = GetRectVertics(rect);
            PointF origin = this.GetCenterPoint();
            foreach (PointF pt in rectpoints)
            {
                vertics.Add(Arc2Rotate.GetRotatePoint(origin,pt, this.TotalRotateAngle));
            }

            return vertics;
        }

        /// <summary>
        /// Subclasses return their screen vertices before rotation. GetExtent, GetCenterPoint and
        /// ToPoints all build on this list, so a subclass must return one here rather than the
        /// base's null.
        /// </summary>
        protected virtual List<PointF> ToPointsWidthNoRotate()
        {
            return null;
        }

        /// <summary>
        /// Axis-aligned box around the unrotated vertices; an empty vertex list gives
        /// RectangleF.Empty. For vertices (1,2), (5,3) and (4,7), the box starts at (1,2) with a
        /// size of 4 by 5.
        /// </summary>
        public virtual RectangleF GetExtent()
        {
            List<PointF> vertics = ToPointsWidthNoRotate();
            RectangleF rect = RectangleF.Empty;
            if (vertics.Count > 0)
            {
                float minx = float.MaxValue;
                float miny = float.MaxValue;
                float maxx = float.MinValue;
                float maxy = float.MinValue;

                foreach (PointF pt in vertics)
                {
                    minx = Math.Min(minx, pt.X);
                    miny = Math.Min(miny, pt.Y);
                    maxx = Math.Max(maxx, pt.X);
                    maxy = Math.Max(maxy, pt.Y);
                }
                rect = new RectangleF(minx, miny, maxx - minx, maxy - miny);
            }

            return rect;
        }
        /// <summary>
        /// Centre of the box around the map points; for example, (0,0), (4,2) and (2,6) give (2,3).
        /// An empty list gives null.
        /// </summary>
        public virtual MapPoint GetMapExtentCenter(List<MapPoint> mpts)
        {
            if (mpts.Count > 0)
            {
                double minx = double.MaxValue;
                double miny = double.MaxValue;
                double maxx = double.MinValue;
                double maxy = double.MinValue;

                foreach (MapPoint pt in mpts)
                {
                    minx = Math.Min(minx, pt.X);
                    miny = Math.Min(miny, pt.Y);
                    maxx = Math.Max(maxx, pt.X);
                    maxy = Math.Max(maxy, pt.Y);
                }               
                
                return new MapPoint((minx + maxx)/2,(miny+maxy)/2);
            }
            return null;
        }

        protected PointF GetRectCenter(RectangleF rect)
        {
            return new PointF(rect.Left + rect.Width / 2, rect.Top + rect.Height / 2);
        }

        protected void RenderBox(Graphics eg, RectangleF box, PointStyle pstyle)
        {
            List<PointF> vertics = GetRectVertics(box);
            this.RenderVertics(eg, vertics, pstyle);
        }

        protected void RenderVertics(Graphics eg, List<PointF> points, PointStyle pstyle)
        {
            foreach (PointF pt in points)
            {
                RenderPoint(eg, pt, pstyle,this.SelectedNodeRadius);
            }
        }

        /// <summary>
        /// Recolours SelectedNodeBrush before drawing, and the colour stays on the brush
        /// afterwards. It only shows on markers while the shape is selected.
        /// </summary>
        protected void RenderVertics(Graphics eg, List<PointF> points, PointStyle pstyle, Color color)
        {
            this.SelectedNodeBrush.Color = color;
            this.RenderVertics(eg, points, pstyle);
        }

        /// <summary>
        /// A point equal to PointF.Empty, which is (0,0), is never drawn. Selected shapes use the
        /// red node brush and gray pen, others the shape's own fill and border, and each marker
        /// spans radius*2 around pt. Circle and RegularPolygon both draw a circle, and any other
        /// style draws nothing.
        /// </summary>
        protected void RenderPoint(Graphics eg, PointF pt, PointStyle pstyle,float radius)
        {
            if (pt == PointF.Empty)
            {
                return;
            }
            switch (pstyle)
            {
                case PointStyle.Rectangle:
                    if (IsSelected)
                    {
                        eg.FillRectangle(SelectedNodeBrush, pt.X - radius, pt.Y - radius, radius*2, radius*2);
                        eg.DrawRectangle(SelectedNodePen, pt.X - radius, pt.Y - radius, radius * 2, radius * 2);
                    }
                    else
                    {
                        eg.FillRectangle(FillBrush, pt.X - radius, pt.Y - radius, radius * 2, radius * 2);
                        eg.DrawRectangle(BorderPen, pt.X - radius, pt.Y - radius, radius * 2, radius * 2);
                    }
                    break;

                case PointStyle.Diamand:
                    PointF left, top, right, bottom;
                    left = new PointF(pt.X - radius, pt.Y);
                    top = new PointF(pt.X, pt.Y - radius);
                    right = new PointF(pt.X + radius, pt.Y);
                    bottom = new PointF(pt.X, pt.Y + radius);
                    List<PointF> diamandVertise = new List<PointF>();
                    diamandVertise.Add(left);
                    diamandVertise.Add(top);
                    diamandVertise.Add(right);
                    diamandVertise.Add(bottom);
                    if (IsSelected)
                    {
                        eg.FillPolygon(SelectedNodeBrush, diamandVertise.ToArray());
                        eg.DrawPolygon(SelectedNodePen, diamandVertise.ToArray());
                    }
                    else
                    {
                        eg.FillPolygon(FillBrush, diamandVertise.ToArray());
                        eg.DrawPolygon(BorderPen, diamandVertise.ToArray());
                    }
                    break;

                case PointStyle.Circle:
                case PointStyle.RegularPolygon:
                    if (IsSelected)
                    {
                        eg.FillEllipse(SelectedNodeBrush, pt.X - radius, pt.Y - radius, radius * 2, radius * 2);
                        eg.DrawEllipse(SelectedNodePen, pt.X - radius, pt.Y - radius, radius * 2, radius * 2);
                    }
                    else
                    {
                        eg.FillEllipse(FillBrush, pt.X - radius, pt.Y - radius, radius * 2, radius * 2);
                        eg.DrawEllipse(BorderPen, pt.X - radius, pt.Y - radius, radius * 2, radius * 2);
                    }
                    break;

                default:
                    break;
            }

        }

        protected void RenderPoint(Graphics eg, PointF pt, PointStyle pstyle, Color color)
        {
            this.RenderPoint(eg, pt, pstyle, color,this.SelectedNodeRadius);
        }


        private SolidBrush BrushNode = new SolidBrush(Color.Green);
        /// <summary>
        /// Fills with a brush recoloured to color on every call. The square, diamond and
        /// RegularPolygon styles are outlined with SelectedNodePen. Circle and every other style
        /// fall to the default branch and are outlined with BorderPen.
        /// </summary>
        protected void RenderPoint(Graphics eg, PointF pt, PointStyle pstyle, Color color,float ptSize)
        {
             BrushNode.Color = color;
            if (pt == PointF.Empty)
            {
                return;
            }
            switch (pstyle)
            {
                case PointStyle.Rectangle:
                        eg.FillRectangle(BrushNode, pt.X - ptSize, pt.Y - ptSize, ptSize * 2, ptSize * 2);
                        eg.DrawRectangle(SelectedNodePen, pt.X - ptSize, pt.Y - ptSize, ptSize * 2, ptSize * 2);                  
                    break;

                case PointStyle.Diamand:
                    PointF left, top, right, bottom;
                    left = new PointF(pt.X - ptSize, pt.Y);
                    top = new PointF(pt.X, pt.Y - ptSize);
                    right = new PointF(pt.X + ptSize, pt.Y);
                    bottom = new PointF(pt.X, pt.Y + ptSize);
                    List<PointF> diamandVertise = new List<PointF>();
                    diamandVertise.Add(left);
                    diamandVertise.Add(top);
                    diamandVertise.Add(right);
                    diamandVertise.Add(bottom);
   
                        eg.FillPolygon(BrushNode, diamandVertise.ToArray());
                        eg.DrawPolygon(SelectedNodePen, diamandVertise.ToArray());
                   
                    break;

                case PointStyle.RegularPolygon:
          
                        eg.FillEllipse(BrushNode, pt.X - ptSize, pt.Y - ptSize, ptSize * 2, ptSize * 2);
                        eg.DrawEllipse(SelectedNodePen, pt.X - ptSize, pt.Y - ptSize, ptSize * 2, ptSize * 2);
             
                    break;

                default:
                    eg.FillEllipse(BrushNode, pt.X - ptSize, pt.Y - ptSize, ptSize * 2, ptSize * 2);
                    eg.DrawEllipse(BorderPen, pt.X - ptSize, pt.Y - ptSize, ptSize * 2, ptSize * 2);
                    break;
            }

        }

        /// <summary>
        /// Reflects pt across the line through pt1 and pt2. Vertical and horizontal lines are
        /// handled first, which keeps the slope from dividing by zero; identical pt1 and pt2 take
        /// the vertical branch.
        /// </summary>
        protected PointF GetMirrorPoint(PointF pt, PointF pt1, PointF pt2)
        {
            if (pt1.X == pt2.X)
            {
                return new PointF(pt1.X * 2 - pt.X, pt.Y);
            }

            if (pt1.Y == pt2.Y)
            {
                return new PointF(pt.X, pt1.Y * 2 - pt.Y);
            }

            double k = (pt1.Y - pt2.Y) / (pt1.X - pt2.X);
            double b = pt1.Y - k * pt1.X;

            float fenzi = pt1.X - pt2.X;
            float fenmu = pt1.Y - pt2.Y;

            // (proX, proY) is the foot of the perpendicular from pt to y = kx + b, and the
            // reflection is twice the foot minus pt. For the line through (0,0) and (1,1) with pt
            // (2,0): k = 1, b = 0, fenzi = fenmu = -1, proX = -2 / -2 = 1 and proY = 1, so the
            // result is (0,2).
            float proX = Convert.ToSingle((fenzi * pt.X - fenmu * (b - pt.Y)) / (fenzi + fenmu * k));
            float proY = Convert.ToSingle(k * proX + b);

            return new PointF(proX * 2 - pt.X, proY * 2 - pt.Y);
        }

        /// <summary>
        /// Same reflection as GetMirrorPoint, computed in doubles for map coordinates.
        /// </summary>
        protected MapPoint GetMirrorMapPoint(MapPoint pt, MapPoint pt1, MapPoint pt2)
        {
            if (pt1.X == pt2.X)
            {
                return new MapPoint(pt1.X * 2 - pt.X, pt.Y);
            }

            if (pt1.Y == pt2.Y)
            {
                return new MapPoint(pt.X, pt1.Y * 2 - pt.Y);
            }

            double k = (pt1.Y - pt2.Y) / (pt1.X - pt2.X);
            double b = pt1.Y - k * pt1.X;

            double fenzi = pt1.X - pt2.X;
            double fenmu = pt1.Y - pt2.Y;

            double proX = Convert.ToDouble((fenzi * pt.X - fenmu * (b - pt.Y)) / (fenzi + fenmu * k));
            double proY = Convert.ToDouble(k * proX + b);

            return new MapPoint(proX * 2 - pt.X, proY * 2 - pt.Y);
        }

        /// <summary>
        /// Returns the corners in top-left, top-right, bottom-right, bottom-left order;
        /// ToPointsBounds and MirrorBounds rely on corners 0 and 1 forming the top edge.
        /// </summary>
        public static List<PointF> GetRectVertics(RectangleF rect)
        {
            List<PointF> verices = new List<PointF>();
            PointF p0 = rect.Location;
            PointF p1 = new PointF(rect.Right, rect.Top);
            PointF p2 = new PointF(rect.Right, rect.Bottom);
            PointF p3 = new PointF(rect.Left, rect.Bottom);
            verices.Add(p0);
            verices.Add(p1);
            verices.Add(p2);
            verices.Add(p3);

            return verices;
        }

        public static void RenderVertics(Graphics eg, List<PointF> points, PointStyle pstyle, int radius, Pen bordePen, Brush fillBrush)
        {
            foreach (PointF pt in points)
            {
                RenderPoint(eg, pt, pstyle, radius, bordePen, fillBrush);
            }
        }

        /// <summary>
        /// Static form without selection handling: the caller supplies the pen and brush, a point
        /// at (0,0) is skipped, and unlisted styles draw nothing.
        /// </summary>
        public static void RenderPoint(Graphics eg, PointF pt, PointStyle pstyle, int radius, Pen bordePen, Brush fillBrush)
        {
            if (pt == PointF.Empty)
            {
                return;
            }
            switch (pstyle)
            {
                case PointStyle.Rectangle:
                    eg.FillRectangle(fillBrush, pt.X - radius, pt.Y - radius, radius * 2, radius * 2);
                    eg.DrawRectangle(bordePen, pt.X - radius, pt.Y - radius, radius * 2, radius * 2);
                    break;

                case PointStyle.Diamand:
                    PointF left, top, right, bottom;
                    left = new PointF(pt.X - radius, pt.Y);
                    top = new PointF(pt.X, pt.Y - radius);
                    right = new PointF(pt.X + radius, pt.Y);
                    bottom = new PointF(pt.X, pt.Y + radius);
                    List<PointF> diamandVertise = new List<PointF>();
                    diamandVertise.Add(left);
                    diamandVertise.Add(top);
                    diamandVertise.Add(right);
                    diamandVertise.Add(bottom);

                    eg.FillPolygon(fillBrush, diamandVertise.ToArray());
                    eg.DrawPolygon(bordePen, diamandVertise.ToArray());

                    break;
                case PointStyle.Circle:
                case PointStyle.RegularPolygon:
                    eg.FillEllipse(fillBrush, pt.X - radius, pt.Y - radius, radius * 2, radius * 2);
                    eg.DrawEllipse(bordePen, pt.X - radius, pt.Y - radius, radius * 2, radius * 2);
                    break;
                default:
                    break;
            }

        }

        /// <summary>
        /// Spaces lineNum points evenly, each at center minus radius times (sin a, cos a). Odd
        /// counts start one step in, which puts a vertex straight above the centre on screen; even
        /// counts start half a step in, giving flat top and bottom edges. For six points the step
        /// is 60 degrees starting at 30, so the first vertex is (cx - r/2, cy - 0.866r). A lineNum
        /// of 0 or less gives an empty list.
        /// </summary>
        public static List<PointF> GetVerticesOnCircle(PointF center, float radius, int lineNum)
        {
            List<PointF> list = new List<PointF>();
            double pi = Math.PI * 2 / lineNum;
            double anle = pi;
                
          
            if (lineNum % 2 == 0)
            {
                anle = pi / 2;
            }
            for (int i = 0; i < lineNum; i++)
            {

                PointF pt = new PointF
                 (Convert.ToSingle(center.X - radius * Math.Sin(anle)),
                  Convert.ToSingle(center.Y - radius * Math.Cos(anle)));
                anle += pi;
                list.Add(pt);
            }

            return list;
        }

        /// <summary>
        /// Uses the same spacing as GetVerticesOnCircle but adds the cosine term, so the layout is
        /// mirrored top to bottom. With an odd count, a vertex lands at the largest Y.
        /// </summary>
        public static List<MapPoint> GetVerticesOnCircleMap(MapPoint center, double radius, int lineNum)
        {
            List<MapPoint> list = new List<MapPoint>();
            double pi = Math.PI * 2 / lineNum;
            double anle = pi;


            if (lineNum % 2 == 0)
            {
                anle = pi / 2;
            }
            for (int i = 0; i < lineNum; i++)
            {

                MapPoint pt = new MapPoint
                 (Convert.ToDouble(center.X - radius * Math.Sin(anle)),
                  Convert.ToDouble(center.Y + radius * Math.Cos(anle)));
                anle += pi;
                list.Add(pt);
            }

            return list;
        }

        #endregion

        #region Serilization

        /// <summary>
        /// Writes the colour as A,R,G,B from the fill, the angle and flags through ToString in the
        /// current culture, and Type by enum name. ToPoints holds the rotated map vertices
        /// flattened to x,y,x,y.
        /// </summary>
        public virtual DalbeTec.Data.ShapeSerialization Serialization()
        {
            DalbeTec.Data.ShapeSerialization item = new DalbeTec.Data.ShapeSerialization();
            item.Color = string.Format("{0},{1},{2},{3}", FillColor.A, FillColor.R, FillColor.G, FillColor.B);
            item.IsVoid = this.IsVoid.ToString();
            item.RotateAngle = this.TotalRotateAngle.ToString();
            item.Type = this.Type.ToString();
            item.OutIndex = OutIndex.ToString();

            string pts = "";
            List<MapPoint> list = GetMapPoint();
            foreach (MapPoint pt in list)
            {
                // Coordinates are formatted with the invariant culture, so the decimal mark is
                // always a dot and never clashes with the comma separator.
                pts += string.Format(CultureInfo.InvariantCulture, "{0},{1},", pt.X, pt.Y);
            }
            item.ToPoints = pts.TrimEnd(',');

            return item;
        }

        /// <summary>
        /// Fields are parsed in order and any failure is swallowed, so values after the failing one
        /// keep their previous state. The angle goes into TotalRotateAngle directly, except that an
        /// irregular polygon is always loaded with no rotation. An unknown type name leaves Type
        /// unchanged.
        /// </summary>
        public virtual void Deserialization(DalbeTec.Data.ShapeSerialization item)
        {
            try
            {
                string str = item.Color.Trim();
                string[] list = str.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                this.FillColor = Color.FromArgb(Convert.ToInt32(list[0]), Convert.ToInt32(list[1]), Convert.ToInt32(list[2]), Convert.ToInt32(list[3]));
                this.IsVoid = Convert.ToBoolean(item.IsVoid);
                this.OutIndex = Convert.ToInt32(item.OutIndex);
                this.TotalRotateAngle = Convert.ToSingle(item.RotateAngle);
                if (this is CadIrregularPolygon)
                {
                    this.TotalRotateAngle = 0;
                }
                if (this.String2Type.ContainsKey(item.Type))
                {
                    this.Type = this.String2Type[item.Type];
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Maps the names that ShapeType.ToString produces back to their values; None has no entry.
        /// </summary>
        private Dictionary<string, ShapeType> String2Type = new Dictionary<string, ShapeType>();

        /// <summary>
        /// The table is cleared first, so a repeat call cannot throw on duplicate keys.
        /// </summary>
        private void InitTypeStr()
        {
            this.String2Type.Clear();
            this.String2Type.Add("Bar", ShapeType.Bar);
            this.String2Type.Add("Circle", ShapeType.Circle);
            this.String2Type.Add("CircularPatternBarGroup", ShapeType.CircularPatternBarGroup);
            this.String2Type.Add("Ellipse", ShapeType.Ellipse);
            this.String2Type.Add("IrregularPolygon", ShapeType.IrregularPolygon);
            this.String2Type.Add("Point", ShapeType.Point);
            this.String2Type.Add("Rectangle", ShapeType.Rectangle);
            this.String2Type.Add("RegularPolygon", ShapeType.RegularPolygon);
            this.String2Type.Add("RectangularPatternBarGroup", ShapeType.RectangularPatternBarGroup);
        }

        #endregion

        /// <summary>
        /// Packs the name, the void flag and the rotated map vertices from GetMapPoint into the
        /// output record; vertices is null when the subclass provides no map points.
        /// </summary>
        public virtual CadShapeInput OutputShapes()
        {
            CadShapeInput item = new CadShapeInput();
            item.shapeName = this.Name;
            item.vertices = this.GetMapPoint();
            item.isVoid = this.IsVoid;
            return item;
        }


    }

}
