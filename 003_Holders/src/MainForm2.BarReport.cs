/*
 * Builds the bar report table and runs the main form's tab, reset and new-session steps.
 * BuildBarReport gathers every CadSingleBar shape from CadView2 into a new DataTable, under a
 * header row made from that table's own column names. CloneWithHeaderRow copies any table and puts
 * its column names in as the first data row. Changing tabs can send the user back to another tab
 * with a message, and on one tab PromptSaveChanges checks hasPendingChanges. LoadSession calls
 * ResetViews and then CadView.New to start a new session.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DalbeTec;
using DalbeTec.UI;
using DalbeTec.Shape;
using DalbeTec.Data;
using ZedGraph;

namespace Holders
{
    /// <summary>
    /// 软件首页
    /// </summary>
    public partial class MainForm2 : Form
    {
        /// <summary>
        /// 复制表格,并把列名作为第一行数据
        /// </summary>
        /// <param name="source">源表格</param>
        /// <returns>一个 DataTable。</returns>
        public DataTable CloneWithHeaderRow(DataTable source)
        {
            // A null source gives null. A table with no columns still gets one empty header row.
            if (source == null)
                return null;

            // DataColumnCollection.Add(string) makes string-typed columns, so the copy keeps only
            // the source's names and order.
            DataTable dt1 = new DataTable();
            foreach (DataColumn column in source.Columns)
            {
                dt1.Columns.Add(column.ColumnName);
            }

            DataRow record = dt1.NewRow();
            // The header cell index starts at one CodeTable value and moves by another for each
            // column. Which cells are filled depends on both values.
            int index = CodeTable.GetInt(9768);
            foreach (DataColumn column in source.Columns)
            {
                // Inside each name, one character code from CodeTable is swapped for another
                // before the name is stored.
                record[index] = column.ColumnName.Replace((char)CodeTable.GetInt(9776), (char)CodeTable.GetInt(9780));
                index += CodeTable.GetInt(9772);
            }

            dt1.Rows.Add(record);
            foreach (DataRow r in source.Rows)
            {
                // ItemArray puts the values into the new row by position, which works because the
                // new table has the same columns in the same order.
                dt1.Rows.Add(r.ItemArray);
            }

            return dt1;
        }
        public DataTable BuildBarReport()
        {
            DataTable dt = new DataTable();
            DataColumn column = dt.Columns.Add(ResourceStrings.GetString(17968));
            DataColumn column2 = dt.Columns.Add(ResourceStrings.GetString(17977));
            DataColumn column3 = dt.Columns.Add(ResourceStrings.GetString(17980));
            DataColumn column5 = dt.Columns.Add(ResourceStrings.GetString(17983));
            DataColumn column6 = dt.Columns.Add(ResourceStrings.GetString(17992));
            DataRow row = dt.NewRow();
            // Each statement copies the name of the column at one CodeTable index into the header
            // cell at another. The header row is added before the bar rows.
            row[CodeTable.GetInt(9784)] = dt.Columns[CodeTable.GetInt(9788)].ColumnName;
            row[CodeTable.GetInt(9792)] = dt.Columns[CodeTable.GetInt(9796)].ColumnName;
            row[CodeTable.GetInt(9800)] = dt.Columns[CodeTable.GetInt(9804)].ColumnName;
            row[CodeTable.GetInt(9808)] = dt.Columns[CodeTable.GetInt(9812)].ColumnName;
            row[CodeTable.GetInt(9816)] = dt.Columns[CodeTable.GetInt(9820)].ColumnName;
            row[CodeTable.GetInt(9824)] = dt.Columns[CodeTable.GetInt(9828)].ColumnName;
            row[CodeTable.GetInt(9832)] = dt.Columns[CodeTable.GetInt(9836)].ColumnName;
            dt.Rows.Add(row);
            List<CadSingleBar> list = new List<CadSingleBar>();
            List<CadShape> shapeList = this.CadView2.GetAllShapes();
            foreach (CadShape shape in shapeList)
            {
                if (shape is CadSingleBar)
                {
                    list.Add(shape as CadSingleBar);
                }
            }
            // Below the CodeTable threshold, one new default CadSingleBar is added, so the report
            // can still have a data row when no bars are drawn.
            if (list.Count < CodeTable.GetInt(9840))
            {
                list.Add(new CadSingleBar());
            }
            foreach (CadSingleBar bar3 in list)
            {
                DataRow row1 = dt.NewRow();
                string cadId = bar3.Name;
                PointF location = bar3.Location;
                // Location is in screen coordinates. CadView2 turns it into map coordinates, and X
                // and Y are stored as text through ToString with the current culture.
                MapPoint point = this.CadView2.FromScreenPoint2MapPoint(location);
                double pointX = point.X;
                string x = pointX.ToString();
                double pointY = point.Y;
                string y = pointY.ToString();
                CadControl cadControl = this.CadView2;
                double scale = this.CadView2.ZoomScale;
                RectangleF bounds = bar3.Shape;
                // The shape width is multiplied by the zoom scale and divided by a CodeTable
                // divisor. Math.Max lifts the result to a floor value, which is then multiplied by
                // a factor and rounded. A small scaled width is therefore reported as the floor
                // times the factor.
                double length = cadControl.RoundNumber(Math.Max(scale * bounds.Width / CodeTable.GetDouble(9844), CodeTable.GetDouble(9852)) * CodeTable.GetDouble(9860));
                double width = this.CadView2.RoundNumber(bar3.Radius);
                row1[CodeTable.GetInt(9868)] = cadId;
                row1[CodeTable.GetInt(9872)] = x;
                row1[CodeTable.GetInt(9876)] = y;
                row1[CodeTable.GetInt(9880)] = length;
                row1[CodeTable.GetInt(9884)] = width;
                dt.Rows.Add(row1);
            }
            return dt;
        }
        /// <summary>
        /// 切换标签页后的动作
        /// </summary>
        private void OnViewTabChanged(object sender, EventArgs e)
        {
            // With no Document, and unless suppressPrompt is set, this tab cannot be opened. The
            // selection is moved before the message is shown.
            if (this.viewTabs.SelectedIndex == CodeTable.GetInt(9888))
            {
                if (this.Document == null && !this.suppressPrompt)
                {
                    this.viewTabs.SelectedIndex = CodeTable.GetInt(9892);
                    DialogResult result = MessageBox.Show(ResourceStrings.GetString(18011), ResourceStrings.GetString(15967), (MessageBoxButtons)CodeTable.GetInt(9896), (MessageBoxIcon)CodeTable.GetInt(9900));
                }
            }
            // Return here, so the first tab never changes the property grid and never checks for
            // pending changes.
            if (this.viewTabs.SelectedIndex == 0)
            {
                this.firstStatusLabel.Visible = (CodeTable.GetInt(9904) != 0);
                this.secondStatusLabel.Visible = (CodeTable.GetInt(9908) != 0);
                return;
            }
            if (this.viewTabs.SelectedIndex == CodeTable.GetInt(9912))
            {
                this.firstStatusLabel.Visible = (CodeTable.GetInt(9916) != 0);
                this.secondStatusLabel.Visible = (CodeTable.GetInt(9920) != 0);
                this.CadView2.PropertyGridControl.Visible = (CodeTable.GetInt(9924) != 0);
                this.PromptSaveChanges();
            }
        }
        /// <summary>
        /// 提示未保存的更改
        /// </summary>
        private void PromptSaveChanges()
        {
            if (this.CurrentDocument != null)
            {
                if (this.hasPendingChanges)
                {
                    // ResetAll runs before the message is shown. The flag is then reset and the
                    // tab changed, whatever button the user picks.
                    this.ResetAll();
                    DialogResult result = MessageBox.Show(ResourceStrings.GetString(18122), ResourceStrings.GetString(15967), (MessageBoxButtons)CodeTable.GetInt(9928), (MessageBoxIcon)CodeTable.GetInt(9932));
                    this.hasPendingChanges = (CodeTable.GetInt(9936) != 0);
                    this.viewTabs.SelectedIndex = CodeTable.GetInt(9940);
                }
            }
        }
        /// <summary>
        /// 初始化子界面
        /// </summary>
        private void ResetViews()
        {
            // Each sub-view is reset first, and ResetAll comes last.
            this.exportSettings.ResetCurrentEntry();
            this.blockLibrary.ResetValue();
            this.chartView.ResetSettings();
            this.exportDialog.ClearEntries();
            this.ResetAll();
        }
        /// <summary>
        /// 载入会话
        /// </summary>
        private void LoadSession()
        {
            try
            {
                // The tab is moved before ConfirmClose, so it changes even if the user cancels.
                if (this.viewTabs.SelectedIndex != 0)
                {
                    this.viewTabs.SelectedIndex = CodeTable.GetInt(9944);
                }
                if (!this.ConfirmClose())
                    return;
                this.ResetViews();
                this.CadView.New();
                this.CurrentFilePath = ResourceStrings.GetString(5465);
                // The key is checked first because a Dictionary indexer throws on a missing key,
                // so the drop-down text only changes for a known unit system.
                if (this.unitLabels.ContainsKey(this.CadView.PrestrainUnitSystem))
                {
                    this.layerDropDown.Text = this.unitLabels[this.CadView.PrestrainUnitSystem];
                }
                // Both change flags are set after CadView.New, and RefreshControls then shows the
                // new state.
                this.hasUnsavedChanges = (CodeTable.GetInt(9948) != 0);
                this.hasPendingChanges = (CodeTable.GetInt(9952) != 0);
                this.RefreshControls();
            }
            catch
            {
            }
        }
    }
}
