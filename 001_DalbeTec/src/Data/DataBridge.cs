/*
 * Converts between a list of ShapeSerialization records and a DataTable, with one row per record.
 * Columns come from ShapeSerialization.GetItems and values from ToValues; the reverse path
 * rebuilds each record from the row's cell texts.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using DalbeTec.Shape;
using System.Data;

namespace DalbeTec.Data
{
    public static class DataBridge
    {
        public static DataTable ToDataTable(List<ShapeSerialization> items)
        {
            DataTable dt = new DataTable();
            // Each record's ToValues array must follow these column names in count and order,
            // because rows are added by position and DataRowCollection.Add rejects more values
            // than there are columns.
            List<string> cs = ShapeSerialization.GetItems();
            for (int i = 0; i < cs.Count; i++)
            {
                dt.Columns.Add(cs[i]);
            }
            foreach (ShapeSerialization item in items)
            {
                dt.Rows.Add(item.ToValues());
            }
            return dt;
        }
        public static List<ShapeSerialization> ToDataContent(DataTable dataTable)
        {
            List<ShapeSerialization> items = new List<ShapeSerialization>();
            foreach (DataRow dataRow in dataTable.Rows)
            {
                object[] obj = dataRow.ItemArray;
                List<string> values = new List<string>();
                foreach (object o in obj)
                {
                    // DBNull cells turn into empty strings here, so every record receives a full
                    // list of strings.
                    values.Add(o.ToString());
                }
                ShapeSerialization item = new ShapeSerialization(values);
                items.Add(item);
            }
            return items;
        }
    }
}
