/*
 * Exercises MainForm2's output paths: printing to a PDF printer and measuring the page, Excel
 * export of shapes, tables, results and a chart curve, Excel import into the loads form, and the
 * help items. Private members are reached by reflection with Any, and drawing goes through the
 * protected mouse handlers as a user's clicks would. Each blocking action runs inside using
 * (Answer()). Its timer accepts or closes any modal dialog and logs it in answered, so a test can
 * assert which dialogs showed and in what order. Workbooks are read back with NPOI from a per-test
 * temp folder that Dispose removes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DalbeTec;
using DalbeTec.Shape;
using DalbeTec.UI;
using Holders;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

public class OutputTests : IDisposable
{
    /// <summary>
    /// Matches instance members of any visibility; static members are not found with these flags.
    /// </summary>
    const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
    readonly string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
    /// <summary>
    /// Built as a field, so each test gets a new window, since xUnit makes one class instance per
    /// test.
    /// </summary>
    readonly MainForm2 form = new MainForm2();
    /// <summary>Type and caption of each dialog that Answer answered.</summary>
    readonly List<string> answered = new List<string>();

    public OutputTests()
    {
        Directory.CreateDirectory(dir);
        form.Show();
        Application.DoEvents();
        form.CadView.SnapObject = ESnapObject.None;
        // DrawTool is set once here; Draw then changes only DrawType for each shape.
        form.CadView.CurrentTool = CurrentTool.DrawTool;
    }

    public void Dispose()
    {
        form.Dispose();
        Directory.Delete(dir, true);
    }

    static T Field<T>(object o, string name)
    {
        // A wrong T throws InvalidCastException, and a missing field throws
        // NullReferenceException.
        return (T)o.GetType().GetField(name, Any).GetValue(o);
    }

    static object Call(object o, Type type, string name, params object[] args)
    {
        // The method is looked up on the given type rather than on o's runtime type, so a
        // protected member can be named through the type that declares it. Overloads sharing the
        // name make GetMethod throw AmbiguousMatchException.
        return type.GetMethod(name, Any).Invoke(o, args);
    }

    /// <summary>
    /// Draws on the main window's section as a user does: a mouse move before each left click.
    /// </summary>
    void Draw(ShapeType type, params int[] xy)
    {
        form.CadView.DrawType = type;
        for (int i = 0; i < xy.Length; i += 2)
        {
            // A move with no button and zero clicks comes first, then a left click with one click
            // at the same point.
            Call(form.CadView, typeof(Control), "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, xy[i], xy[i + 1], 0));
            Call(form.CadView, typeof(CadControl), "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, xy[i], xy[i + 1], 0));
        }
    }

    /// <summary>
    /// Answers each modal dialog that opens (print and file dialogs, message boxes, AboutForm)
    /// with its accept button, or closes it when it has none.
    /// </summary>
    System.Windows.Forms.Timer Answer()
    {
        var timer = new System.Windows.Forms.Timer { Interval = 200 };
        timer.Tick += (s, e) =>
        {
            // ToList takes a snapshot of the modal forms, because closing one changes OpenForms
            // while it is being enumerated.
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
            {
                // Each dialog is logged before it is answered, as type name, colon and caption;
                // for example "AboutForm:" when the caption is empty.
                answered.Add(f.GetType().Name + ":" + f.Text);
                if (f.AcceptButton != null)
                    f.AcceptButton.PerformClick();
                else
                    f.Close();
            }
        };
        timer.Start();
        // Polling continues every 200 ms, through any later modal loops in the same using block,
        // until the caller disposes the timer.
        return timer;
    }

    static List<string[]> Rows(IWorkbook book, string sheet)
    {
        ISheet s = book.GetSheet(sheet);
        // LastRowNum is zero-based, hence the + 1. Rows that were never created come back null and
        // are dropped, so list indices match sheet rows only when no row is skipped. Each row
        // holds only its existing cells, as strings.
        return Enumerable.Range(0, s.LastRowNum + 1).Select(r => s.GetRow(r)).Where(r => r != null)
            .Select(r => r.Cells.Select(c => c.ToString()).ToArray()).ToList();
    }

    static void Near(double expected, string actual)
    {
        // Uses an absolute tolerance of 0.001; on failure the message shows both values.
        Assert.True(Math.Abs(expected - double.Parse(actual)) < 1e-3, expected + " != " + actual);
    }

    /// <summary>
    /// Runs a print with its dialog answered and gives the share of the printed page that holds
    /// the section's silver fill. cups-pdf writes each printed page to ~/PDF.
    /// </summary>
    double SilverOnPrintedPage(Action print)
    {
        string pdfs = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
        Directory.CreateDirectory(pdfs);
        // The files already in the folder are remembered, so only the new one is taken as this
        // print's page.
        string[] before = Directory.GetFiles(pdfs, "*.pdf");
        using (Answer())
            print();
        // The print dialog must be among the answered dialogs; its entry ends with the caption
        // Print.
        Assert.Contains(answered, a => a.EndsWith(":Print"));

        string page = null;
        // Polls every 500 ms for up to 120 tries, about a minute in all, for the PDF to appear.
        for (int i = 0; i < 120 && page == null; i++)
        {
            Thread.Sleep(500);
            page = Directory.GetFiles(pdfs, "*.pdf").Except(before).FirstOrDefault();
        }
        Assert.NotNull(page);
        // One more second lets the writer finish the file before it is rendered.
        Thread.Sleep(1000);
        string png = Path.Combine(dir, "page.png");
        // gs renders the PDF at 40 dpi in 24-bit colour, and WaitForExit holds until the PNG is
        // written.
        Process.Start(new ProcessStartInfo("gs", "-q -dSAFER -dBATCH -dNOPAUSE -sDEVICE=png16m -r40 -sOutputFile=" + png + " " + page) { UseShellExecute = false }).WaitForExit();
        // The PDF is removed after rendering, so the folder doesn't gather pages across runs.
        File.Delete(page);
        using (Bitmap bmp = new Bitmap(png))
        {
            int silver = 0;
            for (int x = 0; x < bmp.Width; x++)
                for (int y = 0; y < bmp.Height; y++)
                    if (bmp.GetPixel(x, y).ToArgb() == Color.Silver.ToArgb())
                        silver++;
            // Returns the silver share of all pixels. For a 100 × 100 image, 600 silver pixels
            // give 0.06, which is above the 0.05 that the menu print needs.
            return silver / (double)(bmp.Width * bmp.Height);
        }
    }

    [Fact]
    public void PrintFromTheMenuPutsTheSectionOnThePage()
    {
        Draw(ShapeType.Rectangle, 100, 100, 500, 400);
        // The rectangle spans (100,100) to (500,400) on screen, and at least 5% of the printed
        // page must be silver.
        Assert.True(SilverOnPrintedPage(() => Field<ToolStripMenuItem>(form, "filePrintMenuItem").PerformClick()) > 0.05);
    }

    [Fact]
    public void ReportPrintPutsTheSectionOnThePage()
    {
        Draw(ShapeType.Rectangle, 100, 100, 500, 400);
        using (var host = new Form { ClientSize = new Size(800, 900) })
        {
            var report = new CustReport { Dock = DockStyle.Fill };
            host.Controls.Add(report);
            host.Show();
            // The report is hosted at 800 × 900 and shown, gets a copy of the main section's
            // shapes, and then runs PrepareData before it prints.
            form.CadView.CopyTo(report.cadControl1);
            report.PrepareData();
            // The section is a child control of the report, drawn on the page with it.
            Assert.True(SilverOnPrintedPage(report.Print) > 0.01);
        }
    }

    [Fact]
    public void ExportSelectedShapesWritesEachShapeOnItsSheet()
    {
        Draw(ShapeType.Rectangle, 100, 100, 400, 300);
        Draw(ShapeType.Bar, 150, 150);
        // SelectAll comes first, so both shapes are in the selection when ExportSelectedShapes
        // runs.
        form.CadView.SelectAll();
        string file = Path.Combine(dir, "shapes.xls");

        form.CadView.ExportSelectedShapes(file);

        IWorkbook book = WorkbookFactory.Create(file);
        // Each rectangle gets its own sheet, named after the shape. Row 0 is the X,Y header, and
        // row i + 1 holds corner i in GetMapPoint order.
        List<string[]> rect = Rows(book, form.CadView.CadRectangleList[0].Name);
        Assert.Equal(new[] { "X", "Y" }, rect[0]);
        List<MapPoint> corners = form.CadView.CadRectangleList[0].GetMapPoint();
        for (int i = 0; i < corners.Count; i++)
        {
            Near(corners[i].X, rect[i + 1][0]);
            Near(corners[i].Y, rect[i + 1][1]);
        }
        // All bars share one sheet; row 1 holds the first bar's centre in unit coordinates.
        List<string[]> bars = Rows(book, "Bars");
        MapPoint bar = form.CadView.CadSingleBarList[0].GetCenterPointUnit();
        Near(bar.X, bars[1][0]);
        Near(bar.Y, bars[1][1]);

        // A file that can't be written reaches the caller, whose catch shows the message.
        Assert.ThrowsAny<IOException>(() => form.CadView.ExportSelectedShapes(Path.Combine(dir, "missing", "shapes.xls")));
    }

    static string[] Values(DataRow row)
    {
        // Turns each cell into a string, in column order, for comparison with the sheet's cell
        // strings.
        return row.ItemArray.Select(v => v.ToString()).ToArray();
    }

    /// <summary>
    /// What ExportDocument writes once its save dialog is answered: its Filter is a hidden string
    /// (placeholder "#6812"), which the dialog refuses, so here the menu ends in the message.
    /// </summary>
    [Fact]
    public void ExportDocumentWritesTheSummaryAndDetailTables()
    {
        // One point carries station, height, AX1, AY1 and a location. It serves both as the
        // document's single line entry and as the single point of its single polyline.
        var point = new ProfilePoint { Station = 1.5, Height = 2.5, AX1 = 3.5, AY1 = 4.5, Location = new ProfilePoint { X = 10, Y = 20 } };
        form.CurrentDocument = new CadDocument();
        form.CurrentDocument.Lines.Add(point);
        form.CurrentDocument.Polylines.Add(new List<ProfilePoint> { point });

        // Each job pairs an exporter with the table builder whose first row must equal the last
        // row of the exported sheet.
        foreach (string[] job in new[] { new[] { "ExportSummary", "BuildLineTable" }, new[] { "ExportDetail", "BuildPolylineTable" } })
        {
            string file = Path.Combine(dir, job[0] + ".xls");
            // Invoked by reflection with the path, so no save dialog is involved.
            Call(form, typeof(MainForm2), job[0], file);

            ISheet sheet = WorkbookFactory.Create(file).GetSheetAt(0);
            DataTable table = (DataTable)Call(form, typeof(MainForm2), job[1]);
            Assert.Equal(Values(table.Rows[0]), sheet.GetRow(sheet.LastRowNum).Cells.Select(c => c.ToString()));
        }
    }

    /// <summary>
    /// What SaveAsReport writes once its save dialog is answered (its Filter is "#6812" too).
    /// </summary>
    [Fact]
    public void SaveAsReportWritesTheResultsGrid()
    {
        var results = new DataTable();
        // Six string columns, c0 to c5, and one row mixing signed and fractional numbers with a
        // text cell.
        for (int i = 0; i < 6; i++)
            results.Columns.Add("c" + i);
        results.Rows.Add("1", "0.5", "-2", "3.25", "OK", "7");
        // The grid's DataSource is the only input, so ExportWorkbook must read its rows from
        // PageGrid.
        Field<DataGridView>(form, "PageGrid").DataSource = results;
        string file = Path.Combine(dir, "results.xls");

        Call(form, typeof(MainForm2), "ExportWorkbook", file);

        ISheet sheet = WorkbookFactory.Create(file).GetSheetAt(0);
        Assert.Equal(Values(results.Rows[0]), sheet.GetRow(sheet.LastRowNum).Cells.Select(c => c.ToString()));
    }

    [Fact]
    public void ChartSaveDataWritesTheCurve()
    {
        var chart = Field<ZedGraph.ZedGraphControl>(form, "GraphView");
        var curve = new ZedGraph.PointPairList { { 0, 500 }, { 120, 300 }, { 150, 0 } };
        // RenderCurve gets the chart, the curve, a list holding the same curve, a colour, a title
        // and two axis labels. The labels M and P come back as the sheet's header row.
        Call(form, typeof(MainForm2), "RenderCurve", chart, curve, new List<ZedGraph.PointPairList> { curve }, Color.Blue, "P-M", "M", "P");
        var menu = new ContextMenuStrip();
        // BuildContextMenu is called directly with the arguments a background right-click on the
        // chart would pass, and it fills menu. Single then requires exactly one item tagged
        // save_data.
        Call(form, typeof(MainForm2), "BuildContextMenu", chart, menu, Point.Empty, ZedGraph.ZedGraphControl.ContextMenuObjectState.Background);
        string file = Path.Combine(dir, "curve.xls");
        Field<SaveFileDialog>(form, "saveDialog").FileName = file;

        using (Answer())
            menu.Items.Cast<ToolStripItem>().Single(i => (string)i.Tag == "save_data").PerformClick();

        ISheet sheet = WorkbookFactory.Create(file).GetSheetAt(0);
        Assert.Equal("M", sheet.GetRow(0).GetCell(0).ToString());
        Assert.Equal("P", sheet.GetRow(0).GetCell(1).ToString());
        // Row 0 is the header, so point i sits on row i + 1, with X in column 0 and Y in column 1.
        for (int i = 0; i < curve.Count; i++)
        {
            Near(curve[i].X, sheet.GetRow(i + 1).GetCell(0).ToString());
            Near(curve[i].Y, sheet.GetRow(i + 1).GetCell(1).ToString());
        }
    }

    /// <summary>
    /// Answers the loads form's Excel import with the given file and gives the loads table after it.
    /// </summary>
    DataTable ImportLoads(string file)
    {
        // The loads form is held in the field exportDialog; Show creates its controls before the
        // import.
        DataTableForm loads = Field<DataTableForm>(form, "exportDialog");
        loads.Show();
        Field<OpenFileDialog>(loads, "openFileDialog").FileName = file;
        using (Answer())
            Field<Button>(loads, "btnImport").PerformClick();
        // Returns GridTable after the import, whether the import succeeded or not.
        return loads.GridTable;
    }

    [Fact]
    public void ExcelImportOfLoadsFillsTheLoadsTable()
    {
        string file = Path.Combine(dir, "loads.xls");
        var book = new HSSFWorkbook();
        ISheet sheet = book.CreateSheet("Loads");
        // Two rows without a header, 150,400 and 600,2500, written as numeric cells on a sheet
        // named Loads; HSSF writes the binary .xls format that the extension names.
        double[][] loads = { new double[] { 150, 400 }, new double[] { 600, 2500 } };
        for (int i = 0; i < loads.Length; i++)
        {
            IRow row = sheet.CreateRow(i);
            row.CreateCell(0).SetCellValue(loads[i][0]);
            row.CreateCell(1).SetCellValue(loads[i][1]);
        }
        using (var fs = File.Create(file))
            book.Write(fs);

        DataTable table = ImportLoads(file);

        Assert.Single(answered); // the file dialog, and no message
        Assert.Equal(new[] { "150 400", "600 2500" }, table.Rows.Cast<DataRow>().Select(r => r[0] + " " + r[1]));
    }

    [Fact]
    public void ExcelImportOfAFileThatIsNoWorkbookEndsInTheFormsMessage()
    {
        string file = Path.Combine(dir, "loads.xls");
        // Plain comma-separated text under an .xls name, so reading it as a workbook fails.
        File.WriteAllText(file, "150,400\n600,2500\n");
        DataTableForm loads = Field<DataTableForm>(form, "exportDialog");
        loads.Show();
        // This row is added before the import, and the copy records the whole table, so the assert
        // can show that the failed import left it as it was.
        loads.GridTable.Rows.Add("100", "500");
        DataTable before = loads.GridTable.Copy();

        DataTable table = ImportLoads(file);

        // Two answers are expected: the file dialog, then the message the form shows for the
        // failed read.
        Assert.Equal(2, answered.Count);
        Assert.StartsWith("MessageBoxForm:#74", answered[1]);
        Assert.Equal(before.Rows.Cast<DataRow>().Select(r => string.Join(" ", r.ItemArray)),
            table.Rows.Cast<DataRow>().Select(r => string.Join(" ", r.ItemArray)));
    }

    [Fact]
    public void HelpOpensWhatItNamesOrEndsInTheProgramsMessage()
    {
        // One Answer covers all four items. Each PerformClick blocks until its dialog is closed,
        // so answered lists them in menu order.
        using (Answer())
        {
            foreach (string item in new[] { "contextMenuItem21", "contextMenuItem22", "chartMenuItem7", "helpAboutMenuItem" })
                Field<ToolStripMenuItem>(form, item).PerformClick();
        }
        // Documentation, read-me and website name files this machine lacks.
        Assert.Equal(new[] { "MessageBoxForm:#74", "MessageBoxForm:#74", "MessageBoxForm:#74", "AboutForm:" }, answered);
    }
}
