/*
 * Handles mouse clicks, key releases and context-menu commands for the CAD drawing control. In
 * draw mode, each left click places a point in ShapeTmp, using the snap point when one exists.
 * Once the chosen shape type has its points, the matching Cad shape is built, added to its typed
 * list between AddView and AddEvent, and shown in the property grid, after which ShapeTmp is
 * cleared. Right clicks open either the polygon menu or the selection edit menu. Menu handlers
 * call RemoveSelectedShapes, UnSelectAll and AntiSelect, explode pattern bar groups into single
 * bars, change layer order, and raise MoveOrCopyShapesClicked.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DalbeTec.Shape;

namespace DalbeTec.UI
{
    public partial class CadControl : UserControl
    {
        /// <summary>
        /// 获取鼠标按键
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            // Left clicks draw only while the draw tool is active, and right clicks only open
            // menus; whatever the button, the method ends with Invalidate so the control repaints.
            base.OnMouseClick(e);
            if (e.Button == MouseButtons.Left)//控制绘图行为
            {

                if (this._CurrentTool == CurrentTool.DrawTool)
                {
                   
                    this.PropertyGridControl.Title = "Properties";
                    if (ShapeTmp.Count > 0)
                    {
                        // The newest entry in ShapeTmp is dropped before the click point is added,
                        // so the click replaces that entry instead of adding after it; with an
                        // empty ShapeTmp nothing is dropped.
                        ShapeTmp.RemoveAt(ShapeTmp.Count - 1);
                    }
                    if (_SnapObject != ESnapObject.None)
                    {
                        // The snapped point is used only when snapping is on and _SnapPoint is not
                        // PointF.Empty; in every other case the raw mouse location is taken.
                        if (_SnapPoint != PointF.Empty)
                        {
                            ShapeTmp.Add(_SnapPoint);
                        }
                        else
                        {
                            ShapeTmp.Add(e.Location);
                        }
                       
                    }
                    else
                    {
                        ShapeTmp.Add(e.Location);
                    } 
                    PointCount = ShapeTmp.Count;

                    if (_DrawType == ShapeType.Rectangle)
                    {
                        #region CadRectangle
                        // Needs two entries in ShapeTmp, treated as opposite corners and
                        // normalised so any drag direction works. For example, (50,20) and (10,80)
                        // give x 10, y 20, width 40 and height 60.
                        if (ShapeTmp.Count > 1)
                        {
                            DalbeTec.Shape.CadRectangle rec = new DalbeTec.Shape.CadRectangle();
                            float x = Math.Min(ShapeTmp[0].X, ShapeTmp[1].X);
                            float y = Math.Min(ShapeTmp[0].Y, ShapeTmp[1].Y);
                            float width = Math.Abs(ShapeTmp[0].X - ShapeTmp[1].X);
                            float height = Math.Abs(ShapeTmp[0].Y - ShapeTmp[1].Y);
                            RectangleF rrr = new RectangleF(x, y, width, height);
                            rec.Shape = rrr;
                            //加入撤消列表
                            AddView();
                            // AddView has already run before the shape joins _CadRectangleList,
                            // and AddEvent follows it; every branch below keeps this order.
                            _CadRectangleList.Add(rec);
                            AddEvent();
                            this.PropertyGridControl.Shape = rec;

                            // Clearing ShapeTmp makes the next click start a new rectangle from
                            // its first corner.
                            ShapeTmp.Clear();
                        }
                        #endregion
                    }
                    else if (_DrawType == ShapeType.RectangularPatternBarGroup)
                    {
                        #region CadPatternBarGroup
                        // The group's outline comes from the two corners, exactly as for a plain
                        // rectangle.
                        if (ShapeTmp.Count > 1)
                        {
                            DalbeTec.Shape.CadRectangularPatternBar CadRectangularPatternBar = new DalbeTec.Shape.CadRectangularPatternBar();
                            float x = Math.Min(ShapeTmp[0].X, ShapeTmp[1].X);
                            float y = Math.Min(ShapeTmp[0].Y, ShapeTmp[1].Y);
                            float width = Math.Abs(ShapeTmp[0].X - ShapeTmp[1].X);
                            float height = Math.Abs(ShapeTmp[0].Y - ShapeTmp[1].Y);
                            RectangleF rrr = new RectangleF(x, y, width, height);
                            CadRectangularPatternBar.Shape = rrr;

                            // UnitFactor1 is the area of one square inch in the current unit: 1
                            // in², 1/144 ft², 0.00064516 m² or 645.16 mm². None and any other
                            // value fall back to 1.
                            double UnitFactor1 = 1;
                            switch (_UnitSystem)
                            {
                                case UnitSystem.Inch:
                                    UnitFactor1 = 1;
                                    break;
                                case UnitSystem.Feet:
                                    UnitFactor1 = (1 / 144.0);
                                    break;
                                case UnitSystem.Meters:
                                    UnitFactor1 = 0.00064516;
                                    break;
                                case UnitSystem.Millimeter:
                                    UnitFactor1 = 645.16;
                                    break;
                                case UnitSystem.None:
                                    UnitFactor1 = 1;
                                    break;
                                default:
                                    UnitFactor1 = 1;
                                    break;
                            }

                            // The bar radius is that of a circle whose area is UnitFactor1, r =
                            // sqrt(A/π), divided by ZoomScale. In inches this is about 0.564, or
                            // 0.282 at ZoomScale 2; in millimetres it is about 14.33 before
                            // scaling.
                            CadRectangularPatternBar.BarRadius = System.Convert.ToSingle((Math.Sqrt((double)UnitFactor1 / Math.PI)) / this.ZoomScale);

                            //加入撤消列表
                            AddView();
                            _CadRectangularPatternBarList.Add(CadRectangularPatternBar);
                            AddEvent();
                            this.PropertyGridControl.Shape = CadRectangularPatternBar;

                            ShapeTmp.Clear();
                        }
                        #endregion
                    }
                    else if (_DrawType == ShapeType.Ellipse)
                    {
                        #region CadEllipse
                        if (ShapeTmp.Count > 1)
                        {
                            DalbeTec.Shape.CadEllipse CadEllipse = new DalbeTec.Shape.CadEllipse();
                            // Unlike the rectangle, the first point is the centre and the offsets
                            // to the second point are the half-axes. For example, centre (100,100)
                            // and (130,120) give the box (70,80,60,40).
                            float x = ShapeTmp[0].X;
                            float y = ShapeTmp[0].Y;
                            float width = Math.Abs(ShapeTmp[0].X - ShapeTmp[1].X);
                            float height = Math.Abs(ShapeTmp[0].Y - ShapeTmp[1].Y);
                            RectangleF rrr = new RectangleF(x - width, y - height, width * 2, height * 2);
                            CadEllipse.Shape = rrr;

                            //加入撤消列表
                            AddView();
                            _CadEllipseList.Add(CadEllipse);
                            AddEvent();
                            this.PropertyGridControl.Shape = CadEllipse;

                            ShapeTmp.Clear();
                        }
                        #endregion
                    }
                    else if (_DrawType == ShapeType.Circle)
                    {
                        #region CadCircle
                        if (ShapeTmp.Count > 1)
                        {

                            float _XCenter = ShapeTmp[0].X;
                            float _YCenter = ShapeTmp[0].Y;
                            float _diffX = Math.Abs(ShapeTmp[0].X - ShapeTmp[1].X);
                            float _diffY = Math.Abs(ShapeTmp[0].Y - ShapeTmp[1].Y);
                            // The radius is the straight-line distance between the two points, so
                            // centre (0,0) and (3,4) give radius 5 and the box (-5,-5,10,10).
                            float _radius = Convert.ToSingle(Math.Sqrt(_diffX * _diffX + _diffY * _diffY));
                            RectangleF _rect = new RectangleF(_XCenter - _radius, _YCenter - _radius, _radius * 2, _radius * 2);

                            DalbeTec.Shape.CadCircle CadCircle = new DalbeTec.Shape.CadCircle();
                            CadCircle.Shape = _rect;

                            //加入撤消列表
                            AddView();
                            _CadCircleList.Add(CadCircle);
                            AddEvent();
                            this.PropertyGridControl.Shape = CadCircle;

                            ShapeTmp.Clear();
                        }
                        #endregion
                    }
                    else if (_DrawType == ShapeType.RegularPolygon)
                    {
                        #region RegularPolygon
                        if (ShapeTmp.Count > 1)
                        {
                            DalbeTec.Shape.CadRegularPolygon CadRegularPolygon = new DalbeTec.Shape.CadRegularPolygon();

                            float _XCenter = ShapeTmp[0].X;
                            float _YCenter = ShapeTmp[0].Y;
                            float _diffX = Math.Abs(ShapeTmp[0].X - ShapeTmp[1].X);
                            float _diffY = Math.Abs(ShapeTmp[0].Y - ShapeTmp[1].Y);
                            // Sized exactly like the circle: the stored shape is the bounding
                            // square of the circle through the second point.
                            float _radius = Convert.ToSingle(Math.Sqrt(_diffX * _diffX + _diffY * _diffY));

                            RectangleF _rect = new RectangleF(_XCenter - _radius, _YCenter - _radius, _radius * 2, _radius * 2);
                            CadRegularPolygon.Shape = _rect;

                            //加入撤消列表
                            AddView();
                            _CadRegularPolygonList.Add(CadRegularPolygon);
                            AddEvent();
                            this.PropertyGridControl.Shape = CadRegularPolygon;

                            ShapeTmp.Clear();
                        }
                        #endregion
                    }
                    else if (_DrawType == ShapeType.CircularPatternBarGroup)
                    {
                        #region CadCircularPatternBarGroup
                        if (ShapeTmp.Count > 1)
                        {

                            // Uses the same centre-and-radius box as the circle, then the same
                            // unit-based bar radius as the rectangular group.
                            float _XCenter = ShapeTmp[0].X;
                            float _YCenter = ShapeTmp[0].Y;
                            float _diffX = Math.Abs(ShapeTmp[0].X - ShapeTmp[1].X);
                            float _diffY = Math.Abs(ShapeTmp[0].Y - ShapeTmp[1].Y);
                            float _radius = Convert.ToSingle(Math.Sqrt(_diffX * _diffX + _diffY * _diffY));
                            RectangleF _rect = new RectangleF(_XCenter - _radius, _YCenter - _radius, _radius * 2, _radius * 2);

                            DalbeTec.Shape.CadCircularPatternBar CadCircularPatternBar = new DalbeTec.Shape.CadCircularPatternBar();
                            CadCircularPatternBar.Shape = _rect;

                            double UnitFactor1 = 1;
                            switch (_UnitSystem)
                            {
                                case UnitSystem.Inch:
                                    UnitFactor1 = 1;
                                    break;
                                case UnitSystem.Feet:
                                    UnitFactor1 = (1 / 144.0);
                                    break;
                                case UnitSystem.Meters:
                                    UnitFactor1 = 0.00064516;
                                    break;
                                case UnitSystem.Millimeter:
                                    UnitFactor1 = 645.16;
                                    break;
                                case UnitSystem.None:
                                    UnitFactor1 = 1;
                                    break;
                                default:
                                    UnitFactor1 = 1;
                                    break;
                            }

                            CadCircularPatternBar.BarRadius = System.Convert.ToSingle((Math.Sqrt((double)UnitFactor1 / Math.PI)) / this.ZoomScale);
                            //加入撤消列表
                            AddView();
                            _CadCircularPatternBarList.Add(CadCircularPatternBar);
                            AddEvent();
                            this.PropertyGridControl.Shape = CadCircularPatternBar;

                            ShapeTmp.Clear();
                        }
                        #endregion
                    }
                    else if (_DrawType == ShapeType.IrregularPolygon)
                    {
                    }
                    else  //point
                    {
                        #region cadpoint
                        // Point and Bar are built from the single newest entry and do not clear
                        // ShapeTmp. The next click drops that entry first, so every click yields
                        // one new shape. A draw type that matches none of these branches creates
                        // nothing.
                        if (_DrawType == ShapeType.Point)
                        {
                            DalbeTec.Shape.CadPoint CadPoint = new DalbeTec.Shape.CadPoint();
                            CadPoint.Shape = ShapeTmp[ShapeTmp.Count - 1];
                            //加入撤消列表
                            AddView();
                            _CadPointList.Add(CadPoint);
                            AddEvent();
                            this.PropertyGridControl.Shape = CadPoint;
                        }

                        #endregion

                        #region SingleBar

                        else if (_DrawType == ShapeType.Bar)
                        {
                            DalbeTec.Shape.CadSingleBar CadSingleBar = new DalbeTec.Shape.CadSingleBar();

                            // Uses the same unit factor as the pattern groups; with the formula
                            // below, a single bar in millimetres gets a radius of about 14.33 /
                            // ZoomScale.
                            double UnitFactor1 = 1;
                            switch (_UnitSystem)
                            {
                                case UnitSystem.Inch:
                                    UnitFactor1 = 1;
                                    break;
                                case UnitSystem.Feet:
                                    UnitFactor1 = (1 / 144.0);
                                    break;
                                case UnitSystem.Meters:
                                    UnitFactor1 = 0.00064516;
                                    break;
                                case UnitSystem.Millimeter:
                                    UnitFactor1 = 645.16;
                                    break;
                                case UnitSystem.None:
                                    UnitFactor1 = 1;
                                    break;
                                default:
                                    UnitFactor1 = 1;
                                    break;
                            }

                            CadSingleBar.Radius = System.Convert.ToSingle((Math.Sqrt((double)UnitFactor1 / Math.PI)) / this.ZoomScale);

                            // The bar is placed at the newest point, which is the click or its
                            // snap point.
                            CadSingleBar.Location = ShapeTmp[ShapeTmp.Count - 1];
                            //加入撤消列表
                            AddView();
                            _CadSingleBarList.Add(CadSingleBar);
                            AddEvent();
                            this.PropertyGridControl.Shape = CadSingleBar;
                        }
                        #endregion
                    }                 
                }
                
            }
            else if (e.Button == MouseButtons.Right)   //菜单栏
            {
                // In draw mode only the irregular polygon opens a menu; its left clicks merely
                // collect vertices, which tsbCompleteDraw_Click later turns into a
                // CadIrregularPolygon. With the select tool the edit menu also needs
                // IsEnableContextMenue, and other tools show nothing.
                if ((_CurrentTool == CurrentTool.DrawTool))
                {
                   if (_DrawType == ShapeType.IrregularPolygon)
                   {
                       //完成多边形绘制
                       contextMenuStrip2.Show(this, e.Location);                       
                   }
                }
                else if (_CurrentTool == CurrentTool.SelectTool && IsEnableContextMenue)
                {
                    // The edit menu for the selection: move, copy, order, select, explode, delete.
                    contextMenuStrip1.Show(this, e.Location);
                }
            }
            this.Invalidate();
        }
        
        
        /// <summary>
        /// Gates only the selection edit menu on right click; the draw-mode polygon menu ignores
        /// it.
        /// </summary>
        public bool IsEnableContextMenue
        {
            get
            {
                return _IsEnableContextMenue;
            }
            set
            {
                _IsEnableContextMenue = value;
            }
        }

        /// <summary>
        /// Gates only the Delete key in OnKeyUp; tsbRemove_Click calls RemoveSelectedShapes
        /// regardless of this flag.
        /// </summary>
        public bool IsEnableDelectShortCut
        {
            get
            {
                return _IsEnableDelectShortCut;
            }
            set
            {
                _IsEnableDelectShortCut = value;
            }
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            // Escape discards the points of an unfinished shape, repaints, and switches back to
            // the select tool.
            if (e.KeyCode == Keys.Escape)
            {
                ShapeTmp.Clear();               
                this.Invalidate();
                this.CurrentTool = CurrentTool.SelectTool;
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.Delete)
            {
                if (IsEnableDelectShortCut)
                {
                    this.RemoveSelectedShapes();
                }                
            }
        }
      
        /// <summary>
        /// Calls r only when it is not null.
        /// </summary>
        private void PropertyGridControl_VisibleChanged(object sender, EventArgs e)
        {
            if (r != null)
            {
                r();
            }
        }

        private void tsbRemove_Click(object sender, EventArgs e)
        {
            RemoveSelectedShapes();
        }

        private void tsbUnselect_Click(object sender, EventArgs e)
        {
            this.UnSelectAll();
        }

        private void tsbAntiSelect_Click(object sender, EventArgs e)
        {
            this.AntiSelect();
        }

        private void CadControl_KeyDown(object sender, KeyEventArgs e)
        {
            // Set only when Control is the sole modifier, so Ctrl+Shift leaves it unchanged;
            // CadControl_KeyUp clears it when any key is released.
            if (e.Modifiers == Keys.Control)
            { 
                IsPressControlKey = true;
            }
        }

        private void CadControl_KeyUp(object sender, KeyEventArgs e)
        {
            IsPressControlKey = false;
        }

        private void tsbCompleteDraw_Click(object sender, EventArgs e)
        {
            // The newest entry is dropped and the rest become vertices, the same entry a left
            // click would replace; for example, four entries give a polygon with three vertices.
            if (ShapeTmp.Count > 0)
            {
                ShapeTmp.RemoveAt(ShapeTmp.Count - 1);
                DalbeTec.Shape.CadIrregularPolygon CadPolygon = new DalbeTec.Shape.CadIrregularPolygon();
                CadPolygon.Shape.AddRange(ShapeTmp.ToArray());
                //加入撤消列表
                AddView();
                _CadIrregularPolygonList.Add(CadPolygon);
                AddEvent();
                this.PropertyGridControl.Shape = CadPolygon;
                ShapeTmp.Clear();
                this.Invalidate();
            }
        }
        public void ExplodeAllBars()
        {
            // Unlike ExplordSelectedBars, this covers every shape, calls no AddView, selects
            // nothing and does not repaint.
            List<DalbeTec.Shape.CadShape> PureShapes = this.GetAllPureShapes();
            foreach (DalbeTec.Shape.CadShape item in PureShapes)
            {
                // Each group is replaced by the single bars from its GetBars: they are appended to
                // _CadSingleBarList, and the group is then removed from its own list.
                if (item is DalbeTec.Shape.CadCircularPatternBar)
                {
                    DalbeTec.Shape.CadCircularPatternBar cp = item as DalbeTec.Shape.CadCircularPatternBar;
                    List<CadSingleBar> cbs=cp.GetBars();
                    foreach (CadSingleBar cb in cbs)
                    {
                        _CadSingleBarList.Add(cb);
                    }
                    _CadCircularPatternBarList.Remove(cp);

                }
                else if (item is DalbeTec.Shape.CadRectangularPatternBar)
                {
                    DalbeTec.Shape.CadRectangularPatternBar cp = item as DalbeTec.Shape.CadRectangularPatternBar;
                    List<CadSingleBar> cbs = cp.GetBars();
                    foreach (CadSingleBar cb in cbs)
                    {
                        _CadSingleBarList.Add(cb);
                    }
                    _CadRectangularPatternBarList.Remove(cp);
                }
            }
        }
        public void ExplordSelectedBars()
        {
            // AddView runs once before any change, even when the selection holds no pattern bar
            // groups.
            AddView(); 

            Boolean IsBarExpoloded = false;
            List<DalbeTec.Shape.CadShape> PureShapes = this.GetSelectedShapes();
           
            foreach (DalbeTec.Shape.CadShape item in PureShapes)
            {
                if (item is DalbeTec.Shape.CadCircularPatternBar)
                {
                    IsBarExpoloded = true;
                    DalbeTec.Shape.CadCircularPatternBar cp = item as DalbeTec.Shape.CadCircularPatternBar;
                    List<CadSingleBar> cbs = cp.GetBars();
                    foreach (CadSingleBar cb in cbs)
                    {
                        _CadSingleBarList.Add(cb);
                    }
                    _CadCircularPatternBarList.Remove(cp);

                }
                else if (item is DalbeTec.Shape.CadRectangularPatternBar)
                {
                    IsBarExpoloded = true;
                    DalbeTec.Shape.CadRectangularPatternBar cp = item as DalbeTec.Shape.CadRectangularPatternBar;
                    List<CadSingleBar> cbs = cp.GetBars();
                    foreach (CadSingleBar cb in cbs)
                    {
                        _CadSingleBarList.Add(cb);
                    }
                    _CadRectangularPatternBarList.Remove(cp);
                }
            }

            // After at least one explosion, the last entry of _CadSingleBarList is marked selected
            // and shown in the property grid; the repaint happens only in this case.
            if (IsBarExpoloded)
            {
                this._CadSingleBarList[_CadSingleBarList.Count - 1].IsSelected = true;                
                this.PropertyGridControl.Shape = _CadSingleBarList[_CadSingleBarList.Count - 1];
                this.Invalidate();
            }
        }
        private void tsbExplode_Click(object sender, EventArgs e)
        {
            ExplordSelectedBars();
        }

        private void tsbMove_Click(object sender, EventArgs e)
        {
            // Handlers receive false here to move the selection; tsbOpenCopy_Click passes true to
            // copy it.
            if (ad != null)
            {
                ad(false);
            }
        }

        /// <summary>
        /// Event that is raised when the MoveOrCopy button is clicked
        /// </summary>
        public event MoveOrCopyShapesClick MoveOrCopyShapesClicked
        {
            // The event keeps its handlers in the field ad, which the move and copy buttons invoke
            // only when at least one handler is attached.
            add
            {
                ad += value;
            }
            remove
            {
                ad -= value;
            }
        }

        private void tsbCloseMove_Click(object sender, EventArgs e)
        {
            // Only clears IsMoveSelectedShapes; no repaint and no event follow.
            IsMoveSelectedShapes = false;
        }

        private void tsbOpenCopy_Click(object sender, EventArgs e)
        {
            if (ad != null)
            {
                ad(true);
            }
        }
        #region Event
        /// <summary>
        /// Raised when the properties grip visible is changed
        /// </summary>
        public delegate void PropertiesGridVisibleChange();
        /// <summary>
        /// Raised when the zoomscale is change
        /// </summary>
        public delegate void ZoomSacleChange();
        /// <summary>
        /// Raised when the select shapes is change
        /// </summary>
        public delegate void SelectedShapesChange();
        /// <summary>
        /// Raised when a shape in this group was edited. the sender is that shape
        /// </summary>
        public delegate void EditShapeEvent();
        /// <summary>
        /// Raised when Move or Copy is clicked
        /// </summary>
        /// <param name="isCopy">是否复制，为真则复制选择图形，为假则移动选择图形</param>
        public delegate void MoveOrCopyShapesClick(bool isCopy);
        /// <summary>
        /// Panning, when the Pan Button on form was clicked
        /// </summary>
        public delegate void PanMethod();
        /// <summary>
        /// Raised when a shape is added
        /// </summary>
        public delegate void ShapeAdd();
        /// <summary>
        /// Raised when an template file is opened
        /// </summary>
        public delegate void OpenEvent();
        /// <summary>
        /// Snap the cad drawing per such precision
        /// </summary>
        public delegate void SnapeOn(PointF location);
        /// <summary>
        /// Raised when one of shapes was loaded from the file
        /// </summary>
        public delegate void CadShapesLoad();
        /// <summary>
        /// Raised when unit is  changed
        /// </summary>
        public delegate void UnitChange(UnitSystemWidthGarranix oldUnit, UnitSystemWidthGarranix newUnit);
        #endregion

        private void tsbBring2Front_Click(object sender, EventArgs e)
        {
            BringSelectedToFront();
        }

        private void tsbSend2Back_Click(object sender, EventArgs e)
        {
            SendSelectedToBack();
        }
        /// <summary>
        /// 置于前面
        /// </summary>
        public void BringSelectedToFront()
        {
            // With nothing selected, the method returns early without touching CadShapeListAll or
            // repainting; otherwise the whole selection is passed in a single call.
            List<DalbeTec.Shape.CadShape> shapes= this.GetSelectedShapes();
            if (shapes.Count < 1)
            {
                return;
            }
            this.CadShapeListAll.BringToFront(shapes);
            this.Invalidate();
        }

        /// <summary>
        /// Mirrors BringSelectedToFront but hands the selection to CadShapeListAll.SendToBack.
        /// </summary>
        public void SendSelectedToBack()
        {
            List<DalbeTec.Shape.CadShape> shapes = this.GetSelectedShapes();
            if (shapes.Count < 1)
            {
                return;
            }
            this.CadShapeListAll.SendToBack(shapes);
            this.Invalidate();
        }
        
        private static readonly string ShapesTableName = "Shapes";
        private static readonly string ConfigTableName = "Config";

    }
}
