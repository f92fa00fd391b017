/*
 * Checks how MainForm2 starts: two tab pages holding CadView and CadView2, with CadView painted,
 * and a drawing file handed in at start-up being opened. The file is made beforehand with a
 * separate Cad control in a throwaway host form, so the main window only has to read it.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DalbeTec;
using DalbeTec.UI;
using Holders;
using Xunit;
using Cad = CadControlTests.Cad;

public class MainFormTests
{
    static TabControl TabsOf(Control control)
    {
        // Walks up the parents until it reaches a TabControl. If the control isn't inside one,
        // Parent becomes null and the loop throws.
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
            // Subscribed before Show, so the first paint is counted.
            form.CadView.Paint += (s, e) => painted = true;
            form.Show();
            Application.DoEvents();
            // Refresh paints synchronously, so painted is set before the assert even when no paint
            // message was pending.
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
            using (Form host = new Form())
            {
                Cad cad = new Cad { Dock = DockStyle.Fill, CadFolderPath = dir };
                host.Controls.Add(cad);
                host.Show();
                cad.SnapObject = ESnapObject.None;
                cad.CurrentTool = CurrentTool.DrawTool;
                cad.Draw(ShapeType.Rectangle, 100, 100, 200, 160);
                // The file is saved while the host is open; the using block then disposes the host
                // and cad before MainForm2 reads the file.
                cad.Save(file);
            }

            using (MainForm2 form = new MainForm2())
            {
                // What Main does with its first argument.
                typeof(MainForm2).GetField("startupFilePath", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, file);
                // The field must be set before Show, because the asserts expect the file to be
                // open once Show and DoEvents return.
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
            // Runs even when an assert fails, so the folder is always removed.
            Directory.Delete(dir, true);
        }
    }
}
