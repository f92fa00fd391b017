/*
 * Holds one object's property names and string values and reshapes them for display. ToDataTable
 * builds a five-column table: the left pair lists properties and the X and Y columns list the
 * points that GetVertics parses from the Vertices entry. GetContentByIndex gives 1-based
 * positional access to values, and the output order follows the dictionary's enumeration order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace DalbeTec.DataOutput
{
    public class DataContent
    {
        //属性及值
        Dictionary<string, string> PropertiesAndValues = new Dictionary<string, string>();

        public DataContent() { }

        /// <summary>
        /// 构造DataContent类
        /// </summary>
        /// <param name="propertiesAndValues">待添加数据的PropertiesAndValues</param>
        public DataContent(Dictionary<string, string> propertiesAndValues)
        {
            // Entries are copied, so later changes to the caller's dictionary do not reach this
            // object.
            this.PropertiesAndValues.Clear();
            foreach (KeyValuePair<string, string> item in propertiesAndValues)
            {
                PropertiesAndValues.Add(item.Key, item.Value);
            }
        }

        /// <summary>
        /// 获取当前数据内容
        /// </summary>
        public object[] GetValues()
        {
            List<string> values = new List<string>();

            foreach (KeyValuePair<string, string> item in PropertiesAndValues)
            {
                values.Add(item.Value);
            }
            return values.ToArray();
        }

        /// <summary>
        /// 获取所有属性
        /// </summary>
        public List<string> GetProperties()
        {
            List<string> properties = new List<string>();

            foreach (KeyValuePair<string, string> item in PropertiesAndValues)
            {
                properties.Add(item.Key);
            }
            return properties;
        }

        /// <summary>
        /// 根据索引获取Value值
        /// </summary>
        public string GetContentByIndex(int index)
        {
            int i = 0;
            foreach (KeyValuePair<string, string> item in PropertiesAndValues)
            {
                // i is incremented before the comparison, so index 1 returns the first value, and
                // 0, negatives or anything past the count return an empty string.
                i++;

                if (i == index)
                {
                    return item.Value;
                }
            }
            return "";
        }

        /// <summary>
        /// 将DataContent类转为DataTable类
        /// </summary>
        public DataTable ToDataTable()
        {
            try
            {
                DataTable dt = new DataTable();

                List<string> properties = GetProperties();
                string verticsStr = "Vertices";
                // Without a Vertices entry no table is built and null is returned.
                if (properties.Contains(verticsStr))
                {
                    properties.Remove(verticsStr);
                }
                else
                {
                    return null;
                }

                // The row count is the larger of the vertex count and the number of properties
                // after the first, which becomes a header. Example: Name, Width and Height plus
                // Vertices 0,0,1,0,1,1 give max(2, 3) = 3 rows: Width, Height, then an empty pair
                // beside the third point.
                int tableRowCount = properties.Count - 1;
                List<MapPoint> vectics = new List<MapPoint>();
                if (PropertiesAndValues.ContainsKey(verticsStr))
                {
                    string strVertics = PropertiesAndValues[verticsStr];
                    vectics = GetVertics(strVertics);

                    tableRowCount = Math.Max(tableRowCount, vectics.Count);
                }
                else
                {
                    return null;
                }

                // The first property's name and value become column headers. If that value repeats
                // another header, such as X, Add throws and the catch returns null; the same
                // happens when Vertices is the only property, because properties[0] is then out of
                // range.
                dt.Columns.Add(properties[0]);
                dt.Columns.Add(PropertiesAndValues[properties[0]]);
                // A blank-named spacer column separates the property pair from the coordinates.
                dt.Columns.Add("       ");
                dt.Columns.Add("X");
                dt.Columns.Add("Y");
                for (int i = 0; i < tableRowCount; i++)
                {
                    DataRow dr = dt.NewRow();

                    if (i + 1 < properties.Count)
                    {
                        dr[0] = properties[i + 1];
                        dr[1] = PropertiesAndValues[properties[i + 1]];
                    }
                    else
                    {
                        dr[0] = "";
                        dr[1] = "";
                    }
                    dr[2] = "";

                    if (i < vectics.Count)
                    {
                        dr[3] = vectics[i].X;
                        dr[4] = vectics[i].Y;
                    }
                    else
                    {
                        dr[3] = "";
                        dr[4] = "";
                    }
                    dt.Rows.Add(dr);
                }
                return dt;
            }
            catch
            {
                // Any failure, including a non-numeric vertex value from GetVertics, ends as null.
                return null;
            }
        }

        /// <summary>
        /// Magnitudes under 10 keep 5 significant digits (3.14159 gives 3.1416); larger values are
        /// rounded to 3 decimals (123.45678 gives 123.457).
        /// </summary>
        public string RoundNumberStr(double x)
        {
            if (Math.Abs(x) < 10)
            {
                return x.ToString("G5");
            }
            return Math.Round(x, 3).ToString();
        }

        public double RoundNumber(double x)
        {
            string ret = RoundNumberStr(x);
            // Parses the rounded text back with the current culture, the same culture that
            // produced it.
            return Convert.ToDouble(ret);
        }

        public List<MapPoint> GetVertics(string strVertics)
        {
            string aa = strVertics.Trim();
            // Commas separate alternating X and Y values, and empty entries from doubled commas
            // are dropped; the loop stops before an unpaired last number, so 1,2,3 gives one point
            // (1, 2).
            string[] strArray = aa.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            List<MapPoint> vertics = new List<MapPoint>();
            for (int i = 0; i < strArray.Length - 1; i += 2)
            {
                vertics.Add(new MapPoint(Convert.ToDouble(strArray[i]), Convert.ToDouble(strArray[i + 1])));
            }
            return vertics;
        }
    }
}
