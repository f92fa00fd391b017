using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DalbeTec;
using DalbeTec.UI;
using Holders;
using Xunit;
using Cad = CadControlTests.Cad;
using ZedGraph;

/// <summary>
/// Run from the menu on a drawn section: a rectangle with four bars, materials and factors at the
/// dialogs' defaults (f'c 4 ksi, fy 60 ksi, phi 0.65, cap 0.80), loads in kip and kip-inch.
/// </summary>
public class AnalysisTests : IDisposable
{
    readonly string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
    readonly string config = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
    readonly MainForm2 form;
    double area, steel;

    public AnalysisTests()
    {
        Directory.CreateDirectory(dir);
        // The session folder is the application data folder followed by hidden path pieces; Mono's
        // is ~/.config, whose leading dot would leave the session file no name before its extension.
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(dir, "config"));
        form = new MainForm2();
    }

    public void Dispose()
    {
        form.Dispose();
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", config);
        Directory.Delete(dir, true);
    }

    static T Field<T>(object owner, string name)
    {
        return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
    }

    /// <summary>
    /// Draws the section with the given bars (screen points) in a CadControl of its own, saves it,
    /// and opens it in the main window as Main does with its argument.
    /// </summary>
    void Open(params int[] bars)
    {
        string file = Path.Combine(dir, "section.col");
        using (Form host = new Form { ClientSize = new Size(800, 600) })
        {
            Cad cad = new Cad { Dock = DockStyle.Fill, CadFolderPath = dir };
            host.Controls.Add(cad);
            host.Show();
            cad.SnapObject = ESnapObject.None;
            cad.CurrentTool = CurrentTool.DrawTool;
            cad.Draw(ShapeType.Rectangle, 200, 100, 440, 500);
            for (int i = 0; i < bars.Length; i += 2)
            {
                cad.Draw(ShapeType.Bar, bars[i], bars[i + 1]);
            }
            MCShapesInput input = cad.GetOutputData();
            List<MapPoint> v = input.shapes[0].vertices;
            area = Math.Abs(v.Select((p, i) => p.X * v[(i + 1) % v.Count].Y - v[(i + 1) % v.Count].X * p.Y).Sum()) / 2;
            steel = input.bars.Sum(b => b.barArea);
            cad.Save(file);
        }
        typeof(MainForm2).GetField("startupFilePath", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, file);
        form.Show();
        Application.DoEvents();
    }

    void Run()
    {
        Field<ToolStripMenuItem>(form, "chartMenuItem5").PerformClick();
        Application.DoEvents();
    }

    List<PointPair> Curve(int index)
    {
        return Field<ZedGraphControl>(form, "GraphView").GraphPane.CurveList[index].Points is IPointList points
            ? Enumerable.Range(0, points.Count).Select(i => points[i]).ToList() : null;
    }

    [Fact]
    public void RunNamesTheLoadInsideAsPassingAndTheOneOutsideAsFailing()
    {
        Open(230, 130, 410, 130, 410, 470, 230, 470);
        form.exportDialog.Entries.Add(new ColumnEntry(100, 10, 0, 0));
        form.exportDialog.Entries.Add(new ColumnEntry(100, 1e5, 0, 0));
        Run();

        Assert.Equal(1, Field<TabControl>(form, "viewTabs").SelectedIndex);
        CadDocument document = form.CurrentDocument;
        Assert.Equal(PMCalc.CheckStatus.Computed, document.CheckResults[0].Status);
        Assert.Equal(PMCalc.CheckStatus.Exceeded, document.CheckResults[1].Status);
        Assert.Equal(1, document.ErrorCount);
        DataTable table = (DataTable)Field<DataGridView>(form, "PageGrid").DataSource;
        Assert.Equal(2, table.Rows.Count);
        Assert.True(double.Parse((string)table.Rows[0][5]) > 1);
        Assert.True(double.Parse((string)table.Rows[1][5]) < 1);
        // The P-M diagram (P across, as in the loads' table) reaches the capped pure compression
        // load, 0.80 phi P0, and each load is drawn at its P and M.
        double p0 = 0.85 * 4 * (area - steel) + 60 * steel;
        Assert.Equal(0.8 * 0.65 * p0, Curve(0).Max(p => p.X), 6);
        Assert.Equal(new[] { 10.0, 1e5 }, Curve(1).Concat(Curve(2)).Select(p => p.Y));
    }

    [Fact]
    public void SelectedLoadRowRedrawsTheDiagramsForThatLoad()
    {
        Open(230, 130, 410, 130, 410, 470, 230, 470);
        // Biaxial loads (P, Mx, My), the second criterion.
        Field<PageSettingsDialog>(form, "exportSettings").CurrentEntry = new ProjectInfo2(ResourceStrings.GetString(21694), ResourceStrings.GetString(21853));
        form.exportDialog.Entries.Add(new ColumnEntry(100, 0, 500, 300));
        form.exportDialog.Entries.Add(new ColumnEntry(300, 0, 1200, 1600));
        Run();
        DataGridView grid = Field<DataGridView>(form, "PageGrid");
        grid.CurrentCell = grid.Rows[1].Cells[0];

        // M-M diagram at the row's P, with the load at (Mx, My).
        Field<ToolStripMenuItem>(form, "sectionMenuItem").PerformClick();
        List<PointPair> contour = Curve(0);
        Assert.Equal(37, contour.Count);
        Assert.EndsWith("300", Field<ZedGraphControl>(form, "GraphView").GraphPane.CurveList[0].Label.Text);
        Assert.Equal(new[] { 1200.0, 1600.0 }, new[] { Curve(1)[0].X, Curve(1)[0].Y });
        // The load's check lies on that contour, along its direction.
        ProfilePoint capacity = form.CurrentDocument.CheckResults[1].Element.Location;
        Assert.Equal(capacity.Y / capacity.X, 1600.0 / 1200.0, 6);
        Assert.InRange(capacity.X, contour.Min(p => p.X), contour.Max(p => p.X));

        // P-M diagram in the direction of the row's moment, with the load at (M, P).
        Field<ToolStripMenuItem>(form, "profileMenuItem").PerformClick();
        Assert.Equal(new[] { 2000.0, 300.0 }, new[] { Curve(1)[0].X, Curve(1)[0].Y }.Select(v => Math.Round(v, 6)));
        Assert.Equal(form.CurrentDocument.Lines.Max(p => p.Height), Curve(0).Max(p => p.Y), 6);
    }

    [Fact]
    public void UniaxialRowsPMDiagramIsAboutXWithItsLoad()
    {
        Open(230, 130, 410, 130, 410, 470, 230, 470);
        form.exportDialog.Entries.Add(new ColumnEntry(100, 500, 0, 0));
        form.exportDialog.Entries.Add(new ColumnEntry(300, 2000, 0, 0));
        Run();
        DataGridView grid = Field<DataGridView>(form, "PageGrid");
        grid.CurrentCell = grid.Rows[1].Cells[0];

        Field<ToolStripMenuItem>(form, "profileMenuItem").PerformClick();

        // The curve's label names the diagram's angle: 0 degrees.
        Assert.Contains(" " + form.FormatDistance(0) + " ", Field<ZedGraphControl>(form, "GraphView").GraphPane.CurveList[0].Label.Text);
        // Both loads are about X, so both are drawn, each at (M, P).
        Assert.Equal(new[] { 500.0, 100.0, 2000.0, 300.0 }, Curve(1).Concat(Curve(2)).SelectMany(p => new[] { p.X, p.Y }).Select(v => Math.Round(v, 6)));
    }

    [Fact]
    public void LoadDeletedInTheLoadsFormIsNotAnalysed()
    {
        Open(230, 130, 410, 130, 410, 470, 230, 470);
        form.exportDialog.Entries.Add(new ColumnEntry(100, 10, 0, 0));
        form.exportDialog.Entries.Add(new ColumnEntry(100, 1e5, 0, 0));
        Timer timer = new Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            if (form.exportDialog.Visible)
            {
                timer.Stop();
                DataGridView loads = Field<DataGridView>(form.exportDialog, "dataGridView");
                loads.ClearSelection();
                loads.Rows[1].Cells[0].Selected = true;
                Field<Button>(form.exportDialog, "btnDeleteRows").PerformClick();
                Field<Button>(form.exportDialog, "btnOk").PerformClick();
            }
        };
        timer.Start();
        Field<ToolStripMenuItem>(form, "layerNewMenuItem").PerformClick();
        Run();

        Assert.Equal(new[] { 10.0 }, form.CurrentDocument.Segments.Select(s => s.Y));
    }

    [Fact]
    public void SectionRefusedByTheChecksEndsInItsMessageWithoutResults()
    {
        // A bar outside the concrete.
        Open(230, 130, 410, 130, 410, 470, 600, 470);
        form.exportDialog.Entries.Add(new ColumnEntry(100, 10, 0, 0));
        List<string> messages = new List<string>();
        Timer timer = new Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
            {
                messages.Add(f.Text);
                f.Close();
            }
        };
        timer.Start();
        Run();
        timer.Stop();

        // The control's checks title their messages so; the run's own errors have no title.
        Assert.Contains("Error", messages);
        Assert.Null(form.CurrentDocument);
        Assert.Null(Field<DataGridView>(form, "PageGrid").DataSource);
        Assert.Equal(0, Field<TabControl>(form, "viewTabs").SelectedIndex);
    }
}
