/*
 * Tests a CadControl hosted in a shown 800 by 600 form by driving it as a user would: the nested
 * Cad subclass feeds mouse moves and left clicks at screen pixels, and finishes irregular polygons
 * through a private handler. xUnit builds a new instance for each test, so each test gets its own
 * form, control and temporary folder, used as CadFolderPath; the constructor makes the folder and
 * Dispose deletes it. The tests cover saving and reopening under two cultures, selection
 * transforms, undo and redo, unit conversion of the output data, bar sizes set through the
 * property panel, grid drawing and the checks run before analysis.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DalbeTec;
using DalbeTec.Data;
using DalbeTec.Shape;
using DalbeTec.UI;
using Xunit;

public class CadControlTests : IDisposable
{
    /// <summary>
    /// Draws as a user does: a mouse move before every left click, then the click.
    /// </summary>
    internal class Cad : CadControl
    {
        /// <summary>
        /// Reads xy as (x, y) pairs in screen pixels. A circle takes its centre and then a point on
        /// its edge, and a rectangle takes two opposite corners.
        /// </summary>
        public void Draw(ShapeType type, params int[] xy)
        {
            DrawType = type;
            for (int i = 0; i < xy.Length; i += 2)
            {
                OnMouseMove(new MouseEventArgs(MouseButtons.None, 0, xy[i], xy[i + 1], 0));
                OnMouseClick(new MouseEventArgs(MouseButtons.Left, 1, xy[i], xy[i + 1], 0));
            }
            if (type == ShapeType.IrregularPolygon)
            {
                // Right-click "Finish" drops the preview point left by the last move.
                OnMouseMove(new MouseEventArgs(MouseButtons.None, 0, xy[0], xy[1], 0));
                // The finish handler is private, so it is called through reflection with a null
                // sender.
                typeof(CadControl).GetMethod("tsbCompleteDraw_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(this, new object[] { null, EventArgs.Empty });
            }
        }
    }

    readonly Form form = new Form { ClientSize = new Size(800, 600) };
    readonly Cad cad = new Cad { Dock = DockStyle.Fill };
    /// <summary>
    /// A folder name made from a new GUID, so separate test instances never share saved files.
    /// </summary>
    readonly string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

    public CadControlTests()
    {
        Directory.CreateDirectory(dir);
        cad.CadFolderPath = dir;
        form.Controls.Add(cad);
        // Showing the form gives the docked control its real size, which the grid test reads
        // through Width and Height.
        form.Show();
        // Set before any drawing, so every test clicks under the same snap and tool settings.
        cad.SnapObject = ESnapObject.None;
        cad.CurrentTool = CurrentTool.DrawTool;
    }

    public void Dispose()
    {
        form.Dispose();
        Directory.Delete(dir, true);
    }

    static List<double> Numbers(ShapeSerialization s)
    {
        // Joins the three text fields with commas and parses each piece with the current culture.
        // For example, "1,2", "" and "3,4" become "1,2,,3,4", and RemoveEmptyEntries turns that
        // into 1, 2, 3, 4.
        return (s.Location + "," + s.OtherInfo + "," + s.ToPoints).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(double.Parse).ToList();
    }

    string Types()
    {
        // Order matters, because the tests compare the result with literal lists such as
        // "Rectangle,Circle".
        return string.Join(",", cad.GetAllShapes().Select(s => s.Type));
    }

    static void Near(double expected, double actual)
    {
        // The tolerance is relative above 1 and absolute below it: 1e-4 for an expected 0.31, and
        // 0.2 for an expected 2000.
        Assert.True(Math.Abs(expected - actual) <= 1e-4 * Math.Max(1, Math.Abs(expected)), expected + " != " + actual);
    }

    [Fact]
    public void SavedSectionOpensWithEveryShapeInPlace()
    {
        cad.Draw(ShapeType.Rectangle, 100, 100, 200, 160);
        cad.Draw(ShapeType.Ellipse, 300, 100, 340, 120);
        cad.Draw(ShapeType.Circle, 450, 120, 480, 120);
        cad.Draw(ShapeType.RegularPolygon, 600, 120, 630, 120);
        cad.Draw(ShapeType.CircularPatternBarGroup, 150, 300, 200, 300);
        cad.Draw(ShapeType.RectangularPatternBarGroup, 300, 250, 400, 330);
        cad.Draw(ShapeType.IrregularPolygon, 500, 250, 600, 260, 560, 340);
        cad.Draw(ShapeType.Point, 700, 300);
        cad.Draw(ShapeType.Bar, 120, 130);
        List<ShapeSerialization> before = cad.Serialization();
        // All nine drawn shapes have different types, so the round trip covers each kind of shape
        // once.
        Assert.Equal(9, before.Select(s => s.Type).Distinct().Count());

        string file = Path.Combine(dir, "section.dat");
        CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
        // The second round is saved and opened where the decimal mark is a comma.
        foreach (CultureInfo saving in new[] { culture, new CultureInfo("de-DE") })
        {
            // The culture is set for both Save and Open. The finally block restores it, so a
            // failure here cannot leave "de-DE" on the thread for later code.
            System.Threading.Thread.CurrentThread.CurrentCulture = saving;
            try
            {
                cad.Save(file);
                cad.New();
                // New empties the drawing, so every shape seen after Open comes from the file.
                Assert.Empty(cad.GetAllShapes());
                cad.Open(file);
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }

            // Read after the culture is restored, so Numbers parses with the same culture as it
            // did for before.
            List<ShapeSerialization> after = cad.Serialization();
            Assert.Equal(before.Select(s => s.Type), after.Select(s => s.Type));
            for (int i = 0; i < before.Count; i++)
            {
                List<double> b = Numbers(before[i]), a = Numbers(after[i]);
                Assert.Equal(b.Count, a.Count);
                for (int j = 0; j < b.Count; j++)
                    Near(b[j], a[j]);
            }
        }
    }

    [Fact]
    public void SelectionMovesRotatesMirrorsAndReplicates()
    {
        cad.Draw(ShapeType.Rectangle, 100, 100, 200, 160);
        CadRectangle rect = cad.CadRectangleList[0];
        double w = rect.GetWidth(), h = rect.GetHeight();
        cad.SelectAll();
        MapPoint c = rect.GetCenterPointUnit();

        cad.MoveTranslation(10, 5);
        Near(c.X + 10, rect.GetCenterPointUnit().X);
        Near(c.Y + 5, rect.GetCenterPointUnit().Y);
        // Converting the screen centre back to map units shows that the drawn position moved as
        // well, not only the stored one.
        Near(c.X + 10, cad.FromScreenPoint2MapPoint(rect.GetCenterPoint()).X);
        c = rect.GetCenterPointUnit();

        // A 90 degree turn about the origin maps (x, y) to (-y, x); for example, a centre at (10,
        // 5) goes to (-5, 10).
        cad.MoveRotation(new MapPoint(0, 0), 90);
        Near(-c.Y, rect.GetCenterPointUnit().X);
        Near(c.X, rect.GetCenterPointUnit().Y);
        List<MapPoint> corners = rect.GetMapPoint();
        // The turned rectangle's horizontal extent is its former height, and its vertical extent
        // its former width.
        Near(h, corners.Max(p => p.X) - corners.Min(p => p.X));
        Near(w, corners.Max(p => p.Y) - corners.Min(p => p.Y));
        c = rect.GetCenterPointUnit();

        // The mirror line runs through (0, -1) and (0, 1), which is the y axis, so x changes sign
        // and y is kept.
        cad.MoveMirror(new MapPoint(0, -1), new MapPoint(0, 1));
        Near(-c.X, rect.GetCenterPointUnit().X);
        Near(c.Y, rect.GetCenterPointUnit().Y);
        c = rect.GetCenterPointUnit();

        // Two copies, 20 and 40 units to the right, give three rectangles. They are sorted by x
        // because the test does not rely on the list's order.
        cad.ReplicateTranslation(20, 0, 2);
        Assert.Equal(3, cad.CadRectangleList.Count);
        double[] xs = cad.CadRectangleList.Shapes.Select(r => r.GetCenterPointUnit().X).OrderBy(x => x).ToArray();
        Near(c.X, xs[0]);
        Near(c.X + 20, xs[1]);
        Near(c.X + 40, xs[2]);
    }

    [Fact]
    public void DeleteIsUndoneAndRedone()
    {
        cad.Draw(ShapeType.Rectangle, 100, 100, 200, 160);
        cad.Draw(ShapeType.Circle, 450, 120, 480, 120);
        cad.CadCircleList[0].IsSelected = true;

        cad.RemoveSelectedShapes();
        Assert.Equal("Rectangle", Types());
        cad.Undo();
        Assert.Equal("Rectangle,Circle", Types());
        // The circle was drawn with its edge 30 pixels from its centre, so its diameter is 60
        // pixels times ZoomScale. This checks that Undo brings back the circle's size as well as
        // the circle itself.
        Near(30 * cad.ZoomScale * 2, cad.CadCircleList[0].GetDiameter());
        cad.Redo();
        Assert.Equal("Rectangle", Types());
    }

    [Fact]
    public void OutputDataGivesAreasInKipInch()
    {
        cad.PrestrainUnitSystem = UnitSystemWidthGarranix.KN_MM;
        cad.Draw(ShapeType.Rectangle, 100, 100, 300, 200);
        cad.Draw(ShapeType.Bar, 150, 150);
        cad.Draw(ShapeType.Bar, 250, 150);
        CadRectangle rect = cad.CadRectangleList[0];
        // The rectangle's area in the drawing's millimetre units, compared below with the output's
        // area in square inches.
        double areaMm = rect.GetWidth() * rect.GetHeight();
        MapPoint barMm = cad.CadSingleBarList[0].GetCenterPointUnit();

        MCShapesInput input = cad.GetOutputData();

        List<MapPoint> v = input.shapes.Single().vertices;
        double area = 0;
        // The shoelace sum gives twice the polygon's signed area, and the absolute value removes
        // the effect of vertex order.
        for (int i = 0; i < v.Count; i++)
            area += v[i].X * v[(i + 1) % v.Count].Y - v[(i + 1) % v.Count].X * v[i].Y;
        Near(areaMm / (25.4 * 25.4), Math.Abs(area) / 2);
        Assert.Equal(2, input.bars.Count);
        // A bar drawn in millimetres has the area of one square inch.
        Near(1, input.bars[0].barArea);
        Near(barMm.X / 25.4, input.bars[0].x);
        // Producing the output data leaves the drawing's unit system as it was.
        Assert.Equal(UnitSystemWidthGarranix.KN_MM, cad.PrestrainUnitSystem);
    }

    [Fact]
    public void ListedBarSizeGivesEveryKindOfBarItsArea()
    {
        cad.Draw(ShapeType.Bar, 120, 130);
        cad.Draw(ShapeType.CircularPatternBarGroup, 150, 300, 200, 300);
        cad.Draw(ShapeType.RectangularPatternBarGroup, 300, 250, 400, 330);
        PropertyGridControl panel = cad.PropertyGridControl;
        foreach (CadShape bar in cad.GetAllShapes())
        {
            // As the panel does when "#5" is chosen from the grid's list.
            panel.Shape = bar;
            // The value is set through the type descriptor, and the private change handler is then
            // run, as the property grid would run it.
            PropertyDescriptor barArea = TypeDescriptor.GetProperties(panel.ShapeProperties)["BarArea"];
            // Single also checks that "#5" appears exactly once in the converter's list.
            barArea.SetValue(panel.ShapeProperties, barArea.Converter.GetStandardValues().Cast<string>().Single(v => v == "#5"));
            typeof(PropertyGridControl).GetMethod("propertyGrid1_PropertyValueChanged", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(panel, new object[] { null, null });
        }

        // Run explodes the patterns into single bars before it reads them.
        cad.ExplodeAllBars();
        List<CadBarInput> bars = cad.GetOutputData().bars;
        // More than three bars shows that the two patterns became several single bars.
        Assert.True(bars.Count > 3);
        Assert.All(bars, b => Near(0.31, b.barArea));
    }

    [Fact]
    public void GridDotsAreDrawnAtTheSetSpacing()
    {
        // Spacing in map units is pixels times ZoomScale, so the dots should fall 20 pixels apart
        // across and 30 pixels apart down.
        cad.GridSettings = new GridSettings { SpacingX = 20 * cad.ZoomScale, SpacingY = 30 * cad.ZoomScale, NumX = 4, NumY = 4 };
        cad.IsShowGrid = true;
        Bitmap picture = new Bitmap(cad.Width, cad.Height);
        cad.DrawToBitmap(picture, new Rectangle(Point.Empty, cad.Size));
        PointF origin = cad.FromMapPoint2ScreenPoint(new MapPoint(0, 0));
        Color background = picture.GetPixel(5, 5);
        // Compares with the pixel at (5, 5), which is taken as the background; offsets are
        // measured in pixels from the screen position of the map origin.
        Func<float, float, bool> inked = (x, y) => picture.GetPixel((int)Math.Round(origin.X + x), (int)Math.Round(origin.Y + y)) != background;

        // Offsets that are whole multiples of 20 and 30 are inked, on both sides of the origin.
        Assert.True(inked(20, 30) && inked(-40, 60) && inked(40, -30));
        // Half a step in x (10), half a step in y (15), or neither a multiple (50, 45) stays
        // blank.
        Assert.False(inked(10, 30) || inked(20, 15) || inked(50, 45));
    }

    [Fact]
    public void CheckBeforeAnalysRefusesVoidOutmostShape()
    {
        cad.Draw(ShapeType.Rectangle, 100, 100, 300, 200);
        cad.Draw(ShapeType.Bar, 150, 150);
        // The same section passes while its outermost shape is solid, so only the void flag below
        // makes it fail.
        Assert.True(cad.CheckBeforeAnalys());

        cad.CadRectangleList[0].IsVoid = true;
        HashSet<Form> closed = new HashSet<Form>();
        Timer timer = new Timer { Interval = 50 };
        // Each refusal is shown in a message box, which the timer closes.
        timer.Tick += (s, e) =>
        {
            // Closes every window except the host form and CustomForm instances, so the blocking
            // message boxes return and CheckBeforeAnalys can finish.
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != form && !(f is CustomForm)).ToList())
            {
                closed.Add(f);
                f.Close();
            }
        };
        timer.Start();
        bool ok = cad.CheckBeforeAnalys();
        timer.Stop();
        Assert.False(ok);
        // At least one message box was shown and closed before the check returned false.
        Assert.NotEmpty(closed);
    }
}
