/*
 * Converts between lists of DataContent objects and DataTable rows. ToDataTable takes its column
 * names from the first item and adds each item's values as a row. ToDataContent reads the column
 * names and turns each row into a name-to-text dictionary.
 */
using DalbeTec.DataOutput;
using System.Collections.Generic;
using System.Data;

namespace DalbeTec.DataOutput
{
    public static class OutputDataBridge
    {
        /// <summary>
        /// 将List<DataContent>转化为DataTable
        /// </summary>
        public static DataTable ToDataTable(List<DataContent> items)
        {
            // An empty list yields null rather than an empty table, so callers must check for
            // null.
            if (items.Count < 1)
            {
                return null;
            }
            DataTable dataTable = new DataTable();
            List<string> propertyList = items[0].GetProperties();
            for (int i = 0; i < propertyList.Count; i++)
            {
                dataTable.Columns.Add(propertyList[i]);
            }
            foreach (DataContent item in items)
            {
                // Values are placed by position, so each item's value order and count must match
                // the first item's property list.
                dataTable.Rows.Add(item.GetValues());
            }
            return dataTable;
        }

        /// <summary>
        /// 将DataTable转化为List<DataContent>
        /// </summary>
        public static List<DataContent> ToDataContent(DataTable dataTable)
        {
            List<DataContent> list = new List<DataContent>();

            List<string> propertyList = new List<string>();
            foreach (DataColumn column in dataTable.Columns)
            {
                propertyList.Add(column.ColumnName);
            }
            foreach (DataRow row in dataTable.Rows)
            {
                object[] values = row.ItemArray;

                Dictionary<string, string> dict = new Dictionary<string, string>();
                int index = 0;
                foreach (var obj in values)
                {
                    // Every cell is stored as text, and a DBNull cell becomes an empty string.
                    dict.Add(propertyList[index], obj.ToString());
                    index++;
                }
                DataContent dataOutput = new DataContent(dict);
                list.Add(dataOutput);
            }
            return list;
        }
    }
}
