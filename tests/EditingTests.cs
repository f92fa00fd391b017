/*
 * Drives a fresh MainForm2 for each test through the designer's menu items and buttons, found by
 * field name with reflection, and then checks the shapes on CadView. Drawing goes through
 * CadView's protected mouse handlers, invoked by reflection with a move before each left click. A
 * click that opens a modal dialog blocks until that dialog closes, so Answer must be queued before
 * the click. Its WinForms timer ticks inside the dialog's modal loop, finds the dialog and answers
 * it. Each test gets its own temp folder, with XDG_CONFIG_HOME pointed into it before the window
 * exists; Dispose undoes both.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DalbeTec;
using DalbeTec.Shape;
using DalbeTec.UI;
using Holders;
using Xunit;

/// <summary>
/// The editing and file jobs of the main window, each through the menu item or button the
/// designer wires, with CadView drawn on by mouse moves and clicks. Modal dialogs are answered
/// by a timer, as a user would.
/// </summary>
public class EditingTests : IDisposable
{
    /// <summary>
    /// A new Guid per test instance keeps each test's files apart; Dispose deletes the folder with
    /// everything under it.
    /// </summary>
    readonly string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
    /// <summary>
    /// Holds the value from before the test, or null when the variable was unset; Dispose writes it
    /// back, and writing null removes the variable again.
    /// </summary>
    readonly string config = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
    /// <summary>
    /// One timer serves every Answer call of a test, polling for the dialog every 100 ms.
    /// </summary>
    readonly Timer timer = new Timer { Interval = 100 };
    readonly MainForm2 form;

    public EditingTests()
    {
        Directory.CreateDirectory(dir);
        // The window's session folder goes under the test's own folder.
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(dir, "config"));
        // The window is created only after the variable changes, so it sees the test's folder from
        // its first read on.
        form = new MainForm2();
        form.Show();
        // Pending window messages run here, so the form is fully shown before the test touches
        // CadView.
        Application.DoEvents();
        form.CadView.SnapObject = ESnapObject.None;
    }

    public void Dispose()
    {
        timer.Dispose();
        form.Dispose();
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", config);
        Directory.Delete(dir, true);
    }

    static object Get(object owner, string field)
    {
        // A private field is found only when the object's own runtime type declares it. A name
        // that no type declares gives null from GetField, and GetValue then throws
        // NullReferenceException.
        return owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
    }

    void Click(string item)
    {
        object control = Get(form, item);
        // Menu items and tool buttons are ToolStripItems; anything else is cast to Button, so
        // other control types throw InvalidCastException.
        if (control is ToolStripItem)
        {
            ((ToolStripItem)control).PerformClick();
        }
        else
        {
            ((Button)control).PerformClick();
        }
    }

    /// <summary>
    /// A mouse move, then a left click, at each point.
    /// </summary>
    void Clicks(params int[] xy)
    {
        // xy holds x,y pairs, so its count must be even. For example, Clicks(100, 100, 200, 160)
        // moves and clicks at (100,100), then at (200,160).
        for (int i = 0; i < xy.Length; i += 2)
        {
            foreach (string name in new[] { "OnMouseMove", "OnMouseClick" })
            {
                MouseEventArgs e = new MouseEventArgs(name == "OnMouseMove" ? MouseButtons.None : MouseButtons.Left, 1, xy[i], xy[i + 1], 0);
                // GetMethod also returns protected methods inherited from a base class, so the
                // call works wherever the handler is declared.
                typeof(CadControl).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form.CadView, new object[] { e });
            }
        }
    }

    /// <summary>
    /// Runs answer on the next modal dialog that shows.
    /// </summary>
    void Answer(Action<Form> answer)
    {
        // The handler is declared as null first, so the lambda can refer to itself and
        // unsubscribe.
        EventHandler tick = null;
        tick = (s, e) =>
        {
            // OpenForms lists forms in the order they opened, so taking the last visible modal one
            // answers the innermost of nested dialogs.
            Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
            if (dialog != null)
            {
                // The timer is stopped and the handler unsubscribed before answer runs. An answer
                // that pumps messages or opens another dialog then can't re-enter this handler,
                // and one Answer call answers exactly one dialog.
                timer.Stop();
                timer.Tick -= tick;
                answer(dialog);
            }
        };
        // The caller must queue this before the click that opens the dialog, because that click
        // blocks in ShowDialog. The timer still ticks, since the modal loop pumps its messages.
        timer.Tick += tick;
        timer.Start();
    }

    static void Press(Form dialog, string text)
    {
        // The search covers nested containers through All. First throws when no button has exactly
        // that text.
        Button button = All(dialog).OfType<Button>().First(b => b.Text == text);
        button.PerformClick();
    }

    static System.Collections.Generic.IEnumerable<Control> All(Control control)
    {
        // Walks depth-first, yielding each child before its own children.
        foreach (Control child in control.Controls)
        {
            yield return child;
            foreach (Control inner in All(child))
            {
                yield return inner;
            }
        }
    }

    string Types()
    {
        // Returns the shape types in GetAllShapes order, joined by commas; an empty section gives
        // the empty string.
        return string.Join(",", form.CadView.GetAllShapes().Select(s => s.Type));
    }

    [Fact]
    public void DrawCommandAndClicksDrawARectangleAndABar()
    {
        Click("drawRectangleMenuItem");
        Clicks(100, 100, 200, 160);
        // After toolButtonText, a single click adds the shape that the assert names Bar, and
        // GetAllShapes lists it before the Rectangle.
        Click("toolButtonText");
        Clicks(300, 120);

        Assert.Equal("Bar,Rectangle", Types());
    }

    [Fact]
    public void SectionSavedBehindTheGateOpensAgainThroughOpenDrawing()
    {
        string file = Path.Combine(dir, "section.col");
        Click("toolButtonRectangle");
        Clicks(100, 100, 200, 160);
        ((FileDialog)Get(form, "saveDialog")).FileName = file;
        // Queued first because SaveDrawingAs blocks in the save dialog, which takes the file name
        // preset above.
        Answer(d => Press(d, "Save"));
        // SaveDrawingAs is invoked by reflection rather than through the Save menu item, which
        // shows a message and writes nothing (see the next test).
        typeof(MainForm2).GetMethod("SaveDrawingAs", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
        // The test expects toolButtonCut to leave CadView empty, so the Rectangle found later can
        // only come from the file.
        Click("toolButtonCut");
        Assert.Equal("", Types());

        ((FileDialog)Get(form, "openFileDialog")).FileName = file;
        Answer(d => Press(d, "Open"));
        Click("fileOpenMenuItem");

        Assert.Equal("Rectangle", Types());
        Assert.Equal(file, form.CurrentFilePath);
        Assert.EndsWith("section", form.Text);
    }

    [Fact]
    public void SaveFromTheMenuShowsTheMessageAndWritesNoFile()
    {
        string file = Path.Combine(dir, "section.col");
        Click("toolButtonRectangle");
        Clicks(100, 100, 200, 160);
        ((FileDialog)Get(form, "saveDialog")).FileName = file;
        string caption = null;
        // The message box is closed without a choice; only its caption is kept, for comparison
        // with the resource string.
        Answer(d => { caption = d.Text; d.Close(); });
        Click("fileSaveMenuItem");

        Assert.Equal(ResourceStrings.GetString(16290), caption);
        Assert.False(File.Exists(file));
    }

    [Fact]
    public void MoveAndCopyGoThroughPointEntryForm()
    {
        Click("toolButtonRectangle");
        Clicks(100, 100, 200, 160);
        Click("editSelectAllMenuItem");
        // x is the rectangle's centre before any edit, in the unit coordinates that both later
        // asserts use.
        double x = form.CadView.GetAllShapes()[0].GetCenterPointUnit().X;

        // This answer is for the PointEntryForm that editCopyMenuItem opens: offset 20 in X, 0 in
        // Y, index 1. The asserts expect one copy, at x + 20.
        Answer(d =>
        {
            ((TextBox)Get(d, "pointXTextBox")).Text = "20";
            ((TextBox)Get(d, "pointYTextBox")).Text = "0";
            ((TextBox)Get(d, "pointIndexTextBox")).Text = "1";
            ((PointEntryForm)d).OkButton.PerformClick();
            // Hiding a modal form ends its ShowDialog, so the menu handler returns whether or not
            // OkButton closed the dialog.
            d.Visible = false;
        });
        Click("editCopyMenuItem");
        // For editCutMenuItem the same form takes the line from (0,0) to (0,10), which is the Y
        // axis, on tab 2. The first shape's centre X then goes from x to -x, as a reflection
        // across that line gives.
        Answer(d =>
        {
            ((TextBox)Get(d, "startXTextBox")).Text = "0";
            ((TextBox)Get(d, "startYTextBox")).Text = "0";
            ((TextBox)Get(d, "endXTextBox")).Text = "0";
            ((TextBox)Get(d, "endYTextBox")).Text = "10";
            ((TabControl)Get(d, "tabControl")).SelectedIndex = 2;
            ((PointEntryForm)d).SelectButton.PerformClick();
            d.Visible = false;
        });
        Click("editCutMenuItem");

        Assert.Equal(2, form.CadView.GetAllShapes().Count);
        Assert.Equal(-x, form.CadView.GetAllShapes()[0].GetCenterPointUnit().X, 3);
        Assert.Equal(x + 20, form.CadView.GetAllShapes()[1].GetCenterPointUnit().X, 3);
        // The main window must be enabled again once both dialogs are gone.
        Assert.True(form.Enabled);
    }

    [Fact]
    public void GridSettingsAndAUnitChangeReachCadView()
    {
        // Answers the GridSettingsForm that contextMenuItem19 opens; saveButton is expected to
        // close it, since no Visible = false follows.
        Answer(d =>
        {
            ((TextBox)Get(d, "firstTextBox")).Text = "5";
            ((TextBox)Get(d, "secondTextBox")).Text = "2";
            ((GridSettingsForm)d).saveButton.PerformClick();
        });
        Click("contextMenuItem19");

        Assert.Equal(5, form.CadView.GridSettings.SpacingX);
        Assert.Equal(2, form.CadView.GridSettings.SpacingY);
        Assert.True(form.Enabled);
        // A single click on metricMenuItem must reach both CadView and CadView2.
        Click("metricMenuItem");
        Assert.Equal(UnitSystemWidthGarranix.KN_MM, form.CadView.PrestrainUnitSystem);
        Assert.Equal(UnitSystemWidthGarranix.KN_MM, form.CadView2.PrestrainUnitSystem);
    }

    [Fact]
    public void UndoAfterDeleteBringsTheShapeBack()
    {
        Click("toolButtonRectangle");
        Clicks(100, 100, 200, 160);
        Click("editSelectAllMenuItem");
        // The select-all just before makes the rectangle the shape that gets deleted.
        Click("editDeleteMenuItem");
        Assert.Equal("", Types());

        Click("editUndoMenuItem");

        Assert.Equal("Rectangle", Types());
    }
}
