/*
 * Manages shape selection, clearing, copying and load-time setup for a CAD drawing control whose
 * shapes are kept in nine typed lists. Box and point selection walk those lists, set each shape's
 * IsSelected flag, call Invalidate to repaint, then update PropertyGridControl. The grid shows a
 * single shape only when exactly one new shape was picked without the Control key, and otherwise
 * shows a multiple-selection title or nothing. While IsPressControlKey is true, earlier selections
 * are kept instead of cleared. CopyTo wraps cloning in BeforeCopy and AfterCopy, so clones are
 * made unselected and the source selection is restored afterwards.
 */
using System;
using System.Collections.Generic;
using DalbeTec.Shape;
using DalbeTec.Shapes;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DalbeTec.UI;
using ICSharpCode.SharpZipLib.Zip;
using System.Resources;
using System.Drawing.Imaging;
using ZedGraph;

namespace DalbeTec.UI
{
    public partial class CadControl : UserControl
    {
        // 框选中的空间求并
        private void BoxSelectIntersectes(RectangleF box)
        {
            // Collects only the shapes this box newly selects. Its count decides what the property
            // grid shows at the end.
            List<CadShape> MValue = new List<CadShape>();
            foreach (CadIrregularPolygon item in _CadIrregularPolygonList)
            {
                // Without Control, every shape is first deselected, so the box replaces the old
                // selection. With Control, shapes that are already selected keep their flag and
                // are skipped by the !IsSelected test below, so they never enter MValue.
                if (!IsPressControlKey)
                {
                    item.IsSelected = false;
                }
                // An irregular polygon is picked when RectIntersectsPolygon finds any overlap
                // between the box and its vertex list from ToPoints.
                if (!item.IsSelected && RectIntersectsPolygon(box, item.ToPoints()))
                {
                    item.IsSelected = true;
                    MValue.Add(item);
                }
            }
            foreach (CadPoint item in _CadPointList)
            {
                if (!IsPressControlKey)
                {
                    item.IsSelected = false;
                }
                // Points are tested for containment even in intersect mode, since a point has no
                // extent to overlap.
                if (!item.IsSelected && IsPointInRect(item.Shape, box))
                {
                    item.IsSelected = true;
                    MValue.Add(item);
                }
            }
            foreach (CadSingleBar item in _CadSingleBarList)
            {
                if (!IsPressControlKey)
                {
                    item.IsSelected = false;
                }
                // A single bar is tested through its Shape value with IsRectIntersects rather than
                // through a vertex list.
                if (!item.IsSelected && IsRectIntersects(box, item.Shape))
                {
                    item.IsSelected = true;
                    MValue.Add(item);
                }
            }
            foreach (CadRectangularPatternBar item in _CadRectangularPatternBarList)
            {
                if (!IsPressControlKey)
                {
                    item.IsSelected = false;
                }
                if (!item.IsSelected)
                {
                    // Each bar centre in the group is turned into a bounding square of side 2r.
                    // For example, centre (10,20) with BarRadius 3 gives RectangleF(7,17,6,6),
                    // which IsRectIntersectCicle then tests against the box.
                    List<PointF> points = item.ToPoints();
                    float r = item.BarRadius;
                    foreach (PointF p in points)
                    {
                        RectangleF shpRect = new RectangleF(p.X - r, p.Y - r, r * 2, r * 2);
                        // The first bar that touches the box selects the whole group. The break
                        // stops further tests, so the group is added to MValue only once.
                        if (IsRectIntersectCicle(box, shpRect))
                        {
                            item.IsSelected = true;
                            MValue.Add(item);
                            break;
                        }
                    }
                }
            }
            foreach (CadRectangle item in _CadRectangleList)
            {
                if (!IsPressControlKey)
                {
                    item.IsSelected = false;
                }
                if (!item.IsSelected)
                {
                    // Rectangles, ellipses and circles are all tested as polygons built from their
                    // ToPoints outline.
                    List<PointF> points = item.ToPoints();
                    if (RectIntersectsPolygon(box, points))
                    {
                        item.IsSelected = true;
                        MValue.Add(item);
                    }
                }
            }
            foreach (CadEllipse item in _CadEllipseList)
            {
                if (!IsPressControlKey)
                {
                    item.IsSelected = false;
                }
                if (!item.IsSelected)
                {
                    List<PointF> points = item.ToPoints();
                    if (RectIntersectsPolygon(box, points))
                    {
                        item.IsSelected = true;
                        MValue.Add(item);
                    }
                }
            }
            foreach (CadCircle item in _CadCircleList)
            {
                if (!IsPressControlKey)
                {
                    item.IsSelected = false;
                }
                if (!item.IsSelected)
                {
                    List<PointF> points = item.ToPoints();
                    if (RectIntersectsPolygon(box, points))
                    {
                        item.IsSelected = true;
                        MValue.Add(item);
                    }
                }
            }
            foreach (CadCircularPatternBar item in _CadCircularPatternBarList)
            {
                if (!IsPressControlKey)
                {
                    item.IsSelected = false;
                }
                if (!item.IsSelected)
                {
                    List<PointF> points = item.ToPoints();
                    // Uses the same per-bar bounding-square test as rectangular pattern groups.
                    // The first hit selects the whole circular group once.
                    float r= item.BarRadius;
                    foreach (PointF p in points)
                    {
                        RectangleF shpRect = new RectangleF(p.X - r, p.Y - r, r * 2, r * 2);
                        if (IsRectIntersectCicle(box, shpRect))
                        {
                            item.IsSelected = true;
                            MValue.Add(item);
                            break;
                        }
                    }
                }
            }
            foreach (CadRegularPolygon item in _CadRegularPolygonList)
            {
                if (!IsPressControlKey)
                {
                    item.IsSelected = false;
                }
                if (!item.IsSelected && RectIntersectsPolygon(box, item.ToPoints()))
                {
                    item.IsSelected = true;
                    MValue.Add(item);
                }
            }
            // Repaints before the grid update, so selection highlights change even when nothing
            // new was picked.
            Invalidate();
            if (MValue.Count > 0)
            {
                // Two or more new shapes cannot be shown in one grid, so the title switches and no
                // shape is bound.
                if (MValue.Count > 1)
                {
                    PropertyGridControl.Title = "Multiple items are selected";
                    PropertyGridControl.Shape = null;
                }
                else
                {
                    // One new shape added with Control held may sit beside earlier selections, so
                    // it is still treated as a multiple selection. Without Control it is the only
                    // selected shape and is bound to the grid.
                    if (IsPressControlKey)
                    {
                        PropertyGridControl.Title = "Multiple items are selected";
                        PropertyGridControl.Shape = null;
                    }
                    else
                    {
                        PropertyGridControl.Title = "Properties";
                        // The count is 1 here, so this index is always 0.
                        PropertyGridControl.Shape = MValue[MValue.Count - 1];
                    }
                }
            }
            else
            {
                // No new shape was picked, so the grid is emptied. This also happens with Control
                // held, even when earlier selections remain.
                PropertyGridControl.Title = "Properties";
                PropertyGridControl.Shape = null;
            }


        }
        //选取的包含在其中的空间求并
        private void BoxSelectContains(RectangleF box)
        {
            // Follows the same steps as the intersect variant, but a shape is picked only when it
            // lies wholly inside the box.
            List<CadShape> MValue = new List<CadShape>();
            foreach (CadIrregularPolygon item in _CadIrregularPolygonList)
            {
                if (!IsPressControlKey)
                {
                    item.IsSelected = false;
                }
                // RectContainsPolygon requires the polygon's vertices from ToPoints to fall inside
                // the box.
                if (!item.IsSelected && RectContainsPolygon(box, item.ToPoints()))
                {
                    item.IsSelected = true;
                    MValue.Add(item);
                }
            }
            foreach (CadPoint item in _CadPointList)
            {
                if (!IsPressControlKey)
                {
                    item.IsSelected = false;
                }
                if (!item.IsSelected && IsPointInRect(item.Shape, box))
                {
                    item.IsSelected = true;
                    MValue.Add(item);
                }
            }
            foreach (CadSingleBar item in _CadSingleBarList)
            {
                if (!IsPressControlKey)
                {
                    item.IsSelected = false;
                }
                // Single bars use IsRectContains on their Shape value.
                if (!item.IsSelected && IsRectContains(box, item.Shape))
                {
                    item.IsSelected = true;
                    MValue.Add(item);
                }
            }
            foreach (CadRectangularPatternBar item in _CadRectangularPatternBarList)
            {
                if (!IsPressControlKey)
                {
                    item.IsSelected = false;
                }
                // In containment mode a rectangular pattern group is tested as one polygon from
                // ToPoints, not bar by bar with radii as in intersect mode.
                if (!item.IsSelected && RectContainsPolygon(box, item.ToPoints()))
                {
                    item.IsSelected = true;
                    MValue.Add(item);
                }
            }
            foreach (CadRectangle item in _CadRectangleList)
            {
                if (!IsPressControlKey)
                {
                    item.IsSelected = false;
                }
                if (!item.IsSelected && RectContainsPolygon(box, item.ToPoints()))
                {
                    item.IsSelected = true;
                    MValue.Add(item);
                }
            }
            foreach (CadEllipse item in _CadEllipseList)
            {
                if (!IsPressControlKey)
                {
                    item.IsSelected = false;
                }
                if (!item.IsSelected && RectContainsPolygon(box, item.ToPoints()))
                {
                    item.IsSelected = true;
                    MValue.Add(item);
                }
            }
            foreach (CadCircle item in _CadCircleList)
            {
                if (!IsPressControlKey)
                {
                    item.IsSelected = false;
                }
                // Circles use IsRectContains on their Shape value here, while intersect mode tests
                // their ToPoints outline.
                if (!item.IsSelected && IsRectContains(box, item.Shape))
                {
                    item.IsSelected = true;
                    MValue.Add(item);
                }
            }
            foreach (CadCircularPatternBar item in _CadCircularPatternBarList)
            {
                if (!IsPressControlKey)
                {
                    item.IsSelected = false;
                }
                // Circular pattern groups are tested as a whole through their Shape value.
                if (!item.IsSelected && IsRectContains(box, item.Shape))
                {
                    item.IsSelected = true;
                    MValue.Add(item);
                }
            }
            foreach (CadRegularPolygon item in _CadRegularPolygonList)
            {
                if (!IsPressControlKey)
                {
                    item.IsSelected = false;
                }
                if (!item.IsSelected && RectContainsPolygon(box, item.ToPoints()))
                {
                    item.IsSelected = true;
                    MValue.Add(item);
                }
            }
            Invalidate();
            // Applies the same grid rules as intersect mode. For example, one new shape without
            // Control is shown, and one new shape with Control gives the multiple-selection title.
            if (MValue.Count > 0)
            {
                if (MValue.Count > 1)
                {
                    PropertyGridControl.Title = "Multiple items are selected";
                    PropertyGridControl.Shape = null;
                }
                else
                {
                    if (IsPressControlKey)
                    {
                        PropertyGridControl.Title = "Multiple items are selected";
                        PropertyGridControl.Shape = null;
                    }
                    else
                    {
                        PropertyGridControl.Title = "Properties";
                        PropertyGridControl.Shape = MValue[MValue.Count - 1];
                    }
                }
            }
            else
            {
                PropertyGridControl.Title = "Properties";
                PropertyGridControl.Shape = null;
            }

        }

        /// <summary>
        /// 框选项目选中或反选
        /// </summary>
        /// <param name="box">框选矩形</param>
        /// <param name="contains">是否相交，True＝包含</param>
        private void BoxSelect(RectangleF box, bool contains)
        {
            // True routes to the containment test; false routes to the overlap test.
            if (contains)
            {

                BoxSelectContains(box);
            }
            else
            {

                BoxSelectIntersectes(box);
            }
            // v is called once after either path, and only when it is non-null.
            if (v != null)
            {
                v();
            }

        }

        //点选，每次只能选取一个
        private void PointSelect(PointF location)
        {
            // Unlike box selection, this walks one combined list from GetAllShapes and gathers
            // every shape under the location as a candidate.
            List<CadShape> lstShape = GetAllShapes();
            List<CadShape> lstCadShape = new List<CadShape>();
            foreach (CadShape item in lstShape)
            {
                // Follows the same Control rule as box selection: without Control, each shape is
                // deselected before it is hit-tested.
                if (!IsPressControlKey)
                {
                    item.IsSelected = false;
                }
                if (!item.IsSelected)
                {
                    // A bar is hit-tested against the circle outline from ToCirclePoints using
                    // IsPointWithin.
                    if (item.Type == ShapeType.Bar)
                    {
                        CadSingleBar bar = item as CadSingleBar;
                        if (IsPointWithin(location, bar.ToCirclePoints()))
                        {
                            lstCadShape.Add(item);
                        }
                    }
                    else if (item.Type == ShapeType.RectangularPatternBarGroup)
                    {
                        // Each bar of the group is tested on its own. The group is added once for
                        // every one of its bars that contains the location.
                        CadRectangularPatternBar grp = item as CadRectangularPatternBar;
                        List<CadSingleBar> bars = grp.Bars;
                        foreach (CadSingleBar bar in bars)
                        {
                            if (IsPointWithin(location, bar.ToCirclePoints()))
                            {
                                lstCadShape.Add(item);
                            }
                        }
                    }
                    else if (item.Type == ShapeType.CircularPatternBarGroup)
                    {
                        CadCircularPatternBar grp = item as CadCircularPatternBar;
                        List<CadSingleBar> bars = grp.Bars;
                        foreach (CadSingleBar bar in bars)
                        {
                            if (IsPointWithin(location, bar.ToCirclePoints()))
                            {
                                lstCadShape.Add(item);
                            }
                        }
                    }
                    else
                    {
                        // Every other shape type is hit-tested against its ToPoints outline.
                        if (IsPointWithin(location, item.ToPoints()))
                        {
                            lstCadShape.Add(item);
                        }
                    }
                }
            }
            // GetPointSelect narrows the candidates to one shape at the location. A null result
            // means nothing was hit.
            CadShape MValue = GetPointSelect(lstCadShape, location);
            Invalidate();
            if (MValue != null)
            {
                // With Control held, earlier selections may still be active, so a hit is shown as
                // a multiple selection.
                if (IsPressControlKey)
                {
                    PropertyGridControl.Title = "Multiple items are selected";
                    PropertyGridControl.Shape = null;
                }
                else
                {
                    PropertyGridControl.Title = "Properties";
                    PropertyGridControl.Shape = MValue;
                }
            }
            else
            {

                PropertyGridControl.Title = "Properties";
                PropertyGridControl.Shape = null;
            }
            if (v != null)
            {
                v();
            }
        }

        /// <summary>
        /// 全选
        /// </summary>
        public void SelectAll()
        {
            // Marks every shape in all nine lists as selected. The grid then shows the
            // multiple-selection title, even when only one shape exists or the lists are empty.
            foreach (CadIrregularPolygon item in _CadIrregularPolygonList)
            {
                item.IsSelected = true;
            }
            foreach (CadPoint item in _CadPointList)
            {
                item.IsSelected = true;
            }
            foreach (CadSingleBar item in _CadSingleBarList)
            {
                item.IsSelected = true;
            }
            foreach (CadRectangularPatternBar item in _CadRectangularPatternBarList)
            {
                item.IsSelected = true;
            }
            foreach (CadRectangle item in _CadRectangleList)
            {
                item.IsSelected = true;
            }
            foreach (CadEllipse item in _CadEllipseList)
            {
                item.IsSelected = true;
            }
            foreach (CadCircle item in _CadCircleList)
            {
                item.IsSelected = true;
            }
            foreach (CadCircularPatternBar item in _CadCircularPatternBarList)
            {
                item.IsSelected = true;
            }
            foreach (CadRegularPolygon item in _CadRegularPolygonList)
            {
                item.IsSelected = true;
            }
            Invalidate();
            PropertyGridControl.Title = "Multiple items are selected";
            PropertyGridControl.Shape = null;
            if (v != null)
            {
                v();
            }
        }

        /// <summary>
        /// 全不选
        /// </summary>
        public void UnSelectAll()
        {
            // Clears the flag on every shape in all nine lists and empties the grid.
            foreach (CadIrregularPolygon item in _CadIrregularPolygonList)
            {
                item.IsSelected = false;
            }
            foreach (CadPoint item in _CadPointList)
            {
                item.IsSelected = false;
            }
            foreach (CadSingleBar item in _CadSingleBarList)
            {
                item.IsSelected = false;
            }
            foreach (CadRectangularPatternBar item in _CadRectangularPatternBarList)
            {
                item.IsSelected = false;
            }
            foreach (CadRectangle item in _CadRectangleList)
            {
                item.IsSelected = false;
            }
            foreach (CadEllipse item in _CadEllipseList)
            {
                item.IsSelected = false;
            }
            foreach (CadCircle item in _CadCircleList)
            {
                item.IsSelected = false;
            }
            foreach (CadCircularPatternBar item in _CadCircularPatternBarList)
            {
                item.IsSelected = false;
            }
            foreach (CadRegularPolygon item in _CadRegularPolygonList)
            {
                item.IsSelected = false;
            }
            Invalidate();
            PropertyGridControl.Title = "Properties";
            PropertyGridControl.Shape = null;
            if (v != null)
            {
                v();
            }
        }

        /// <summary>
        /// 反选
        /// </summary>
        public void AntiSelect()
        {
            // Flips each shape's flag, so a second call restores the original selection. The grid
            // always shows the multiple-selection title, whatever the resulting count.
            foreach (CadIrregularPolygon item in _CadIrregularPolygonList)
            {
                item.IsSelected = !item.IsSelected;
            }
            foreach (CadPoint item in _CadPointList)
            {
                item.IsSelected = !item.IsSelected;
            }
            foreach (CadSingleBar item in _CadSingleBarList)
            {
                item.IsSelected = !item.IsSelected;
            }
            foreach (CadRectangularPatternBar item in _CadRectangularPatternBarList)
            {
                item.IsSelected = !item.IsSelected;
            }
            foreach (CadRectangle item in _CadRectangleList)
            {
                item.IsSelected = !item.IsSelected;
            }
            foreach (CadEllipse item in _CadEllipseList)
            {
                item.IsSelected = !item.IsSelected;
            }
            foreach (CadCircle item in _CadCircleList)
            {
                item.IsSelected = !item.IsSelected;
            }
            foreach (CadCircularPatternBar item in _CadCircularPatternBarList)
            {
                item.IsSelected = !item.IsSelected;
            }
            foreach (CadRegularPolygon item in _CadRegularPolygonList)
            {
                item.IsSelected = !item.IsSelected;
            }
            Invalidate();

            PropertyGridControl.Title = "Multiple items are selected";
            PropertyGridControl.Shape = null;
            if (v != null)
            {
                v();
            }

        }

        #region 编辑形状

        /// <summary>
        /// 显示钢筋表格
        /// </summary>
        public void ShowFrmBarManage()
        {
            // The call is modal: ShowDialog blocks here until the form is closed.
            FrmBarManage.ShowDialog();
        }



        #endregion

        #region 属性
        /// <summary>
        /// 清空所有图形
        /// </summary>
        /// <param name="isaddView"></param>
        public void Clear(bool isaddView)
        {
            // AddView runs before the lists are emptied, so it still sees the current shapes.
            if (isaddView)
            {
                AddView();
            }
            _CadIrregularPolygonList.Clear();
            _CadPointList.Clear();
            _CadSingleBarList.Clear();
            _CadRectangularPatternBarList.Clear();
            _CadRectangleList.Clear();
            _CadEllipseList.Clear();
            _CadCircleList.Clear();
            _CadCircularPatternBarList.Clear();
            _CadRegularPolygonList.Clear();
            // The LineY setter also calls Invalidate. OutputCenterPoint is left unchanged by this
            // method.
            LineY = null;
            Invalidate();
            PropertyGridControl.Title = "Properties";
            PropertyGridControl.Shape = null;
        }
        #endregion

        #region 编辑

        /// <summary>
        /// 拷贝前执行
        /// </summary>
        private void BeforeCopy()
        {
            // Stores the names of the selected shapes and clears their flags, so the clones made
            // in CopyTo start unselected. AfterCopy restores the flags by matching these names.
            SelectedFeatureNames.Clear();

            List<CadShape> lstShape = GetAllShapes();
            foreach (CadShape item in lstShape)
            {
                if (item.IsSelected)
                {
                    SelectedFeatureNames.Add(item.Name);
                    item.IsSelected = false;
                }
            }
        }
        /// <summary>
        /// 拷贝后执行
        /// </summary>
        private void AfterCopy()
        {
            List<CadShape> lstShape = GetAllShapes();
            foreach (CadShape item in lstShape)
            {
                if (SelectedFeatureNames.Contains(item.Name))
                {
                    // Matching is by name alone. Any shape whose name is in the list becomes
                    // selected, including an unselected shape that shares a name with a selected
                    // one.
                    item.IsSelected = true;
                }
            }
        }
        /// <summary>
        /// 拷贝到另一个控件
        /// </summary>
        /// <param name="otherCad"></param>
        public void CopyTo(CadControl otherCad)
        {
            try
            {
                // BeforeCopy must run before cloning. Otherwise the selection flags would be
                // copied into the target's shapes.
                BeforeCopy();
                // New is called on the target before any clone is added, and clones are appended
                // through the target's public list properties.
                otherCad.New();
                foreach (CadIrregularPolygon item in _CadIrregularPolygonList)
                {
                    // Each shape is copied with Clone and cast back with as to its list type.
                    otherCad.CadIrregularPolygonList.Add(item.Clone() as CadIrregularPolygon);
                }
                foreach (CadPoint item in _CadPointList)
                {
                    otherCad.CadPointList.Add(item.Clone() as CadPoint);
                }
                foreach (CadSingleBar item in _CadSingleBarList)
                {
                    otherCad.CadSingleBarList.Add(item.Clone() as CadSingleBar);
                }
                foreach (CadRectangularPatternBar item in _CadRectangularPatternBarList)
                {
                    otherCad.CadRectangularPatternBarList.Add(item.Clone() as CadRectangularPatternBar);
                }
                foreach (CadRectangle item in _CadRectangleList)
                {
                    otherCad.CadRectangleList.Add(item.Clone() as CadRectangle);
                }
                foreach (CadEllipse item in _CadEllipseList)
                {
                    otherCad.CadEllipseList.Add(item.Clone() as CadEllipse);
                }
                foreach (CadCircle item in _CadCircleList)
                {
                    otherCad.CadCircleList.Add(item.Clone() as CadCircle);
                }
                foreach (CadCircularPatternBar item in _CadCircularPatternBarList)
                {
                    otherCad.CadCircularPatternBarList.Add(item.Clone() as CadCircularPatternBar);
                }
                foreach (CadRegularPolygon item in _CadRegularPolygonList)
                {
                    otherCad.CadRegularPolygonList.Add(item.Clone() as CadRegularPolygon);
                }
                // BuddyControl is set to this control and LoadMapPoints is called before cloning,
                // so the target gets a copy made from the refreshed center point.
                OutputCenterPoint.BuddyControl = this;
                OutputCenterPoint.LoadMapPoints();
                otherCad.OutputCenterPoint = OutputCenterPoint.Clone() as CadPoint;
                // Runs after all clones and the center point are in place, so the zoom takes in
                // the complete copied drawing.
                otherCad.ZoomAll();
                AfterCopy();
            }
            catch
            {
                // Any exception stops the copy at that point and is not rethrown. The target keeps
                // whatever was already added, and the source selection is still restored.
                AfterCopy();
            }

        }
        #endregion

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // Extent is reset to the full client area, anchored at (0,0), on every resize.
            Extent = new RectangleF(0, 0, Width, Height);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // In the designer the method returns early, so no drawing setup or grid placement
            // runs.
            if (DesignMode)
            {
                return;
            }
            // Stores the smaller side: an 800 by 600 control gives 600.
            minLength = Math.Min(Width, Height);
            ExtentPen.DashStyle = DashStyle.Dash;
            // Gives a dash and gap of 5 units each. GDI+ scales these lengths by the pen width.
            ExtentPen.DashPattern = new float[] { 5, 5 };
            Extent = new RectangleF(0, 0, Width, Height);
            // Width / 2 uses integer division before the float conversion, so a width of 801
            // places the origin at x 400.
            OriginPoint.Shape = new PointF(Width / 2, Height / 2);
            // Places the location 20 pixels from the left and 20 from the bottom; a height of 600
            // gives (20,580).
            OriginPointLocation = new PointF(20, Height - 20);
            UnitChangedMethod();
            InitGrid();
            if (Parent != null)
            {
                // The Contains check keeps the grid from being added twice. It goes to Parent when
                // one exists, otherwise to ParentForm.
                if (!Parent.Controls.Contains(PropertyGridControl))
                {
                    Parent.Controls.Add(PropertyGridControl);
                }
            }
            else
            {
                if (ParentForm != null)
                {
                    if (!ParentForm.Controls.Contains(PropertyGridControl))
                    {
                        ParentForm.Controls.Add(PropertyGridControl);
                    }
                }
            }
            // Right-aligns the grid inside this control's bounds with a 2-pixel margin. For
            // example, Right 900 and width 250 give Left 648.
            PropertyGridControl.Left = Right - PropertyGridControl.Width - 2;
            PropertyGridControl.Top = Top;


            PropertyGridControl.Visible = true;
            // Moves the grid to the top of the z-order so it is drawn over the drawing surface.
            PropertyGridControl.BringToFront();
            PropertyGridControl.Show();
            // IsLoaded is set only after the whole setup above has finished.
            IsLoaded = true;
        }

        #region 属性


        /// <summary>
        /// Each setter repaints on every assignment, even when the new value equals the old one.
        /// </summary>
        public CadPoint LineY { get { return _LineY; } set { _LineY = value; Invalidate(); } }
        public CadPoint OutputCenterPoint { get { return _OutputCenterPoint; } set { _OutputCenterPoint = value; Invalidate(); } }
        public bool IsShowAxisLine { get { return _IsShowAxisLine; } set { _IsShowAxisLine = value; Invalidate(); } }


        #endregion
    }
}
