/*
 * Editing half of the CAD control, working on shapes kept in nine typed lists, one per shape kind.
 * It flattens those lists to serializable records and rebuilds them, reads and writes unit and
 * grid settings, and moves, rotates, mirrors, copies and deletes the selected shapes. Every
 * editing method first calls AddView, which stores a ShapesCopy snapshot of the whole control, so
 * Undo and Redo can later restore it through ToBuddyControl. Changing PrestrainUnitSystem also
 * sets the drawing length unit, reloads the property grid and raises UnitChanged with the old and
 * new values.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;
using DalbeTec.Data;
using DalbeTec.Shape;
using DalbeTec.Shapes;
using ZedGraph;

namespace DalbeTec.UI
{
    public partial class CadControl : UserControl
    {
        #region ==变量==
        /// <summary>
        /// 选择信息改变委托
        /// </summary>
        public event SelectedShapesChange SelectedShapesChanged
        {
            // Subscribers are kept in the delegate field v; the event has no storage of its own.
            add { v += value; }
            remove { v -= value; }
        }

        /// <summary>
        /// Subscribers go into w, which AddView invokes with no arguments after each snapshot, so
        /// handlers run before the edit that follows AddView is applied.
        /// </summary>
        public event EditShapeEvent ShapeEdited
        {
            add { w += value; }
            remove { w -= value; }
        }

        /// <summary>
        /// Subscribers go into z, which the PrestrainUnitSystem setter invokes with the previous
        /// and the new unit system.
        /// </summary>
        public event UnitChange UnitChanged
        {
            add { z += value; }
            remove { z -= value; }
        }
        
        #endregion

        #region 序列化

        /// <summary>
        /// Concatenates the records of every list in a fixed order: points, rectangles, ellipses,
        /// circles, regular polygons, irregular polygons, single bars, rectangular pattern bars,
        /// circular pattern bars. Order within each kind is kept, so DeSerialization rebuilds each
        /// list in its saved order.
        /// </summary>
        public List<ShapeSerialization> Serialization()
        {
            List<ShapeSerialization> result = new List<ShapeSerialization>();

            result.AddRange(_CadPointList.ToSerialization());
            result.AddRange(_CadRectangleList.ToSerialization());
            result.AddRange(_CadEllipseList.ToSerialization());
            result.AddRange(_CadCircleList.ToSerialization());
            result.AddRange(_CadRegularPolygonList.ToSerialization());
            result.AddRange(_CadIrregularPolygonList.ToSerialization());
            result.AddRange(_CadSingleBarList.ToSerialization());
            result.AddRange(_CadRectangularPatternBarList.ToSerialization());
            result.AddRange(_CadCircularPatternBarList.ToSerialization());

            return result;
        }


        /// <summary>
        /// Replaces the drawing with the given records. Each record is turned into a shape against
        /// the current Extent and routed to its list by Type. A record whose ToShape returns null
        /// ends the load at once, keeping the shapes added before it. Types outside the nine cases
        /// are skipped.
        /// </summary>
        public void DeSerialization(List<ShapeSerialization> serialization)
        {
            // Clearing first makes this a replace rather than a merge.
            this.Clear(false);

            foreach (ShapeSerialization item in serialization)
            {
                var shape = item.ToShape(this.Extent, this);
                if (shape == null)
                {
                    return;
                }

                switch (shape.Type)
                {
                    case ShapeType.Bar:
                        _CadSingleBarList.Add(shape as CadSingleBar);
                        break;
                    case ShapeType.Circle:
                        _CadCircleList.Add(shape as CadCircle);
                        break;
                    case ShapeType.CircularPatternBarGroup:
                        _CadCircularPatternBarList.Add(shape as CadCircularPatternBar);
                        break;
                    case ShapeType.Ellipse:
                        _CadEllipseList.Add(shape as CadEllipse);
                        break;
                    case ShapeType.IrregularPolygon:
                        _CadIrregularPolygonList.Add(shape as CadIrregularPolygon);
                        break;
                    case ShapeType.Point:
                        _CadPointList.Add(shape as CadPoint);
                        break;
                    case ShapeType.Rectangle:
                        _CadRectangleList.Add(shape as CadRectangle);
                        break;
                    case ShapeType.RectangularPatternBarGroup:
                        _CadRectangularPatternBarList.Add(shape as CadRectangularPatternBar);
                        break;
                    case ShapeType.RegularPolygon:
                        _CadRegularPolygonList.Add(shape as CadRegularPolygon);
                        break;
                    default:
                        break;
                }
            }
        }
        #endregion
        
        #region 读写配置参数
        /// <summary>
        /// 从配置文件中读取参数并赋值
        /// </summary>
        /// <param name="fileName"></param>
        public void ReadConfig(string fileName)
        {
            // With no file, only a message is shown and no setting changes.
            if (!File.Exists(fileName))
            {
                MessageBox.Show("Config file is missing!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            string unitName = ReadWrightConfig.ReadConfig(keyUnit, fileName);
            string spacingX = ReadWrightConfig.ReadConfig(keyGridSpacingX, fileName);
            string spacingY = ReadWrightConfig.ReadConfig(keyGridSpacingY, fileName);
            string numX = ReadWrightConfig.ReadConfig(keyGridNumInXDirection, fileName);
            string numY = ReadWrightConfig.ReadConfig(keyGridNumInYDirection, fileName);
            // An unknown unit name keeps the current unit but still lets the grid values below be
            // applied.
            if (UnitNames.ContainsKey(unitName))
                PrestrainUnitSystem = UnitNames[unitName];
            else
                MessageBox.Show("Unit system is missing!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            this.GridSettings.SpacingX = Convert.ToDouble(spacingX);
            this.GridSettings.SpacingY = Convert.ToDouble(spacingY);
            this.GridSettings.NumX = Convert.ToInt32(numX);
            this.GridSettings.NumY = Convert.ToInt32(numY);
            //重新设定网格尺寸；
            InitGrid();
        }

        /// <summary>
        /// 从配置文件中读取参数并赋值
        /// </summary>
        public void ReadConfig(ConfigFile config)
        {
            // A null config only shows a message; nothing else is changed.
            if (config == null)
            {
                MessageBox.Show("Config file is missing!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Same unit and grid handling as the file overload, plus project details, snap mode
            // and grid visibility.
            string unitName = config.PrestrainUnitSystem;
            string spacingX = config.GridSettingsSpacingX;
            string spacingY = config.GridSettingsSpacingY;
            string numX = config.GridSettingsNumX;
            string numY = config.GridSettingsNumY;

            if (UnitNames.ContainsKey(unitName))
                PrestrainUnitSystem = UnitNames[unitName];
            else
                MessageBox.Show("Unit system is missing!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            this.GridSettings.SpacingX = Convert.ToDouble(spacingX);
            this.GridSettings.SpacingY = Convert.ToDouble(spacingY);
            this.GridSettings.NumX = Convert.ToInt32(numX);
            this.GridSettings.NumY = Convert.ToInt32(numY);

            this._ProjectInfo = new ProjectInfo(config.Project, config.Company, config.Engineer);
            // Trim lets padded text such as " Grid " still match in GetSnapByStr.
            this._SnapObject = this.GetSnapByStr(config.SnapStyle.Trim());
            // Convert.ToBoolean accepts "True" or "False" in any letter case and throws
            // FormatException on other text.
            this._IsShowGrid = Convert.ToBoolean(config.IsShowGrid);
            //重新设定网格尺寸；
            InitGrid();
        }

        /// <summary>
        /// 将参数写入配置文件
        /// </summary>
        /// <param name="path"></param>
        void Write2Config(string path)
        {
            // Only the unit and the four grid values are written. The enum's ToString gives its
            // member name, and InitUnitNames uses those same names as keys, so ReadConfig maps the
            // written value back. For example, KN_MM is written as "KN_MM".
            ReadWrightConfig.Wright2Config(keyUnit, PrestrainUnitSystem.ToString(), path);
            ReadWrightConfig.Wright2Config(keyGridSpacingX, this.GridSettings.SpacingX.ToString(), path);
            ReadWrightConfig.Wright2Config(keyGridSpacingY, this.GridSettings.SpacingY.ToString(), path);
            ReadWrightConfig.Wright2Config(keyGridNumInXDirection, this.GridSettings.NumX.ToString(), path);
            ReadWrightConfig.Wright2Config(keyGridNumInYDirection, this.GridSettings.NumY.ToString(), path);
        }

        /// <summary>
        /// Matching is exact and case-sensitive. Any other text, including "grid", falls back to
        /// ShapesAndGrid, the same as the explicit "ShapesAndGrid" case.
        /// </summary>
        ESnapObject GetSnapByStr(string str) 
        {
            switch (str)
            {
                case "Grid":
                    return ESnapObject.Grid;
                case "None":
                    return ESnapObject.None;
                case "Shapes":
                    return ESnapObject.Shapes;
                case "ShapesAndGrid":
                    return ESnapObject.ShapesAndGrid;
                default:
                    return ESnapObject.ShapesAndGrid;
            }        
        }
        #endregion
        #region ==方法==
        /// <summary>
        /// 初始化单位列表
        /// </summary>
        void InitUnitNames() 
        {
            // Clearing first means a repeated call does not add the same names twice.
            UnitNames.Clear();
            // Each key is spelled exactly as the enum member's name, which is what Write2Config
            // writes.
            UnitNames.Add("Kip_Feet", UnitSystemWidthGarranix.Kip_Feet);
            UnitNames.Add("Kip_Inch", UnitSystemWidthGarranix.Kip_Inch);
            UnitNames.Add("KN_M", UnitSystemWidthGarranix.KN_M);
            UnitNames.Add("KN_MM", UnitSystemWidthGarranix.KN_MM);
            UnitNames.Add("LB_Feet", UnitSystemWidthGarranix.LB_Feet);
            UnitNames.Add("LB_Inch", UnitSystemWidthGarranix.LB_Inch);
            UnitNames.Add("N_M", UnitSystemWidthGarranix.N_M);
            UnitNames.Add("N_MM", UnitSystemWidthGarranix.N_MM);
            UnitNames.Add("None", UnitSystemWidthGarranix.None);
        }

        /// <summary>
        /// 撤消
        /// </summary>
        public void Undo()
        {
            // When the last step was an edit rather than an undo or redo, the present state is
            // snapshotted first. Later undos then step back from it, and Redo can return to it.
            if (!this.IsFromRedo && !this.IsFromUndo)
            {
                AddView();
            }

            // Redo leaves UndoIndex one past the snapshot it restored, so it is pulled back by one
            // before stepping back further.
            if (this.IsFromRedo)
                --this.UndoIndex;
            this.IsFromRedo = false;
            this.IsFromUndo = true;

            // Trace: the list holds [S0] at index 0 and an edit makes state S1. Undo adds S1
            // (index 1), then lowers the index to 0 and restores S0. With the index at 0 nothing
            // more can be undone.
            if (this.UndoIndex >= 1)
            {
                this.ShapesCopys[--this.UndoIndex].ToBuddyControl(this);
            }
            // Only Undo sets this flag and AddView clears it. So Redo works only while no edit has
            // happened since the last Undo.
            this.IsUndoFirst = true;
            
        }
        /// <summary>
        /// 重做
        /// </summary>
        public void Redo()
        {
            if (!this.IsUndoFirst)
            {
                return;
            }
            // After an Undo the index points at the snapshot just restored, so it moves forward
            // one to reach the next newer state. Continuing the trace, index 0 becomes 1 and S1 is
            // restored, leaving the index at 2.
            if (this.IsFromUndo)
                ++this.UndoIndex;
            this.IsFromRedo = true;
            this.IsFromUndo = false;
            // At the newest snapshot the index equals Count, and Redo does nothing.
            if (this.UndoIndex < this.ShapesCopys.Count)
            {
                this.ShapesCopys[this.UndoIndex].ToBuddyControl(this);
                ++this.UndoIndex;
            }
        }

        public void AddView()
        {
            // After a Redo the newest snapshot is dropped before the present state is added.
            if (this.IsFromRedo && !this.IsFromUndo && this.ShapesCopys.Count > 0)
            {
                this.ShapesCopys.RemoveAt(this.ShapesCopys.Count - 1);
            }
            // The oldest snapshot is dropped once more than ten are stored. With 11 stored, one is
            // removed and one added, so the list never goes above 11 and the earliest states can
            // no longer be undone.
            if (this.ShapesCopys.Count > 10)
            {
                this.ShapesCopys.RemoveAt(0);
            }
            this.ShapesCopys.Add(new ShapesCopy(this));
            // The index points at the snapshot just added. Undo treats that as the present and
            // restores the one before it.
            this.UndoIndex = this.ShapesCopys.Count - 1;
            this.IsFromRedo = false;
            this.IsFromUndo = false;
            if (this.w != null)
            {
                this.w();
            }
            this.IsUndoFirst = false;
        }

        /// <summary>
        /// Empties the snapshot history and resets all undo and redo flags, so neither Undo nor
        /// Redo has anything to restore.
        /// </summary>
        void InitRedoRedo()
        {
            this.ShapesCopys.Clear();
            this.UndoIndex = 0;
            this.IsFromRedo = false;
            this.IsFromUndo = false;
            this.IsUndoFirst = false;
        }

        /// <summary>
        /// 删除所选择的图形
        /// </summary>
        public void RemoveSelectedShapes()
        {
            // The snapshot is taken before any removal, so Undo brings the deleted shapes back.
            AddView();//记录当前视图印射
            // Each list is walked from the end so that RemoveAt does not shift unvisited items
            // past the loop index.
            for (int i = _CadIrregularPolygonList.Count - 1; i >= 0; i--)
            {
                if (_CadIrregularPolygonList[i].IsSelected)
                    _CadIrregularPolygonList.RemoveAt(i);
            }

            for (int i = _CadPointList.Count - 1; i >= 0; i--)
            {
                if (_CadPointList[i].IsSelected)
                    _CadPointList.RemoveAt(i);
            }

            for (int i = _CadSingleBarList.Count - 1; i >= 0; i--)
            {
                if (_CadSingleBarList[i].IsSelected)
                    _CadSingleBarList.RemoveAt(i);
            }

            for (int i = _CadRectangleList.Count - 1; i >= 0; i--)
            {
                if (_CadRectangleList[i].IsSelected)
                    _CadRectangleList.RemoveAt(i);
            }

            for (int i = _CadRectangularPatternBarList.Count - 1; i >= 0; i--)
            {
                if (_CadRectangularPatternBarList[i].IsSelected)
                    _CadRectangularPatternBarList.RemoveAt(i);
            }

            for (int i = _CadEllipseList.Count - 1; i >= 0; i--)
            {
                if (_CadEllipseList[i].IsSelected)
                    _CadEllipseList.RemoveAt(i);
            }

            for (int i = _CadCircleList.Count - 1; i >= 0; i--)
            {
                if (_CadCircleList[i].IsSelected)
                    _CadCircleList.RemoveAt(i);
            }


            for (int i = _CadCircularPatternBarList.Count - 1; i >= 0; i--)
            {
                if (_CadCircularPatternBarList[i].IsSelected)
                    _CadCircularPatternBarList.RemoveAt(i);
            }


            for (int i = _CadRegularPolygonList.Count - 1; i >= 0; i--)
            {
                if (_CadRegularPolygonList[i].IsSelected)
                    _CadRegularPolygonList.RemoveAt(i);
            }
            this.Invalidate();

            // The property grid is emptied because the shape it showed may just have been removed.
            this.PropertyGridControl.Title = "Properties";
            this.PropertyGridControl.Shape = null;
        }

        /// <summary>
        /// 移动地图
        /// </summary>
        private void MoveMaps(double deltaX, double deltaY)
        {
            // Moves the selected shapes' unit-coordinate centers by the unscaled deltas. Irregular
            // polygons also get MapPan with the same deltas.
            List<CadShape> shapes = GetSelectedShapes();
            foreach (var item in shapes)
            {
                MapPoint center = item.GetCenterPointUnit();
                item.SetCenterPointUnit(new MapPoint(center.X + deltaX, center.Y + deltaY));
                if (item.Type == ShapeType.IrregularPolygon)
                {
                    (item as CadIrregularPolygon).MapPan(deltaX, deltaY);
                }
            }
        }

        /// <summary>
        /// Same offset as MoveMaps, but applied to the given shapes rather than to the current
        /// selection. This lets copies be shifted without touching the originals.
        /// </summary>
        private void CopyMaps(List<CadShape> shapes, double deltaX, double deltaY)
        {
            foreach (var item in shapes)
            {
                MapPoint center = item.GetCenterPointUnit();
                item.SetCenterPointUnit(new MapPoint(center.X + deltaX, center.Y + deltaY));
                if (item.Type == ShapeType.IrregularPolygon)
                {
                    (item as CadIrregularPolygon).MapPan(deltaX, deltaY);
                }
            }
        }

        /// <summary>
        /// 移动（平移）所选择的图形
        /// </summary>
        /// <param name="deltaX">移动的X轴量</param>
        /// <param name="deltaY">移动的Y轴量</param>
        public void MoveTranslation(double deltaX, double deltaY)
        {
            AddView();//记录当前视图印射

            // The deltas are divided by ZoomScale before Pan. For example, deltaX 10 at ZoomScale
            // 2 gives 5. Pan receives the Y delta negated, while MoveMaps below gets the raw
            // deltas.
            var deltaXTemp = Convert.ToSingle(deltaX / this.ZoomScale);
            var deltaYTemp = Convert.ToSingle(deltaY / this.ZoomScale);

            Pan(deltaXTemp, -deltaYTemp, true);
            this.Invalidate();
            //还要移动地图
            MoveMaps(deltaX, deltaY);
            this.PropertyGridControl.Reload();
        }

        /// <summary>
        /// 移动（旋转）所选择的图形
        /// </summary>
        public void MoveRotation(MapPoint basePoint, float angle)
        {
            AddView();//记录当前视图印射

            // Rotation is applied in place to each selected shape about the same base point, after
            // the snapshot.
            List<CadShape> _SelectedShapes = GetSelectedShapes();
            foreach (CadShape s in _SelectedShapes)
                s.Rotate(basePoint, angle);

            this.Invalidate();
            this.PropertyGridControl.Reload();
        }
        /// <summary>
        /// 移动（镜像）所选择的图形
        /// </summary>
        public void MoveMirror(MapPoint pt1, MapPoint pt2)
        {
            AddView();//记录当前视图印射

            // Each selected shape is reflected in place across the line through pt1 and pt2.
            List<CadShape> _SelectedShapes = GetSelectedShapes();
            foreach (CadShape s in _SelectedShapes)
                s.DoMirror(pt1, pt2);

            this.Invalidate();
            this.PropertyGridControl.Reload();
        }

        /// <summary>
        /// 获取所有图形中心位置
        /// </summary>
        /// <returns></returns>
        public PointF GetSelectedShapesCenter() 
        {
            List<CadShape> shapes = GetSelectedShapes();
            return GetShapesCenter(shapes);
        }

        /// <summary>
        /// 获取所有图形的中心位置
        /// </summary>
        /// <returns></returns>
        public PointF GetShapesCenter(List<CadShape> shapes)
        {
            // An empty list gives PointF.Empty, (0,0), which callers cannot tell apart from a real
            // center at the origin.
            if (shapes.Count < 1)
                return PointF.Empty;

            //开始计算边界上、下、左右边界
            RectangleF rec = RectangleF.Empty;
            // The bounds start inverted (min at MaxValue, max at MinValue), so the first point
            // sets all four.
            float left = float.MaxValue, top = float.MaxValue, right = float.MinValue, bottom = float.MinValue;
            List<PointF> pts;
            foreach (var item in shapes)
            {
                pts = item.ToPoints();
                foreach (var pt in pts)
                {
                    left = Math.Min(left, pt.X);
                    top = Math.Min(top, pt.Y);
                    right = Math.Max(right, pt.X);
                    bottom = Math.Max(bottom, pt.Y);
                }
            }
            //根据边界坐标取得边界矩形
            rec = new RectangleF(left, top, right - left, bottom - top);

            // Returns the middle of the bounding box of all points, not an average of them. For
            // example, points (0,0), (1,0) and (4,2) give a box from (0,0) to (4,2) and a center
            // of (2,1).
            return new PointF(rec.Left + rec.Width / 2, rec.Top + rec.Height / 2);
        }

        /// <summary>
        /// 复制（平移）所选择的图形
        /// </summary>
        /// <param name="deltaX">移动的X轴量</param>
        /// <param name="deltaY">移动的Y轴量</param>
        /// <param name="numberOfCopies">副本数</param>
        public void ReplicateTranslation(double deltaX, double deltaY, int numberOfCopies)
        {
            // One snapshot covers every copy, so a single Undo removes all of them.
            AddView();//记录当前视图印射

            List<CadShape> _SelectedShapes = GetSelectedShapes();
            var deltaXTemp = Convert.ToSingle(deltaX / this.ZoomScale);
            var deltaYTemp = Convert.ToSingle(deltaY / this.ZoomScale);
            // Copy i is offset by i times the delta. For example, deltaX 5 with 3 copies places
            // copies at 5, 10 and 15 from the original. The screen offset is scaled by ZoomScale
            // and the map offset is not.
            for (int i = 1; i <= numberOfCopies; i++)
            {
                float x = i * deltaXTemp;
                float y = i * deltaYTemp;
                var temp = new List<CadShape>();
                foreach (CadShape s in _SelectedShapes)
                {
                    var tempS = s.Clone();
                    // Clones are deselected so that the next edit on the selection still acts only
                    // on the originals.
                    tempS.IsSelected = false;
                    temp.Add(tempS);
                }
                // As in MoveTranslation, PanShapes receives the Y offset negated, while CopyMaps
                // gets the unscaled i-multiplied deltas.
                PanShapes(temp, x, -y, true);

                CopyMaps(temp, i * deltaX, i * deltaY);
            }
            this.Invalidate();
            this.PropertyGridControl.Reload();
        }

        /// <summary>
        /// 复制（旋转）所选择的图形
        /// </summary>
        /// <param name="numberOfCopies">副本数</param>
        public void ReplicateRotation(MapPoint basePoint, float angle, int numberOfCopies)
        {
            AddView();//记录当前视图印射
            List<CadShape> _SelectedShapes = GetSelectedShapes();

            // Copy i is rotated by i times the angle about basePoint. For example, 30 degrees with
            // 3 copies gives copies at 30, 60 and 90. The originals stay where they are and stay
            // selected.
            for (int i = 1; i <= numberOfCopies; i++)
            {
                float angleTotal = angle * i;
                foreach (CadShape s in _SelectedShapes)
                {
                    var temp = s.Clone();
                    temp.IsSelected = false;
                    temp.Rotate(basePoint, angleTotal);
                    AddShape(temp);
                }
            }

            this.Invalidate();
        }

        /// <summary>
        /// 复制（镜像）所选择的图形
        /// </summary>
        public void ReplicateMirror(MapPoint pt1, MapPoint pt2)
        {
            // Adds one mirrored, deselected clone per selected shape and leaves the originals
            // unchanged.
            AddView();//记录当前视图印射
            List<CadShape> _SelectedShapes = GetSelectedShapes();
            foreach (CadShape s in _SelectedShapes)
            {
                var temp = s.Clone();
                temp.DoMirror(pt1, pt2);
                temp.IsSelected = false;
                AddShape(temp);
            }

            this.Invalidate();
        }

        /// <summary>
        /// Adds each shape through AddShape and repaints once at the end rather than once per
        /// shape.
        /// </summary>
        void AddShapes(List<CadShape> shapes)
        {
            foreach (var item in shapes)
            {
                AddShape(item);
            }

            this.Invalidate();
        }

        /// <summary>
        /// Removes each shape through DeleteShape and repaints once at the end.
        /// </summary>
        void DeleteShapes(List<CadShape> shapes)
        {
            foreach (var item in shapes)
            {
                DeleteShape(item);
            }

            this.Invalidate();
        }

        /// <summary>
        /// Routes a shape to the list for its Type. Types outside the nine cases are not stored
        /// anywhere.
        /// </summary>
        void AddShape(CadShape shape)
        {
            switch (shape.Type)
            {
                case ShapeType.Bar:
                    _CadSingleBarList.Add(shape as CadSingleBar);
                    break;
                case ShapeType.Circle:
                    _CadCircleList.Add(shape as CadCircle);
                    break;
                case ShapeType.CircularPatternBarGroup:
                    _CadCircularPatternBarList.Add(shape as CadCircularPatternBar);
                    break;
                case ShapeType.Ellipse:
                    _CadEllipseList.Add(shape as CadEllipse);
                    break;
                case ShapeType.IrregularPolygon:
                    _CadIrregularPolygonList.Add(shape as CadIrregularPolygon);
                    break;
                case ShapeType.Point:
                    _CadPointList.Add(shape as CadPoint);
                    break;
                case ShapeType.Rectangle:
                    _CadRectangleList.Add(shape as CadRectangle);
                    break;
                case ShapeType.RectangularPatternBarGroup:
                    _CadRectangularPatternBarList.Add(shape as CadRectangularPatternBar);
                    break;
                case ShapeType.RegularPolygon:
                    _CadRegularPolygonList.Add(shape as CadRegularPolygon);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Removes a shape from the list for its Type. List.Remove removes only the first matching
        /// entry and does nothing if none matches.
        /// </summary>
        void DeleteShape(CadShape shape)
        {
            switch (shape.Type)
            {
                case ShapeType.Bar:
                    _CadSingleBarList.Remove(shape as CadSingleBar);
                    break;
                case ShapeType.Circle:
                    _CadCircleList.Remove(shape as CadCircle);
                    break;
                case ShapeType.CircularPatternBarGroup:
                    _CadCircularPatternBarList.Remove(shape as CadCircularPatternBar);
                    break;
                case ShapeType.Ellipse:
                    _CadEllipseList.Remove(shape as CadEllipse);
                    break;
                case ShapeType.IrregularPolygon:
                    _CadIrregularPolygonList.Remove(shape as CadIrregularPolygon);
                    break;
                case ShapeType.Point:
                    _CadPointList.Remove(shape as CadPoint);
                    break;
                case ShapeType.Rectangle:
                    _CadRectangleList.Remove(shape as CadRectangle);
                    break;
                case ShapeType.RectangularPatternBarGroup:
                    _CadRectangularPatternBarList.Remove(shape as CadRectangularPatternBar);
                    break;
                case ShapeType.RegularPolygon:
                    _CadRegularPolygonList.Remove(shape as CadRegularPolygon);
                    break;
                default:
                    break;
            }
        }
        #endregion

        /// <summary>
        /// 切换绘图单位
        /// </summary>
        internal UnitSystem UnitSystem 
        {
            get { return _UnitSystem;}
            // Every assignment, even of the same value, runs UnitChangedMethod and reloads the
            // property grid.
            set 
            { 
                _UnitSystem = value;
                UnitChangedMethod(); 
                this.PropertyGridControl.Reload(); 
            }
        }

        /// <summary>
        /// 用于地图的单位系统
        /// </summary>
        public UnitSystemWidthGarranix PrestrainUnitSystem 
        {
            get { return _PrestrainUnitSystem; }
            set 
            {
                // The old value is kept so the UnitChanged handlers can receive both the previous
                // and the new system.
                UnitSystemWidthGarranix  TemporaryUnit = _PrestrainUnitSystem;

                _PrestrainUnitSystem = value;
                // Only the length part of each combined system is used for drawing. For example,
                // Kip_Feet and LB_Feet both give Feet, and KN_MM and N_MM both give Millimeter.
                switch (_PrestrainUnitSystem)
                {
                    case UnitSystemWidthGarranix.Kip_Inch:
                        this.UnitSystem = UnitSystem.Inch;
                        break;
                    case UnitSystemWidthGarranix.Kip_Feet:
                        this.UnitSystem = UnitSystem.Feet;
                        break;
                    case UnitSystemWidthGarranix.KN_M:
                        this.UnitSystem = UnitSystem.Meters;
                        break;
                    case UnitSystemWidthGarranix.KN_MM:
                        this.UnitSystem = UnitSystem.Millimeter;
                        break;
                    case UnitSystemWidthGarranix.LB_Feet:
                        this.UnitSystem = UnitSystem.Feet;
                        break;
                    case UnitSystemWidthGarranix.LB_Inch:
                        this.UnitSystem = UnitSystem.Inch;
                        break;
                    case UnitSystemWidthGarranix.N_M:
                        this.UnitSystem = UnitSystem.Meters;
                        break;
                    case UnitSystemWidthGarranix.N_MM:
                        this.UnitSystem = UnitSystem.Millimeter;
                        break;
                    case UnitSystemWidthGarranix.None:
                        this.UnitSystem = UnitSystem.None;
                        break;
                    default:
                        this.UnitSystem = UnitSystem.None;
                        break;
                }

                UnitSystemWidthGarranix  tempPrestrainUnitSystem = _PrestrainUnitSystem;

                // Handlers are invoked even when the new value equals the old one.
                if (this.z != null)
                {
                    this.z(TemporaryUnit, tempPrestrainUnitSystem);
                }

            } 
        }


        /// <summary>
        /// 获取全部图层范围内容
        /// </summary>
        /// <returns></returns>
        public RectangleF GetAllShapsBounds() 
        {
            // Collects the points of every shape in all nine lists, then lets GetExtent turn them
            // into one rectangle.
            List<PointF> pts = new List<PointF>();
            foreach (CadIrregularPolygon entity in _CadIrregularPolygonList)
            {
                // Irregular polygons use ToPointsWithArcs, so their arc segments count toward the
                // bounds; every other kind uses ToPoints.
                pts.AddRange(entity.ToPointsWithArcs().ToArray());
            }
            foreach (CadPoint entity in _CadPointList)
            {
                pts.AddRange(entity.ToPoints().ToArray());
            }
            foreach (CadSingleBar entity in _CadSingleBarList)
            {
                pts.AddRange(entity.ToPoints().ToArray());
            }
            foreach (CadRectangularPatternBar entity in _CadRectangularPatternBarList)
            {
                pts.AddRange(entity.ToPoints().ToArray());
            }
            foreach (CadRectangle entity in _CadRectangleList)
            {
                pts.AddRange(entity.ToPoints().ToArray());
            }
            foreach (CadEllipse entity in _CadEllipseList)
            {
                pts.AddRange(entity.ToPoints().ToArray());
            }
            foreach (CadCircle entity in _CadCircleList)
            {
                pts.AddRange(entity.ToPoints().ToArray());
            }

            foreach (CadCircularPatternBar entity in _CadCircularPatternBarList)
            {
                pts.AddRange(entity.ToPoints().ToArray());
            }
            foreach (CadRegularPolygon entity in _CadRegularPolygonList)
            {
                pts.AddRange(entity.ToPoints().ToArray());
            }

            return GetExtent(pts);
        }


    }
}
