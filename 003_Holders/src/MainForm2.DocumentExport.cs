/*
 * Turns the current document's items into System.Data.DataTable rows and writes them to an Excel
 * file, as either a summary export or a detail export. BuildSummaryTable3 builds a row for each
 * entry of CurrentDocument.Items, while BuildDetailTable walks every group in
 * CurrentDocument.ItemGroups and builds a row for each item inside it, with extra size columns.
 * ExportSummary and ExportDetail first run their spec-row step and then test Options against one
 * resource string to choose either those builders or an alternate pair. They filter the first
 * table through BuildExportTable with columnFilter and pass both tables, with a sheet name list,
 * to the Excel call. GetUnitHeaders maps UnitSystem to a pair of header strings.
 */
using System.Collections.Generic;

namespace Holders
{
    public partial class MainForm2 : System.Windows.Forms.Form
    {
        /// <summary>
        /// 生成清单数据
        /// </summary>
        /// <returns></returns>
        private System.Data.DataTable BuildSummaryTable3()
        {
            //生成列表表头
            System.Data.DataTable dataTable = StaticHolder051.Call();


            // Each value below is placed by an integer from CodeTable rather than through these
            // column variables, so the order in which the four columns are created here must stay
            // in step with those integers.
            System.Data.DataColumn RoomName = Sentinel137.Invoke(Formatter.Invoke(dataTable), ResourceStrings.Get(16484));
            System.Data.DataColumn TileName = Sentinel137.Invoke(Formatter.Invoke(dataTable), ResourceStrings.Get(16677));
            System.Data.DataColumn SingleSpec = Sentinel137.Invoke(Formatter.Invoke(dataTable), ResourceStrings.Get(16372));
            System.Data.DataColumn LayedArea = Sentinel137.Invoke(Formatter.Invoke(dataTable), ResourceStrings.Get(18458));

            // An empty Items collection yields a table that has only its header columns and no
            // rows.
            foreach (GeometryItem tilesetting in CurrentDocument.Items)
            {

                // Width comes from applying SingletonHolder117 to the result of Holder080, which
                // is the same pair BuildDetailTable uses for its width column.
                double calwidth = SingletonHolder117.Invoke(Holder080.Invoke(tilesetting));
                double pavementcontent = InstanceHolder065.Invoke(tilesetting);
                double singleArea = SingletonHolder0472.Invoke(tilesetting);

                double layedArea = Holder030.Invoke(tilesetting);

                //添加表格行
                System.Data.DataRow dr = SingletonHolder0772.Invoke(dataTable);
                SingletonHolder1292.Invoke(dr, CodeTable.GetInt32(10232), calwidth);
                SingletonHolder1292.Invoke(dr, CodeTable.GetInt32(10236), pavementcontent);
                SingletonHolder1292.Invoke(dr, CodeTable.GetInt32(10240), singleArea);
                SingletonHolder1292.Invoke(dr, CodeTable.GetInt32(10244), layedArea);
                // The filled row is handed to the collection taken from the table only after all
                // four values are set.
                InstanceHolder067.Invoke(Sentinel021.Invoke(dataTable), dr);
            }
            return dataTable;

        }

        /// <summary>
        /// 生成明细数据
        /// </summary>
        /// <returns></returns>
        private System.Data.DataTable BuildDetailTable()
        {
            //生成列表表头
            System.Data.DataTable dataTable = StaticHolder051.Call();


            // Six columns are created here against four in the summary, so the row writes below
            // use their own set of CodeTable integers, which must match this order.
            System.Data.DataColumn TileName = Sentinel137.Invoke(Formatter.Invoke(dataTable), ResourceStrings.Get(16677));
            System.Data.DataColumn TileL = Sentinel137.Invoke(Formatter.Invoke(dataTable), ResourceStrings.Get(16733));
            System.Data.DataColumn TileH = Sentinel137.Invoke(Formatter.Invoke(dataTable), ResourceStrings.Get(16740));
            System.Data.DataColumn TileArea = Sentinel137.Invoke(Formatter.Invoke(dataTable), ResourceStrings.Get(18473));
            System.Data.DataColumn SingleSpec = Sentinel137.Invoke(Formatter.Invoke(dataTable), ResourceStrings.Get(16372));
            System.Data.DataColumn LayedArea = Sentinel137.Invoke(Formatter.Invoke(dataTable), ResourceStrings.Get(18458));

            // The nested loops flatten the groups, so rows follow group order and then item order
            // within each group; for example, groups of 2 and 3 items give 5 rows, and an empty
            // group adds none.
            foreach (System.Collections.Generic.List<GeometryItem> slot in CurrentDocument.ItemGroups)
            {
                foreach (GeometryItem layedTile in slot)
                {
                    double pavementcontent = InstanceHolder065.Invoke(layedTile);
                    double tilewidth = SingletonHolder117.Invoke(Holder080.Invoke(layedTile));
                    // Height applies InstanceHolder117 to the same Holder080 result that gives the
                    // width through SingletonHolder117.
                    double tileheight = InstanceHolder117.Invoke(Holder080.Invoke(layedTile));

                    // The item's raw value is divided by one CodeTable double and then multiplied
                    // by another, so the stored figure is the raw value scaled by their ratio; for
                    // example, raw 12, divisor 4 and multiplier 3 give 9.
                    double tilesquare = SingletonHolder1282.Invoke(layedTile) / CodeTable.GetDouble(10248) * CodeTable.GetDouble(10256);
                    double singleArea = SingletonHolder0472.Invoke(layedTile);

                    double layedArea = Holder030.Invoke(layedTile);

                    //添加表格行
                    System.Data.DataRow dr = SingletonHolder0772.Invoke(dataTable);
                    // Unlike the summary, the first cell written here holds pavementcontent, with
                    // width and height following it.
                    SingletonHolder1292.Invoke(dr, CodeTable.GetInt32(10264), pavementcontent);
                    SingletonHolder1292.Invoke(dr, CodeTable.GetInt32(10268), tilewidth);
                    SingletonHolder1292.Invoke(dr, CodeTable.GetInt32(10272), tileheight);
                    SingletonHolder1292.Invoke(dr, CodeTable.GetInt32(10276), tilesquare);
                    SingletonHolder1292.Invoke(dr, CodeTable.GetInt32(10280), singleArea);
                    SingletonHolder1292.Invoke(dr, CodeTable.GetInt32(10284), layedArea);
                    InstanceHolder067.Invoke(Sentinel021.Invoke(dataTable), dr);
                }
            }
            return dataTable;

        }

        /// <summary>
        /// 导出表格 清单
        /// </summary>
        private void ExportSummary(string filePath)
        {
            // The Excel object is created from filePath before any table is built, and it is the
            // first argument of the final export call.
            DalbeTec.ExcelOperation excel = Holder070.Call(filePath);

            System.Collections.Generic.List<string> sheetNames = SingletonHolder1072.Call();//工作表名字
            System.Collections.Generic.List<System.Data.DataTable> dts = StaticHolder79.Call();//表格中要写入的数据
            System.Data.DataTable dt1 = null;
            System.Data.DataTable dt2 = null;
            // This step runs before the branch, so whichever pair of builders is chosen runs after
            // it.
            AddShortSpecRows();
            // The branch rests only on comparing a value taken from Options with one resource
            // string; when that check fails, the line and block tables are used instead.
            if (Loader.Call(StaticHolder111.Invoke(Options), ResourceStrings.Get(1588)))
            {
                dt1 = BuildSummaryTable3();
                dt2 = BuildSummaryTable();
            }
            else
            {
                dt1 = BuildLineTable();
                dt2 = CreateBlockTable();
            }
            // Only the first table passes through BuildExportTable with columnFilter; dt2 is added
            // to dts exactly as it was built.
            System.Data.DataTable dt1format = BuildExportTable(dt1, columnFilter);

            // The order of dts matters, because the filtered first table is added before dt2.
            Holder090.Invoke(dts, dt1format);


            InstanceHolder109.Invoke(sheetNames, ResourceStrings.Get(18490));
            // dts now holds two tables but sheetNames holds one name. The Excel call below
            // receives the same resource string again, and its final flag is true when the
            // CodeTable integer is non-zero.
            Holder090.Invoke(dts, dt2);


            //导出excel
            Sentinel010.Invoke(excel, dts, ResourceStrings.Get(18490), sheetNames, CodeTable.GetInt32(10288) != 0);

        }

        /// <summary>
        /// 导出表格 明细
        /// </summary>
        private void ExportDetail(string filePath)
        {
            DalbeTec.ExcelOperation excel = Holder070.Call(filePath);

            System.Collections.Generic.List<string> sheetNames = SingletonHolder1072.Call();//工作表名字
            System.Collections.Generic.List<System.Data.DataTable> dts = StaticHolder79.Call();//表格中要写入的数据
            System.Data.DataTable dt1 = null;
            System.Data.DataTable dt2 = null;
            // The flow matches ExportSummary, but it uses AddSpecRowsWithCode, the detail and
            // layer builders or the polyline and line-type builders, and its own sheet name
            // string.
            AddSpecRowsWithCode();
            if (Loader.Call(StaticHolder111.Invoke(Options), ResourceStrings.Get(1588)))
            {
                dt1 = BuildDetailTable();
                dt2 = CreateLayerTable();
            }
            else
            {
                dt1 = BuildPolylineTable();
                dt2 = CreateLineTypeTable();
            }
            System.Data.DataTable dt1format = BuildExportTable(dt1, columnFilter);

            Holder090.Invoke(dts, dt1format);


            InstanceHolder109.Invoke(sheetNames, ResourceStrings.Get(18535));
            // The Excel call below reads its final flag from a different CodeTable integer than
            // the one the summary export uses.
            Holder090.Invoke(dts, dt2);


            //导出excel
            Sentinel010.Invoke(excel, dts, ResourceStrings.Get(18535), sheetNames, CodeTable.GetInt32(10292) != 0);

        }

        #region 工具类
        /// <summary>
        /// 获取单位表头
        /// </summary>
        /// <returns></returns>
        private System.Collections.Generic.List<string> GetUnitHeaders()
        {
            // Both headers start empty, but every case, default included, assigns both of them
            // before they are used.
            string secondHeader = "";
            string firstHeader = "";
            // Systems that share a length unit share the second header: the two Feet systems, the
            // two Inch systems, the two M systems and the two MM systems each reuse one string,
            // while each system gets its own first header.
            switch (UnitSystem)
            {
                case DalbeTec.UnitSystemWidthGarranix.Kip_Feet:
                    secondHeader = ResourceStrings.Get(16916);
                    firstHeader = ResourceStrings.Get(17290);
                    break;
                case DalbeTec.UnitSystemWidthGarranix.Kip_Inch:
                    secondHeader = ResourceStrings.Get(16973);
                    firstHeader = ResourceStrings.Get(17305);
                    break;
                case DalbeTec.UnitSystemWidthGarranix.KN_M:
                    secondHeader = ResourceStrings.Get(17030);
                    firstHeader = ResourceStrings.Get(18580);
                    break;
                case DalbeTec.UnitSystemWidthGarranix.KN_MM:
                    secondHeader = ResourceStrings.Get(17077);
                    firstHeader = ResourceStrings.Get(17333);
                    break;
                case DalbeTec.UnitSystemWidthGarranix.LB_Feet:
                    secondHeader = ResourceStrings.Get(16916);
                    firstHeader = ResourceStrings.Get(17348);
                    break;
                case DalbeTec.UnitSystemWidthGarranix.LB_Inch:
                    secondHeader = ResourceStrings.Get(16973);
                    firstHeader = ResourceStrings.Get(17363);
                    break;
                case DalbeTec.UnitSystemWidthGarranix.N_M:
                    secondHeader = ResourceStrings.Get(17030);
                    firstHeader = ResourceStrings.Get(17320);
                    break;
                case DalbeTec.UnitSystemWidthGarranix.N_MM:
                    secondHeader = ResourceStrings.Get(17077);
                    firstHeader = ResourceStrings.Get(17378);
                    break;
                // Any value not listed falls back to the same pair of headers as Kip_Inch.
                default:
                    secondHeader = ResourceStrings.Get(16973);
                    firstHeader = ResourceStrings.Get(17305);
                    break;
            }
            // The list holds the first header followed by the second; for example, N_MM yields
            // string 17378 and then string 17077.
            System.Collections.Generic.List<string> headers = SingletonHolder1072.Call();
            InstanceHolder109.Invoke(headers, firstHeader);
            InstanceHolder109.Invoke(headers, secondHeader);
            return headers;
        }
        #endregion

    }
}
