/*
 * Event handlers for the drawing form's menus and buttons, plus the code that builds DataTables
 * and writes them to a workbook. Most handlers forward to one drawing or view method, some pass
 * CadView to a helper, and the dialog handlers show modal dialogs, some after loading values from
 * CadView. ExportWorkbook fills rows according to Options, builds a result table, copies the page
 * grid through BuildExportTable, and sends both tables to the workbook writer. BuildLineTable and
 * BuildPolylineTable each give one row per ProfilePoint in the current document.
 */
using DalbeTec;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Holders
{
    public partial class MainForm2 : Form
    {
        private void ConfirmClose(object sender, EventArgs e)
        {
            // When the form is editable, the message box is shown and the method returns early, so
            // SaveDrawingAs runs only when IsReadOnly is true.
            if (!IsReadOnly)
            {
                DialogResult rst = MessageBox.Show(ResourceStrings.Get(16305), ResourceStrings.Get(16290), (MessageBoxButtons)CodeTable.GetInt(10152), (MessageBoxIcon)CodeTable.GetInt(10156));
                return;
            }
            SaveDrawingAs();
        }
        private void HandleReloadClick(object sender, EventArgs e)
        {
            ExportReport();
        }
        private void InitializeSession(object sender, EventArgs e)
        {
            Holder120.Invoke(this);
            StaticHolder1322.Invoke();
        }
        private void SaveLayout(object sender, EventArgs e)
        {
            ZoomToFit();
        }
        private void ResetView(object sender, EventArgs e)
        {
            PanView();
        }
        private void ClearResults(object sender, EventArgs e)
        {
            RotateView();
        }
        private void ZoomToExtents(object sender, EventArgs e)
        {
            ToggleGrid();
        }
        private void PrintPreview(object sender, EventArgs e)
        {
            SetLineTool();
        }
        private void SelectAllLayers(object sender, EventArgs e)
        {
            SetArcTool();
        }
        private void ToggleGrid(object sender, EventArgs e)
        {
            ToggleSnap();
        }
        private void ExportToExcel(object sender, EventArgs e)
        {
            ShowLayers();
        }
        private void ImportFromExcel(object sender, EventArgs e)
        {
            ClearDrawing();
        }

        private void ShowLegend(object sender, EventArgs e)
        {
            Redo();
        }
        private void UpdateStatusBar(object sender, EventArgs e)
        {
            HideHiddenLayers();
        }
        private void CloseViewer(object sender, EventArgs e)
        {
            ShowHiddenLayers();
        }
        private void SetSnapEnabled(object sender, EventArgs e)
        {
            // The second argument is true whenever the code-table value is nonzero.
            StaticHolder68.Invoke(CadView, CodeTable.GetInt(10160) != 0);
        }
        private void ApplyCadSettings(object sender, EventArgs e)
        {
            SingletonHolder1082.Invoke(CadView);
        }
        private void LoadTemplate(object sender, EventArgs e)
        {
            Undo();
        }
        private void ResetCadView(object sender, EventArgs e)
        {
            StaticHolder065.Invoke(CadView);
        }
        private void FitCadToWindow(object sender, EventArgs e)
        {
            StaticHolder99.Invoke(CadView);
        }
        private void ShowSettingsDialog(object sender, EventArgs e)
        {
            DialogResult rst = settingsDialog.ShowDialog();
        }
        private void OpenLayerDialog(object sender, EventArgs e)
        {
            // Values read from CadView are bound before the modal dialog opens, so the dialog
            // starts from the view's current state.
            layerDialog.BindSettings(InstanceHolder116.Invoke(CadView), this);
            DialogResult rst = layerDialog.ShowDialog();
        }
        private void OpenExportDialog(object sender, EventArgs e)
        {
            // The snap value is read from CadView just before the dialog is shown.
            exportDialog2.SetSelectedSnap(InstanceHolder070.Invoke(CadView));
            DialogResult rst = exportDialog2.ShowDialog();
        }
        public void RefreshViews()
        {
            // Values are stored on the chart view before the block library commits, in that order.
            chartView.StoreValues();
            blockLibrary.CommitValue();
        }
        public void RefreshGrid()
        {
            exportDialog.RebuildEntries();
        }
        private void ShowPreviewDialog2(object sender, EventArgs e)
        {
            DialogResult rst = primaryDialog.ShowDialog();
        }

        /// <summary>
        /// Builds a copy of dtIn whose column names get a suffix from result; rows are copied
        /// unchanged by position.
        /// </summary>
        private DataTable BuildExportTable(DataTable dtIn, List<string> result)
        {
            DataTable dt = new DataTable();
            // r starts at one code-table value and grows by another before each column, so the
            // first column reads result at start plus one step. result must hold an entry at every
            // index reached, or the indexer throws.
            int r = CodeTable.GetInt(10164);
            foreach (DataColumn column in dtIn.Columns)
            {
                r += CodeTable.GetInt(10168);
                // Each name joins the source column name, a separator string and the picked entry;
                // two identical names would make Columns.Add throw a DuplicateNameException.
                var str = string.Concat(column.ColumnName, ResourceStrings.Get(18434), result[r]);
                // Adding a column by name alone gives it the string type, so copied values are
                // stored as text.
                var cd = dt.Columns.Add(str);

            }
            foreach (DataRow row in dtIn.Rows)
            {
                // ItemArray keeps column order, so each value lands in the column at the same
                // position as in dtIn.
                var a = dt.Rows.Add(row.ItemArray);
            }

            return dt;


        }

        private void ExportWorkbook(string file)
        {
            DalbeTec.ExcelOperation excel = new DalbeTec.ExcelOperation(file);
            List<string> sheetNames = new List<string>();

            List<DataTable> tables = new List<DataTable>();
            // The as cast yields null when the grid's DataSource is not a DataTable, and
            // BuildExportTable then throws when it reads Columns.
            DataTable dtGrid = PageGrid.DataSource as DataTable;

            DataTable dtResult = null;
            if (Sentinel052.Invoke(Options) == ResourceStrings.Get(6747))
            {
                // Rows are added before the result table is built, so the table builders below see
                // the added rows.
                AddFullSpecRows();
                if (StaticHolder111.Invoke(Options) == ResourceStrings.Get(1588))
                {
                    dtResult = CreateDimensionTable();
                }
                else
                {
                    dtResult = CreateTextTable();
                }

            }
            else
            {
                AddFullSpecRowsWithRepeat();
                if (StaticHolder111.Invoke(Options) == ResourceStrings.Get(1588))
                {
                    dtResult = CreateUcsTable();
                }
                else
                {
                    dtResult = CreateHatchTable();
                }
            }

            // The grid copy goes into tables first and dtResult second, so the writer gets them in
            // that order.
            DataTable dtJ = BuildExportTable(dtGrid, columnFilter);
            tables.Add(dtJ);

            sheetNames.Add(ResourceStrings.Get(3288));
            tables.Add(dtResult);

            // The last argument is true whenever the code-table value is nonzero.
            Sentinel010.Invoke(excel, tables, ResourceStrings.Get(18437), sheetNames, CodeTable.GetInt(10172) != 0);
        }


        private DataTable BuildLineTable()
        {
            DataTable dt = new DataTable();
            // Each column is added by name only, so it is typed as string and the doubles below
            // are stored as their text form.
            DataColumn dc1 = dt.Columns.Add(ResourceStrings.Get(16381));
            DataColumn dc2 = dt.Columns.Add(ResourceStrings.Get(16670));
            DataColumn dc3 = dt.Columns.Add(ResourceStrings.Get(16372));
            DataColumn dc4 = dt.Columns.Add(ResourceStrings.Get(18458));
            // One row is added per entry in CurrentDocument.Lines; an empty list gives a table
            // with headers and no rows.
            foreach (ProfilePoint model in CurrentDocument.Lines)
            {
                double bt = SingletonHolder117.Invoke(Holder080.Invoke(model));
                double bt1 = InstanceHolder065.Invoke(model);
                double bt2 = SingletonHolder0472.Invoke(model);
                double bt3 = Holder030.Invoke(model);
                DataRow row = dt.NewRow();
                // Column positions come from the code table rather than from the column variables
                // above.
                row[CodeTable.GetInt(10176)] = bt;
                row[CodeTable.GetInt(10180)] = bt1;
                row[CodeTable.GetInt(10184)] = bt2;
                row[CodeTable.GetInt(10188)] = bt3;

                dt.Rows.Add(row);
            }
            return dt;
        }

        private DataTable BuildPolylineTable()
        {
            DataTable dt = new DataTable();

            DataColumn dc10 = dt.Columns.Add(ResourceStrings.Get(16670));
            DataColumn dc2 = dt.Columns.Add(ResourceStrings.Get(16715));
            DataColumn dc3 = dt.Columns.Add(ResourceStrings.Get(16724));
            DataColumn dc4 = dt.Columns.Add(ResourceStrings.Get(18473));
            DataColumn dc5 = dt.Columns.Add(ResourceStrings.Get(16372));
            DataColumn dc6 = dt.Columns.Add(ResourceStrings.Get(18458));

            // Nested lists are flattened: every point of every polyline becomes its own row, and
            // an empty polyline adds nothing.
            foreach (List<ProfilePoint> models in CurrentDocument.Polylines)
            {
                foreach (ProfilePoint model in models)
                {
                    double bt1 = InstanceHolder065.Invoke(model);
                    double bt2 = SingletonHolder117.Invoke(Holder080.Invoke(model));
                    double bt3 = InstanceHolder117.Invoke(Holder080.Invoke(model));
                    // The helper's value is divided by one code-table constant and then multiplied
                    // by another; the divisor must be nonzero, or a double division gives infinity
                    // or NaN.
                    double bt4 = SingletonHolder1282.Invoke(model) / CodeTable.GetDouble(10192) * CodeTable.GetDouble(10200);
                    double bt5 = SingletonHolder0472.Invoke(model);
                    double bt6 = Holder030.Invoke(model);
                    DataRow row = dt.NewRow();
                    // As in BuildLineTable, each value is written by a column position taken from
                    // the code table.
                    row[CodeTable.GetInt(10208)] = bt1;
                    row[CodeTable.GetInt(10212)] = bt2;
                    row[CodeTable.GetInt(10216)] = bt3;
                    row[CodeTable.GetInt(10220)] = bt4;
                    row[CodeTable.GetInt(10224)] = bt5;
                    row[CodeTable.GetInt(10228)] = bt6;

                    dt.Rows.Add(row);
                }
            }
            return dt;
        }
    }
}
