/*
 * Models an editable closed polygon in which any edge can be drawn as a circular arc instead of a
 * straight line. It keeps two vertex lists: screen points in Shape, and a cache of the same
 * vertices in map coordinates stored in Kip_Inch units. LoadMapPoints fills the cache through
 * BuddyControl and InitMaps empties it. The vertex-edit, pan, rotate and mirror methods change the
 * cache directly, and every read converts it back to the control's current unit system. Arc edges
 * are keyed by their starting vertex, and RefreshArcs re-binds them to the current vertices before
 * paths or outlines are built. Area, drawing, export and text serialization all walk the same
 * sorted arc keys to join straight runs and arcs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace DalbeTec.Shape
{
    public class CadIrregularPolygon : CadShape
    {
        /// <summary>
        /// Three-pixel pens used only to highlight the selected side: penRed while the shape itself
        /// is unselected, penCyan (drawn yellow) while it is selected.
        /// </summary>
        Pen penRed = new Pen(Color.Red, 3);
        Pen penCyan = new Pen(Color.Yellow, 3);
        public override bool IsSelected
        {
            get
            {
                return base.IsSelected;
            }
            set
            {
                base.IsSelected = value;
                // Deselecting also clears the side highlight; -1 falls outside the 0..Count-1
                // range that RenderShapeBorder checks, so no side is drawn.
                if (value == false)
                {
                    SelectedSideIndex = -1;
                }
            }
        }
        /// <summary>
        /// Key k marks the edge from vertex k to vertex k+1, or to vertex 0 when k is the last
        /// index, as an arc; SortedList keeps the keys ascending, which every path-building loop
        /// below relies on.
        /// </summary>
        readonly SortedList<int, ArcWidth2Points> _ArcIndexs = new SortedList<int, ArcWidth2Points>();
        public SortedList<int, ArcWidth2Points> ArcIndexs
        {
            get { return _ArcIndexs; }
        }
        /// <summary>
        /// Screen-space vertices in drawing order; ToPointsWithArcs applies TotalRotateAngle on top
        /// of these points.
        /// </summary>
        readonly List<PointF> _Shape = new List<PointF>();
        /// <summary>
        /// Vertex cache whose index i matches Shape[i]; values stay in Kip_Inch and are converted
        /// on every read, so a change of the control's PrestrainUnitSystem leaves the stored
        /// numbers unchanged.
        /// </summary>
        readonly List<MapPoint> MapPointListInKipInch = new List<MapPoint>();

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="shape"></param>
        public CadIrregularPolygon(List<PointF> shape)
        {
            _Shape.Clear();
            // The points are copied into the owned list, so later changes to the caller's list do
            // not reach the shape.
            _Shape.AddRange(shape.ToArray());
            Type = ShapeType.IrregularPolygon;
        }

        public CadIrregularPolygon()
        {
            Type = ShapeType.IrregularPolygon;
        }

        /// <summary>
        /// 图形
        /// </summary>
        public List<PointF> Shape
        {
            get { return this._Shape; }
        }

        /// <summary>
        /// 截面积
        /// </summary>
        public override double Area
        {
            get
            {
                try
                {
                    // Uses the arc-expanded, rotated outline, and Math.Abs makes the result
                    // independent of vertex order (clockwise or counterclockwise).
                    return Math.Abs(CalculateArea(ToPointsWithArcs()));
                }
                catch
                {
                    // Any failure, for example an empty outline making CalculateArea read index
                    // -1, is reported as zero area.
                    return 0;
                }
            }
            internal set
            {
                base.Area = value;
            }
        }
        public override void InitMaps()
        {
            base.InitMaps();
            // Emptying the cache makes the next LoadMapPoints rebuild it from the screen vertices.
            MapPointListInKipInch.Clear();

        }
        public override void LoadMapPoints()
        {
            base.LoadMapPoints();
            if (BuddyControl == null)
            {
                return;
            }
            // A filled cache is kept, so edits made through SetCurrentVerticMap, MapPan,
            // AfterRotate or AfterMirror are not overwritten by a reload from screen points.
            if (MapPointListInKipInch.Count > 0)
            {
                return;
            }
            MapPointListInKipInch.Clear();
            // Each screen vertex is mapped in the control's unit system and then converted to
            // Kip_Inch for storage.
            foreach (PointF pt in Shape)
            {
                MapPoint mp = BuddyControl.FromScreenPoint2MapPoint(pt);
                double mpx = UnitConvertLenght(BuddyControl.PrestrainUnitSystem, UnitSystemWidthGarranix.Kip_Inch, mp.X);
                double mpy = UnitConvertLenght(BuddyControl.PrestrainUnitSystem, UnitSystemWidthGarranix.Kip_Inch, mp.Y);
                MapPointListInKipInch.Add(new MapPoint(mpx, mpy));
            }
        }

        public MapPoint GetCurrentVerticMap()
        {
            if (MapPointListInKipInch.Count < 1)
            {
                LoadMapPoints();
            }
            // SelectedVetexIndex must be a valid cache index; -1 or an index past the end throws
            // ArgumentOutOfRangeException.
            int index = SelectedVetexIndex;
            MapPoint mp = MapPointListInKipInch[index];
            double mpx = UnitConvertLenght(UnitSystemWidthGarranix.Kip_Inch, BuddyControl.PrestrainUnitSystem, mp.X);
            double mpy = UnitConvertLenght(UnitSystemWidthGarranix.Kip_Inch, BuddyControl.PrestrainUnitSystem, mp.Y);
            return new MapPoint(mpx, mpy);
        }
        public void SetCurrentVerticMap(double x, double y)
        {

            // Input is in the control's unit system and is stored in Kip_Inch; only the cache
            // changes, and the screen vertex in Shape keeps its value.
            double ix = UnitConvertLenght(BuddyControl.PrestrainUnitSystem, UnitSystemWidthGarranix.Kip_Inch, x);
            double iy = UnitConvertLenght(BuddyControl.PrestrainUnitSystem, UnitSystemWidthGarranix.Kip_Inch, y);
            int index = SelectedVetexIndex;
            MapPointListInKipInch[index] = new MapPoint(ix, iy);
            // The map centre is recomputed from the extent of all cached points after the edit.
            MapPoint mp = GetMapExtentCenter(MapPointListInKipInch);
            CenterPointMap = mp;
        }

        /// <summary>
        /// 执行旋转后处理
        /// </summary>
        /// <param name="basePoint"></param>
        /// <param name="angle"></param>
        /// <param name="moffset"></param>
        protected override void AfterRotate(MapPoint basePoint, float angle, MapPoint moffset)
        {
            base.AfterRotate(basePoint, angle, moffset);

            // The base point arrives in the control's units and is converted so it shares units
            // with the Kip_Inch cache before each point is rotated about it.
            double bpx = UnitConvertLenght(BuddyControl.PrestrainUnitSystem, UnitSystemWidthGarranix.Kip_Inch, basePoint.X);
            double bpy = UnitConvertLenght(BuddyControl.PrestrainUnitSystem, UnitSystemWidthGarranix.Kip_Inch, basePoint.Y);
            List<MapPoint> mplistRotate = new List<MapPoint>();
            for (int x = 0; x < MapPointListInKipInch.Count; x++)
            {
                mplistRotate.Add(MArc.GetRotatePoint(new MapPoint(bpx, bpy), MapPointListInKipInch[x], angle));
            }
            // The cache is replaced as a whole, in the same order, and an empty cache stays empty.
            MapPointListInKipInch.Clear();
            if (mplistRotate.Count > 0)
            {
                MapPointListInKipInch.AddRange(mplistRotate);
            }
        }

        protected override void AfterMirror(MapPoint mp1, MapPoint mp2, MapPoint offset)
        {
            base.AfterMirror(mp1, mp2, offset);


            // Both mirror-line points are converted to Kip_Inch so they share units with the
            // cached points.
            double bpx = UnitConvertLenght(BuddyControl.PrestrainUnitSystem, UnitSystemWidthGarranix.Kip_Inch, mp1.X);
            double bpy = UnitConvertLenght(BuddyControl.PrestrainUnitSystem, UnitSystemWidthGarranix.Kip_Inch, mp1.Y);
            double mpx = UnitConvertLenght(BuddyControl.PrestrainUnitSystem, UnitSystemWidthGarranix.Kip_Inch, mp2.X);
            double mpy = UnitConvertLenght(BuddyControl.PrestrainUnitSystem, UnitSystemWidthGarranix.Kip_Inch, mp2.Y);

            List<MapPoint> mplist = new List<MapPoint>();
            for (int x = 0; x < MapPointListInKipInch.Count; x++)
            {
                mplist.Add(GetMirrorMapPoint(MapPointListInKipInch[x], new MapPoint(bpx, bpy), new MapPoint(mpx, mpy)));
            }
            MapPointListInKipInch.Clear();
            if (mplist.Count > 0)
            {
                MapPointListInKipInch.AddRange(mplist);
            }
        }

        public override List<MapPoint> GetMapPoint()
        {
            // Returns the cached vertices in the control's units, with no rotation or arc
            // expansion applied.
            return GetMapPointWithoutRotate();
        }

        public List<MapPoint> GetMapPointWidthArc()
        {
            return GetMapPointWithoutRotateIncludeArcs();
        }

        public void MapPan(double dx, double dy)
        {
            // The offset is given in the control's units; only the map cache is shifted, and the
            // screen points are left unchanged.
            double x = UnitConvertLenght(BuddyControl.PrestrainUnitSystem, UnitSystemWidthGarranix.Kip_Inch, dx);
            double y = UnitConvertLenght(BuddyControl.PrestrainUnitSystem, UnitSystemWidthGarranix.Kip_Inch, dy);
            for (int i = 0; i < MapPointListInKipInch.Count; i++)
            {
                MapPointListInKipInch[i] = new MapPoint(MapPointListInKipInch[i].X + x, MapPointListInKipInch[i].Y + y);
            }
        }

        public override CadShapeInput OutputShapes()
        {
            CadShapeInput cs = new CadShapeInput();
            cs.shapeName = Name;
            // Arc edges are exported as their sampled points, so the exported vertex list follows
            // the curves.
            cs.vertices = GetMapPointWidthArc();
            cs.isVoid = IsVoid;
            return cs;
        }

        /// <summary>
        /// 判断是否自相交
        /// </summary>
        /// <returns></returns>
        public bool IsSelfIntersects()
        {
            // First pass: any two equal vertices, adjacent or not, count as a self-intersection.
            for (int i = 0; i < this.Shape.Count - 1; i++)
            {
                for (int j = i + 1; j < this.Shape.Count; j++)
                {
                    if (this.Shape[i] == this.Shape[j])
                    {
                        return true;
                    }
                }
            }
            List<Segment> segList = new List<Segment>();
            for (int i = 0; i < this.Shape.Count - 1; i++)
            {
                segList.Add(new Segment(this.Shape[i], this.Shape[i + 1]));
            }
            // Closing edge from the last vertex back to the first; an empty Shape throws here when
            // it reads index -1.
            segList.Add(new Segment(this.Shape[this.Shape.Count - 1], this.Shape[0]));
            foreach (Segment seg1 in segList)
            {
                foreach (Segment seg2 in segList)
                {
                    // This is a reference comparison, so it skips only a segment paired with
                    // itself. Every other pair is tested, in both orders, including neighbouring
                    // edges that share a vertex.
                    if (seg1 != seg2)
                    {
                        if (LineSegmentsIntersects(seg1.StartPoint, seg1.EndPoint, seg2.StartPoint, seg2.EndPoint))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        public override void Mirror(PointF pt1, PointF pt2)
        {
            int c = this._Shape.Count;
            for (int i = 0; i < c; i++)
            {
                // Only screen vertices are reflected here; the Kip_Inch cache is changed in
                // AfterMirror.
                this._Shape[i] = GetMirrorPoint(this._Shape[i], pt1, pt2);
            }
            foreach (KeyValuePair<int, ArcWidth2Points> item in ArcIndexs)
            {
                // A reflection reverses orientation, so each arc's sweep direction is flipped to
                // keep the curve mirrored along with its endpoints.
                if (item.Value.SweepDirection == SweepDirection.Counterclockwise)
                {
                    item.Value.SweepDirection = SweepDirection.Clockwise;
                }
                else
                {
                    item.Value.SweepDirection = SweepDirection.Counterclockwise;
                }
            }
        }

        public override float RotateAngle
        {
            get
            {
                return base.RotateAngle;
            }

            set
            {
                base.RotateAngle = value;
            }
        }

        public override CadShape Clone()
        {
            CadIrregularPolygon cs = new CadIrregularPolygon();
            cs.BorderColor = this.BorderColor;
            cs.FillColor = this.FillColor;
            cs.Index = this.Index;
            cs.OutIndex = this.OutIndex;
            // IsSelected is copied before SelectedSideIndex because setting it to false resets the
            // side index to -1; the later assignment restores the copied value.
            cs.IsSelected = this.IsSelected;
            cs.IsVoid = this.IsVoid;
            cs.Name = this.Name;
            cs.SelectedNodeRadius = this.SelectedNodeRadius;
            cs.SelectedVetexIndex = this.SelectedVetexIndex;
            cs.Shape.AddRange(this.Shape.ToArray());
            cs.Type = this.Type;
            cs.CenterPointMap = new MapPoint(CenterPointMap.X, CenterPointMap.Y);
            // BuddyControl is shared with the original and is not copied.
            cs.BuddyControl = BuddyControl;
            cs.SelectedSideIndex = SelectedSideIndex;
            // Each arc is rebuilt as a new ArcWidth2Points from its endpoints and parameters, so
            // editing the clone's arcs leaves the original's arcs unchanged.
            foreach (KeyValuePair<int, ArcWidth2Points> item in ArcIndexs)
            {
                PointF ptFromMap = item.Value.PtFrom;
                PointF ptFomr = new PointF(ptFromMap.X, item.Value.PtFrom.Y);
                PointF ptToMap = item.Value.PtTo;
                PointF ptTo = new PointF(ptToMap.X, item.Value.PtTo.Y);
                ArcWidth2Points arc2 = new ArcWidth2Points(ptFomr, ptTo);
                arc2.SweepAngle = item.Value.SweepAngle;
                arc2.SmallOrLargeArc = item.Value.SmallOrLargeArc;
                arc2.SweepDirection = item.Value.SweepDirection;
                cs.ArcIndexs.Add(item.Key, arc2);
            }
            foreach (MapPoint mp in MapPointListInKipInch)
            {
                cs.MapPointListInKipInch.Add(new MapPoint(mp.X, mp.Y));
            }
            cs.TotalRotateAngle = TotalRotateAngle;
            return cs;
        }

        /// <summary>
        /// 设置图形的中心
        /// </summary>
        /// <param name="newCenter"></param>
        public override void SetCenterPoint(PointF newCenter)
        {
            base.SetCenterPoint(newCenter);
            if (this.Shape == null)
            {
                return;
            }
            // Every vertex moves by the difference between the requested centre and the current
            // GetCenterPoint, which keeps the outline's shape.
            PointF pt = GetCenterPoint();
            float offsetx = newCenter.X - pt.X;
            float offsety = newCenter.Y - pt.Y;
            for (int i = 0; i < this.Shape.Count; i++)
            {
                this.Shape[i] = new PointF(this.Shape[i].X + offsetx, this.Shape[i].Y + offsety);
            }
        }

        protected override void RenderShapeFill(Graphics eg, RectangleF maxRect)
        {
            base.RenderShapeFill(eg, maxRect);
            if (this.Shape.Count < 1)
            {
                return;
            }
            // Arc endpoints are re-bound to the current vertices first, so arcs follow moved
            // vertices.
            RefreshArcs();
            System.Drawing.Drawing2D.GraphicsPath path =
                new System.Drawing.Drawing2D.GraphicsPath();
            if (_ArcIndexs.Count > 0)
            {
                int i_Startindexpoints = 0;
                foreach (KeyValuePair<int, ArcWidth2Points> item in _ArcIndexs)
                {
                    if (i_Startindexpoints < item.Key)
                    {
                        path.AddLines(this.Shape.GetRange(i_Startindexpoints, item.Key - i_Startindexpoints + 1).ToArray());
                    }
                    path.AddArc(item.Value.Arc.Rect, item.Value.Arc.FromAngle, item.Value.Arc.SweepAngle);
                    i_Startindexpoints = item.Key + 1;
                }
                if (i_Startindexpoints < _Shape.Count - 1)
                {
                    path.AddLines(this.Shape.GetRange(i_Startindexpoints, this._Shape.Count - 1 - i_Startindexpoints + 1).ToArray());
                }
            }
            else
            {
                // Without arcs the vertices form a plain closed polygon.
                path.AddPolygon(this.Shape.ToArray());
            }
            path.CloseFigure();
            eg.FillPath(FillBrush, path);
        }

        protected override void RenderShapeBorder(Graphics eg, RectangleF maxRect)
        {
            base.RenderShapeBorder(eg, maxRect);
            if (this.Shape.Count < 1)
            {
                return;
            }
            // Built the same way as the fill path, so the border matches the filled area.
            RefreshArcs();
            System.Drawing.Drawing2D.GraphicsPath path =
                new System.Drawing.Drawing2D.GraphicsPath();
            if (_ArcIndexs.Count > 0)
            {
                int i_Startindexpoints = 0;
                foreach (KeyValuePair<int, ArcWidth2Points> item in _ArcIndexs)
                {
                    if (i_Startindexpoints < item.Key)
                    {
                        path.AddLines(this.Shape.GetRange(i_Startindexpoints, item.Key - i_Startindexpoints + 1).ToArray());
                    }
                    path.AddArc(item.Value.Arc.Rect, item.Value.Arc.FromAngle, item.Value.Arc.SweepAngle);
                    i_Startindexpoints = item.Key + 1;
                }
                if (i_Startindexpoints < _Shape.Count - 1)
                {
                    path.AddLines(this.Shape.GetRange(i_Startindexpoints, this._Shape.Count - 1 - i_Startindexpoints + 1).ToArray());
                }
            }
            else
            {
                path.AddPolygon(this.Shape.ToArray());
            }
            path.CloseFigure();
            // A selected shape outlines its whole border with SelectedSidePen; otherwise BorderPen
            // is used.
            if (IsSelected)
            {
                eg.DrawPath(SelectedSidePen, path);
            }
            else
            {
                eg.DrawPath(BorderPen, path);
            }
            // Side i runs from vertex i to vertex i+1; the last index is the closing side back to
            // vertex 0 and is handled by the first branch.
            if (SelectedSideIndex >= 0 && SelectedSideIndex <= _Shape.Count - 1)
            {

                if (SelectedSideIndex == _Shape.Count - 1)
                {
                    if (!IsSelected)
                    {
                        // An arc side is highlighted along its arc and a straight side as a line.
                        // Both endpoints then get green squares.
                        if (_ArcIndexs.ContainsKey(SelectedSideIndex))
                        {
                            eg.DrawArc(penRed, _ArcIndexs[SelectedSideIndex].Arc.Rect, _ArcIndexs[SelectedSideIndex].Arc.FromAngle, _ArcIndexs[SelectedSideIndex].Arc.SweepAngle);
                        }
                        else
                        {
                            eg.DrawLine(penRed, this.Shape[SelectedSideIndex], this.Shape[0]);
                        }
                    }
                    else
                    {
                        if (_ArcIndexs.ContainsKey(SelectedSideIndex))
                        {
                            eg.DrawArc(penCyan, _ArcIndexs[SelectedSideIndex].Arc.Rect, _ArcIndexs[SelectedSideIndex].Arc.FromAngle, _ArcIndexs[SelectedSideIndex].Arc.SweepAngle);
                        }
                        else
                        {
                            eg.DrawLine(penCyan, this.Shape[SelectedSideIndex], this.Shape[0]);
                        }
                    }
                    this.RenderPoint(eg, _Shape[SelectedSideIndex], PointStyle.Rectangle, Color.Green, 3);
                    this.RenderPoint(eg, _Shape[0], PointStyle.Rectangle, Color.Green, 3);
                }
                else
                {
                    if (!IsSelected)
                    {
                        if (_ArcIndexs.ContainsKey(SelectedSideIndex))
                        {
                            eg.DrawArc(penRed, _ArcIndexs[SelectedSideIndex].Arc.Rect, _ArcIndexs[SelectedSideIndex].Arc.FromAngle, _ArcIndexs[SelectedSideIndex].Arc.SweepAngle);
                        }
                        else
                        {
                            eg.DrawLine(penRed, this.Shape[SelectedSideIndex], this.Shape[SelectedSideIndex + 1]);
                        }
                    }
                    else
                    {
                        if (_ArcIndexs.ContainsKey(SelectedSideIndex))
                        {
                            eg.DrawArc(penCyan, _ArcIndexs[SelectedSideIndex].Arc.Rect, _ArcIndexs[SelectedSideIndex].Arc.FromAngle, _ArcIndexs[SelectedSideIndex].Arc.SweepAngle);
                        }
                        else
                        {
                            eg.DrawLine(penCyan, this.Shape[SelectedSideIndex], this.Shape[SelectedSideIndex + 1]);
                        }
                    }
                    this.RenderPoint(eg, _Shape[SelectedSideIndex], PointStyle.Rectangle, Color.Green, 3);
                    this.RenderPoint(eg, _Shape[SelectedSideIndex + 1], PointStyle.Rectangle, Color.Green, 3);
                }
            }
            // An in-range selected vertex is marked with a red square, drawn after the side
            // highlight so it appears on top.
            if (SelectedVetexIndex >= 0 && SelectedVetexIndex <= _Shape.Count - 1)
            {
                this.RenderPoint(eg, _Shape[SelectedVetexIndex], PointStyle.Rectangle, Color.Red);
            }
        }

        protected override List<PointF> ToPointsWidthNoRotate()
        {
            // Returns the owned list itself rather than a copy, so a caller that modifies it
            // changes the shape.
            return this.Shape;
        }

        public override List<MapPoint> GetMapPointWithoutRotate()
        {
            List<MapPoint> lPoints = new List<MapPoint>();
            foreach (MapPoint item in MapPointListInKipInch)
            {
                // Converts each cached Kip_Inch point back to the control's current unit system.
                double mpx = UnitConvertLenght(UnitSystemWidthGarranix.Kip_Inch, BuddyControl.PrestrainUnitSystem, item.X);
                double mpy = UnitConvertLenght(UnitSystemWidthGarranix.Kip_Inch, BuddyControl.PrestrainUnitSystem, item.Y);
                lPoints.Add(new MapPoint(mpx, mpy));
            }
            return lPoints;
        }

        private List<MapPoint> GetMapPointWithoutRotateIncludeArcs()
        {
            List<MapPoint> lPoints = new List<MapPoint>();
            List<MapPoint> pts = GetMapPointWithoutRotate();
            if (_ArcIndexs.Count > 0)
            {
                int i_Startindexpoints = 0;
                foreach (KeyValuePair<int, ArcWidth2Points> item in _ArcIndexs)
                {
                    if (i_Startindexpoints < item.Key)
                    {
                        // Straight runs take vertices from the cached map list by the same indices
                        // used for Shape.
                        lPoints.AddRange(pts.GetRange(i_Startindexpoints, item.Key - i_Startindexpoints + 1).ToArray());
                    }
                    List<PointF> arcpoints = item.Value.Arc.ToPoints();
                    List<MapPoint> ms = new List<MapPoint>();
                    foreach (PointF p in arcpoints)
                    {
                        // Arc samples come from screen space: each is rotated by TotalRotateAngle
                        // about the centre and then mapped.
                        ms.Add(BuddyControl.FromScreenPoint2MapPoint(Arc2Rotate.GetRotatePoint(GetCenterPoint(), p, TotalRotateAngle)));
                    }
                    // The first and last samples are removed before appending; the surrounding
                    // straight runs supply the vertices themselves.
                    ms.RemoveAt(0);
                    ms.RemoveAt(ms.Count - 1);
                    lPoints.AddRange(ms);
                    i_Startindexpoints = item.Key + 1;
                }
                if (i_Startindexpoints < _Shape.Count - 1)
                {
                    lPoints.AddRange(pts.GetRange(i_Startindexpoints, this._Shape.Count - 1 - i_Startindexpoints + 1).ToArray());
                }
            }
            else
            {
                lPoints.AddRange(pts.ToArray());
            }
            return lPoints;

        }
        /// <summary>
        /// 获取中心点
        /// </summary>
        /// <returns></returns>
        private PointF GetPolgonCenter(List<PointF> poly)
        {
            // Centroid of the vertex polygon only; arcs are not expanded here.
            float fResultX = Convert.ToSingle(CalculateCgx(poly));
            float fResultY = Convert.ToSingle(CalculateCgy(poly));
            return new PointF(fResultX, fResultY);
        }
        public void RefreshArcs()
        {
            foreach (KeyValuePair<int, ArcWidth2Points> item in _ArcIndexs)
            {
                // Every key must be a valid vertex index. A key below the last index spans to the
                // next vertex, and the last index wraps to vertex 0 before Refresh is called.
                if (item.Key < _Shape.Count - 1)
                {
                    item.Value.PtFrom = this.Shape[item.Key];
                    item.Value.PtTo = this.Shape[item.Key + 1];
                }
                else
                {
                    item.Value.PtFrom = this.Shape[item.Key];
                    item.Value.PtTo = this.Shape[0];
                }
                item.Value.Refresh();
            }
        }

        public override List<PointF> ToPoints()
        {
            return ToPointsWithArcs();
        }

        public List<PointF> ToPointsWithArcs()
        {
            List<PointF> lPoints = new List<PointF>();
            // The arc-expanded outline is rotated point by point by TotalRotateAngle about
            // GetCenterPoint.
            List<PointF> lPointsNoRotate = ToPointsWidthNoRotateIncludeArcs();
            PointF pt = GetCenterPoint();
            foreach (PointF point in lPointsNoRotate)
            {
                lPoints.Add(Arc2Rotate.GetRotatePoint(pt, point, TotalRotateAngle));
            }
            return lPoints;
        }

        /// <summary>
        /// In this class, this Arc instance is used only for its GetRotatePoint helper.
        /// </summary>
        Arc Arc2Rotate = new Arc();
        private List<PointF> ToPointsWidthNoRotateIncludeArcs()
        {
            List<PointF> lPoints = new List<PointF>();
            if (_ArcIndexs.Count > 0)
            {
                int i_Startindexpoints = 0;
                foreach (KeyValuePair<int, ArcWidth2Points> item in _ArcIndexs)
                {
                    if (i_Startindexpoints < item.Key)
                    {
                        lPoints.AddRange(this.Shape.GetRange(i_Startindexpoints, item.Key - i_Startindexpoints + 1).ToArray());
                    }
                    List<PointF> arcpoints = item.Value.Arc.ToPoints();
                    // Arc edges contribute their sampled points without the first and last
                    // samples.
                    arcpoints.RemoveAt(0);
                    arcpoints.RemoveAt(arcpoints.Count - 1);
                    lPoints.AddRange(arcpoints);
                    i_Startindexpoints = item.Key + 1;
                }
                if (i_Startindexpoints < _Shape.Count - 1)
                {
                    lPoints.AddRange(this.Shape.GetRange(i_Startindexpoints, this._Shape.Count - 1 - i_Startindexpoints + 1).ToArray());
                }
            }
            else
            {
                lPoints.AddRange(this.Shape.ToArray());
            }
            return lPoints;
        }

        /// <summary>
        /// 形状序列化
        /// </summary>
        /// <returns></returns>
        public override Data.ShapeSerialization Serialization()
        {
            Data.ShapeSerialization sl = base.Serialization();
            string loc = "";
            // Location is written as "x,y," pairs with a trailing comma, in the control's units,
            // using invariant culture so the decimal separator is always a period.
            List<MapPoint> mps = GetMapPoint();
            foreach (MapPoint mp in mps)
            {
                loc += string.Format(CultureInfo.InvariantCulture, "{0},{1},", mp.X, mp.Y);
            }
            sl.Location = loc;

            // OtherInfo holds one group per arc: (key,fromX,fromY,toX,toY,sweep,large,ccw), with 1
            // or 0 flags. An arc at key 2 from (0,0) to (3,0), sweep 90, small, counterclockwise
            // gives "(2,0,0,3,0,90,0,1)".
            string ArcIndexsResult = "";
            foreach (KeyValuePair<int, ArcWidth2Points> item in _ArcIndexs)
            {
                PointF Fmap = item.Value.PtFrom;
                PointF Tmap = item.Value.PtTo;
                MapPoint mpF = BuddyControl.FromScreenPoint2MapPoint(Fmap);
                MapPoint mpT = BuddyControl.FromScreenPoint2MapPoint(Tmap);
                double SweepAngle = item.Value.SweepAngle;
                int small = 0;
                if (item.Value.SmallOrLargeArc == SmallOrLargeArc.Large)
                {
                    small = 1;
                }
                int counterclockwaise = 0;
                if (item.Value.SweepDirection == SweepDirection.Counterclockwise)
                {
                    counterclockwaise = 1;
                }
                ArcIndexsResult += string.Format(CultureInfo.InvariantCulture, "({0},{1},{2},{3},{4},{5},{6},{7})", item.Key, mpF.X, mpF.Y, mpT.X, mpT.Y, SweepAngle, small, counterclockwaise);
            }
            sl.OtherInfo = ArcIndexsResult;

            return sl;
        }

        /// <summary>
        /// 序列化值读入
        /// </summary>
        /// <param name="item"></param>
        public override void Deserialization(Data.ShapeSerialization item)
        {
            base.Deserialization(item);
            // Any parse failure is caught and ignored. By then Shape may already be replaced, with
            // only the arcs before the bad group loaded.
            try
            {
                // Values are read in pairs; an odd trailing value is ignored because the loop
                // stops at Length-1. Each pair is converted back to a screen point.
                string[] split = item.Location.Trim().Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                List<PointF> pts = new List<PointF>();
                for (int i = 0; i < split.Length - 1; i += 2)
                {
                    pts.Add(BuddyControl.FromMapPoint2ScreenPoint(new MapPoint(Convert.ToDouble(split[i], CultureInfo.InvariantCulture), Convert.ToDouble(split[i + 1], CultureInfo.InvariantCulture))));
                }
                this.Shape.Clear();
                this.Shape.AddRange(pts.ToArray());

                // Splitting on both parentheses gives one comma list per arc. A flag value of 1
                // means Large or Counterclockwise, and any other integer means the opposite.
                string[] items = item.OtherInfo.Trim().Split(new char[] { '(', ')' }, StringSplitOptions.RemoveEmptyEntries);
                ArcIndexs.Clear();
                foreach (string ss in items)
                {
                    string[] sss = ss.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    ArcWidth2Points arcwidth = new ArcWidth2Points();
                    arcwidth.PtFrom = BuddyControl.FromMapPoint2ScreenPoint(new MapPoint(Convert.ToDouble(sss[1], CultureInfo.InvariantCulture), Convert.ToDouble(sss[2], CultureInfo.InvariantCulture)));
                    arcwidth.PtTo = BuddyControl.FromMapPoint2ScreenPoint(new MapPoint(Convert.ToDouble(sss[3], CultureInfo.InvariantCulture), Convert.ToDouble(sss[4], CultureInfo.InvariantCulture)));
                    arcwidth.SweepAngle = Convert.ToDouble(sss[5], CultureInfo.InvariantCulture);

                    int s = Convert.ToInt32(sss[6]);
                    int cl = Convert.ToInt32(sss[7]);
                    if (s == 1)
                    {
                        arcwidth.SmallOrLargeArc = SmallOrLargeArc.Large;
                    }
                    else
                    {
                        arcwidth.SmallOrLargeArc = SmallOrLargeArc.Small;
                    }
                    if (cl == 1)
                    {
                        arcwidth.SweepDirection = SweepDirection.Counterclockwise;
                    }
                    else
                    {
                        arcwidth.SweepDirection = SweepDirection.Clockwise;
                    }
                    int kk = Convert.ToInt32(sss[0]);
                    // A repeated key makes SortedList.Add throw, which ends loading at that group.
                    ArcIndexs.Add(kk, arcwidth);
                }
            }
            catch
            {

            }

        }

        /// <summary>
        /// 获取多边形中心点X坐标
        /// </summary>
        /// <param name="poly"></param>
        /// <returns></returns>
        private double CalculateCgx(List<PointF> poly)//X重心
        {
            int pLast = poly.Count - 1;
            double fResult = 0;
            for (int I = 0; I < pLast; I++)
            {
                // This is the centroid x formula, sum of (xi+xi+1)·cross divided by 6A. For the
                // square (0,0),(1,0),(1,1),(0,1): the cross terms are 0,1,1,0, the weighted sum is
                // 3, and A is 1, so Cx = 3/6/1 = 0.5.
                fResult += (poly[I].X + poly[I + 1].X) * (poly[I].X * poly[I + 1].Y - poly[I + 1].X * poly[I].Y);
            }
            // Closing term from the last vertex back to the first.
            fResult += ((poly[pLast].X + poly[0].X) * (poly[pLast].X * poly[0].Y - poly[0].X * poly[pLast].Y));
            return fResult / 6 / CalculateArea(poly);
        }

        private double CalculateCgy(List<PointF> poly)//Y重心
        {
            int pLast = poly.Count - 1;
            double fResult = 0;
            for (int I = 0; I < pLast; I++)
            {
                // Same form as CalculateCgx with y weights; using the signed area cancels the
                // orientation sign, so either winding gives the same centroid.
                fResult += (poly[I].Y + poly[I + 1].Y) * (poly[I].X * poly[I + 1].Y - poly[I + 1].X * poly[I].Y);
            }
            fResult += ((poly[pLast].Y + poly[0].Y) * (poly[pLast].X * poly[0].Y - poly[0].X * poly[pLast].Y));
            return fResult / 6 / CalculateArea(poly);
        }

        /// <summary>
        /// 计算面积
        /// </summary>
        /// <param name="poly"></param>
        /// <returns></returns>
        public static double CalculateArea(List<PointF> poly)
        {
            int pLast = poly.Count - 1;
            double fResult = 0;
            for (int I = 0; I < pLast; I++)
            {
                // Signed shoelace sum: positive for counterclockwise order in y-up coordinates.
                // For the unit square the cross terms are 0,1,1,0, so the result is 0.5·2 = 1. An
                // empty list throws when it reads index -1.
                fResult += poly[I].X * poly[I + 1].Y - poly[I + 1].X * poly[I].Y;
            }
            fResult += (poly[pLast].X * poly[0].Y - poly[0].X * poly[pLast].Y);
            return fResult * 0.5;
        }

        /// <summary>
        /// 计算一个任意多边形的面积
        /// </summary>
        /// <param name="APoints">多边形所有点的集合</param>
        /// <returns>该多边形面积。</returns>
        public static double area_of_polygon(List<PointF> APoints)
        {
            // Fewer than three points are treated as zero area.
            if (APoints.Count < 3)
                return 0;

            float fResult = APoints[0].Y * (APoints[APoints.Count - 1].X - APoints[1].X);
            for (int i = 1; i < APoints.Count; i++)
            {
                // This is an equivalent shoelace form, yi·(xi−1 − xi+1), summed in float with
                // index wrap. For the unit square the terms are 0,0,1,1, so the result is |2/2| =
                // 1.
                fResult += APoints[i].Y * (APoints[i - 1].X - APoints[(i + 1) % APoints.Count].X);
            }

            return Math.Abs(fResult / 2);
        }
    }
}
