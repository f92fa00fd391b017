/*
 * Part of the drawing control: it declares the control's state, wires its events and typed shape
 * lists in the constructor, and turns the current shapes into output. Selected shapes are split
 * into single bars, point shapes and all other shapes, and each group is read through the
 * PropertyGridControl's property loader into DataTables that are written as workbook sheets or
 * handed back to the caller. GetOutputData instead builds an MCShapesInput from every shape and
 * bar, switching PrestrainUnitSystem to Kip_Inch for the duration and restoring it afterwards. The
 * property-reading paths call GetOutSideShape and InitShapesIncludedProperties first, and they
 * leave PropertyGridControl.Shape pointing at the last shape they read.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using DalbeTec.Shape;
using DalbeTec.Shapes;
using DalbeTec.DataOutput;
namespace DalbeTec.UI
{
    public partial class CadControl : UserControl
    {
        #region 变量声明
        private readonly List<ShapesCopy> ShapesCopys = new List<ShapesCopy>();
        private IContainer components;
        private ContextMenuStrip contextMenuStrip1;
        private ContextMenuStrip contextMenuStrip2;
        /// <summary>
        /// Snapping starts out considering both shapes and grid points.
        /// </summary>
        private ESnapObject _SnapObject = ESnapObject.ShapesAndGrid;
        internal FrmBarManage FrmBarManage = new FrmBarManage();
        internal CadPoint OriginPoint = new CadPoint();
        private PointF OriginPointLocation = PointF.Empty;
        public PropertyGridControl PropertyGridControl = new PropertyGridControl();
        private SolidBrush TmpBrush = new SolidBrush(Color.FromArgb(100, Color.Yellow));
        private Pen ExtentPen = new Pen(Color.Red);
        private Font _fonttest = new Font("Arial", 20, FontStyle.Bold | FontStyle.Italic);// 测试字体
        private Pen CoordinateAxisDashPen = new Pen(Color.Black, 1);
        private RectangleF Extent = RectangleF.Empty;
        private int _PointRadius = 3;
        private ShapeType _DrawType = ShapeType.Rectangle;
        private Point PtDowm = Point.Empty;
        private RectangleF RectTmp = RectangleF.Empty;
        private List<PointF> ShapeTmp = new List<PointF>();
        private ProjectInfo _ProjectInfo = new ProjectInfo("", "", "");
        /// <summary>
        /// Filled by InitUnitNames during construction, before any shape list is wired up.
        /// </summary>
        private Dictionary<string, UnitSystemWidthGarranix> UnitNames = new Dictionary<string, UnitSystemWidthGarranix>();
        private string keyUnit = "Unit";
        private string keyGridSpacingX = "GridSpacingX";
        private string keyGridSpacingY = "GridSpacingY";
        private string keyGridNumInXDirection = "GridNumInXDirection";
        private string keyGridNumInYDirection = "GridNumInYDirection";
        private Arc ArcRotate = new Arc();
        private double LastScale = 1;
        private double oldScale = 1;
        private float scale = 1;
        private double ZoomScaleOrigion = 1;
        private readonly CadRectangularPatternBarList _CadRectangularPatternBarList = new CadRectangularPatternBarList();
        private readonly CadRectangleList _CadRectangleList = new CadRectangleList();
        private readonly CadIrregularPolygonList _CadIrregularPolygonList = new CadIrregularPolygonList();
        private readonly CadRegularPolygonList _CadRegularPolygonList = new CadRegularPolygonList();
        private readonly CadCircularPatternBarList _CadCircularPatternBarList = new CadCircularPatternBarList();
        private readonly CadCircleList _CadCircleList = new CadCircleList();
        private readonly CadPointList _CadPointList = new CadPointList();
        private readonly CadSingleBarList _CadSingleBarList = new CadSingleBarList();
        private readonly CadEllipseList _CadEllipseList = new CadEllipseList();
        private GridSettings _GridSettings = new GridSettings();
        private List<CadPoint> GridPoints = new List<CadPoint>();
        private Point CoordinateAxisOffset = new Point(25, 25);  //坐标轴坐标
        private int CoordinateAxisLength = 50;                   //坐标轴长度
        private Size AxisArrowSize = new Size(8, 4);             //坐标轴箭头大小
        private Pen CoordinateAxisPen = new Pen(Color.Gray, 2);  //坐标轴颜色设置
        private PointF _SnapPoint = PointF.Empty;
        private float _SnapThreshold = 5;
        private Rectangle SelectBox = Rectangle.Empty;
        private double SumScalingFactor = 1;
        private float ScalingFactor = -0.1f;
        private List<string> SelectedFeatureNames = new List<string>();
        private int minLength = 1;
        /// <summary>
        /// Shared master list: the constructor assigns this same instance to every typed list
        /// below, so all shape types end up in one collection.
        /// </summary>
        private CadShapeList CadShapeListAll = new CadShapeList();
        private ToolStripMenuItem tsbOpenMove;
        private ToolStripMenuItem tsbOpenCopy;
        private ToolStripSeparator ggToolStripMenuItem1;
        private ToolStripMenuItem tsbAntiSelect;
        private ToolStripMenuItem tsbUnselect;
        private ToolStripSeparator ggToolStripMenuItem;
        private ToolStripMenuItem tsbExplode;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem tsbRemove;
        internal bool IsShowTest = true;
        private bool _IsShowAxisLine = true;
        private SolidBrush TestBrush = new SolidBrush(Color.FromArgb(150, Color.Red));
        private ToolStripMenuItem tsbCompleteDraw;
        private ToolStripMenuItem tsbBring2Front;
        private ToolStripMenuItem tsbSend2Back;
        private ToolStripSeparator toolStripMenuItem3;
        private bool IsMouseLeave = true;
        internal bool IsShowSnapePoint = true;
        #endregion
        #region 构造及析构
        /// <summary>
        /// Sets up child components first, then the paint styles, the helper windows, the event
        /// subscriptions and finally the typed shape lists.
        /// </summary>
        public CadControl()
        {
            InitializeComponent();
            // AllPaintingInWmPaint together with OptimizedDoubleBuffer paints into an off-screen
            // buffer and skips the separate background erase, which reduces flicker while
            // redrawing; ResizeRedraw repaints the whole control when it is resized.
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);

            // The property grid and the bar manager both keep a back reference to this control and
            // stay hidden until they are asked for.
            PropertyGridControl.BuddyControl = this;
            PropertyGridControl.Anchor = AnchorStyles.Right | AnchorStyles.Top;
            PropertyGridControl.Visible = false;
            PropertyGridControl.VisibleChanged += PropertyGridControl_VisibleChanged;

            FrmBarManage.Visible = false;
            FrmBarManage.BuddyControl = this;

            PropertyGridControl.Visible = false;
            //控件事件注入
            ZoomSacleChanged += CadControl_ZoomSacleChanged;
            Snaped += CadControl_Snaped;
            MoveOrCopyShapesClicked += CadControl_MoveOrCopyShapesClicked;
            SelectedShapesChanged += CadControl_SelectedShapesChanged;
            PanEvent += CadControl_PanEvent;
            CadShapesLoaded += CadControl_CadShapesLoaded;
            UnitChanged += CadControl_UnitChanged;

            InitUnitNames();

            // Every typed list writes into the one CadShapeListAll instance, so queries over all
            // shapes see every type together.
            _CadCircleList.CadShapeList = CadShapeListAll;
            _CadCircularPatternBarList.CadShapeList = CadShapeListAll;
            _CadEllipseList.CadShapeList = CadShapeListAll;
            _CadIrregularPolygonList.CadShapeList = CadShapeListAll;
            _CadPointList.CadShapeList = CadShapeListAll;
            _CadRectangleList.CadShapeList = CadShapeListAll;
            _CadRectangularPatternBarList.CadShapeList = CadShapeListAll;
            _CadRegularPolygonList.CadShapeList = CadShapeListAll;
            _CadSingleBarList.CadShapeList = CadShapeListAll;

            // Each list, and the master list, also holds a reference back to this control.
            _CadCircleList.BuddyControl = this;
            _CadCircularPatternBarList.BuddyControl = this;
            _CadEllipseList.BuddyControl = this;
            _CadIrregularPolygonList.BuddyControl = this;
            _CadPointList.BuddyControl = this;
            _CadRectangleList.BuddyControl = this;
            _CadRectangularPatternBarList.BuddyControl = this;
            _CadRegularPolygonList.BuddyControl = this;
            _CadSingleBarList.BuddyControl = this;
            CadShapeListAll.BuddyControl = this;

            Opened += CadControl_Opened;
            ShapeEdited += CadControl_ShapeEdited;
            Newed += CadControl_Newed;
            ShapeAdded += CadControl_ShapeAdded;
        }

        /// <summary>
        /// components owns the two context menus created in InitializeComponent, so disposing it
        /// releases them along with the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 事件管理
        public event ShapeAdd ShapeAdded { add { o += value; } remove { o -= value; } }

        private void CadControl_ShapeAdded()
        {
        }

        private void CadControl_Newed()
        {
        }

        private void CadControl_Opened()
        {
        }

        private void CadControl_ShapeEdited()
        {
        }

        private void CadControl_CadShapesLoaded()
        {
        }

        private void CadControl_UnitChanged(UnitSystemWidthGarranix oldUnit, UnitSystemWidthGarranix newUnit)
        {
        }

        private void CadControl_PanEvent()
        {
        }

        private void CadControl_SelectedShapesChanged()
        {
        }

        private void CadControl_MoveOrCopyShapesClicked(bool isCopy)
        {
        }

        private void CadControl_Snaped(PointF location)
        {
        }

        private void CadControl_ZoomSacleChanged()
        {
        }

        public event PanMethod PanEvent { add { q += value; } remove { q -= value; } }
        #endregion
        #endregion

        /// <summary>
        /// Works on the list returned by GetSelectedShapes, removing every CadSingleBar; iterating
        /// from the end keeps the indexes of unvisited items stable while removing.
        /// </summary>
        public List<CadShape> GetPureSelectedShape()
        {
            List<CadShape> list = GetSelectedShapes();
            for (int i = list.Count - 1; i >= 0; i--)
            {
                if (list[i] is CadSingleBar)
                {
                    list.RemoveAt(i);
                }
            }
            return list;
        }

        /// <summary>
        /// Mirror of GetPureSelectedShape: keeps only the CadSingleBar entries of the selection.
        /// </summary>
        public List<CadShape> GetSelectedBars()
        {
            List<CadShape> list = GetSelectedShapes();
            for (int i = list.Count - 1; i >= 0; i--)
            {
                if (!(list[i] is CadSingleBar))
                {
                    list.RemoveAt(i);
                }
            }
            return list;
        }

        /// <summary>
        /// Steel area divided by net section area. Pattern bar groups found among the pure shapes
        /// count as steel, void shapes subtract their area, and every single bar adds its area.
        /// Example: a solid area of 100, a void of 20 and bars totalling 4 give 4 / (100 - 20) =
        /// 0.05.
        /// </summary>
        public double? GetReinforcingSteelRatio()
        {
            List<CadShape> Shapes = GetAllPureShapes();
            List<CadShape> CadBars = GetAllBars();

            double AlloApreaS = 0;
            double AlloApreaR = 0;

            foreach (CadShape shape in Shapes)
            {
                if (shape.Type == ShapeType.CircularPatternBarGroup || shape.Type == ShapeType.RectangularPatternBarGroup)
                {
                    AlloApreaR += shape.Area;
                    continue;
                }

                if (shape.IsVoid)
                {
                    AlloApreaS -= shape.Area;
                    continue;
                }
                AlloApreaS += shape.Area;
            }
            foreach (CadShape shape in CadBars)
            {
                AlloApreaR += shape.Area;
            }
            // Returns null rather than dividing when the net section area is zero, which also
            // covers a drawing with no shapes.
            if (AlloApreaS == 0)
            {
                return null;
            }
            double? Ratio = AlloApreaR / AlloApreaS;
            return Ratio;
        }

        /// <summary>
        /// Remembers the selection and the shape shown in the property grid by name, runs Undo
        /// followed by Redo, and then reapplies the selection to the shapes present afterwards.
        /// </summary>
        public void RefreshEdit()
        {
            CadShape shape = PropertyGridControl.Shape;
            string shapeName = "";
            if (shape != null)
            {
                shapeName = shape.Name;
            }

            List<CadShape> selectedShapes = GetSelectedShapes();
            List<string> names = new List<string>();
            foreach (CadShape s in selectedShapes)
            {
                names.Add(s.Name);
            }
            // Because the state is restored through this pair, shapes are matched by Name below
            // rather than by reference.
            Undo();
            Redo();

            List<CadShape> allShapes = GetAllShapes();
            foreach (CadShape s in allShapes)
            {
                // Any shape whose name was selected becomes selected again; if several shapes
                // share that name, the last one in the list ends up in the property grid.
                if (names.Contains(s.Name))
                {
                    s.IsSelected = true;
                    if (s.Name == shapeName)
                    {
                        this.PropertyGridControl.Title = "Properties";
                        this.PropertyGridControl.Shape = s;
                    }
                }
                else
                {
                    s.IsSelected = false;
                }
            }
        }

        public void ExportSelectedShapes(string filePath)
        {
            ExportSelectedFeatures(filePath);
        }

        /// <summary>
        /// Same split as ExportSelectedFeatures but returns the tables to the caller without
        /// trimming columns or writing a file. names and dtShapes stay parallel: one entry per
        /// non-point shape, then "Bars", then "Points", each added only when that group is
        /// non-empty. An empty selection yields two empty lists.
        /// </summary>
        public void GetOutputSelectedShapesVertics(out List<string> names, out List<DataTable> dtShapes)
        {
            names = new List<string>();
            dtShapes = new List<DataTable>();
            List<CadShape> bars = GetSelectedBars();
            List<CadShape> shapes = GetPureSelectedShape();

            if (bars.Count < 1 && shapes.Count < 1)
            {
                return;
            }

            List<CadShape> ShapesP = new List<CadShape>();
            List<CadShape> Shapes = new List<CadShape>();
            foreach (CadShape shape in shapes)
            {
                // Point shapes go to a single combined table; every other shape gets a table of
                // its own.
                if (shape.Type == ShapeType.Point)
                {
                    ShapesP.Add(shape);
                    continue;
                }
                Shapes.Add(shape);
            }



            DataTable dtP = ExportSelectedPointFeatures(ShapesP);
            DataTable dtBar = ExportSelectedPointFeatures(bars);
            dtShapes = ExportSelectedShapeFeatures(Shapes, out names);

            if (dtBar != null)
            {
                dtShapes.Add(dtBar);
                names.Add("Bars");
            }
            if (dtP != null)
            {
                dtShapes.Add(dtP);
                names.Add("Points");
            }
        }

        /// <summary>
        /// Splits the selection into non-point shapes, points and bars, builds the tables, keeps
        /// only the X and Y columns and writes one sheet per table to filePath; with nothing
        /// selected it shows an error box and writes nothing.
        /// </summary>
        private void ExportSelectedFeatures(string filePath)
        {
            List<CadShape> bars = GetSelectedBars();
            List<CadShape> shapes = GetPureSelectedShape();

            if (bars.Count < 1 && shapes.Count < 1)
            {
                MessageBox.Show("Nothing has been selected", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            List<CadShape> ShapesP = new List<CadShape>();
            List<CadShape> Shapes = new List<CadShape>();
            foreach (CadShape shape in shapes)
            {
                if (shape.Type == ShapeType.Point)
                {
                    ShapesP.Add(shape);
                    continue;
                }
                Shapes.Add(shape);
            }



            DataTable dtP = ExportSelectedPointFeatures(ShapesP);
            DataTable dtBar = ExportSelectedPointFeatures(bars);

            List<string> tableNames = new List<string>();
            List<DataTable> dtShapes = ExportSelectedShapeFeatures(Shapes,out tableNames);

            if (dtBar != null)
            {
                dtShapes.Add(dtBar);
                tableNames.Add("Bars");
            }
            if (dtP != null)
            {
                dtShapes.Add(dtP);
                tableNames.Add("Points");
            }
            // Must run after all tables are collected so the Bars and Points tables are trimmed
            // too.
            CutColoumns(dtShapes);
            OutPutShape(filePath, dtShapes, tableNames.ToArray());
        }

        /// <summary>
        /// Removes every column except those named exactly X and Y; walking from the last column
        /// keeps the remaining indexes valid after each removal.
        /// </summary>
        private void CutColoumns(List<DataTable> dts)
        {
            foreach (DataTable dt in dts)
            {
                for (int i = dt.Columns.Count - 1; i >= 0; i--)
                {
                    if (dt.Columns[i].ColumnName != "X" && dt.Columns[i].ColumnName != "Y")
                    {
                        dt.Columns.RemoveAt(i);
                    }
                }
            }
        }

        /// <summary>
        /// Combines all given shapes into one DataTable, one row source per shape; returns null for
        /// an empty list so callers can skip the Bars or Points sheet.
        /// </summary>
        private DataTable ExportSelectedPointFeatures(List<CadShape> shapes)
        {
            if (shapes.Count < 1)
            {
                return null;
            }
            // Both preparation calls run before any property is read, matching the order in
            // BeforeOutputData.
            GetOutSideShape();
            InitShapesIncludedProperties();

            List<DataContent> datas = new List<DataContent>();
            int i = 0;
            foreach (CadShape shape in shapes)
            {
                i++;
                // The shared property grid is reused as the reader: assigning the shape and
                // calling Load fills ShapeProperties for that shape, so the grid is left showing
                // the last shape processed.
                PropertyGridControl.Shape = shape;
                PropertyGridControl.ShapeProperties.Load();
                Dictionary<string, string> dictionary = new Dictionary<string, string>();
                foreach (var p in PropertyGridControl.ShapeProperties.OutputData())
                {
                    // Dictionary.Add throws if OutputData yields the same key twice.
                    dictionary.Add(p.Key, p.Value);
                }
                DataContent dataContent = new DataContent(dictionary);
                datas.Add(dataContent);
            }
            DataTable dt = OutputDataBridge.ToDataTable(datas);
            return dt;
        }

        /// <summary>
        /// Preparation step that the property-based export paths and GetOutputData run before
        /// reading shape data.
        /// </summary>
        public void BeforeOutputData()
        {
            GetOutSideShape();
            InitShapesIncludedProperties();
        }

        /// <summary>
        /// Collects every non-point shape and every single bar into an MCShapesInput in Kip_Inch
        /// units, restoring the previous unit system before returning.
        /// </summary>
        public MCShapesInput GetOutputData()
        {
            UnitSystemWidthGarranix origionalUnit = PrestrainUnitSystem;
            // Switched before BeforeOutputData so the preparation and every OutputShapes call
            // below use Kip_Inch.
            PrestrainUnitSystem = UnitSystemWidthGarranix.Kip_Inch;

            BeforeOutputData();
            MCShapesInput mEshapes = new MCShapesInput();
            List<CadShapeInput> shapeInputs = new List<CadShapeInput>();
            List<CadBarInput> barInputs = new List<CadBarInput>();

            List<CadShape> shapes = GetAllPureShapes();
            List<CadShape> bars = GetAllBars();

            foreach (CadShape shape in shapes)
            {
                // A shape whose conversion throws, or returns null, is left out of the result
                // instead of stopping the export.
                try
                {
                    if (shape.Type == ShapeType.Point)
                    {
                        continue;
                    }
                    CadShapeInput shapeInput = shape.OutputShapes();
                    if (shapeInput != null)
                    {
                        shapeInputs.Add(shapeInput);
                    }
                }
                catch
                {
                }
            }

            foreach (CadShape bar in bars)
            {
                try
                {
                    CadSingleBar sinlgebar = bar as CadSingleBar;
                    if (sinlgebar == null)
                    {
                        continue;
                    }
                    // The radius is multiplied by ZoomScale before squaring, then rounded.
                    // Example: radius 5 with ZoomScale 0.1 gives 0.5, area 0.25π ≈ 0.785398, which
                    // RoundNumber turns into 0.7854.
                    double area = RoundNumber(Math.Pow(ZoomScale * sinlgebar.Radius, 2) * Math.PI);
                    // The bar centre comes from GetCenterPoint and is converted from screen to map
                    // coordinates before being passed on.
                    MapPoint mp = FromScreenPoint2MapPoint(sinlgebar.GetCenterPoint());
                    CadBarInput barInput = sinlgebar.OutputBars(area, mp.X, mp.Y);
                    if (barInput != null)
                    {
                        barInputs.Add(barInput);
                    }
                }
                catch
                {
                }
            }

            mEshapes.shapes = shapeInputs;
            mEshapes.bars = barInputs;

            PrestrainUnitSystem = origionalUnit;
            return mEshapes;
        }

        /// <summary>
        /// Rounds by formatting with RoundNumberStr and parsing the text back, so the numeric
        /// result has the same precision as the displayed string.
        /// </summary>
        public double RoundNumber(double x)
        {
            string resutlStr = RoundNumberStr(x);
            return Convert.ToDouble(resutlStr);
        }

        public string RoundNumberStr(double x)
        {
            if (Math.Abs(x) >= 10)
            {
                return Math.Round(x, 3).ToString();
            }
            return x.ToString("G5");
        }

        /// <summary>
        /// Builds one DataTable per shape, named after the shape, so each shape becomes its own
        /// sheet; tableNames stays parallel to the returned list.
        /// </summary>
        private List<DataTable> ExportSelectedShapeFeatures(List<CadShape> shapes, out List<string> tableNames)
        {
            List<DataTable> Dts = new List<DataTable>();
            tableNames = new List<string>();
            if (shapes.Count < 0)
            {
                return null;
            }
            GetOutSideShape();
            InitShapesIncludedProperties();

            List<DataContent> datas = new List<DataContent>();
            int i = 0;
            foreach (CadShape shape in shapes)
            {
                i++;
                PropertyGridControl.Shape = shape;
                PropertyGridControl.ShapeProperties.Load();
                Dictionary<string, string> dictionary = new Dictionary<string, string>();
                foreach (var p in PropertyGridControl.ShapeProperties.OutputData())
                {
                    dictionary.Add(p.Key, p.Value);
                }
                // datas is cleared for each shape, so each DataContent is converted on its own
                // into a separate table.
                datas.Clear();
                DataContent dataContent = new DataContent(dictionary);
                datas.Add(dataContent);
                DataTable dt = dataContent.ToDataTable();
                Dts.Add(dt);
                tableNames.Add(shape.Name);
            }
            return Dts;
        }

        /// <summary>
        /// Any existing file at filePath is deleted first, so the workbook holds only the sheets
        /// written here. datas and TableNames are passed on together and are expected to line up
        /// one to one.
        /// </summary>
        public void OutPutShape(string filePath, List<DataTable> datas, string[] TableNames)
        {
            if (File.Exists(filePath))
            {
                File.Delete(filePath);
            }
            ExcelOperator = new ExcelOperation(filePath);
            ExcelOperator.ToExcelMultiSheets(datas, TableNames);
        }

        /// <summary>
        /// Builds the two context menus and the control's base appearance. contextMenuStrip1 holds
        /// the move, copy, ordering, selection, explode and delete commands, and contextMenuStrip2
        /// holds only Finish. Key down and key up are routed to the control's own handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.tsbOpenMove = new ToolStripMenuItem();
            this.tsbOpenCopy = new ToolStripMenuItem();
            this.ggToolStripMenuItem1 = new ToolStripSeparator();
            this.tsbAntiSelect = new ToolStripMenuItem();
            this.tsbUnselect = new ToolStripMenuItem();
            this.ggToolStripMenuItem = new ToolStripSeparator();
            this.tsbExplode = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.tsbRemove = new ToolStripMenuItem();
            this.contextMenuStrip2 = new ContextMenuStrip(this.components);
            this.tsbCompleteDraw = new ToolStripMenuItem();
            this.tsbBring2Front = new ToolStripMenuItem();
            this.tsbSend2Back = new ToolStripMenuItem();
            this.toolStripMenuItem3 = new ToolStripSeparator();
            this.contextMenuStrip1.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
            this.tsbOpenMove,
            this.tsbOpenCopy,
            this.ggToolStripMenuItem1,
            this.tsbBring2Front,
            this.tsbSend2Back,
            this.toolStripMenuItem3,
            this.tsbAntiSelect,
            this.tsbUnselect,
            this.ggToolStripMenuItem,
            this.tsbExplode,
            this.toolStripSeparator1,
            this.tsbRemove});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new Size(156, 226);
            // 
            // tsbOpenMove
            // 
            this.tsbOpenMove.Name = "tsbOpenMove";
            this.tsbOpenMove.Size = new Size(155, 22);
            this.tsbOpenMove.Text = "Move";
            this.tsbOpenMove.Click += new EventHandler(this.tsbMove_Click);
            // 
            // tsbOpenCopy
            // 
            this.tsbOpenCopy.Name = "tsbOpenCopy";
            this.tsbOpenCopy.Size = new Size(155, 22);
            this.tsbOpenCopy.Text = "Copy";
            this.tsbOpenCopy.Click += new EventHandler(this.tsbOpenCopy_Click);
            // 
            // ggToolStripMenuItem1
            // 
            this.ggToolStripMenuItem1.Name = "ggToolStripMenuItem1";
            this.ggToolStripMenuItem1.Size = new Size(152, 6);
            // 
            // tsbAntiSelect
            // 
            this.tsbAntiSelect.Name = "tsbAntiSelect";
            this.tsbAntiSelect.Size = new Size(155, 22);
            this.tsbAntiSelect.Text = "AntiSelect";
            this.tsbAntiSelect.Click += new EventHandler(this.tsbAntiSelect_Click);
            // 
            // tsbUnselect
            // 
            this.tsbUnselect.Name = "tsbUnselect";
            this.tsbUnselect.Size = new Size(155, 22);
            this.tsbUnselect.Text = "Unselect";
            this.tsbUnselect.Click += new EventHandler(this.tsbUnselect_Click);
            // 
            // ggToolStripMenuItem
            // 
            this.ggToolStripMenuItem.Name = "ggToolStripMenuItem";
            this.ggToolStripMenuItem.Size = new Size(152, 6);
            // 
            // tsbExplode
            // 
            this.tsbExplode.Name = "tsbExplode";
            this.tsbExplode.Size = new Size(155, 22);
            this.tsbExplode.Text = "Explode";
            this.tsbExplode.Click += new EventHandler(this.tsbExplode_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(152, 6);
            // 
            // tsbRemove
            // 
            this.tsbRemove.Name = "tsbRemove";
            this.tsbRemove.Size = new Size(155, 22);
            this.tsbRemove.Text = "Delete";
            this.tsbRemove.Click += new EventHandler(this.tsbRemove_Click);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new ToolStripItem[] {
            this.tsbCompleteDraw});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new Size(109, 26);
            // 
            // tsbCompleteDraw
            // 
            this.tsbCompleteDraw.Name = "tsbCompleteDraw";
            this.tsbCompleteDraw.Size = new Size(108, 22);
            this.tsbCompleteDraw.Text = "Finish";
            this.tsbCompleteDraw.Click += new EventHandler(this.tsbCompleteDraw_Click);
            // 
            // tsbBring2Front
            // 
            this.tsbBring2Front.Name = "tsbBring2Front";
            this.tsbBring2Front.Size = new Size(155, 22);
            this.tsbBring2Front.Text = "Bring to front";
            this.tsbBring2Front.Click += new EventHandler(this.tsbBring2Front_Click);
            // 
            // tsbSend2Back
            // 
            this.tsbSend2Back.Name = "tsbSend2Back";
            this.tsbSend2Back.Size = new Size(155, 22);
            this.tsbSend2Back.Text = "Send to back";
            this.tsbSend2Back.Click += new EventHandler(this.tsbSend2Back_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new Size(152, 6);
            // 
            // CadControl
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "CadControl";
            this.Size = new Size(714, 524);
            this.KeyDown += new KeyEventHandler(this.CadControl_KeyDown);
            this.KeyUp += new KeyEventHandler(this.CadControl_KeyUp);
            this.contextMenuStrip1.ResumeLayout(false);
            this.contextMenuStrip2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
