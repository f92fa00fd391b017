/*
 * Handles unit selection, a canvas key shortcut, close confirmation and building a table that
 * summarises the current document for the main form. The four unit handlers share one pattern:
 * each passes a pair of resolved codes to CadView and CadView2 and then updates layerDropDown from
 * its own menu item. ConfirmClose reads hasUnsavedChanges and IsReadOnly and may call SaveDrawing.
 * BuildEntityTable reads CurrentDocument.Segments and CurrentDocument.CheckResults with the same
 * index, so the two collections are treated as parallel lists, giving one row per visited index.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using DalbeTec;
using DalbeTec.UI;
using PMCalc;
using ZedGraph;

namespace Holders
{
    public partial class MainForm2 : Form
    {
        #region Units and checks ===============================

        /// <summary>
        /// The Imperial, Scientific and Decimal handlers below differ from this one only in the
        /// CodeTable keys and the menu item they pass, so keep all four in step when the pattern
        /// changes.
        /// </summary>
        private void SelectMetricUnits(object sender, EventArgs e)
        {
            StaticHolder1332.Invoke(CadView, (UnitSystemWidthGarranix)CodeTable.Resolve(9008));
            StaticHolder1332.Invoke(CadView2, (UnitSystemWidthGarranix)CodeTable.Resolve(9012));
            // Both views are updated before layerDropDown is updated from the chosen menu item.
            StaticHolder1012.Invoke(layerDropDown, SingletonHolder103.Invoke(metricMenuItem));
        }
        private void SelectImperialUnits(object sender, EventArgs e)
        {
            StaticHolder1332.Invoke(CadView, (UnitSystemWidthGarranix)CodeTable.Resolve(9016));
            StaticHolder1332.Invoke(CadView2, (UnitSystemWidthGarranix)CodeTable.Resolve(9020));
            StaticHolder1012.Invoke(layerDropDown, SingletonHolder103.Invoke(imperialMenuItem));
        }
        private void SelectScientificUnits(object sender, EventArgs e)
        {
            StaticHolder1332.Invoke(CadView, (UnitSystemWidthGarranix)CodeTable.Resolve(9024));
            StaticHolder1332.Invoke(CadView2, (UnitSystemWidthGarranix)CodeTable.Resolve(9028));
            StaticHolder1012.Invoke(layerDropDown, SingletonHolder103.Invoke(scientificMenuItem));
        }
        private void SelectDecimalUnits(object sender, EventArgs e)
        {
            StaticHolder1332.Invoke(CadView, (UnitSystemWidthGarranix)CodeTable.Resolve(9032));
            StaticHolder1332.Invoke(CadView2, (UnitSystemWidthGarranix)CodeTable.Resolve(9036));
            StaticHolder1012.Invoke(layerDropDown, SingletonHolder103.Invoke(decimalMenuItem));
        }

        private void HandleCanvasKeyDown(object sender, KeyEventArgs e)
        {
            // Only a key whose value, cast to int, equals the resolved code does anything; every
            // other key is ignored, and the handler never sets Handled on the event.
            if ((int)SingletonHolder0342.Invoke(e) == CodeTable.Resolve(9040))
                Queue.Invoke(CadView, (CurrentTool)CodeTable.Resolve(9044));
        }

        /// <summary>
        /// Returns whether closing may go ahead. With no unsaved changes it returns true without
        /// showing any prompt.
        /// </summary>
        private bool ConfirmClose()
        {
            if (hasUnsavedChanges)
            {
                System.Windows.Forms.DialogResult result = SingletonHolder1172.Call(
                    ResourceStrings.Get(16233),
                    ResourceStrings.Get(16290),
                    (MessageBoxButtons)CodeTable.Resolve(9048),
                    (MessageBoxIcon)CodeTable.Resolve(9052)
                    );

                // OK on the first prompt allows closing at once. Any result other than OK or
                // Cancel also reaches the final return true.
                if (result == DialogResult.OK)
                    return true;
                else if (result == DialogResult.Cancel)
                {
                    // If the document is not read-only, a second prompt decides, and only OK lets
                    // the close continue. If it is read-only, SaveDrawing is called and the method
                    // still returns true.
                    if (!IsReadOnly)
                    {
                        System.Windows.Forms.DialogResult result2 = SingletonHolder1172.Call(
                            ResourceStrings.Get(16305),
                            ResourceStrings.Get(16290),
                    (MessageBoxButtons)CodeTable.Resolve(9068),
                    (MessageBoxIcon)CodeTable.Resolve(9072));
                        return result2 == DialogResult.OK;
                    }
                    else
                        SaveDrawing();
                }
            }

            return true;
        }

        /// <summary>
        /// Returns null instead of throwing if any step fails, so callers must check the result for
        /// null.
        /// </summary>
        private System.Data.DataTable BuildEntityTable()
        {
            try
            {
                System.Data.DataTable dataTable = StaticHolder051.Call();

                // Six columns are created through the same call, each named from a ResourceStrings
                // entry, before any rows are built.
                System.Data.DataColumn NO_Column = Sentinel137.Invoke(Formatter.Invoke(dataTable), ResourceStrings.Get(6691));
                System.Data.DataColumn TOP_NotCalc_Column = Sentinel137.Invoke(Formatter.Invoke(dataTable), ResourceStrings.Get(6696));
                System.Data.DataColumn ApStatus_Column = Sentinel137.Invoke(Formatter.Invoke(dataTable), ResourceStrings.Get(16372));
                System.Data.DataColumn TopLimit_ApStatus_Column = Sentinel137.Invoke(Formatter.Invoke(dataTable), ResourceStrings.Get(16381));
                System.Data.DataColumn BarArrangeStatus_Column = Sentinel137.Invoke(Formatter.Invoke(dataTable), ResourceStrings.Get(16388));
                System.Data.DataColumn RateValue_Column = Sentinel137.Invoke(Formatter.Invoke(dataTable), ResourceStrings.Get(16403));

                if (CurrentDocument != null)
                {
                    // i holds the segment count and li is the index. The start and step both come
                    // from CodeTable, so which indices are visited depends on those values.
                    for (int i = SingletonHolder001.Invoke(CurrentDocument.Segments), li = CodeTable.Resolve(9084); li < i; li += CodeTable.Resolve(9168))
                    {
                        System.Data.DataRow datarow = SingletonHolder0772.Invoke(dataTable);

                        // The first two cells hold the segment's X and Y, each passed through
                        // FormatDistance.
                        SingletonHolder1292.Invoke(datarow, CodeTable.Resolve(9088), FormatDistance(SingletonHolder123.Invoke(CurrentDocument.Segments, li).X));
                        SingletonHolder1292.Invoke(datarow, CodeTable.Resolve(9092), FormatDistance(SingletonHolder123.Invoke(CurrentDocument.Segments, li).Y));

                        // The check result is looked up again by the same index for every test, so
                        // CheckResults must hold an entry for each index visited in Segments.
                        if ((int)StaticHolder56.Invoke(CurrentDocument.CheckResults, li).Status == CodeTable.Resolve(9096)
                            || (int)StaticHolder56.Invoke(CurrentDocument.CheckResults, li).Status == CodeTable.Resolve(9100))
                        {
                            SingletonHolder1292.Invoke(datarow, CodeTable.Resolve(9104), FormatDistance(SingletonHolder0472.Invoke(StaticHolder56.Invoke(CurrentDocument.CheckResults, li).Element)));
                            SingletonHolder1292.Invoke(datarow, CodeTable.Resolve(9108), FormatDistance(Holder030.Invoke(StaticHolder56.Invoke(CurrentDocument.CheckResults, li).Element)));
                        }
                        else
                        {
                            // For any other status, both cells get the same placeholder string
                            // from ResourceStrings.
                            SingletonHolder1292.Invoke(datarow, CodeTable.Resolve(9112), ResourceStrings.Get(16416));
                            SingletonHolder1292.Invoke(datarow, CodeTable.Resolve(9116), ResourceStrings.Get(16416));
                        }

                        // Here and in the next test, default(PMCalc.CheckStatus) is accepted
                        // alongside two resolved codes. A result whose status was never set
                        // therefore still gets formatted values in these cells.
                        if ((int)StaticHolder56.Invoke(CurrentDocument.CheckResults, li).Status == CodeTable.Resolve(9120)
                            || (int)StaticHolder56.Invoke(CurrentDocument.CheckResults, li).Status == CodeTable.Resolve(9124)
                            || StaticHolder56.Invoke(CurrentDocument.CheckResults, li).Status == default(PMCalc.CheckStatus))
                        {
                            SingletonHolder1292.Invoke(datarow, CodeTable.Resolve(9128), FormatDistance(SingletonHolder117.Invoke(Holder080.Invoke(StaticHolder56.Invoke(CurrentDocument.CheckResults, li).Element))));
                        }
                        else
                        {
                            SingletonHolder1292.Invoke(datarow, CodeTable.Resolve(9132), ResourceStrings.Get(16416));
                        }

                        // The last cell has four outcomes: a formatted Value for the statuses
                        // listed here, a separate resource string for each of two other statuses,
                        // and a fallback string for every remaining status.
                        if ((int)StaticHolder56.Invoke(CurrentDocument.CheckResults, li).Status == CodeTable.Resolve(9136)
                            || (int)StaticHolder56.Invoke(CurrentDocument.CheckResults, li).Status == CodeTable.Resolve(9140)
                            || StaticHolder56.Invoke(CurrentDocument.CheckResults, li).Status == default(PMCalc.CheckStatus))
                        {
                            SingletonHolder1292.Invoke(datarow, CodeTable.Resolve(9144), FormatDistance(StaticHolder56.Invoke(CurrentDocument.CheckResults, li).Value));
                        }
                        else if ((int)StaticHolder56.Invoke(CurrentDocument.CheckResults, li).Status == CodeTable.Resolve(9148))
                        {
                            SingletonHolder1292.Invoke(datarow, CodeTable.Resolve(9152), ResourceStrings.Get(16425));
                        }
                        else if ((int)StaticHolder56.Invoke(CurrentDocument.CheckResults, li).Status == CodeTable.Resolve(9156))
                        {
                            SingletonHolder1292.Invoke(datarow, CodeTable.Resolve(9160), ResourceStrings.Get(16442));
                        }
                        else
                        {
                            SingletonHolder1292.Invoke(datarow, CodeTable.Resolve(9164), ResourceStrings.Get(16461));
                        }

                        // The row is appended only after all of its cells have been set.
                        InstanceHolder067.Invoke(Sentinel021.Invoke(dataTable), datarow);
                    }
                }
                else
                {
                    // With no document, one new row is still added without any cells being filled
                    // here, so the returned table is not empty in that case.
                    InstanceHolder067.Invoke(Sentinel021.Invoke(dataTable), SingletonHolder0772.Invoke(dataTable));
                }

                return dataTable;
            }
            catch
            {
                // Any exception, including one raised while adding columns or reading check
                // results, discards the partly built table.
                return null;
            }
        }
        #endregion
    }
}
