/*
 * Holds the main form's menu and toolbar click handlers, most of which forward to a single form
 * method, plus page loading and two handlers that set the scale from the grid. LoadPages runs a
 * fixed sequence: save, view setup, a background worker and busy indicator, then an optional
 * refresh whose result SwitchViewTab uses. The scale and area handlers both use GetSelectedRows to
 * count the grid selection and reject counts outside code-table bounds with a message. They then
 * convert grid values with a UnitConverter before updating the scale. LoadPages shares the
 * pagesLoaded and busyIndicator fields with the rest of the form.
 */
namespace Holders
{
    public partial class MainForm2 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Picks between two code-table values by refreshed (true takes key 10520, false key 10524)
        /// and passes it with viewTabs to Sentinel148; LoadPages supplies RefreshView's result
        /// here. Any exception goes to SingletonHolder1172 with SingletonHolder1302's text for it
        /// and caption string 74, so nothing escapes to the caller.
        /// </summary>
        private void SwitchViewTab(bool refreshed)
        {
            try
            {
                if (refreshed)
                {
                    Sentinel148.Invoke(viewTabs, CodeTable.GetInt(10520));
                }
                else
                {
                    Sentinel148.Invoke(viewTabs, CodeTable.GetInt(10524));
                }
            }
            catch (System.Exception ex)
            {
                SingletonHolder1172.InvokeStatic(SingletonHolder1302.Invoke(ex), ResourceStrings.GetString(74), (System.Windows.Forms.MessageBoxButtons)CodeTable.GetInt(10528), (System.Windows.Forms.MessageBoxIcon)CodeTable.GetInt(10532));
            }
        }

        /// <summary>
        /// A stop from saving or a false from InitializeView ends the run quietly. An exception at
        /// any step is passed through SingletonHolder1302 to Holder039 and then followed by
        /// ResetAll, so callers such as loadPagesMenuItem never see it.
        /// </summary>
        private void LoadPages()
        {
            try
            {
                // Saving comes before the view is set up. If either step fails, the method returns
                // before any worker or busy indicator is created.
                // TrySaveDrawing returns true when the run must stop (refused checks, guard, error).
                bool ok = !TrySaveDrawing();
                if (!ok)
                {
                    return;
                }
                ok = InitializeView();
                if (!ok)
                {
                    return;
                }
                // pagesLoaded comes from a code-table value, not from the worker, and is read
                // again below to decide whether RefreshView runs in this call.
                pagesLoaded = CodeTable.GetInt(10540) != 0;
                // A fresh worker is created on every call, and its two flags and both handlers are
                // set before the check below, so the handlers are already attached by the time
                // StaticHolder007 can receive it.
                System.ComponentModel.BackgroundWorker worker = Sentinel068.InvokeStatic();
                SingletonHolder086.Invoke(worker, CodeTable.GetInt(10544) != 0);
                Validator.Invoke(worker, CodeTable.GetInt(10548) != 0);
                // By the delegate types, LoadPagesInBackground becomes the worker's DoWork handler
                // and OnLoadCompleted its RunWorkerCompleted handler.
                StaticHolder123.Invoke(worker, new System.ComponentModel.DoWorkEventHandler(LoadPagesInBackground));
                InstanceHolder037.Invoke(worker, new System.ComponentModel.RunWorkerCompletedEventHandler(OnLoadCompleted));
                if (!StaticHolder017.Invoke(worker))
                {
                    StaticHolder007.Invoke(worker);
                }
                // A new BusyIndicator replaces whatever the field held from an earlier call; it is
                // created after the worker step and before the pagesLoaded check, so it exists on
                // both paths below.
                busyIndicator = new BusyIndicator();
                Sentinel091.Invoke(busyIndicator);
                // When pagesLoaded is false the method ends here, so RefreshView and SwitchViewTab
                // are not run.
                if (!pagesLoaded)
                {
                    return;
                }
                // RefreshView's result decides which code-table value SwitchViewTab passes on;
                // true selects the one under key 10520.
                ok = RefreshView();
                SwitchViewTab(ok);
            }
            catch (System.Exception ex)
            {
                Holder039.InvokeStatic(SingletonHolder1302.Invoke(ex));
                ResetAll();
            }
        }

        /// <summary>
        /// Each of the nine drawing modes here (dimension, text, line, circle, hatch, rectangle,
        /// polyline, point, ellipse) has a menu item and a toolbar button that call the same
        /// SetDraw...Mode method, so change a mode's behavior in that method, not in either
        /// handler.
        /// </summary>
        private void dimensionMenuItem_Click(object sender, System.EventArgs e)
        {
            SetDrawDimensionMode();
        }

        private void textMenuItem_Click(object sender, System.EventArgs e)
        {
            SetDrawTextMode();
        }

        private void lineMenuItem_Click(object sender, System.EventArgs e)
        {
            SetDrawLineMode();
        }

        private void circleMenuItem_Click(object sender, System.EventArgs e)
        {
            SetDrawCircleMode();
        }

        private void hatchMenuItem_Click(object sender, System.EventArgs e)
        {
            SetDrawHatchMode();
        }

        private void rectangleMenuItem_Click(object sender, System.EventArgs e)
        {
            SetDrawRectangleMode();
        }

        private void polylineMenuItem_Click(object sender, System.EventArgs e)
        {
            SetDrawPolylineMode();
        }

        private void pointMenuItem_Click(object sender, System.EventArgs e)
        {
            SetDrawPointMode();
        }

        private void ellipseMenuItem_Click(object sender, System.EventArgs e)
        {
            SetDrawEllipseMode();
        }

        private void loadSessionMenuItem_Click(object sender, System.EventArgs e)
        {
            LoadSession();
        }

        private void openMenuItem_Click(object sender, System.EventArgs e)
        {
            OpenDrawing();
        }

        private void saveMenuItem_Click(object sender, System.EventArgs e)
        {
            if (!IsReadOnly)
            {
                SingletonHolder1172.InvokeStatic(ResourceStrings.GetString(16305), ResourceStrings.GetString(16290), (System.Windows.Forms.MessageBoxButtons)CodeTable.GetInt(10556), (System.Windows.Forms.MessageBoxIcon)CodeTable.GetInt(10560));
                return;
            }
            SaveDrawing();
        }

        private void exportReportMenuItem_Click(object sender, System.EventArgs e)
        {
            ExportReport();
        }

        private void arcMenuItem_Click(object sender, System.EventArgs e)
        {
            SetArcTool();
        }

        private void snapMenuItem_Click(object sender, System.EventArgs e)
        {
            ToggleSnap();
        }

        private void redoMenuItem_Click(object sender, System.EventArgs e)
        {
            Redo();
        }

        private void layersMenuItem_Click(object sender, System.EventArgs e)
        {
            ShowLayers();
        }

        private void clearMenuItem_Click(object sender, System.EventArgs e)
        {
            ClearDrawing();
        }

        /// <summary>
        /// The flag passed with CadView is read from the code table, so every click sends the same
        /// value rather than flipping the current one.
        /// </summary>
        private void cadOptionMenuItem_Click(object sender, System.EventArgs e)
        {
            StaticHolder68.Invoke(CadView, CodeTable.GetInt(10564) != 0);
        }

        private void cadCommandMenuItem_Click(object sender, System.EventArgs e)
        {
            SingletonHolder1082.Invoke(CadView);
        }

        private void loadPagesMenuItem_Click(object sender, System.EventArgs e)
        {
            LoadPages();
        }

        private void zoomFitMenuItem_Click(object sender, System.EventArgs e)
        {
            ZoomToFit();
        }

        private void panMenuItem_Click(object sender, System.EventArgs e)
        {
            PanView();
        }

        private void rotateMenuItem_Click(object sender, System.EventArgs e)
        {
            RotateView();
        }

        private void gridMenuItem_Click(object sender, System.EventArgs e)
        {
            ToggleGrid();
        }

        /// <summary>
        /// This button calls SetLineTool, a different method from the SetDrawLineMode used by
        /// lineMenuItem and lineButton.
        /// </summary>
        private void lineToolButton_Click(object sender, System.EventArgs e)
        {
            SetLineTool();
        }

        private void dimensionButton_Click(object sender, System.EventArgs e)
        {
            SetDrawDimensionMode();
        }

        private void textButton_Click(object sender, System.EventArgs e)
        {
            SetDrawTextMode();
        }

        private void lineButton_Click(object sender, System.EventArgs e)
        {
            SetDrawLineMode();
        }

        private void circleButton_Click(object sender, System.EventArgs e)
        {
            SetDrawCircleMode();
        }

        private void hatchButton_Click(object sender, System.EventArgs e)
        {
            SetDrawHatchMode();
        }

        private void rectangleButton_Click(object sender, System.EventArgs e)
        {
            SetDrawRectangleMode();
        }

        private void polylineButton_Click(object sender, System.EventArgs e)
        {
            SetDrawPolylineMode();
        }

        private void pointButton_Click(object sender, System.EventArgs e)
        {
            SetDrawPointMode();
        }

        private void ellipseButton_Click(object sender, System.EventArgs e)
        {
            SetDrawEllipseMode();
        }

        private void exportSettingsMenuItem_Click(object sender, System.EventArgs e)
        {
            // The stored exportSettings field goes to the same Sentinel091 call that LoadPages
            // uses for its busy indicator; the handlers below do likewise with their own fields,
            // so each click reuses one instance instead of creating one.
            Sentinel091.Invoke(exportSettings);
        }

        private void blockLibraryMenuItem_Click(object sender, System.EventArgs e)
        {
            Sentinel091.Invoke(blockLibrary);
        }

        private void chartMenuItem_Click(object sender, System.EventArgs e)
        {
            Sentinel091.Invoke(chartView);
        }

        private void exportDialogMenuItem_Click(object sender, System.EventArgs e)
        {
            Sentinel091.Invoke(exportDialog);
        }

        private void aboutMenuItem_Click(object sender, System.EventArgs e)
        {
            Sentinel091.Invoke(aboutDialog);
        }

        private void helpMenuItem_Click(object sender, System.EventArgs e)
        {
            Sentinel091.Invoke(helpDialog);
        }

        /// <summary>
        /// Walks the enumerator Sentinel074 returns for what SingletonHolder0902 gives from
        /// PageGrid, casting each element to a DataGridViewCell and taking SingletonHolder025's
        /// value for it. A value is added only when InstanceHolder046 returns false for the list
        /// and that value. With nothing to walk, the list comes back empty, which the callers then
        /// test against their lower bound.
        /// </summary>
        private System.Collections.Generic.List<int> GetSelectedRows()
        {
            System.Collections.Generic.List<int> rows = Sentinel023.InvokeStatic();
            System.Windows.Forms.DataGridViewCell cell;
            System.Collections.IEnumerator cells = Sentinel074.Invoke(SingletonHolder0902.Invoke(PageGrid));
            try
            {
                while (Sentinel044.Invoke(cells))
                {
                    // An element that is not a DataGridViewCell throws InvalidCastException here;
                    // the finally block still disposes the enumerator before the exception
                    // propagates.
                    cell = (System.Windows.Forms.DataGridViewCell)Holder065.Invoke(cells);
                    if (!InstanceHolder046.Invoke(rows, SingletonHolder025.Invoke(cell)))
                    {
                        StaticHolder031.Invoke(rows, SingletonHolder025.Invoke(cell));
                    }
                }
            }
            finally
            {
                // Matches foreach cleanup: the enumerator is disposed only when it implements
                // IDisposable, and this also runs when the loop exits by exception.
                System.IDisposable disposable = cells as System.IDisposable;
                if (disposable != null)
                {
                    Holder116.Invoke(disposable);
                }
            }
            return rows;
        }

        /// <summary>
        /// Uses the selected list only for its count; the value converted comes from a grid entry
        /// at a code-table index, not from the selected rows. There is no try here, so a failed
        /// read or conversion propagates out of the click event.
        /// </summary>
        private void scaleMenuItem_Click(object sender, System.EventArgs e)
        {
            System.Collections.Generic.List<int> rows = GetSelectedRows();
            // A count below the lower bound shows string 20949 and one above the upper bound shows
            // 21020, both with caption 74; either case returns before any conversion.
            if (Sentinel086.Invoke(rows) < CodeTable.GetInt(10568))
            {
                SingletonHolder1172.InvokeStatic(ResourceStrings.GetString(20949), ResourceStrings.GetString(74), (System.Windows.Forms.MessageBoxButtons)CodeTable.GetInt(10572), (System.Windows.Forms.MessageBoxIcon)CodeTable.GetInt(10576));
                return;
            }
            if (Sentinel086.Invoke(rows) > CodeTable.GetInt(10580))
            {
                SingletonHolder1172.InvokeStatic(ResourceStrings.GetString(21020), ResourceStrings.GetString(74), (System.Windows.Forms.MessageBoxButtons)CodeTable.GetInt(10584), (System.Windows.Forms.MessageBoxIcon)CodeTable.GetInt(10588));
                return;
            }
            // The converter is built from the form's current UnitSystem and a fixed unit system
            // taken from the code table, and ConvertScale's result goes straight to
            // UpdateScaleWithinRange.
            UnitConverter converter = new UnitConverter(SingletonHolder078.Invoke(UnitSystem), SingletonHolder078.Invoke((DalbeTec.UnitSystemWidthGarranix)CodeTable.GetInt(10592)));
            double value = converter.ConvertScale(Holder141.InvokeStatic(SingletonHolder078.Invoke(InstanceHolder097.Invoke(InstanceHolder143.Invoke(StaticHolder81.Invoke(InstanceHolder107.Invoke(PageGrid), CodeTable.GetInt(10596)))))));
            UpdateScaleWithinRange(value);
        }

        /// <summary>
        /// Uses the same count checks and converter setup as scaleMenuItem, but two lengths feed a
        /// ProfileSegment whose AreaCalculator result becomes the new scale. The empty catch
        /// discards every exception, so a failure at any step skips UpdateScale and shows no
        /// message.
        /// </summary>
        private void areaMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                System.Collections.Generic.List<int> rows = GetSelectedRows();
                if (Sentinel086.Invoke(rows) < CodeTable.GetInt(10600))
                {
                    SingletonHolder1172.InvokeStatic(ResourceStrings.GetString(20949), ResourceStrings.GetString(74), (System.Windows.Forms.MessageBoxButtons)CodeTable.GetInt(10604), (System.Windows.Forms.MessageBoxIcon)CodeTable.GetInt(10608));
                    return;
                }
                if (Sentinel086.Invoke(rows) > CodeTable.GetInt(10612))
                {
                    SingletonHolder1172.InvokeStatic(ResourceStrings.GetString(21020), ResourceStrings.GetString(74), (System.Windows.Forms.MessageBoxButtons)CodeTable.GetInt(10616), (System.Windows.Forms.MessageBoxIcon)CodeTable.GetInt(10620));
                    return;
                }
                UnitConverter converter = new UnitConverter(SingletonHolder078.Invoke(UnitSystem), SingletonHolder078.Invoke((DalbeTec.UnitSystemWidthGarranix)CodeTable.GetInt(10624)));
                double first = converter.ConvertLength(Holder141.InvokeStatic(SingletonHolder078.Invoke(InstanceHolder097.Invoke(InstanceHolder143.Invoke(StaticHolder81.Invoke(InstanceHolder107.Invoke(PageGrid), CodeTable.GetInt(10628)))))));
                // A uniaxial row's moment is about X; its table holds phi where a biaxial one holds My.
                double second = Loader.Call(Sentinel052.Invoke(Options), ResourceStrings.GetString(6747)) ? 0 : converter.ConvertLength(Holder141.InvokeStatic(SingletonHolder078.Invoke(InstanceHolder097.Invoke(InstanceHolder143.Invoke(StaticHolder81.Invoke(InstanceHolder107.Invoke(PageGrid), CodeTable.GetInt(10632)))))));
                // second is zero when the Loader.Call check on Options and string 6747 is true, so
                // the segment then carries only the first length.
                AreaCalculator calculator = new AreaCalculator(new ProfileSegment(first, second));
                // The calculator result is divided by the key 10636 value and then multiplied by
                // the key 10644 value, left to right; for example a result of 200 with divisor 4
                // and factor 2 gives 200 / 4 * 2 = 100.
                double scale = StaticHolder038.Invoke(calculator) / CodeTable.GetDouble(10636) * CodeTable.GetDouble(10644);
                UpdateScale(scale);
            }
            catch
            {
            }
        }
    }
}
