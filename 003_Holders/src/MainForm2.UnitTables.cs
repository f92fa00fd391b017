/*
 * Builds the DataTables the form uses for unit-dependent column headers and fixed rows, and passes
 * stored settings to the two CAD views. The three unit-table builders choose unit strings from
 * ResourceStrings by switching on this.UnitSystem. Each then gets a table from StaticHolder051 and
 * calls Sentinel137 once per column, passing a header string; most headers come from Holder091
 * applied to a key string and a unit string. BuildDefaultRows and AppendColumnRows fill rows
 * rather than columns. ApplyDrawingSettings ends by calling ApplyStoredFileSettings, and both
 * build a string from this.DataRoot with key 17919.
 */
namespace Holders
{
    using DalbeTec;
    using DalbeTec.UI;
    using PMCalc;
    using System;
    using System.Collections;
    using System.Data;
    using System.Windows.Forms;
    using ZedGraph;

    public partial class MainForm2 : Form
    {
        /// <summary>
        /// Chooses four unit strings, then requests six DataColumns in a fixed order. The first has
        /// header key 17202 alone, two take str under different header keys, and the last three
        /// take str2, str3 and str4 one each.
        /// </summary>
        private DataTable BuildFullUnitTable()
        {
            string str;
            string str2;
            string str3;
            string str4;
            switch (this.UnitSystem)
            {
                case UnitSystemWidthGarranix.Kip_Feet:
                    str = ResourceStrings.GetString(16916);
                    str2 = ResourceStrings.GetString(5519);
                    str3 = ResourceStrings.GetString(16935);
                    str4 = ResourceStrings.GetString(16952);
                    break;

                case UnitSystemWidthGarranix.Kip_Inch:
                    str = ResourceStrings.GetString(16973);
                    str2 = ResourceStrings.GetString(5596);
                    str3 = ResourceStrings.GetString(16992);
                    str4 = ResourceStrings.GetString(17009);
                    break;

                case UnitSystemWidthGarranix.KN_M:
                    str = ResourceStrings.GetString(17030);
                    str2 = ResourceStrings.GetString(5660);
                    str3 = ResourceStrings.GetString(17045);
                    str4 = ResourceStrings.GetString(17060);
                    break;

                case UnitSystemWidthGarranix.KN_MM:
                    str = ResourceStrings.GetString(17077);
                    str2 = ResourceStrings.GetString(5720);
                    str3 = ResourceStrings.GetString(17096);
                    str4 = ResourceStrings.GetString(17113);
                    break;

                // The cases from WidthGarranix5 to WidthGarranix6 reuse the first three keys of
                // WidthGarranix1, 0, 3 and 2 respectively. Only the fourth key differs, so a change
                // to a shared key affects both members of the pair.
                case UnitSystemWidthGarranix.LB_Feet:
                    str = ResourceStrings.GetString(16916);
                    str2 = ResourceStrings.GetString(5519);
                    str3 = ResourceStrings.GetString(16935);
                    str4 = ResourceStrings.GetString(17132);
                    break;

                case UnitSystemWidthGarranix.LB_Inch:
                    str = ResourceStrings.GetString(16973);
                    str2 = ResourceStrings.GetString(5596);
                    str3 = ResourceStrings.GetString(16992);
                    str4 = ResourceStrings.GetString(17151);
                    break;

                case UnitSystemWidthGarranix.N_M:
                    str = ResourceStrings.GetString(17030);
                    str2 = ResourceStrings.GetString(5660);
                    str3 = ResourceStrings.GetString(17045);
                    str4 = ResourceStrings.GetString(17170);
                    break;

                case UnitSystemWidthGarranix.N_MM:
                    str = ResourceStrings.GetString(17077);
                    str2 = ResourceStrings.GetString(5720);
                    str3 = ResourceStrings.GetString(17096);
                    str4 = ResourceStrings.GetString(17185);
                    break;

                // Any unit system not listed falls back to exactly the keys of WidthGarranix0.
                default:
                    str = ResourceStrings.GetString(16973);
                    str2 = ResourceStrings.GetString(5596);
                    str3 = ResourceStrings.GetString(16992);
                    str4 = ResourceStrings.GetString(17009);
                    break;
            }
            // Every branch of the switch, the default included, assigns all four strings, which is
            // why these locals can be read here without initial values.
            DataTable table = StaticHolder051.Call();
            DataColumn column = Sentinel137.Invoke(Formatter.Invoke(table), ResourceStrings.GetString(17202));
            // These two headers pair str with keys 17223 and 17234. BuildShortUnitTable repeats
            // both pairs unchanged, so those headers match between the two tables for the same
            // unit system.
            DataColumn column2 = Sentinel137.Invoke(Formatter.Invoke(table), Holder091.Call(ResourceStrings.GetString(17223), str));
            DataColumn column3 = Sentinel137.Invoke(Formatter.Invoke(table), Holder091.Call(ResourceStrings.GetString(17234), str));
            DataColumn column4 = Sentinel137.Invoke(Formatter.Invoke(table), Holder091.Call(ResourceStrings.GetString(17245), str2));
            DataColumn column5 = Sentinel137.Invoke(Formatter.Invoke(table), Holder091.Call(ResourceStrings.GetString(17254), str3));
            // str4 is the only string whose key differs within each Kip/LB and KN/N pair, so this
            // is the one header that tells those systems apart.
            DataColumn column6 = Sentinel137.Invoke(Formatter.Invoke(table), Holder091.Call(ResourceStrings.GetString(17275), str4));
            return table;
        }

        /// <summary>
        /// Like the full table, but with two unit strings instead of four, giving five columns. The
        /// last two both take str2, under keys 17393 and 17404.
        /// </summary>
        private DataTable BuildShortUnitTable()
        {
            string str;
            string str2;
            switch (this.UnitSystem)
            {
                // Each branch picks the same str key as the full table's str for the same system;
                // only the str2 keys are specific to the short and label tables.
                case UnitSystemWidthGarranix.Kip_Feet:
                    str = ResourceStrings.GetString(16916);
                    str2 = ResourceStrings.GetString(17290);
                    break;

                case UnitSystemWidthGarranix.Kip_Inch:
                    str = ResourceStrings.GetString(16973);
                    str2 = ResourceStrings.GetString(17305);
                    break;

                case UnitSystemWidthGarranix.KN_M:
                    str = ResourceStrings.GetString(17030);
                    str2 = ResourceStrings.GetString(17320);
                    break;

                case UnitSystemWidthGarranix.KN_MM:
                    str = ResourceStrings.GetString(17077);
                    str2 = ResourceStrings.GetString(17333);
                    break;

                // LB_Feet shares str with Kip_Feet but has its own str2 key, so the two systems
                // still differ in the last two headers.
                case UnitSystemWidthGarranix.LB_Feet:
                    str = ResourceStrings.GetString(16916);
                    str2 = ResourceStrings.GetString(17348);
                    break;

                case UnitSystemWidthGarranix.LB_Inch:
                    str = ResourceStrings.GetString(16973);
                    str2 = ResourceStrings.GetString(17363);
                    break;

                // Unlike the full table, WidthGarranix7 here shares both keys with WidthGarranix3.
                case UnitSystemWidthGarranix.N_M:
                    str = ResourceStrings.GetString(17030);
                    str2 = ResourceStrings.GetString(17320);
                    break;

                case UnitSystemWidthGarranix.N_MM:
                    str = ResourceStrings.GetString(17077);
                    str2 = ResourceStrings.GetString(17378);
                    break;

                // Unlisted unit systems get the WidthGarranix0 keys.
                default:
                    str = ResourceStrings.GetString(16973);
                    str2 = ResourceStrings.GetString(17305);
                    break;
            }
            DataTable table = StaticHolder051.Call();
            DataColumn column = Sentinel137.Invoke(Formatter.Invoke(table), ResourceStrings.GetString(17202));
            DataColumn column2 = Sentinel137.Invoke(Formatter.Invoke(table), Holder091.Call(ResourceStrings.GetString(17223), str));
            DataColumn column3 = Sentinel137.Invoke(Formatter.Invoke(table), Holder091.Call(ResourceStrings.GetString(17234), str));
            DataColumn column4 = Sentinel137.Invoke(Formatter.Invoke(table), Holder091.Call(ResourceStrings.GetString(17393), str2));
            DataColumn column5 = Sentinel137.Invoke(Formatter.Invoke(table), Holder091.Call(ResourceStrings.GetString(17404), str2));
            return table;
        }

        /// <summary>
        /// Uses the same per-system key choices as BuildShortUnitTable, including the default
        /// matching Kip_Inch. The switches are separate copies, so a key changed in one leaves the
        /// other as it was. The table has three columns: key 17202 alone, then str under key 17415
        /// and str2 under key 17430.
        /// </summary>
        private DataTable BuildLabelUnitTable()
        {
            string str;
            string str2;
            switch (this.UnitSystem)
            {
                case UnitSystemWidthGarranix.Kip_Feet:
                    str = ResourceStrings.GetString(16916);
                    str2 = ResourceStrings.GetString(17290);
                    break;

                case UnitSystemWidthGarranix.Kip_Inch:
                    str = ResourceStrings.GetString(16973);
                    str2 = ResourceStrings.GetString(17305);
                    break;

                case UnitSystemWidthGarranix.KN_M:
                    str = ResourceStrings.GetString(17030);
                    str2 = ResourceStrings.GetString(17320);
                    break;

                case UnitSystemWidthGarranix.KN_MM:
                    str = ResourceStrings.GetString(17077);
                    str2 = ResourceStrings.GetString(17333);
                    break;

                case UnitSystemWidthGarranix.LB_Feet:
                    str = ResourceStrings.GetString(16916);
                    str2 = ResourceStrings.GetString(17348);
                    break;

                case UnitSystemWidthGarranix.LB_Inch:
                    str = ResourceStrings.GetString(16973);
                    str2 = ResourceStrings.GetString(17363);
                    break;

                // As in the short table, N_M takes KN_M's keys, so these two systems get identical
                // headers here.
                case UnitSystemWidthGarranix.N_M:
                    str = ResourceStrings.GetString(17030);
                    str2 = ResourceStrings.GetString(17320);
                    break;

                case UnitSystemWidthGarranix.N_MM:
                    str = ResourceStrings.GetString(17077);
                    str2 = ResourceStrings.GetString(17378);
                    break;

                default:
                    str = ResourceStrings.GetString(16973);
                    str2 = ResourceStrings.GetString(17305);
                    break;
            }
            DataTable table = StaticHolder051.Call();
            DataColumn column = Sentinel137.Invoke(Formatter.Invoke(table), ResourceStrings.GetString(17202));
            DataColumn column2 = Sentinel137.Invoke(Formatter.Invoke(table), Holder091.Call(ResourceStrings.GetString(17415), str));
            DataColumn column3 = Sentinel137.Invoke(Formatter.Invoke(table), Holder091.Call(ResourceStrings.GetString(17430), str2));
            return table;
        }

        /// <summary>
        /// Returns a one-column table of fixed rows: three rows when includeExtraRows is false and
        /// seven when it is true. Each row comes from SingletonHolder0772 for the table and is
        /// given a resource string at a CodeTable index by SingletonHolder1292. Only after that is
        /// it passed, with Sentinel021's result, to InstanceHolder067.
        /// </summary>
        private DataTable BuildDefaultRows(bool includeExtraRows)
        {
            DataTable table = StaticHolder051.Call();
            DataColumn column = Sentinel137.Invoke(Formatter.Invoke(table), ResourceStrings.GetString(17445));
            DataRow dr = SingletonHolder0772.Invoke(table);
            SingletonHolder1292.Invoke(dr, CodeTable.GetInt(9708), ResourceStrings.GetString(17450));
            DataRow row2 = SingletonHolder0772.Invoke(table);
            SingletonHolder1292.Invoke(row2, CodeTable.GetInt(9712), ResourceStrings.GetString(17509));
            DataRow row3 = SingletonHolder0772.Invoke(table);
            SingletonHolder1292.Invoke(row3, CodeTable.GetInt(9716), ResourceStrings.GetString(17574));
            // The three base rows are handed over only after all three are filled, in the order
            // dr, row2, row3.
            InstanceHolder067.Invoke(Sentinel021.Invoke(table), dr);
            InstanceHolder067.Invoke(Sentinel021.Invoke(table), row2);
            InstanceHolder067.Invoke(Sentinel021.Invoke(table), row3);
            // When this is true, the four extra rows are filled and handed over in the same way,
            // and they come after the three base rows.
            if (includeExtraRows)
            {
                DataRow row4 = SingletonHolder0772.Invoke(table);
                SingletonHolder1292.Invoke(row4, CodeTable.GetInt(9720), ResourceStrings.GetString(17679));
                DataRow row5 = SingletonHolder0772.Invoke(table);
                SingletonHolder1292.Invoke(row5, CodeTable.GetInt(9724), ResourceStrings.GetString(17736));
                DataRow row6 = SingletonHolder0772.Invoke(table);
                SingletonHolder1292.Invoke(row6, CodeTable.GetInt(9728), ResourceStrings.GetString(17799));
                DataRow row7 = SingletonHolder0772.Invoke(table);
                SingletonHolder1292.Invoke(row7, CodeTable.GetInt(9732), ResourceStrings.GetString(17856));
                InstanceHolder067.Invoke(Sentinel021.Invoke(table), row4);
                InstanceHolder067.Invoke(Sentinel021.Invoke(table), row5);
                InstanceHolder067.Invoke(Sentinel021.Invoke(table), row6);
                InstanceHolder067.Invoke(Sentinel021.Invoke(table), row7);
            }
            return table;
        }

        /// <summary>
        /// Works through the views in order. A flag, true when CodeTable.GetInt(9736) is nonzero,
        /// goes to CadView2's PropertyGridControl. One string built from DataRoot and key 17919
        /// then goes to both CadView and CadView2, and after that CadView2's tool is set.
        /// </summary>
        private void ApplyDrawingSettings()
        {
            Holder023.Invoke(this.CadView2.PropertyGridControl, CodeTable.GetInt(9736) != 0);
            string str = Holder091.Call(this.DataRoot, ResourceStrings.GetString(17919));
            SingletonHolder106.Invoke(this.CadView, str);
            Sentinel038.Invoke(this.CadView2, str);
            // The CodeTable integer is cast straight to CurrentTool; a C# enum cast does not check
            // that the value matches a defined member.
            Queue.Invoke(this.CadView2, (CurrentTool) CodeTable.GetInt(9740));
            SingletonHolder0032.Invoke(StaticHolder1342.Invoke(this.CadView2));
            // Runs last, after both views are set up. It rebuilds the key-17919 string from
            // DataRoot rather than receiving str.
            this.ApplyStoredFileSettings();
        }

        /// <summary>
        /// Builds three strings from DataRoot with keys 17919, 17938 and 17957. Each one is acted
        /// on only when its own check passes, and the checks are independent, so a failed check
        /// skips just that step.
        /// </summary>
        private void ApplyStoredFileSettings()
        {
            string str = Holder091.Call(this.DataRoot, ResourceStrings.GetString(17919));
            string str2 = Holder091.Call(this.DataRoot, ResourceStrings.GetString(17938));
            string path = Holder091.Call(this.DataRoot, ResourceStrings.GetString(17957));
            // The key-17957 string is tested with StaticHolder11 and handled first. It is passed
            // to Holder095 together with a flag that is true when CodeTable.GetInt(9744) is
            // nonzero.
            if (StaticHolder11.Call(path))
            {
                Holder095.Call(path, CodeTable.GetInt(9744) != 0);
            }
            // str and str2 go through the same Holder002 test and SingletonHolder1152 call, str
            // first.
            if (Holder002.Call(str))
            {
                SingletonHolder1152.Call(str);
            }
            if (Holder002.Call(str2))
            {
                SingletonHolder1152.Call(str2);
            }
        }

        /// <summary>
        /// Builds one new row holding one string for each column of the given table, then hands it
        /// to StaticHolder14 with the position CodeTable.GetInt(9764). It returns the table
        /// instance it received, not a new one.
        /// </summary>
        public DataTable AppendColumnRows(DataTable table)
        {
            DataRow row = SingletonHolder0772.Invoke(table);
            // The write index starts at CodeTable.GetInt(9748) and grows by CodeTable.GetInt(9752)
            // per column. With start s and step d, three columns are written at s, s + d and s +
            // 2d.
            int index = CodeTable.GetInt(9748);
            // The enumerator is driven by hand in the shape of a foreach loop: Sentinel044 decides
            // whether to continue, and Holder065 supplies the current item, which is cast to
            // DataColumn.
            IEnumerator enumerator = InstanceHolder130.Invoke(Formatter.Invoke(table));
            try
            {
                while (Sentinel044.Invoke(enumerator))
                {
                    DataColumn column = (DataColumn) Holder065.Invoke(enumerator);
                    // The stored value is StaticHolder10 applied to StaticHolder066 of the column,
                    // with two characters taken from CodeTable entries 9756 and 9760.
                    SingletonHolder1292.Invoke(row, index, StaticHolder10.Invoke(StaticHolder066.Invoke(column), (char) CodeTable.GetInt(9756), (char) CodeTable.GetInt(9760)));
                    index += CodeTable.GetInt(9752);
                }
            }
            finally
            {
                // Because this is in a finally block, the enumerator is passed to Holder116 even
                // when a step in the loop throws, but only if it implements IDisposable.
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                {
                    Holder116.Invoke(disposable);
                }
            }
            // If the table has no columns, the loop body never runs, and the row still reaches
            // StaticHolder14 with no values written.
            StaticHolder14.Invoke(Sentinel021.Invoke(table), row, CodeTable.GetInt(9764));
            return table;
        }
    }
}
