/*
 * Builds a one-row summary of export, chart and block settings, turns it into a list of name and
 * value lines, and writes it with per-layer vertex tables to one Excel sheet. BuildSchemaTable
 * makes the headers from resource strings, some with unit labels, and fills the single row.
 * AddRowsFromColumns pivots that row into a one-column table. ExportToExcel takes the layer tables
 * from CadView2, drops matching columns with RemoveEmptyRows, appends the pivoted summary and
 * hands everything to ExcelOperation. GetTable returns the pivoted summary by itself.
 */
using DalbeTec;
using DalbeTec.UI;
using System;
using System.Collections.Generic;
using System.Data;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Holders
{
    public partial class MainForm2 : Form
    {
        private DataTable BuildSchemaTable()
        {
            // Headers that append valueType[...] take a unit label from this list, so it must hold
            // enough entries for every CodeTable index used below.
            List<string> valueType = GetUnitHeaders();
            DataTable carMaAdata = new DataTable();
            // Column order matters: the row below is filled by position through CodeTable indexes,
            // so adding or reordering a column here moves values under other headers.
            carMaAdata.Columns.Add(ResourceStrings.GetString(18595));
            carMaAdata.Columns.Add(ResourceStrings.GetString(18618));
            carMaAdata.Columns.Add(ResourceStrings.GetString(18645) + valueType[CodeTable.GetValue(10296)]);
            carMaAdata.Columns.Add(ResourceStrings.GetString(18732) + valueType[CodeTable.GetValue(10300)]);
            carMaAdata.Columns.Add(ResourceStrings.GetString(18815));
            carMaAdata.Columns.Add(ResourceStrings.GetString(18838) + valueType[CodeTable.GetValue(10304)]);
            carMaAdata.Columns.Add(ResourceStrings.GetString(18897) + valueType[CodeTable.GetValue(10308)]);
            carMaAdata.Columns.Add(ResourceStrings.GetString(18990) + valueType[CodeTable.GetValue(10312)]);
            carMaAdata.Columns.Add(ResourceStrings.GetString(6470));

            // The same pattern test on the Options text picks the header variant for this column
            // and the next one.
            if (Regex.IsMatch(StaticHolder111.Invoke(Options), ResourceStrings.GetString(1588)))
            {
                carMaAdata.Columns.Add(ResourceStrings.GetString(19077));
            }
            else
            {
                carMaAdata.Columns.Add(ResourceStrings.GetString(6592));
            }

            if (Regex.IsMatch(StaticHolder111.Invoke(Options), ResourceStrings.GetString(1588)))
            {
                carMaAdata.Columns.Add(ResourceStrings.GetString(19130));
            }
            else
            {
                carMaAdata.Columns.Add(ResourceStrings.GetString(6581));
            }

            carMaAdata.Columns.Add(ResourceStrings.GetString(6246));

            // Only one row is built, and AddRowsFromColumns reads a single row.
            DataRow row = carMaAdata.NewRow();
            row[CodeTable.GetValue(10316)] = StaticHolder111.Invoke(exportSettings.CurrentEntry);
            row[CodeTable.GetValue(10320)] = Sentinel052.Invoke(exportSettings.CurrentEntry);

            // Converts from a fixed unit system taken from CodeTable to the current UnitSystem.
            // Only some chart values pass through it; the ones at 57 and 58 and the block values
            // are formatted as they are.
            UnitConverter converter = new UnitConverter(Convert.ToString((UnitSystemWidthGarranix)CodeTable.GetValue(10324)), Convert.ToString(UnitSystem));
            row[CodeTable.GetValue(10328)] = FormatDistance(converter.Convert(StaticHolder88.Invoke(chartView.Settings)));
            row[CodeTable.GetValue(10332)] = FormatDistance(converter.Convert(InstanceHolder095.Invoke(chartView.Settings)));
            row[CodeTable.GetValue(10336)] = FormatDistance(StaticHolder033.Invoke(chartView.Settings));
            row[CodeTable.GetValue(10340)] = FormatDistance(SingletonHolder0042.Invoke(chartView.Settings));
            row[CodeTable.GetValue(10344)] = FormatDistance(converter.Convert(InstanceHolder004.Invoke(chartView.Settings)));
            row[CodeTable.GetValue(10348)] = FormatDistance(converter.Convert(SingletonHolder0712.Invoke(chartView.Settings)));
            row[CodeTable.GetValue(10352)] = Holder102.Invoke(blockLibrary.CurrentValue);
            row[CodeTable.GetValue(10356)] = FormatDistance(SingletonHolder056.Invoke(blockLibrary.CurrentValue));
            row[CodeTable.GetValue(10360)] = FormatDistance(StaticHolder12.Invoke(blockLibrary.CurrentValue));
            row[CodeTable.GetValue(10364)] = FormatDistance(StaticHolder35.Invoke(blockLibrary.CurrentValue));
            carMaAdata.Rows.Add(row);

            return carMaAdata;

        }

        /// <summary>
        /// For each column of the input, adds one row holding the column name, a separator and a
        /// value, all in one text column. The row is chosen by a CodeTable index. The cell index
        /// starts at one CodeTable value and grows by a step before each read, so the k-th column
        /// reads cell start plus k times step. An index past the last column throws.
        /// </summary>
        private DataTable AddRowsFromColumns(DataTable collectionDataTable)
        {
            // new table.
            DataTable table = new DataTable();

            table.Columns.Add(ResourceStrings.GetString(19191));

            DataRow dr = collectionDataTable.Rows[CodeTable.GetValue(10368)];
            int index = CodeTable.GetValue(10372);
            foreach (DataColumn dataColumn in collectionDataTable.Columns)
            {
                index += CodeTable.GetValue(10376);
                string name = dataColumn.ColumnName;
                string value = Convert.ToString(dr[index]);
                DataRow newRow = table.NewRow();
                newRow[CodeTable.GetValue(10380)] = name + ResourceStrings.GetString(19198) + value;
                table.Rows.Add(newRow);
            }

            return table;
        }

        /// <summary>
        /// Gives the same pivoted summary that ExportToExcel writes.
        /// </summary>
        public DataTable GetTable()
        {
            return AddRowsFromColumns(BuildSchemaTable());
        }

        /// <summary>
        /// The argument is the output path passed to ExcelOperation.
        /// </summary>
        private void ExportToExcel(string pathDrawGrawingTextValueType)
        {
            //获取图层
            List<string> TuCengTableNameList = new List<string>();
            List<DataTable> TuCengList = new List<DataTable>();
            // Fills the layer names and vertex tables that are later written together.
            CadView2.GetOutputSelectedShapesVertics(out TuCengTableNameList, out TuCengList);

            foreach (DataTable item in TuCengList)
            {
                RemoveEmptyRows(item);
            }

            //路径
            ExcelOperation excelOperation = new ExcelOperation(pathDrawGrawingTextValueType);

            var dt = AddRowsFromColumns(BuildSchemaTable());

            // The summary table is placed last, after the layer tables, and no name is added to
            // the name list for it.
            TuCengList.Add(dt);
            //赋值
            excelOperation.ToExcelOneSheet(TuCengList, ResourceStrings.GetString(19207), TuCengTableNameList, CodeTable.GetValue(10384) != 0);


        }

        /// <summary>
        /// Removes columns, not rows, whose name matches both patterns. It walks from the last
        /// column down so that RemoveAt never shifts a column that has not been checked yet.
        /// </summary>
        private void RemoveEmptyRows(DataTable greatCreatorTest)
        {
            int columnCount = greatCreatorTest.Columns.Count;
            for (int indexColumn = columnCount - CodeTable.GetValue(10388); indexColumn >= CodeTable.GetValue(10396); indexColumn -= CodeTable.GetValue(10392))
            {
                if (Regex.IsMatch(greatCreatorTest.Columns[indexColumn].ColumnName, ResourceStrings.GetString(17977)))
                {
                    if (Regex.IsMatch(greatCreatorTest.Columns[indexColumn].ColumnName, ResourceStrings.GetString(17980)))
                    {
                        greatCreatorTest.Columns.RemoveAt(indexColumn);
                    }
                }
            }
        }
    }
}
