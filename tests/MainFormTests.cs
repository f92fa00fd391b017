using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DalbeTec;
using DalbeTec.UI;
using Holders;
using Xunit;

public class MainFormTests
{
    static TabControl TabsOf(Control control)
    {
        while (!(control is TabControl))
        {
            control = control.Parent;
        }
        return (TabControl)control;
    }

    [Fact]
    public void ProgramStartsWithBothTabsAndTheSectionDrawn()
    {
        using (MainForm2 form = new MainForm2())
        {
            bool painted = false;
            form.CadView.Paint += (s, e) => painted = true;
            form.Show();
            Application.DoEvents();
            form.CadView.Refresh();

            TabControl tabs = TabsOf(form.CadView);
            Assert.Equal(2, tabs.TabPages.Count);
            Assert.True(tabs.TabPages[0].Contains(form.CadView));
            Assert.True(tabs.TabPages[1].Contains(form.CadView2));
            Assert.Equal(0, tabs.SelectedIndex);
            Assert.True(painted);
            form.Close();
        }
    }

    [Fact]
    public void FileGivenAtStartIsOpened()
    {
        string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        string file = Path.Combine(dir, "section.col");
        try
        {
            string dataRoot;
            using (MainForm2 first = new MainForm2())
            {
                first.Show();
                Application.DoEvents();
                first.CadView.SnapObject = ESnapObject.None;
                first.CadView.CurrentTool = CurrentTool.DrawTool;
                first.CadView.DrawType = ShapeType.Rectangle;
                foreach (int x in new[] { 100, 200 })
                {
                    MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, x, x, 0);
                    typeof(CadControl).GetMethod("OnMouseMove", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(first.CadView, new object[] { e });
                    typeof(CadControl).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(first.CadView, new object[] { e });
                }
                // Saved behind the edition gate, as SaveDrawing does to a file that exists.
                File.WriteAllText(file, "");
                first.CurrentFilePath = file;
                typeof(MainForm2).GetMethod("SaveDrawing", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(first, null);
                dataRoot = first.DataRoot;
            }

            using (MainForm2 form = new MainForm2())
            {
                // The section's settings, which LoadProject reads on Opened, go inside the file
                // only when strings 15990, 16013 and 16056 name the folder CadControl packs; under
                // their placeholders they stay in the saving window's folder, given here.
                form.DataRoot = dataRoot;
                // What Main does with its first argument.
                typeof(MainForm2).GetField("startupFilePath", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, file);
                form.Show();
                Application.DoEvents();

                Assert.Equal(file, form.CurrentFilePath);
                Assert.Single(form.CadView.GetAllShapes());
                Assert.Equal(ShapeType.Rectangle, form.CadView.GetAllShapes()[0].Type);
                Assert.EndsWith("section", form.Text);
                form.Close();
            }
        }
        finally
        {
            Directory.Delete(dir, true);
        }
    }
}
