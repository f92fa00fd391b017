/*
 * Builds the data tables shown in the form's two grids and draws curves on a ZedGraph control.
 * RefreshGrids uses two option values to pick one of four table builders and puts the result in
 * PageGrid; DetailGrid always gets a report built from CurrentDocument. BuildPointTable makes a
 * seven-column table with one row per point of the current document, holding formatted coordinates
 * and check results, with placeholder strings where a status gives no value. RenderCurve stores
 * its arguments in form fields so PlotCurves can redraw later from the same data, and ResetGraph
 * and ResetAll clear those fields.
 */
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using PMCalc;
using ZedGraph;

namespace Holders
{	
	public partial class MainForm2 : Form
	{
        /// <summary>
        /// If any step throws, the method returns null instead of a partial table, and RefreshGrids
        /// passes that null straight on to PageGrid.
        /// </summary>
        private System.Data.DataTable BuildPointTable()
        {
            try
            {
                DataTable table = StaticHolder051.Call();
                // The seven columns are added before any row is created, so each row made from
                // this table has all seven.
                DataColumn column1 = table.Columns.Add(ResourceStrings.GetString(6701));
                DataColumn column2 = table.Columns.Add(ResourceStrings.GetString(6729));
                DataColumn column3 = table.Columns.Add(ResourceStrings.GetString(6738));
                DataColumn column4 = table.Columns.Add(ResourceStrings.GetString(16372));
                DataColumn column5 = table.Columns.Add(ResourceStrings.GetString(16484));
                DataColumn column6 = table.Columns.Add(ResourceStrings.GetString(16388));
                DataColumn column7 = table.Columns.Add(ResourceStrings.GetString(16489));
                // With no document, the table still gets exactly one row, created by the same call
                // used in the loop but left unfilled.
                if (CurrentDocument != null)
                {
                    // The count comes from CurrentDocument.Points, and the start index and step
                    // come from CodeTable, so each visited index reads both Points and
                    // CheckResults at that same position.
                    for (int count = SingletonHolder001.Invoke(CurrentDocument.Points), index = CodeTable.GetInt(9352); index < count; index += CodeTable.GetInt(9440))
                    {
                        DataRow row = SingletonHolder0772.Invoke(table);
                        // The X, Y and Z coordinates of the same point each pass through
                        // FormatDistance, so they share one display format.
                        SingletonHolder1292.Invoke(row, CodeTable.GetInt(9356), FormatDistance(SingletonHolder123.Invoke(CurrentDocument.Points, index).X));
                        SingletonHolder1292.Invoke(row, CodeTable.GetInt(9360), FormatDistance(SingletonHolder123.Invoke(CurrentDocument.Points, index).Y));
                        SingletonHolder1292.Invoke(row, CodeTable.GetInt(9364), FormatDistance(SingletonHolder123.Invoke(CurrentDocument.Points, index).Z));
                        // Only two status codes give the next two cells values taken from the
                        // check result's Element; any other status puts the same placeholder
                        // string in both cells.
                        if ((int)StaticHolder56.Invoke(CurrentDocument.CheckResults, index).Status == CodeTable.GetInt(9368) || (int)StaticHolder56.Invoke(CurrentDocument.CheckResults, index).Status == CodeTable.GetInt(9372))
                        {
                            SingletonHolder1292.Invoke(row, CodeTable.GetInt(9376), FormatDistance(SingletonHolder0472.Invoke(StaticHolder56.Invoke(CurrentDocument.CheckResults, index).Element)));
                            SingletonHolder1292.Invoke(row, CodeTable.GetInt(9380), FormatDistance(Holder030.Invoke(StaticHolder56.Invoke(CurrentDocument.CheckResults, index).Element)));
                        }
                        else
                        {
                            SingletonHolder1292.Invoke(row, CodeTable.GetInt(9384), ResourceStrings.GetString(16416));
                            SingletonHolder1292.Invoke(row, CodeTable.GetInt(9388), ResourceStrings.GetString(16416));
                        }
                        // A status of 0 also counts here alongside the two coded statuses, so a
                        // result with status 0 still shows a formatted value in this cell.
                        if ((int)StaticHolder56.Invoke(CurrentDocument.CheckResults, index).Status == CodeTable.GetInt(9392) || ((int)StaticHolder56.Invoke(CurrentDocument.CheckResults, index).Status == CodeTable.GetInt(9396) || StaticHolder56.Invoke(CurrentDocument.CheckResults, index).Status == 0))
                        {
                            SingletonHolder1292.Invoke(row, CodeTable.GetInt(9400), FormatDistance(SingletonHolder071.Invoke(Holder080.Invoke(StaticHolder56.Invoke(CurrentDocument.CheckResults, index).Element))));
                        }
                        else
                        {
                            SingletonHolder1292.Invoke(row, CodeTable.GetInt(9404), ResourceStrings.GetString(16416));
                        }
                        // This cell has a four-way choice: the formatted Value for two coded
                        // statuses or status 0, one of two specific strings for two other codes,
                        // and a third string for every remaining status.
                        if ((int)StaticHolder56.Invoke(CurrentDocument.CheckResults, index).Status == CodeTable.GetInt(9408) || ((int)StaticHolder56.Invoke(CurrentDocument.CheckResults, index).Status == CodeTable.GetInt(9412) || StaticHolder56.Invoke(CurrentDocument.CheckResults, index).Status == 0))
                        {
                            SingletonHolder1292.Invoke(row, CodeTable.GetInt(9416), FormatDistance(StaticHolder56.Invoke(CurrentDocument.CheckResults, index).Value));
                        }
                        else if ((int)StaticHolder56.Invoke(CurrentDocument.CheckResults, index).Status == CodeTable.GetInt(9420))
                        {
                            SingletonHolder1292.Invoke(row, CodeTable.GetInt(9424), ResourceStrings.GetString(16425));
                        }
                        else if ((int)StaticHolder56.Invoke(CurrentDocument.CheckResults, index).Status == CodeTable.GetInt(9428))
                        {
                            SingletonHolder1292.Invoke(row, CodeTable.GetInt(9432), ResourceStrings.GetString(16442));
                        }
                        else
                        {
                            SingletonHolder1292.Invoke(row, CodeTable.GetInt(9436), ResourceStrings.GetString(16461));
                        }
                        // The row is added to the table only after all of its cells have been set.
                        InstanceHolder067.Invoke(Sentinel021.Invoke(table), row);
                    }
                }
                else
                {
                    InstanceHolder067.Invoke(Sentinel021.Invoke(table), SingletonHolder0772.Invoke(table));
                }
                return table;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// The first option picks between the summary/entity pair and the point/detail pair, and
        /// the second option picks within whichever pair was chosen.
        /// </summary>
        private void RefreshGrids()
        {
            DataTable table = null;
            if (Loader.Call(Sentinel052.Invoke(Options), ResourceStrings.GetString(6747)))
            {
                if (Loader.Call(StaticHolder111.Invoke(Options), ResourceStrings.GetString(1588)))
                {
                    table = BuildSummaryTable2();
                }
                else
                {
                    table = BuildEntityTable();
                }
            }
            else if (Loader.Call(StaticHolder111.Invoke(Options), ResourceStrings.GetString(1588)))
            {
                table = BuildPointTable();
            }
            else
            {
                table = BuildDetailTable2();
            }
            InstanceHolder124.Invoke(PageGrid, table);
            // This grid is rebuilt on every call, even when CurrentDocument is null.
            InstanceHolder124.Invoke(DetailGrid, SystemReport.BuildSystemReport(CurrentDocument));
        }
       
       

        /// <summary>
        /// The pane is cleared before the two reference fields are nulled, so a later PlotCurves
        /// passes null curves to RenderCurve.
        /// </summary>
        private void ResetGraph(ZedGraphControl graphControl)
        {
            StaticHolder090.Invoke(StaticHolder106.Invoke(SingletonHolder0162.Invoke(graphControl)));

            SingletonHolder1242.Invoke(graphControl);

            ActiveCurve = null;
            CurveList = null;
        }
        /// <summary>
        /// The document, session and grids are cleared first, and the graph is reset last.
        /// </summary>
        private void ResetAll()
        {
            CurrentDocument = null;
            Document = null;
            ActiveSession = null;
            StaticHolder110.Invoke(CadView2);
            ControlEnabler.Invoke(CadView2, CodeTable.GetInt(9444) != 0);
            InstanceHolder124.Invoke(DetailGrid, null);
            InstanceHolder124.Invoke(PageGrid, null);

            ResetGraph(GraphView);
        }

        /// <summary>
        /// Any exception is swallowed, including the one the foreach in RenderCurve throws when
        /// CurveList is null after a reset, so the graph is then left as it was.
        /// </summary>
        public void PlotCurves(ZedGraphControl graphControl)
        {
            try
            {
                RenderCurve(graphControl, ActiveCurve, CurveList, Sentinel037.Call(), CurveLabel, XAxisTitle, YAxisTitle);
            }
            catch { }
        }


        /// <summary>
        /// The arguments are saved first so that PlotCurves can repeat this call with the same
        /// curve, list, label and titles.
        /// </summary>
        private void RenderCurve(ZedGraphControl graphControl, PointPairList curve, List<PointPairList> curves, Color color, string label, string xTitle, string yTitle)
        {
            ActiveCurve = curve;
            CurveList = curves;
            CurveLabel = label;
            XAxisTitle = xTitle;
            YAxisTitle = yTitle;

            GraphPane pane = SingletonHolder0162.Invoke(graphControl);
            // The main curve carries the label and the given color, and its symbol type comes from
            // CodeTable.
            LineItem mainLine = SingletonHolder035.Invoke(pane, label, curve, color, (SymbolType)CodeTable.GetInt(9448));
            // The pane title is set empty, while the two axes get the given titles.
            Holder115.Invoke(InstanceHolder099.Invoke(pane), "");
            Holder115.Invoke(Sentinel061.Invoke(InstanceHolder077.Invoke(pane)), xTitle);
            Holder115.Invoke(Sentinel061.Invoke(StaticHolder1212.Invoke(pane)), yTitle);

            foreach (PointPairList points in curves)
            {
                // Each extra curve is added without a label, using a color from SingletonHolder098
                // and a value from CodeTable on its line.
                LineItem line = SingletonHolder035.Invoke(pane, "", points, SingletonHolder098.Call(), (SymbolType)CodeTable.GetInt(9452));
                InstanceHolder056.Invoke(SingletonHolder0742.Invoke(line), CodeTable.GetValue(9456));
            }

            // The main line's settings are applied after the extra curves are added, and the two
            // control calls that follow run only after every curve is in place.
            InstanceHolder096.Invoke(SingletonHolder065.Invoke(mainLine), CodeTable.GetValue(9460));
            SingletonHolder1332.Invoke(SingletonHolder065.Invoke(mainLine), CodeTable.GetInt(9464) != 0);
            SingletonHolder115.Invoke(graphControl);
            SingletonHolder1242.Invoke(graphControl);
        }
     }
}
