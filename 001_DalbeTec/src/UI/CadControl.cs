/*
 * Part of the drawing control that exposes its editing state, gathers shapes from the per-type
 * lists, checks a drawing before analysis, and saves and opens projects. The checks share state
 * kept on the shapes: GetOutSideShape sets IsMain, InitShapesIncludedProperties fills
 * IncludedShapes, and each check marks offenders through IsSelected, repaints and shows a message
 * box. Save and Open stage data in a scratch folder under LocalApplicationData: shapes pass
 * through DataBridge, settings through ConfigFile, both through DataTable2Txt, and the folder with
 * a packed materials file is zipped by FileCompression.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using DalbeTec.Data;
using DalbeTec.Shape;

namespace DalbeTec.UI
{
    public partial class CadControl : UserControl
    {
        #region properties and events

        public ESnapObject SnapObject
        {
            get { return _SnapObject; }
            // Choosing Grid or ShapesAndGrid also turns the grid display on; other values leave it
            // as it is. w is called afterwards when it is set.
            set
            {
                _SnapObject = value;
                if (_SnapObject == ESnapObject.Grid || _SnapObject == ESnapObject.ShapesAndGrid)
                {
                    _IsShowGrid = true;
                }
                if (w != null)
                {
                    w();
                }
            }
        }

        public bool BarManageFrmVisible
        {
            get { return this.FrmBarManage.Visible; }
            set { this.FrmBarManage.Visible = value; }
        }

        /// <summary>
        /// Handlers are kept in the delegate field r.
        /// </summary>
        public event PropertiesGridVisibleChange PropertiesGridVisibleChanged
        {
            add { r += value; }
            remove { r -= value; }
        }

        public bool IsShowPropertiesGrid
        {
            get { return this.PropertyGridControl.Visible; }
            set { this.PropertyGridControl.Visible = value; }
        }

        public Font Fonttest
        {
            get { return _fonttest; }
            set { _fonttest = value; }
        }

        public CurrentTool CurrentTool
        {
            get { return _CurrentTool; }
            // Switching tools drops the in-progress shape in ShapeTmp, sets the cursor (cross for
            // drawing, hand for the freedom tool, default otherwise) and clears SnapPoint.
            set
            {
                _CurrentTool = value;
                ShapeTmp.Clear();

                if (value == DalbeTec.CurrentTool.DrawTool)
                {
                    this.Cursor = Cursors.Cross;
                }
                else if (value == DalbeTec.CurrentTool.FreedomTool)
                {
                    this.Cursor = Cursors.Hand;
                }
                else
                {
                    this.Cursor = Cursors.Default;
                }

                SnapPoint = PointF.Empty;
            }
        }

        public ShapeType DrawType
        {
            get { return _DrawType; }
            // Changing the shape type to draw also drops the in-progress shape.
            set
            {
                _DrawType = value;
                ShapeTmp.Clear();
            }
        }

        public ProjectInfo ProjectInfo
        {
            get { return _ProjectInfo; }
            set { _ProjectInfo = value; }
        }

        /// <summary>
        /// Opened handlers are kept in t, which Open calls after unpacking; Newed handlers are kept
        /// in u, which New calls at its end.
        /// </summary>
        public event OpenEvent Opened
        {
            add { t += value; }
            remove { t -= value; }
        }

        public event OpenEvent Newed
        {
            add { u += value; }
            remove { u -= value; }
        }

        public string CadFolderPath { get; set; }

        #endregion

        #region shapes collection

        /// <summary>
        /// Returns a new list, but the shapes are the live objects, so setting IsSelected or IsMain
        /// on them changes the drawing. The order is fixed: irregular polygons, points, single
        /// bars, rectangular pattern bars, rectangles, ellipses, circles, circular pattern bars,
        /// regular polygons; GetOutSideShape depends on it when extents tie.
        /// </summary>
        public List<CadShape> GetAllShapes()
        {
            List<CadShape> shapes = new List<CadShape>();

            foreach (CadIrregularPolygon irregularPolygon in _CadIrregularPolygonList)
            {
                shapes.Add(irregularPolygon);
            }
            foreach (CadPoint point in _CadPointList)
            {
                shapes.Add(point);
            }
            foreach (CadSingleBar singleBar in _CadSingleBarList)
            {
                shapes.Add(singleBar);
            }
            foreach (CadRectangularPatternBar rectangularPatternBar in _CadRectangularPatternBarList)
            {
                shapes.Add(rectangularPatternBar);
            }
            foreach (CadRectangle rectangle in _CadRectangleList)
            {
                shapes.Add(rectangle);
            }
            foreach (CadEllipse ellipse in _CadEllipseList)
            {
                shapes.Add(ellipse);
            }
            foreach (CadCircle circle in _CadCircleList)
            {
                shapes.Add(circle);
            }
            foreach (CadCircularPatternBar circularPatternBar in _CadCircularPatternBarList)
            {
                shapes.Add(circularPatternBar);
            }
            foreach (CadRegularPolygon regularPolygon in _CadRegularPolygonList)
            {
                shapes.Add(regularPolygon);
            }

            return shapes;
        }

        public List<CadShape> GetAllPureShapes()
        {
            List<CadShape> shapes = GetAllShapes();
            // Walks backwards so RemoveAt does not shift an unvisited element past the index; only
            // Type Bar is removed.
            for (int i = shapes.Count - 1; i >= 0; i--)
            {
                if (shapes[i].Type == ShapeType.Bar)
                {
                    shapes.RemoveAt(i);
                }
            }
            return shapes;
        }

        public List<CadShape> GetAllBars()
        {
            List<CadShape> shapes = GetAllShapes();
            for (int i = shapes.Count - 1; i >= 0; i--)
            {
                if (shapes[i].Type != ShapeType.Bar)
                {
                    shapes.RemoveAt(i);
                }
            }
            return shapes;
        }

        /// <summary>
        /// Clears IsMain on every shape and sets it on the result, so it changes state though it
        /// reads like a query. A shape wins only if its extent is strictly wider and strictly
        /// taller than the current best, so the earliest of equal shapes is kept. Example: A 10×4
        /// then B 8×12 keeps A, since B is narrower. With no shapes, or only extents of zero width
        /// or height, it returns null.
        /// </summary>
        public CadShape GetOutSideShape()
        {
            List<CadShape> shapes = GetAllShapes();
            foreach (CadShape shape in shapes)
            {
                shape.IsMain = false;
            }

            RectangleF largestExtent = RectangleF.Empty;
            CadShape outSideShape = null;
            foreach (CadShape shape in shapes)
            {
                RectangleF extent = shape.GetExtent();
                if (extent.Width > largestExtent.Width && extent.Height > largestExtent.Height)
                {
                    largestExtent = extent;
                    outSideShape = shape;
                }
            }

            if (outSideShape != null)
            {
                outSideShape.IsMain = true;
            }
            return outSideShape;
        }

        #endregion

        #region checks before analysis

        /// <summary>
        /// All seven checks run even after a failure, so each problem gets its own message. The
        /// order matters: CheckOutsSideShape and CheckBars set IsMain through GetOutSideShape
        /// before CheckMoreThanOneNonVoids reads it, and ChaeckBraParent rebuilds IncludedShapes
        /// before CheckVoidContainVoid reads it. CheckBars and ChaeckBraParent clear IsSelected on
        /// every shape, so only marks from ChaeckBraParent and the two checks after it remain.
        /// </summary>
        public bool CheckBeforeAnalys()
        {
            bool selfIntersectsOk = CheckSelfIntersectes();
            bool shapesIntersectsOk = CheckShapesIntersects();
            bool outSideShapeOk = CheckOutsSideShape();
            bool barsOk = CheckBars();
            bool barParentOk = ChaeckBraParent();
            bool nonVoidsOk = CheckMoreThanOneNonVoids();
            bool voidsOk = CheckVoidContainVoid();

            return selfIntersectsOk && shapesIntersectsOk && outSideShapeOk && barsOk && barParentOk && nonVoidsOk && voidsOk;
        }

        public bool CheckSelfIntersectes()
        {
            bool hasSelfIntersects = false;

            // Only irregular polygons are tested for self-intersection; each is unselected first
            // so only current offenders stay highlighted.
            foreach (CadIrregularPolygon polygon in _CadIrregularPolygonList)
            {
                polygon.IsSelected = false;
                if (polygon.IsSelfIntersects())
                {
                    polygon.IsSelected = true;
                    hasSelfIntersects = true;
                }
            }

            this.Invalidate();

            if (hasSelfIntersects)
            {
                MessageBox.Show("Selected shapes are self intersecting!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        public bool CheckShapesIntersects()
        {
            // Points and single bars are left out; the rest are unselected here, and
            // ShapeIntersects selects both members of each crossing pair.
            List<CadShape> shapes = new List<CadShape>();

            foreach (CadIrregularPolygon irregularPolygon in _CadIrregularPolygonList)
            {
                irregularPolygon.IsSelected = false;
                shapes.Add(irregularPolygon);
            }
            foreach (CadRectangularPatternBar rectangularPatternBar in _CadRectangularPatternBarList)
            {
                rectangularPatternBar.IsSelected = false;
                shapes.Add(rectangularPatternBar);
            }
            foreach (CadRectangle rectangle in _CadRectangleList)
            {
                rectangle.IsSelected = false;
                shapes.Add(rectangle);
            }
            foreach (CadEllipse ellipse in _CadEllipseList)
            {
                ellipse.IsSelected = false;
                shapes.Add(ellipse);
            }
            foreach (CadCircle circle in _CadCircleList)
            {
                circle.IsSelected = false;
                shapes.Add(circle);
            }
            foreach (CadCircularPatternBar circularPatternBar in _CadCircularPatternBarList)
            {
                circularPatternBar.IsSelected = false;
                shapes.Add(circularPatternBar);
            }
            foreach (CadRegularPolygon regularPolygon in _CadRegularPolygonList)
            {
                regularPolygon.IsSelected = false;
                shapes.Add(regularPolygon);
            }

            bool hasIntersects = false;
            // Every unordered pair is tested once and the loop does not stop at the first hit, so
            // all crossing shapes end up selected.
            for (int i = 0; i < shapes.Count - 1; i++)
            {
                for (int j = i + 1; j < shapes.Count; j++)
                {
                    if (ShapeIntersects(shapes[i], shapes[j]))
                    {
                        hasIntersects = true;
                    }
                }
            }

            this.Invalidate();

            if (hasIntersects)
            {
                MessageBox.Show("Selected shapes are intersecting!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        public bool CheckOutsSideShape()
        {
            // GetOutSideShape also sets IsMain; a null result fails without a message.
            CadShape outSideShape = GetOutSideShape();
            List<CadShape> shapes = GetAllShapes();

            if (outSideShape == null)
            {
                return false;
            }

            List<PointF> outSidePoints = outSideShape.ToPoints();
            // Repeats the first point so the outline is closed for the tests below.
            outSidePoints.Add(outSidePoints[0]);

            bool hasOutside = false;
            foreach (CadShape shape in shapes)
            {
                // The outer shape itself and points are skipped; a single bar is tested by its
                // Location alone.
                if (ReferenceEquals(shape, outSideShape) || shape.Type == ShapeType.Point)
                {
                    continue;
                }

                List<PointF> points;
                if (shape is CadSingleBar)
                {
                    points = new List<PointF>();
                    points.Add(((CadSingleBar)shape).Location);
                }
                else
                {
                    points = shape.ToPoints();
                }

                // A shape whose vertices all lie on the outer border passes; otherwise each vertex
                // must pass the winding test, and any failing vertex selects the shape.
                if (!IsShapesContains(outSidePoints, points))
                {
                    foreach (PointF point in points)
                    {
                        if (!IsPointWithin(point, outSidePoints))
                        {
                            shape.IsSelected = true;
                            hasOutside = true;
                        }
                    }
                }
            }

            bool result = true;
            if (hasOutside)
            {
                this.Invalidate();
                result = false;
                MessageBox.Show("Selected shapes are not within outmost shape!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // With everything inside, the outer shape is highlighted and then rejected if it
                // is marked void.
                outSideShape.IsSelected = true;
                this.Invalidate();
                if (outSideShape.IsVoid)
                {
                    result = false;
                    MessageBox.Show("Outmost shape can not be void", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            return result;
        }

        public bool CheckVoidContainVoid()
        {
            // Reads IncludedShapes as last built by InitShapesIncludedProperties, so it depends on
            // ChaeckBraParent having run; with fewer than two voids there is nothing to compare.
            List<CadShape> shapes = GetAllShapes();
            List<CadShape> voids = new List<CadShape>();
            bool result = true;

            foreach (CadShape shape in shapes)
            {
                if (shape.IsVoid)
                {
                    voids.Add(shape);
                }
            }

            if (voids.Count < 2)
            {
                return result;
            }

            foreach (CadShape outer in voids)
            {
                foreach (CadShape inner in voids)
                {
                    // A void listing another void's name is selected; break stops at the first
                    // such name, but every void is still checked as outer.
                    if (outer.IncludedShapes.Contains(inner.Name))
                    {
                        outer.IsSelected = true;
                        result = false;
                        break;
                    }
                }
            }

            if (!result)
            {
                this.Invalidate();
                MessageBox.Show("Void shape can't contain any other void shape!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return result;
        }

        public bool CheckMoreThanOneNonVoids()
        {
            List<CadShape> shapes = GetAllShapes();
            bool result = true;

            foreach (CadShape shape in shapes)
            {
                // Relies on IsMain from GetOutSideShape: any shape that is not void, not one of
                // the three bar kinds and not the main shape counts as an extra solid.
                if (!shape.IsVoid
                    && !(shape is CadCircularPatternBar)
                    && !(shape is CadRectangularPatternBar)
                    && !(shape is CadSingleBar)
                    && !shape.IsMain)
                {
                    shape.IsSelected = true;
                    result = false;
                }
            }

            if (!result)
            {
                this.Invalidate();
                MessageBox.Show("More than one solid shapes detected", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return result;
        }

        public bool CheckBars()
        {
            List<CadShape> shapes = GetAllShapes();
            foreach (CadShape shape in shapes)
            {
                shape.IsSelected = false;
            }

            CadShape outSideShape = GetOutSideShape();
            if (outSideShape == null)
            {
                return false;
            }

            List<CadShape> outsideBars = new List<CadShape>();
            List<PointF> outSidePoints = new List<PointF>();

            // If the outer shape yields no points the outline stays empty and every bar fails the
            // winding test.
            List<PointF> shapePoints = outSideShape.ToPoints();
            if (shapePoints.Count > 0)
            {
                outSidePoints.AddRange(shapePoints.ToArray());
                outSidePoints.Add(outSidePoints[0]);
            }

            foreach (CadSingleBar bar in _CadSingleBarList)
            {
                if (!IsPointWithin(bar.Location, outSidePoints))
                {
                    bar.IsSelected = true;
                    outsideBars.Add(bar);
                    // break ends the scan at the first bar outside, so at most one bar is selected
                    // even when several are outside.
                    break;
                }
            }

            this.Invalidate();

            if (outsideBars.Count > 0)
            {
                MessageBox.Show("Selected bars are not within outmost shape!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        private bool ChaeckBraParent()
        {
            // Recomputes IncludedShapes from geometry on each call, replacing names left from a
            // loaded file or earlier edits.
            InitShapesIncludedProperties();
            List<CadShape> shapes = GetAllShapes();
            bool hasError = false;

            foreach (CadShape shape in shapes)
            {
                shape.IsSelected = false;
                if (shape.Type != ShapeType.Bar
                    && shape.Type != ShapeType.CircularPatternBarGroup
                    && shape.Type != ShapeType.RectangularPatternBarGroup)
                {
                    foreach (string includedName in shape.IncludedShapes)
                    {
                        // Bars are recognised only by these name prefixes; a void shape that
                        // includes any such name is an error.
                        if (includedName.StartsWith("sb") || includedName.StartsWith("cpb") || includedName.StartsWith("rpb"))
                        {
                            if (shape.IsVoid)
                            {
                                hasError = true;
                                shape.IsSelected = true;
                            }
                        }
                    }
                }
            }

            if (hasError)
            {
                MessageBox.Show("Void can not contain any bars", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return !hasError;
        }

        private void InitShapesIncludedProperties()
        {
            List<CadShape> shapes = GetAllShapes();
            foreach (CadShape shape in shapes)
            {
                shape.IncludedShapes.Clear();
            }

            // Each unordered pair is tested in both directions, but if i includes j the reverse is
            // not tested. Containment is not limited to direct children, so a shape lists
            // everything nested anywhere inside it.
            for (int i = 0; i < shapes.Count - 1; i++)
            {
                for (int j = i + 1; j < shapes.Count; j++)
                {
                    if (ShapesIncluded(shapes[i], shapes[j]))
                    {
                        shapes[i].IncludedShapes.Add(shapes[j].Name);
                    }
                    else if (ShapesIncluded(shapes[j], shapes[i]))
                    {
                        shapes[j].IncludedShapes.Add(shapes[i].Name);
                    }
                }
            }
        }

        private bool ShapesIncluded(CadShape shape1, CadShape shape2)
        {
            List<PointF> outerPoints = shape1.ToPoints();
            List<PointF> innerPoints = shape2.ToPoints();

            // Points and bars cannot contain anything; as the inner shape they are reduced to
            // their center point.
            if (shape1.Type == ShapeType.Point || shape1.Type == ShapeType.Bar)
            {
                return false;
            }

            if (shape2.Type == ShapeType.Point || shape2.Type == ShapeType.Bar)
            {
                innerPoints.Clear();
                innerPoints.Add(shape2.GetCenterPoint());
            }

            // Every inner point must pass the winding test against the outer outline; an empty
            // inner list returns true.
            foreach (PointF point in innerPoints)
            {
                if (!IsPointWithin(point, outerPoints))
                {
                    return false;
                }
            }
            return true;
        }

        private bool ShapeIntersects(CadShape shape1, CadShape shape2)
        {
            List<PointF> points1 = shape1.ToPoints();
            List<PointF> points2 = shape2.ToPoints();

            // Shapes whose vertices lie wholly on the other's border are not counted as
            // intersecting, in either direction.
            if (IsShapesContains(points1, points2))
            {
                return false;
            }
            if (IsShapesContains(points2, points1))
            {
                return false;
            }

            // Edges run between stored points, including the closing edge from the last point to
            // the first.
            for (int i = 0; i < points1.Count; i++)
            {
                for (int j = 0; j < points2.Count; j++)
                {
                    // The first crossing edge pair selects both shapes and ends the search.
                    if (CadShape.LineSegmentsIntersects(points1[i], points1[(i + 1) % points1.Count], points2[j], points2[(j + 1) % points2.Count]))
                    {
                        shape1.IsSelected = true;
                        shape2.IsSelected = true;
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Compares |pt - pt1|·|pt2 - pt| with their dot product; they are equal when pt lies
        /// between pt1 and pt2 on the segment. Example: pt1 (0,0), pt2 (4,0): pt (1,0) gives 1·3 -
        /// 3 = 0, true; pt (5,0) gives 5·1 - (-5) = 10, false. Near the midpoint a perpendicular
        /// offset h gives a difference of 2h², so points within about 0.22 of the line pass.
        /// </summary>
        private bool IsPointOnLine(PointF pt, PointF pt1, PointF pt2)
        {
            PointF toStart = new PointF(pt.X - pt1.X, pt.Y - pt1.Y);
            PointF toEnd = new PointF(pt2.X - pt.X, pt2.Y - pt.Y);

            double difference = Math.Abs(
                Math.Sqrt((double)(toStart.X * toStart.X + toStart.Y * toStart.Y)) * Math.Sqrt((double)(toEnd.X * toEnd.X + toEnd.Y * toEnd.Y))
                - (toStart.X * toEnd.X + toStart.Y * toEnd.Y));

            return difference < 0.1;
        }

        /// <summary>
        /// Returns true only when every vertex of shapeSmall lies on shapeBig's border: within 1
        /// unit of a big vertex or on one of its edges, including the closing edge. An empty
        /// shapeSmall returns true; an empty shapeBig throws at shapeBig[0] and the catch returns
        /// false.
        /// </summary>
        private bool IsShapesContains(List<PointF> shapeBig, List<PointF> shapeSmall)
        {
            try
            {
                List<PointF> closedBig = new List<PointF>();
                if (shapeBig.Count > 0)
                {
                    closedBig.AddRange(shapeBig.ToArray());
                }
                closedBig.Add(shapeBig[0]);

                foreach (PointF smallPoint in shapeSmall)
                {
                    bool isOnBorder = false;

                    foreach (PointF bigPoint in shapeBig)
                    {
                        // The 1-unit distance lets vertices that nearly coincide count as on the
                        // border.
                        double distance = Math.Sqrt(Math.Pow((double)(smallPoint.X - bigPoint.X), 2d) + Math.Pow((double)(smallPoint.Y - bigPoint.Y), 2d));
                        if (distance < 1d)
                        {
                            isOnBorder = true;
                            break;
                        }
                    }

                    for (int i = 0; i < closedBig.Count - 1; i++)
                    {
                        if (IsPointOnLine(smallPoint, closedBig[i], closedBig[i + 1]))
                        {
                            isOnBorder = true;
                            break;
                        }
                    }

                    if (!isOnBorder)
                    {
                        return false;
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        #endregion

        #region file operations

        /// <summary>
        /// Resets view, shapes, project info, tool, snapping, undo state, grid and units to their
        /// defaults and then calls u when set; an exception stops the remaining steps without any
        /// message.
        /// </summary>
        public void New()
        {
            try
            {
                FullView();
                Clear(true);
                this.ProjectInfo = new ProjectInfo("", "", "");
                this.CurrentTool = DalbeTec.CurrentTool.FreedomTool;
                SnapObject = ESnapObject.ShapesAndGrid;
                InitRedoRedo();
                GridSettings gridSettings = new GridSettings();
                PrestrainUnitSystem = UnitSystemWidthGarranix.Kip_Inch;
                this.GridSettings = gridSettings;
                IsShowGrid = true;

                if (u != null)
                {
                    u();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes the tables and material file to a temporary folder, zips it and moves the zip
        /// over the target; a failure removes temporary files and is shown to the user.
        /// </summary>
        public void Save(string filePath)
        {
            try
            {
                // The view is switched for saving and switched back after the write; on failure it
                // is switched back before the error is shown.
                Go2FullView();

                FileInfo fileInfo = new FileInfo(filePath);
                string fullName = fileInfo.FullName;
                // The scratch folder is fixed and is wiped at each save and open, so only one
                // project can be staged there at a time.
                string tempFolder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\Brightline Software\\DALNOVEX\\OPEN";
                if (Directory.Exists(tempFolder))
                {
                    Directory.Delete(tempFolder, true);
                }
                Directory.CreateDirectory(tempFolder);

                // The data folder takes the target's file name without extension. Example:
                // C:\work\beam.cad is staged in <scratch>\beam and zipped to <scratch>\beam.zip.
                string dataFolder = tempFolder + "\\" + fileInfo.Name.Substring(0, fileInfo.Name.Length - fileInfo.Extension.Length);
                string zipPath = dataFolder + ".zip";

                List<ShapeSerialization> serialization = Serialization();
                DataTable shapesTable = DataBridge.ToDataTable(serialization);
                ConfigFile configFile = new ConfigFile(
                    PrestrainUnitSystem.ToString(),
                    this.GridSettings.SpacingX.ToString(),
                    this.GridSettings.SpacingY.ToString(),
                    this.GridSettings.NumX.ToString(),
                    this.GridSettings.NumY.ToString(),
                    this.ProjectInfo.Project,
                    this.ProjectInfo.Company,
                    this.ProjectInfo.Engineer,
                    SnapObject.ToString(),
                    IsShowGrid.ToString());
                DataTable configTable = configFile.ToDataTable();

                if (Directory.Exists(dataFolder))
                {
                    Directory.Delete(dataFolder, true);
                }
                Directory.CreateDirectory(dataFolder);

                string shapesPath = dataFolder + "\\" + ShapesTableName + ".txt";
                DataTable2Txt.Save(shapesTable, shapesPath);
                string configPath = dataFolder + "\\" + ConfigTableName + ".txt";
                DataTable2Txt.Save(configTable, configPath);
                SaveMatetialFile(dataFolder);

                FileCompression.Compression(dataFolder, zipPath);
                // The old file is deleted only after the zip has been built, so a failure before
                // this point leaves it in place.
                if (File.Exists(fullName))
                {
                    File.Delete(fullName);
                }
                File.Move(zipPath, fullName);

                GoBackFromFullView();
                // ClearData runs on both paths and, through ClearDataT, also deletes the Materials
                // folder under CadFolderPath.
                ClearData(filePath);
            }
            catch (Exception ex)
            {
                GoBackFromFullView();
                MessageBox.Show("Project could not be saved: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ClearData(filePath);
            }
        }

        /// <summary>
        /// Clears the current drawing before reading; a failure while reading leaves an empty
        /// drawing and shows the error.
        /// </summary>
        public void Open(string filePath)
        {
            try
            {
                New();

                FileInfo fileInfo = new FileInfo(filePath);
                if (!fileInfo.Exists)
                {
                    MessageBox.Show("File doesn't exist!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                string fullName = fileInfo.FullName;
                string tempFolder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\Brightline Software\\DALNOVEX\\OPEN";
                if (Directory.Exists(tempFolder))
                {
                    Directory.Delete(tempFolder, true);
                }
                Directory.CreateDirectory(tempFolder);

                string dataFolder = tempFolder + "\\" + fileInfo.Name.Substring(0, fileInfo.Name.Length - fileInfo.Extension.Length);
                string zipPath = dataFolder + ".zip";
                if (File.Exists(zipPath))
                {
                    File.Delete(zipPath);
                }
                // The project file is copied, not moved, so the original stays untouched while it
                // is unpacked.
                File.Copy(fullName, zipPath);

                if (Directory.Exists(dataFolder))
                {
                    Directory.Delete(dataFolder, true);
                }
                Directory.CreateDirectory(dataFolder);
                FileCompression.UnCompression(zipPath, dataFolder);

                string shapesPath = dataFolder + "\\" + ShapesTableName + ".txt";
                DataTable shapesTable = DataTable2Txt.Open(shapesPath);
                string configPath = dataFolder + "\\" + ConfigTableName + ".txt";
                DataTable configTable = DataTable2Txt.Open(configPath);
                OpenMatetialFile(dataFolder);

                // t runs while the unpacked Materials folder still exists; ClearData, called next,
                // deletes it along with the staged tables.
                if (t != null)
                {
                    t();
                }

                ClearData(filePath);

                // Settings and shapes are applied from the tables already in memory, after the
                // staged files are gone.
                ConfigFile configFile = new ConfigFile(configTable);
                ReadConfig(configFile);
                List<ShapeSerialization> serialization = DataBridge.ToDataContent(shapesTable);
                DeSerialization(serialization);

                this.Invalidate();
                IsDateLoaded = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Project could not be opened: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                ClearData(filePath);
            }
        }

        /// <summary>
        /// Rebuilds the staging paths from the file name alone, so it must receive the same path
        /// Save or Open used.
        /// </summary>
        private void ClearData(string filePath)
        {
            FileInfo fileInfo = new FileInfo(filePath);
            string tempFolder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\Brightline Software\\DALNOVEX\\OPEN";
            string dataFolder = tempFolder + "\\" + fileInfo.Name.Substring(0, fileInfo.Name.Length - fileInfo.Extension.Length);
            string zipPath = dataFolder + ".zip";

            if (File.Exists(zipPath))
            {
                File.Delete(zipPath);
            }
            if (Directory.Exists(dataFolder))
            {
                Directory.Delete(dataFolder, true);
            }

            ClearDataT();
        }

        /// <summary>
        /// Deletes the Materials folder, tep.zip and mats.mat under CadFolderPath; errors are
        /// ignored.
        /// </summary>
        public void ClearDataT()
        {
            try
            {
                string materialsFolder = CadFolderPath + "\\Materials";
                string tempZipPath = CadFolderPath + "\\tep.zip";
                string materialFilePath = CadFolderPath + "\\mats.mat";

                if (Directory.Exists(materialsFolder))
                {
                    Directory.Delete(materialsFolder, true);
                }
                if (File.Exists(tempZipPath))
                {
                    File.Delete(tempZipPath);
                }
                if (File.Exists(materialFilePath))
                {
                    File.Delete(materialFilePath);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Zips CadFolderPath\Materials into tep.zip, renames it to mats.mat and moves that into
        /// the staging folder, so the materials travel inside the project zip; without a Materials
        /// folder nothing is added. The Materials folder is deleted afterwards; on failure every
        /// scratch file is removed and the exception is rethrown so Save reports it.
        /// </summary>
        private void SaveMatetialFile(string saveFolderPath)
        {
            string materialsFolder = CadFolderPath + "\\Materials";
            string tempZipPath = CadFolderPath + "\\tep.zip";
            string materialFilePath = CadFolderPath + "\\mats.mat";
            string savedMaterialFilePath = saveFolderPath + "\\mats.mat";

            try
            {
                if (Directory.Exists(materialsFolder))
                {
                    if (File.Exists(tempZipPath))
                    {
                        File.Delete(tempZipPath);
                    }
                    FileCompression.Compression(materialsFolder, tempZipPath);

                    if (File.Exists(materialFilePath))
                    {
                        File.Delete(materialFilePath);
                    }
                    File.Move(tempZipPath, materialFilePath);

                    if (File.Exists(savedMaterialFilePath))
                    {
                        File.Delete(savedMaterialFilePath);
                    }
                    File.Move(materialFilePath, savedMaterialFilePath);
                }

                if (Directory.Exists(materialsFolder))
                {
                    Directory.Delete(materialsFolder, true);
                }
            }
            catch
            {
                if (Directory.Exists(materialsFolder))
                {
                    Directory.Delete(materialsFolder, true);
                }
                if (File.Exists(tempZipPath))
                {
                    File.Delete(tempZipPath);
                }
                if (File.Exists(materialFilePath))
                {
                    File.Delete(materialFilePath);
                }
                throw;
            }
        }

        /// <summary>
        /// Reverses SaveMatetialFile: copies mats.mat out of the unpacked project, renames it to
        /// tep.zip and unzips it into CadFolderPath\Materials, replacing any existing folder. A
        /// project without mats.mat returns after removing any stale copy.
        /// </summary>
        private void OpenMatetialFile(string saveFolderPath)
        {
            string materialsFolder = CadFolderPath + "\\Materials";
            string tempZipPath = CadFolderPath + "\\tep.zip";
            string materialFilePath = CadFolderPath + "\\mats.mat";
            string savedMaterialFilePath = saveFolderPath + "\\mats.mat";

            if (File.Exists(materialFilePath))
            {
                File.Delete(materialFilePath);
            }
            if (!File.Exists(savedMaterialFilePath))
            {
                return;
            }
            File.Copy(savedMaterialFilePath, materialFilePath);

            if (File.Exists(materialFilePath))
            {
                if (File.Exists(tempZipPath))
                {
                    File.Delete(tempZipPath);
                }
                File.Move(materialFilePath, tempZipPath);

                if (Directory.Exists(materialsFolder))
                {
                    Directory.Delete(materialsFolder, true);
                }
                FileCompression.UnCompression(tempZipPath, materialsFolder);
                File.Delete(tempZipPath);
            }
        }

        #endregion
    }
}
