/*
 * Adds a "Save Data" command to the ZedGraph chart's context menu, after removing the items tagged
 * set_custom, set_scale, set_ylin and set_ylog. Clicking it exports the active curve's points to a
 * spreadsheet through an ExcelOperation object. Other helpers set the HasChanges flag and then
 * call OnStateChanged, reload the project, or gather page, block and chart settings into a list
 * that is saved after an export table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZedGraph;
namespace Holders
{
    public partial class MainForm2 : Form
    {
        /// <summary>Add commands to the chart context menu.</summary>
        /// <param name="sender">The chart whose context menu is being built</param>
        /// <param name="menuStrip">Chart context menu</param>
        /// <param name="mousePt">Mouse position within the chart (not used)</param>
        /// <param name="objState">Mouse position relative to the objects in the chart (not used)</param>
        private void BuildContextMenu(
          ZedGraphControl sender,
          ContextMenuStrip menuStrip,
          Point mousePt,
          ZedGraphControl.ContextMenuObjectState objState)
        {
            // Keeps the chart that raised the menu event as the preview plot.
            this.PreviewPlotControl = sender;
            // Walks backwards so RemoveAt does not shift items not yet visited. With five items,
            // removing index 3 leaves indexes 0 to 2 where they were.
            for (int index = menuStrip.Items.Count - 1; index >= 0; --index)
            {
                // The cast throws InvalidCastException on a tag that is not a string. A null tag
                // matches none of the names and is kept.
                string tag = (string)menuStrip.Items[index].Tag;
                if (tag == "set_custom" || tag == "set_scale" || tag == "set_ylin" || tag == "set_ylog")
                    menuStrip.Items.RemoveAt(index);
            }
            // The command is built each time the menu opens. Its Click handler reaches
            // ExportToExcel through OnExportClicked.
            ToolStripMenuItem control = new ToolStripMenuItem();
            control.Name = "Save Data";
            control.Text = "Save Data";
            control.Tag = "save_data";
            control.Click += new EventHandler(this.OnExportClicked);
            menuStrip.Items.Add(control);
        }

        private void RefreshControls()
        {
            this.OnStateChanged();
        }

        public void ExportToExcel()
        {
            try
            {
                // The cursor is reset both after the dialog and in the catch, so it is restored
                // whether the export succeeds, is cancelled or throws.
                this.Cursor = Cursors.WaitCursor;
                this.saveDialog.Title = "Choose a file name to write";
                if (this.saveDialog.ShowDialog() == DialogResult.OK)
                {
                    string str = this.saveDialog.FileName;
                    // A new exporter is created for each chosen file name and kept in the field.
                    this.excelExporter = new DalbeTec.ExcelOperation(str);
                    List<DataTable> p0 = new List<DataTable>();
                    List<string> collection = new List<string>();
                    // Only the active curve is exported. Without one, no table is added, nothing
                    // is written and no message is shown.
                    if (this.ActiveCurve != null)
                    {
                        DataTable dataTable = new DataTable();
                        // Both column names come from the axis titles, so equal titles make the
                        // second Add throw. The catch below reports the error.
                        dataTable.Columns.Add(this.XAxisTitle);
                        dataTable.Columns.Add(this.YAxisTitle);
                        foreach (PointPair pointPair in this.ActiveCurve)
                        {
                            DataRow row = dataTable.NewRow();
                            // Each point becomes one row, with X in column 0 and Y in column 1.
                            row[0] = pointPair.X;
                            row[1] = pointPair.Y;
                            dataTable.Rows.Add(row);
                        }
                        p0.Add(dataTable);
                        // Sheet captions run parallel to the table list, so caption i belongs to
                        // table i.
                        collection.Add("***Data from Scavenge Pressure Chart");
                    }
                    // Cancelling the dialog or having no curve skips the write and the success
                    // message.
                    if (p0.Count > 0)
                    {
                        this.excelExporter.ToExcelMultiSheets(p0, collection.ToArray());
                        MessageBox.Show("Saved to Excel.", "File Saved to Excel", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show("The data was not saved.\n" + ex.Message, "Save Data", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>Save the graph data to a spreadsheet.</summary>
        protected void OnExportClicked(object sender, EventArgs e)
        {
            this.ExportToExcel();
        }

        public void SetExportEnabled(bool val)
        {
        }

        private void ApplyExportEnabled()
        {
            // Enabling sets HasChanges to true and disabling sets it to false. Each then calls
            // OnStateChanged.
            this.HasChanges = true;
            this.OnStateChanged();
        }

        private void OnStateChanged()
        {
        }

        private void ApplyExportDisabled()
        {
            this.HasChanges = false;
            this.OnStateChanged();
        }

        private void ResetChart()
        {
            // Resetting the chart reloads the whole project.
            this.LoadProject();
        }

        private void WriteExportHeaders()
        {
            // The export table is saved only when the dialog builds one. The settings list below
            // is saved either way.
            DataTable table = this.exportDialog.BuildExportTable();
            if (table != null)
            {
                this.SaveTable(table);
            }
            // Values are added in a fixed order: orientation, paper size, tax type, cap, price,
            // rate, then width, height, four margins and three show flags, 15 entries in all.
            // Whatever reads the saved list depends on this order.
            List<string> values = new List<string>();
            values.Add(this.exportSettings.CurrentEntry.Orientation);
            values.Add(this.exportSettings.CurrentEntry.PaperSize);
            values.Add(this.blockLibrary.CurrentValue.TaxType);
            values.Add(this.blockLibrary.CurrentValue.Cap.ToString());
            values.Add(this.blockLibrary.CurrentValue.Price.ToString());
            values.Add(this.blockLibrary.CurrentValue.Rate.ToString());
            values.Add(this.chartView.Settings.Width.ToString());
            values.Add(this.chartView.Settings.Height.ToString());
            values.Add(this.chartView.Settings.MarginLeft.ToString());
            values.Add(this.chartView.Settings.MarginRight.ToString());
            values.Add(this.chartView.Settings.MarginTop.ToString());
            values.Add(this.chartView.Settings.MarginBottom.ToString());
            values.Add(this.chartView.Settings.ShowGrid.ToString());
            values.Add(this.chartView.Settings.ShowLegend.ToString());
            values.Add(this.chartView.Settings.ShowTitle.ToString());
            this.SaveList(values);
        }
    }
}
