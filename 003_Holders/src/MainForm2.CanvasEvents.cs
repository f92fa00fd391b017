/*
 * Ties the main form's canvas views to the window title, the status bar, the unit menus and a
 * per-run settings folder. The CurrentFilePath setter recomputes the caption each time it is
 * assigned. OnLoad opens an optional startup file, shows its unit label from unitLabels and then
 * sets the path, so ConfigureUnitTable must have filled the table beforehand. ReloadShapes keeps
 * shapeCopies as clones of the shapes in CadView2. The mouse handlers convert screen points to map
 * coordinates for the status bar, and the unit handlers keep both views and the drop-down on the
 * same unit system.
 */
#region
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

using DalbeTec;
using DalbeTec.Shape;
#endregion
namespace Holders
{
    public partial class MainForm2 : Form
    {
        #region property for current file
        /// <summary>
        /// 当前文件路径
        /// </summary>
        public string CurrentFilePath
        {
            get { return loadedFilePath; }
            set
            {
                // The raw path is stored before the title is built, so the getter returns exactly
                // what was assigned even when that file does not exist.
                loadedFilePath = value;
                string filePath = loadedFilePath;
                string strTitle = ResourceStrings.GetString(5465);
                // A path to an existing file shows its name without the extension: "plan.dwg" has
                // length 8 and ".dwg" has length 4, so Substring(0, 4) gives "plan". Any other
                // value keeps the resource fallback title.
                if (File.Exists(filePath))
                {
                    FileInfo fi = new FileInfo(filePath);
                    strTitle = fi.Name.Substring(0, fi.Name.Length - fi.Extension.Length);
                }
                this.Text = CaptionText + "  - " + strTitle;
            }
        }
        #endregion
        #region functions
        /// <summary>
        /// 制作Shapelist
        /// </summary>
        void ReloadShapes()
        {
            // With no document open, both lists are left untouched.
            if (CurrentDocument != null)
            {
                shapeCopies.Clear();
                shapeList.Clear();
                shapeList = CadView2.GetAllShapes();

                foreach (CadShape shape in shapeList)
                {
                    // One clone per shape in view order, so shapeCopies lines up index for index
                    // with shapeList.
                    shapeCopies.Add(shape.Clone());
                }
            }
        }

        private void SetGridVisible(bool visible)
        {
            ConfirmSelectionAction(visible);
        }
        /// <summary>
        /// 图形界面中显示鼠标位置的坐标
        /// </summary>
        /// <param name="point">鼠标位置</param>
        private void ShowCoordinates(PointF point)
        {
            // Coordinates are converted by CadView and rounded to two decimals, so 12.3456 shows
            // as 12.35.
            MapPoint curMapPoint = CadView.FromScreenPoint2MapPoint(point);
            this.secondStatusLabel.Text = string.Format("({0},{1})", Math.Round(curMapPoint.X, 2), Math.Round(curMapPoint.Y, 2));
        }

        private void OnSelectPanTool(object sender, EventArgs e)
        {
            CadView.GridSettings = layerDialog.Settings;
        }

        private void OnSelectZoomTool(object sender, EventArgs e)
        {
            CadView.SnapObject = exportDialog2.SelectedSnap;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The tabs are switched to index 1 and back to 0, so the first tab ends up selected.
            // suppressPrompt is cleared between the two switches, so the second selection change
            // happens with it false.
            viewTabs.SelectedIndex = 1;
            suppressPrompt = false;
            viewTabs.SelectedIndex = 0;
            CadView2.Font = new Font(ResourceStrings.GetString(1), 9F, FontStyle.Regular);
            CadView2.IsShowAxisLine = true;
            CadView2.IsShowGrid = true;
            promptState.Owner = this;
            promptState.Target = this;
            hasPendingChanges = false;
            hasUnsavedChanges = false;
            // A startup file is opened only when a path was supplied. Any exception from Open or
            // the steps after it puts the fallback title in place and reports the message in an
            // error box.
            if (startupFilePath != null)
            {
                try
                {
                    CadView.Open(startupFilePath);
                    // The drop-down is updated only when the loaded unit system has an entry in
                    // unitLabels.
                    if (unitLabels.ContainsKey(CadView.PrestrainUnitSystem))
                    {
                        layerDropDown.Text = unitLabels[CadView.PrestrainUnitSystem];
                    }
                    // The path is assigned only after Open succeeded, so the caption names a file
                    // that actually loaded.
                    CurrentFilePath = startupFilePath;
                    RefreshControls();
                }
                catch (Exception ex)
                {
                    CurrentFilePath = ResourceStrings.GetString(5465);
                    MessageBox.Show(ex.Message, ResourceStrings.GetString(74), MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        protected override void OnLocationChanged(EventArgs e)
        {
            base.OnLocationChanged(e);
        }

        private void EnsureSettingsFolder()
        {
            string lastPath = "";
            try
            {
                // The root folder sits under the user's ApplicationData folder and is created if
                // it is missing.
                string rootFolder = string.Concat(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), ResourceStrings.GetString(16143));
                if (!Directory.Exists(rootFolder))
                {
                    Directory.CreateDirectory(rootFolder);
                }
                string folderName = ResourceStrings.GetString(16208);
                // Only the first dash-separated group of a new GUID is used as the per-call
                // subfolder name. For example, "3f2a9c1e-…" gives "3f2a9c1e".
                string guidText = Guid.NewGuid().ToString();
                string[] guidParts = guidText.Split(new char[] { '-' }, StringSplitOptions.None);
                string dataFolder = string.Concat(new string[]
                {
                    rootFolder,
                    ResourceStrings.GetString(16221),
                    folderName,
                    ResourceStrings.GetString(16221),
                    guidParts[0],
                    ResourceStrings.GetString(16221)
                });
                // lastPath stops at the named folder and leaves out the GUID subfolder.
                lastPath = string.Concat(rootFolder, ResourceStrings.GetString(16221), folderName);
                // A folder that already has this name is deleted recursively, so DataRoot always
                // starts empty.
                if (Directory.Exists(dataFolder))
                {
                    Directory.Delete(dataFolder, true);
                }
                Directory.CreateDirectory(dataFolder);
                DataRoot = dataFolder;
            }
            catch
            {
            }
            // This runs even when a step above threw. In that case DataRoot keeps whatever value
            // it already had, and that value is still passed to CadView.
            CadView.CadFolderPath = DataRoot;
            lastFilePath = lastPath;
        }

        private void OnMouseDownRecordPoint(object sender, MouseEventArgs e)
        {
            // Unlike the mouse-move handler, this one converts through CadView rather than
            // CadView2, and it also refreshes the controls.
            MapPoint curMapPoint = CadView.FromScreenPoint2MapPoint(e.Location);
            this.secondStatusLabel.Text = string.Format("({0},{1})", Math.Round(curMapPoint.X, 2), Math.Round(curMapPoint.Y, 2));
            RefreshControls();
        }

        public string FormatDistance(double value)
        {
            // Values whose magnitude is above 0.001 are rounded to three decimals, so 2.34567
            // gives "2.346". Smaller magnitudes, including 0 and exactly 0.001, are formatted with
            // the resource format string instead.
            if (Math.Abs(value) > 0.001)
            {
                double rounded = Math.Round(value, 3);
                return rounded.ToString();
            }
            return value.ToString(ResourceStrings.GetString(1621));
        }

        private void OnMouseMoveShowCoordinates(object sender, MouseEventArgs e)
        {
            MapPoint curMapPoint = CadView2.FromScreenPoint2MapPoint(e.Location);
            this.secondStatusLabel.Text = string.Format("({0},{1})", Math.Round(curMapPoint.X, 2), Math.Round(curMapPoint.Y, 2));
        }

        private void OnFormResizeNoop(object sender, EventArgs e)
        {
        }

        private void ConfigureUnitTable()
        {
            // The table is cleared first, so repeated calls rebuild it rather than adding to
            // earlier entries.
            unitLabels.Clear();
            unitLabels.Add(UnitSystemWidthGarranix.Kip_Inch, scientificMenuItem.Text);
            unitLabels.Add(UnitSystemWidthGarranix.Kip_Feet, decimalMenuItem.Text);
            unitLabels.Add(UnitSystemWidthGarranix.KN_MM, metricMenuItem.Text);
            unitLabels.Add(UnitSystemWidthGarranix.KN_M, imperialMenuItem.Text);
            unitLabels.Add(UnitSystemWidthGarranix.LB_Inch, usUnitMenuItem.Text);
            unitLabels.Add(UnitSystemWidthGarranix.LB_Feet, customUnitMenuItem.Text);
            unitLabels.Add(UnitSystemWidthGarranix.N_MM, metricUnitMenuItem.Text);
            unitLabels.Add(UnitSystemWidthGarranix.N_M, imperialUnitMenuItem.Text);
            // The None unit system gets a resource string rather than a menu item's text.
            unitLabels.Add(UnitSystemWidthGarranix.None, ResourceStrings.GetString(16224));
        }
        /// <summary>
        /// 单位设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnUnitSystemMetricClick(object sender, EventArgs e)
        {
            // Both views are set together so they never disagree on units, and the drop-down shows
            // the same menu text that unitLabels holds for N_MM. The next three handlers follow
            // the same pattern.
            CadView.PrestrainUnitSystem = UnitSystemWidthGarranix.N_MM;
            CadView2.PrestrainUnitSystem = UnitSystemWidthGarranix.N_MM;
            layerDropDown.Text = metricUnitMenuItem.Text;
        }

        private void OnUnitSystemImperialClick(object sender, EventArgs e)
        {
            CadView.PrestrainUnitSystem = UnitSystemWidthGarranix.N_M;
            CadView2.PrestrainUnitSystem = UnitSystemWidthGarranix.N_M;
            layerDropDown.Text = imperialUnitMenuItem.Text;
        }

        private void OnUnitSystemUsClick(object sender, EventArgs e)
        {
            CadView.PrestrainUnitSystem = UnitSystemWidthGarranix.LB_Inch;
            CadView2.PrestrainUnitSystem = UnitSystemWidthGarranix.LB_Inch;
            layerDropDown.Text = usUnitMenuItem.Text;
        }

        private void OnUnitSystemCustomClick(object sender, EventArgs e)
        {
            CadView.PrestrainUnitSystem = UnitSystemWidthGarranix.LB_Feet;
            CadView2.PrestrainUnitSystem = UnitSystemWidthGarranix.LB_Feet;
            layerDropDown.Text = customUnitMenuItem.Text;
        }
        #endregion
    }
}
