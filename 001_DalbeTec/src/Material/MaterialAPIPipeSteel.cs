/*
 * Holds a named pipe-steel material with a type string and a Utms value, and can copy itself or
 * export itself as a two-column table.
 */
using System;
using System.Data;

namespace DalbeTec.Material
{
    public class MaterialAPIPipeSteel
    {
        public string Name { get; set; }
        public string Type { get; set; }
        public double Utms { get; set; }
        public MaterialAPIPipeSteel(string name, string type, double uitms)
        {
            Name = name;
            Type = type;
            Utms = uitms;
        }
        public MaterialAPIPipeSteel()
        {
        }
        public override string ToString()
        {
            return Name;
        }
        /// <summary>
        /// Builds a new instance from the three property values, so later changes to the copy leave
        /// this one unchanged.
        /// </summary>
        public MaterialAPIPipeSteel Copym()
        {
            return new MaterialAPIPipeSteel(Name, Type, Utms);
        }

        /// <summary>
        /// Convert material info (type, ultimate strain) to DataTable
        /// </summary>
        public DataTable ToDataTable()
        {
            try
            {
                DataTable csvTable = new DataTable();
                csvTable.Columns.Add("Name");
                // The material name becomes the second column's header; if it is exactly "Name"
                // the duplicate column throws and the catch returns null.
                csvTable.Columns.Add(Name);

                DataRow dr1 = csvTable.NewRow();
                dr1[0] = "Type";
                dr1[1] = Type;
                csvTable.Rows.Add(dr1);

                DataRow dr2 = csvTable.NewRow();
                dr2[0] = "Ultimate Starin";
                dr2[1] = Utms;
                csvTable.Rows.Add(dr2);

                return csvTable;
            }
            catch
            {
                return null;
            }
        }
    }
}
