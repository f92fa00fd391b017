/*
 * Lays out a printable report page made of a title, project details, two data grids side by side,
 * a drawing view, a chart and footer text. OnLoad adds the child controls, and PrepareData binds
 * DtGeneral and DtDesigner and sizes every child from the control width. OnPaint then draws the
 * text, moves the children into place and sets Height to fit the content. The chart's context menu
 * is trimmed and given an export item that raises ExportChartDataed. Print hides the footer text
 * while the page is handed to the printer.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZedGraph;
using System.IO;
using DalbeTec.UI;
using System.Drawing.Drawing2D;

namespace DalbeTec.UI
{
    public partial class CustReport : UserControl
    {
        public CustReport()
        {
            InitializeComponent();
            // Turns on double buffering and redraw on resize. Because of ResizeRedraw, the Height
            // set at the end of OnPaint triggers another paint, which settles once the height
            // stops changing.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            SetFormat(ZedChart);
            GeneralDgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCellsExceptHeader;
            GeneralDgv.ScrollBars = ScrollBars.None;
            printer.IsCenter = false;
            // This empty handler means the event always has at least one subscriber when
            // ExportData raises it.
            this.ExportChartDataed += new ExportChartData(CustReport_ExportChartDataed);
        }

        void CustReport_ExportChartDataed()
        {
            
        }
        #region Fields

        private string _Title = "Analysis Summary Report";

        private Font _TitleFont = new Font("Times New Roman", 25, FontStyle.Bold,GraphicsUnit.Pixel);

        private Font _SubTitleFont = new Font("Times New Roman", 17, FontStyle.Bold | FontStyle.Underline,GraphicsUnit.Pixel);

        private Font _HeaderFont = new Font("Times New Roman", 12, FontStyle.Regular,GraphicsUnit.Pixel);

        private string _Project = "xx Project";

        private string _Company = "xx Company";

        private string _Engineer = "xx Engineer";

        private string _Date = DateTime.Now.ToString();

        /// <summary>
        /// The fraction of the width kept as the left and right margin; a width of 1000 gives a
        /// startX of 70.
        /// </summary>
        private float PaddingScaleX = 0.07f;

        private string _SystemName = "SE::Column";

        private string _FileName = "Untilted";

        private ExcelOperation excelOperation;
        
        #endregion

        ReportDgv GeneralDgv = new ReportDgv();
        ReportDgv DesingnerDgv = new ReportDgv();

        public ZedGraphControl ZedChart = new ZedGraphControl();

        public CadControl cadControl1 = new CadControl();

        public DataTable DtGeneral { get; set; }
        public DataTable DtDesigner { get; set; }

        public string SystemName
        {
            get { return _SystemName; }
            set { _SystemName = value; }
        }

        public string FileName
        {
            get { return _FileName; }
            set { _FileName = value; }
        }
        Printer printer = new Printer();

        bool _IsShowBottomText = true;

        ProjectInfo _ProjectInfos = new ProjectInfo("", "", "");

        /// <summary>
        /// Turns off all button and wheel zooming so the chart stays fixed on the page, makes both
        /// axes cross at zero, and draws dashed major grids.
        /// </summary>
        private void SetFormat(ZedGraph.ZedGraphControl zgc)
        {
            zgc.PointValueFormat = "G4";
            zgc.ZoomButtons = MouseButtons.None;
            zgc.ZoomButtons2 = MouseButtons.None;
            zgc.ZoomStepFraction = 0;
            zgc.IsEnableWheelZoom = false;

            ZedGraph.GraphPane pane = zgc.GraphPane;
            pane.XAxis.Title.IsTitleAtCross = false;
            pane.YAxis.Title.IsTitleAtCross = false;
            pane.XAxis.Title.FontSpec.Size = 17;
            pane.YAxis.Title.FontSpec.Size = 19;

            pane.XAxis.MajorGrid.IsVisible = true;
            pane.XAxis.MajorGrid.Color = Color.LightSlateGray;
            pane.XAxis.MajorGrid.DashOn = 8;

            pane.YAxis.MajorGrid.Color = Color.LightSlateGray;
            pane.YAxis.MajorGrid.DashOn = 8;

            pane.XAxis.MinorTic.IsAllTics = false;
            pane.YAxis.MinorTic.IsAllTics = false;
            pane.YAxis.MajorGrid.IsVisible = true;

            pane.XAxis.Cross = 0;
            pane.YAxis.Cross = 0;

            pane.Legend.Border.IsVisible = false;
            pane.Legend.FontSpec.Size = 15;

            zgc.ContextMenuBuilder += new ZedGraph.ZedGraphControl.ContextMenuBuilderEventHandler(zgc_ContextMenuBuilder);
        }
        void zgc_ContextMenuBuilder(ZedGraphControl sender, ContextMenuStrip menuStrip, Point mousePt, ZedGraphControl.ContextMenuObjectState objState)
        {
            int j, i1;
            i1 = menuStrip.Items.Count;
            // Removing an item shifts the rest down, so j and the count both step back to recheck
            // the item that moved into slot j.
            for (j = 0; j < i1; j += 1)
            {
                if ((string)menuStrip.Items[j].Tag == "show_val" || (string)menuStrip.Items[j].Tag == "set_default" || (string)menuStrip.Items[j].Tag == "undo_all" || (string)menuStrip.Items[j].Tag == "unzoom")
                { menuStrip.Items.Remove(menuStrip.Items[j]); j--; i1--; }
            }
            // The item is added after the removals, so the export entry comes last in the menu.
            ToolStripMenuItem nullItem = new ToolStripMenuItem();
            nullItem.Name = "export_to_excel";
            nullItem.Tag = "export_to_excel"; ;
            nullItem.Text = "Export data to Excel";
            nullItem.Click += new System.EventHandler(ExportData);
            menuStrip.Items.Add(nullItem);             
        }

        public DataTable ChartCTable { get; set; }
        public DataTable ChartCIdealizeTable { get; set; }
        /// <summary>
        /// Shows the wait cursor while the subscribers run. On an exception it restores the cursor
        /// and swallows the error.
        /// </summary>
        protected void ExportData(object sender, System.EventArgs e)
        {
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                if (ExportChartDataed != null)
                {            
                    ExportChartDataed();
                }

                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
            catch
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }

        }
        public delegate void ExportChartData();
        public event ExportChartData ExportChartDataed;

        #region Paint
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.Clear(this.BackColor);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            try
            {
                float padding = 20;
                float startX = PaddingScaleX * this.Width;

                //Draw Header
                SizeF sf = e.Graphics.MeasureString(_Title, _TitleFont);
                e.Graphics.DrawString(_Title, _TitleFont, Brushes.Black, this.Width / 2 - (sf.Width / 2), padding);

                // padding is the running y position; each block adds its own height plus a gap.
                padding += sf.Height + 30;

                string project = "Project: " + _Project;
                SizeF sfProject = e.Graphics.MeasureString(project, this.Font);
              
                string engineer = "Engineer: " + _Engineer;
                SizeF sfEngineer = e.Graphics.MeasureString(engineer, this.Font);
                e.Graphics.DrawString(project, this.Font, Brushes.Black, startX, padding + sfProject.Height);
                // The right column starts at the middle of the control plus the same margin.
                e.Graphics.DrawString(engineer, this.Font, Brushes.Black, this.Width / 2 + startX, padding + sfProject.Height);
                padding += sfProject.Height * 2 + 5;

                string corpor = "Company: " + _Company;
                SizeF sfUnit = e.Graphics.MeasureString(corpor, this.Font);
           
                // The date line shows the time of each paint.
                string dateTime = "Date & Time: " + DateTime.Now.ToString();
                SizeF sfDateTime = e.Graphics.MeasureString(dateTime, this.Font);
                e.Graphics.DrawString(corpor, this.Font, Brushes.Black, startX, padding);
                e.Graphics.DrawString(dateTime, this.Font, Brushes.Black, this.Width / 2 + startX, padding);
                padding += sfUnit.Height + 50;

                //draw subTitle
                float localPadding = padding;
                string generalInformation = "General Information";
                SizeF sg = e.Graphics.MeasureString(generalInformation, this._SubTitleFont);
                e.Graphics.DrawString(generalInformation, this._SubTitleFont, Brushes.Black, startX, padding);
                padding += sg.Height + 10;
                //Draw Header end

                //Draw Body
                if (GeneralDgv != null)
                {
                    GeneralDgv.Location = new Point((int)startX, (int)padding);
                }
                padding = localPadding;
                string generalDesIgn = "Design Parameters";
                SizeF sDesign = e.Graphics.MeasureString(generalDesIgn, this._SubTitleFont);
                // Right-aligned, so the grid's right edge sits startX from the control's right
                // edge.
                e.Graphics.DrawString(generalDesIgn, this._SubTitleFont, Brushes.Black,
                                      (this.Width - startX - DesingnerDgv.Width), padding);
                padding += sDesign.Height + 10;

                //draw module and ed

                if (DesingnerDgv != null)
                {
                    DesingnerDgv.Left = (int)(this.Width - startX - DesingnerDgv.Width);
                    DesingnerDgv.Top = (int)padding;
                }
                // The next row starts below whichever grid is taller.
                padding += Math.Max(DesingnerDgv.Height, GeneralDgv.Height) + 30;

                cadControl1.Left = (int)startX;
                cadControl1.Top = (int)padding;
                // Runs on every paint, fitting the drawing to the view again each time.
                cadControl1.ZoomAll();
                cadControl1.CurrentTool = CurrentTool.None;

                if (null != ZedChart)
                {
                    // The chart is right-aligned on the same row as the drawing view, but only its
                    // height advances padding. With PrepareData's sizes the drawing view is the
                    // shorter of the two, for example 306 against 430.
                    ZedChart.Left = (int)(this.Width - startX - ZedChart.Width);
                    ZedChart.Top = (int)padding;
                    padding += ZedChart.Height + 50;
                }

                //Draw Body End             

                //Draw Bottom

                string systemName = _SystemName;
                SizeF sfSName = e.Graphics.MeasureString(systemName, _HeaderFont);

                if (_IsShowBottomText)
                {
                    e.Graphics.DrawString(systemName, this._HeaderFont, Brushes.Black, startX, padding);
                }

                string fileName = "File: " + _FileName;
                SizeF sfFName = e.Graphics.MeasureString(fileName, this._HeaderFont);

                if (_IsShowBottomText)
                {
                    e.Graphics.DrawString(fileName, _HeaderFont, Brushes.Black, this.Width / 2, padding);
                }
                padding += sfSName.Height;
                int h = (int)padding + 30;

                // Height becomes 30 pixels below the footer line. An exception earlier in the
                // method skips the rest, leaving later children unmoved and Height unchanged.
                this.Height = h;
            }
            catch
            { 
            }

        }
        
        

        /// <summary>
        /// The sum of the column widths, or 0 when the grid or its data source is null.
        /// </summary>
        private float GetDgvWidth(ReportDgv dgv)
        {
            if (dgv == null || dgv.DataSource == null)
            {
                return 0;
            }
            else
            {
                float w = 0;
                foreach (DataGridViewColumn dc in dgv.Columns)
                {
                    w += dc.Width;
                }

                return w;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Each child is added only if it is not already present.
            if (!this.Controls.Contains(cadControl1))
            {
                this.Controls.Add(cadControl1);                
            }
            if (!this.Controls.Contains(GeneralDgv))
            {
                this.Controls.Add(GeneralDgv);
            }
            if (!this.Controls.Contains(ZedChart))
            {
                this.Controls.Add(ZedChart);
            }
            if (!this.Controls.Contains(DesingnerDgv))
            {
                this.Controls.Add(DesingnerDgv);
            }


            // Makes the embedded drawing control a plain view with no property grid, zoom, grid,
            // snap points or active tool.
            cadControl1.IsShowPropertiesGrid = false;
            cadControl1.PropertyGridControl.Visible = false;
            cadControl1.IsShowTest = false;
            cadControl1.IsEnableZoom = false;
            cadControl1.IsShowGrid = false;
            cadControl1.IsShowSnapePoint = false;
            cadControl1.CurrentTool = CurrentTool.None;
            cadControl1.IsMain = false;
            cadControl1.IsShowBorder = true;
        }

        public void PrepareData()
        {
            try
            {
                // Each grid gets half of the width left between the margins: a width of 1000 gives
                // (1000 - 140) / 2 = 430. Integer arithmetic then makes the chart 1720 / 3 - 50 =
                // 523 wide and 430 high, and the square drawing view 860 / 3 + 20 = 306.
                int dgvWidth = Convert.ToInt32((this.Width - (PaddingScaleX * this.Width * 2)) / 2);
                PutDataTable(GeneralDgv, DtGeneral, dgvWidth);
                PutDataTable(DesingnerDgv, DtDesigner, dgvWidth);
                ZedChart.Width = Convert.ToInt32(2 * dgvWidth * 2 / 3) - 50;
                ZedChart.Height = (dgvWidth);

                cadControl1.IsShowGrid = false;
                cadControl1.Width = 2 * dgvWidth / 3 + 20;
                cadControl1.Height = cadControl1.Width;

                // Refresh repaints at once, so OnPaint places the newly sized children.
                this.Refresh();
            }
            catch
            {
            }
        }
        /// <summary>
        /// 清空界面
        /// </summary>
        public void Clear()
        {
            // Unbinds both grids and removes every chart curve; the sizes are left for PrepareData
            // to set again.
            cadControl1.Clear(false);
            GeneralDgv.DataSource = null;
            DesingnerDgv.DataSource = null;

            ZedChart.GraphPane.CurveList.Clear();
            ZedChart.Refresh();
            cadControl1.IsShowGrid = false;
        }

        private void PutDataTable(ReportDgv dgv, DataTable dt, float width)
        {
            try
            {
                dgv.DataSource = dt;

                dgv.Width = (int)width;

                float x = 23;
                try
                {
                    // The row height comes from the first cell's on-screen rectangle. If that cell
                    // is missing or the call fails, 23 pixels is used, and any smaller value is
                    // raised to 23.
                    x = dgv.GetCellDisplayRectangle(0, 0, false).Height;
                }
                catch
                {
                    x = 23;
                }

                if (x < 23)
                {
                    x = 23;
                }

                // For example, 5 rows of 23 plus a 25-pixel header give 140; an empty table leaves
                // just the header height.
                dgv.Height = Convert.ToInt32(x * dgv.Rows.Count + dgv.ColumnHeadersHeight);
            }
            catch
            { 
            }
        }

        /// <summary>
        /// Gets or sets whether the system name and file name are drawn at the bottom.
        /// </summary>
        public bool IsShowBottomText
        {
            get
            {
                return  _IsShowBottomText;
            }
            set
            {
                _IsShowBottomText = value;
                // Invalidates so that the footer appears or disappears on the next paint.
                Invalidate();
            }
        }

        public void Print()
        {            
            // The footer lines go to the printer as separate strings instead of being drawn on the
            // control. If Print throws, IsShowBottomText stays false.
            IsShowBottomText = false;
            string fileName = "File: " + _FileName;
            List<string> ds = new List<string>();
            ds.Add(_SystemName);
            ds.Add(fileName);
            printer.Print(this, ds);            
            IsShowBottomText = true;
        }
        
        /// <summary>
        /// Gets or sets the project information shown in the report header.
        /// </summary>
        public ProjectInfo ProjectInfos
        {
            get { return _ProjectInfos; }
            set
            {
                // The three header strings are copied at this point, and OnPaint reads these
                // copies rather than the ProjectInfo object.
                _ProjectInfos = value;
                this._Project = _ProjectInfos.Project;
                this._Company = _ProjectInfos.Company;
                this._Engineer = _ProjectInfos.Engineer;
            }
        }
        #endregion
    }
}
