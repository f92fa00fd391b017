/*
 * Builds one-column tables of field names and runs the open, save-check, initialize and refresh
 * steps for the main form's drawing view. Each Create...Table method collects a list of names,
 * some literal and some read from ResourceStrings, and passes it to BuildTable, which turns each
 * name into one row. The load handler calls OpenDrawing2. Like TrySaveDrawing, it first runs a
 * tool-and-snap guard that may ask the user and reset, then switches to select mode, clears
 * HasChanges and asks CadView.CheckBeforeAnalys whether to go on. InitializeView and RefreshView
 * wrap their steps in try/catch and return HandleError's result on failure.
 */
namespace Holders
{
    using DalbeTec;
    using DalbeTec.UI;
    using DalbeTec.Shape;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class MainForm2 : Form
    {
        private DataTable CreateLayerTable()
        {
            List<string> columnNames = new List<string>();
            // The first row's text is looked up by resource id, so it follows the loaded strings
            // rather than a fixed literal; this table ends up with six rows.
            columnNames.Add(ResourceStrings.Get(19392));
            columnNames.Add("Developed_Developing_Regions");
            columnNames.Add("4_01_GDP");
            columnNames.Add("4_02_GNI_capita_Atlas_method");
            columnNames.Add("4_03_Merchandise_trade_percent");
            columnNames.Add("Country_or_Area");
            return this.BuildTable(columnNames);
        }

        private DataTable CreateBlockTable()
        {
            List<string> columnNames = new List<string>();
            columnNames.Add("Debt");
            columnNames.Add("DebtUSD");
            columnNames.Add("4_03_Merchandise_trade_percent");
            columnNames.Add("Country_or_Area");
            return this.BuildTable(columnNames);
        }

        private DataTable CreateLineTypeTable()
        {
            List<string> columnNames = new List<string>();
            columnNames.Add("DebtUSD");
            columnNames.Add("Total_Expenditure");
            columnNames.Add("Percent_Expenditure_GDP");
            columnNames.Add("4_02_GNI_capita_Atlas_method");
            columnNames.Add("4_03_Merchandise_trade_percent");
            columnNames.Add("Country_or_Area");
            return this.BuildTable(columnNames);
        }

        private DataTable CreateTextTable()
        {
            List<string> columnNames = new List<string>();
            columnNames.Add("Student_Teacher_Ratio_in_Primary_Education");
            columnNames.Add("Enrollment_Rate_Primary");
            columnNames.Add("4_03_Merchandise_trade_percent");
            columnNames.Add(ResourceStrings.Get(20392));
            columnNames.Add("Country_or_Area");
            return this.BuildTable(columnNames);
        }

        private DataTable CreateDimensionTable()
        {
            List<string> columnNames = new List<string>();
            columnNames.Add("Adult_Literacy_Rate");
            columnNames.Add(ResourceStrings.Get(20504));
            columnNames.Add("4_03_Merchandise_trade_percent");
            columnNames.Add(ResourceStrings.Get(20543));
            columnNames.Add("Country_or_Area");
            return this.BuildTable(columnNames);
        }

        private DataTable CreateHatchTable()
        {
            List<string> columnNames = new List<string>();
            columnNames.Add("Student_Teacher_Ratio_in_Primary_Education");
            columnNames.Add("Enrollment_Rate_Secondary");
            columnNames.Add(ResourceStrings.Get(20677));
            columnNames.Add("4_03_Merchandise_trade_percent");
            columnNames.Add(ResourceStrings.Get(20392));
            columnNames.Add("Country_or_Area");
            return this.BuildTable(columnNames);
        }

        private DataTable CreateUcsTable()
        {
            List<string> columnNames = new List<string>();
            columnNames.Add("Adult_Literacy_Rate");
            columnNames.Add("Enrollment_Rate_Higher");
            columnNames.Add(ResourceStrings.Get(20823));
            columnNames.Add("4_03_Merchandise_trade_percent");
            columnNames.Add(ResourceStrings.Get(20543));
            columnNames.Add("Country_or_Area");
            return this.BuildTable(columnNames);
        }

        /// <summary>
        /// Produces a table with a single "Year" column and one row per name, in list order.
        /// Duplicate names become duplicate rows, and an empty list gives a table with the column
        /// but no rows. For example, CreateBlockTable's four names give four rows.
        /// </summary>
        private DataTable BuildTable(List<string> names)
        {
            DataTable table = new DataTable();
            // This is the only column, which is why each row below is written at index 0.
            table.Columns.Add("Year");
            foreach (string str in names)
            {
                // NewRow only creates a row with the table's schema; the row is not part of the
                // table until Rows.Add is called.
                DataRow row = table.NewRow();
                row[0] = str;
                table.Rows.Add(row);
            }
            return table;
        }

        private void HandleLoadRequest(object sender, EventArgs e)
        {
            this.OpenDrawing2();
        }

        private void OpenDrawing2()
        {
            try
            {
                // The guard applies only when the current tool is below both SelectTool and
                // DrawTool and the snap object is below ESnapObject.None. In that case the user
                // gets a Yes/No prompt and the drawing is not opened either way.
                if (this.CadView.CurrentTool < CurrentTool.SelectTool)
                {
                    if (this.CadView.CurrentTool < CurrentTool.DrawTool)
                    {
                        if (this.CadView.SnapObject < ESnapObject.None)
                        {
                            if (MessageBox.Show("EvvaVia kivalasztasa ilyenkor torli az aktualis betu-vonalvastagsag- es pontstilus- valasztast, azonban fogad koordinatat. Folytatja?", "EvvaVia", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                            {
                                return;
                            }
                            // Confirming resets the view and still returns, so the open has to be
                            // requested again.
                            this.ResetAll();
                            return;
                        }
                    }
                }
                // Switches to the select tool and clears the pending-changes flag before the check
                // runs, whatever the check's result.
                this.CadView.CurrentTool = CurrentTool.SelectTool;
                this.HasChanges = false;
                if (this.CadView.CheckBeforeAnalys())
                {
                    if (this.TryInitialize())
                    {
                        // On success the second tab is shown, so viewTabs must hold at least two
                        // pages. Otherwise the indexer throws, and the catch below shows that
                        // message.
                        this.viewTabs.SelectedTab = this.viewTabs.TabPages[1];
                    }
                    else
                    {
                        this.viewTabs.SelectedTab = this.viewTabs.TabPages[0];
                    }
                    this.busyIndicator.Hide();
                }
                else
                {
                    this.busyIndicator.Hide();
                }
            }
            catch (Exception exception)
            {
                // The busy indicator is hidden on the exception path as well, so it is not left
                // visible after a failed open.
                this.busyIndicator.Hide();
                MessageBox.Show(exception.Message, "EvvaVia", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Returns true when the guard prompt is answered or declined, or when an exception is
        /// caught. Past the guard, it returns the negation of CheckBeforeAnalys.
        /// </summary>
        private bool TrySaveDrawing()
        {
            try
            {
                // Unlike OpenDrawing2, the outer bound here is CurrentTool.None, not SelectTool;
                // the inner DrawTool and snap checks are the same.
                if (this.CadView.CurrentTool < CurrentTool.None)
                {
                    if (this.CadView.CurrentTool < CurrentTool.DrawTool)
                    {
                        if (this.CadView.SnapObject < ESnapObject.None)
                        {
                            if (MessageBox.Show("EvvaVia kivalasztasa ilyenkor torli az aktualis betu-vonalvastagsag- es pontstilus- valasztast, azonban fogad koordinatat. Folytatja?", "EvvaVia", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                            {
                                return true;
                            }
                            this.ResetAll();
                            return true;
                        }
                    }
                }
                // Moves to the first tab before the check, so the check runs with that page
                // selected.
                this.viewTabs.SelectedTab = this.viewTabs.TabPages[0];
                this.CadView.CurrentTool = CurrentTool.SelectTool;
                this.HasChanges = false;
                // Past the guard, true means EvvaVia is not initialized and false means it is.
                return !this.CadView.CheckBeforeAnalys();
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "EvvaVia", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return true;
            }
        }

        private bool InitializeView()
        {
            try
            {
                // The steps run in a fixed order: reset, apply settings, explode bars, then build
                // the import. An exception at any step skips the rest and goes to HandleError.
                this.ResetAll();
                this.ApplyDrawingSettings();
                this.CadView2.ExplodeAllBars();
                // cadHost is replaced only after every earlier step has finished without throwing.
                this.cadHost = this.BuildImport();
                // Success reports true; on failure the result comes from HandleError, which is false.
                return true;
            }
            catch (Exception exception)
            {
                return this.HandleError(exception);
            }
        }

        private bool RefreshView()
        {
            try
            {
                // The document is taken from loadedPages before the profile and graph are drawn
                // from it.
                this.Document = this.loadedPages;
                // Both arguments are enum names converted with ToString, so the profile is looked
                // up by unit-system name.
                this.LoadProfile(UnitSystemWidthGarranix.Kip_Inch.ToString(), this.UnitSystem.ToString());
                // An ordinal, case-sensitive match, so only the option #6747 shows the profile panel.
                if (string.Equals(this.Options.Orientation, ResourceStrings.Get(6747)))
                {
                    this.layoutSplit.Panel1.Show();
                    this.PlotProfile();
                }
                else
                {
                    this.layoutSplit.Panel1.Hide();
                    this.BuildGraph();
                }
                // Counts of zero give the resource-454 text in a light colour; any non-zero count
                // switches to black and a count summary.
                if ((this.CurrentDocument.ErrorCount == 0) && (this.CurrentDocument.WarningCount == 0))
                {
                    this.statusLabel.ForeColor = Color.Gainsboro;
                    this.statusLabel.Text = ResourceStrings.Get(454);
                }
                else
                {
                    this.statusLabel.ForeColor = Color.Black;
                    string str = string.Empty;
                    if (this.CurrentDocument.ErrorCount != 0)
                    {
                        // With 2 errors and 3 warnings the text is "2/3" plus the resource-16643
                        // suffix. With errors only it is "2/", and with warnings only it is "3"
                        // plus the suffix.
                        str = str + this.CurrentDocument.ErrorCount + "/";
                    }
                    if (this.CurrentDocument.WarningCount != 0)
                    {
                        str = str + this.CurrentDocument.WarningCount + ResourceStrings.Get(16643);
                    }
                    this.statusLabel.Text = str;
                }
                // Converts the document centre from map coordinates to screen coordinates. The int
                // casts truncate toward zero, so 120.7 becomes 120 and -0.5 becomes 0.
                MapPoint wrldMeasPoint = new MapPoint(this.CurrentDocument.CenterX, this.CurrentDocument.CenterY);
                PointF scrnPoint = this.CadView2.FromMapPoint2ScreenPoint(wrldMeasPoint);
                this.CadView2.OutputCenterPoint = new CadPoint(new Point((int) scrnPoint.X, (int) scrnPoint.Y));
                // The view is enabled only after the data, profile or graph, status and centre
                // have all been set; an exception before this line leaves it unchanged.
                this.CadView2.Enabled = true;
                return true;
            }
            catch (Exception exception)
            {
                return this.HandleError(exception);
            }
        }
    }
}
