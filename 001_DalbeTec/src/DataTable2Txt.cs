/*
 * Saves a DataTable as one UTF-8 text file and reads it back: columns are joined by '$' and rows
 * by '~', with the column names as the first row. Nothing is escaped, so values must not contain
 * '$' or '~', and every column read back holds strings.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.IO;

namespace DalbeTec
{
    public class DataTable2Txt
    {
        /// <summary>
        /// Builds the whole text in memory, then writes it over any existing file. Example: columns
        /// A and B with one row (1, 2) produce "A$B~1$2".
        /// </summary>
        public static void Save(DataTable dataTable, string filePath)
        {
            string uniRowSpliter = "~";//used to spilt every row
            string uniColunmSpliter = "$";//used to spilt every column

            FileStream fs;
            StreamWriter sw;

            if (File.Exists(filePath))
            {
                File.Delete(filePath);
            }

            fs = new FileStream(filePath, FileMode.Create);
            sw = new StreamWriter(fs, Encoding.UTF8);

            //前面为数据表构造部分，后面为数据表保存部分

            string content = ""; //stands for every line in txt file

            for (int i = 0; i < dataTable.Columns.Count; i++)
            {
                content += dataTable.Columns[i].ColumnName + uniColunmSpliter;
            }
            // Cutting at the last separator removes the trailing one the loop appended.
            content = content.Substring(0, content.LastIndexOf(uniColunmSpliter));

            content += uniRowSpliter;

            for (int i = 0; i < dataTable.Rows.Count; i++)
            {

                DataRow dr = dataTable.Rows[i];

                for (int j = 0; j < dataTable.Columns.Count; j++)
                {
                    // Each value is written with ToString and trimmed, so surrounding spaces are
                    // lost and numbers become current-culture text.
                    content += dr[j].ToString().Trim() + uniColunmSpliter;
                }
                content = content.Substring(0, content.LastIndexOf(uniColunmSpliter));

                content += uniRowSpliter;
            }
            // Drops the '~' left after the last row, so the file ends without a separator.
            content = content.Substring(0, content.LastIndexOf(uniRowSpliter));

            sw.Write(content);

            sw.Close();
            fs.Close();
        }

        /// <summary>
        /// Data rows keep their empty fields, so a blank value stays in its own column.
        /// </summary>
        public static DataTable Open(string filePath)
        {
            string uniRowSpliter = "~"; //used to spilt every row
            string uniColunmSpliter = "$";//used to spilt every column

            DataTable dataTable = new DataTable();

            FileStream fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read);

            // Pass fileStream to the stream reader.
            StreamReader streamReader = new StreamReader(fileStream, Encoding.UTF8);

            // Read in the entire text file.
            string str = streamReader.ReadToEnd();

            // Close the stream reader.
            streamReader.Close();

            string[] rowSplitter = { uniRowSpliter };
            string[] columnSplitter = { uniColunmSpliter };


            //分行  
            string[] rows = str.Split(rowSplitter, StringSplitOptions.None);

            //分列  
            //构建新表
            string[] headers = NoEmptySplit(rows[0], uniColunmSpliter);
            // Header names come from NoEmptySplit, trimmed and without empty entries; Columns.Add
            // throws on a repeated name.
            for (int i = 0; i < headers.Length; i++)
            {
                dataTable.Columns.Add(headers[i]);
            }

            // The loop starts at row 0, so the header line is first added as a data row and
            // removed afterwards by RemoveAt(0). A row with more fields than columns throws; fewer
            // fields leave the remaining cells DBNull.
            for (int i = 0; i < rows.Length; i++)
            {
                string[] mycolumn = rows[i].Split(columnSplitter, StringSplitOptions.None);
                DataRow dr = dataTable.NewRow();

                for (int j = 0; j < mycolumn.Length; j++)
                {
                    dr[j] = mycolumn[j];
                }
                dataTable.Rows.Add(dr);
            }
            dataTable.Rows.RemoveAt(0);

            return dataTable;
        }

        /// <summary>
        /// Splits on the separator, trims each part and keeps only the non-empty ones.
        /// </summary>
        private static string[] NoEmptySplit(string row, string splitter)
        {
            string[] rows = row.Split(new string[] { splitter }, StringSplitOptions.None);

            List<string> list = new List<string>();

            for (int i = 0; i < rows.Length; i++)
            {
                string tempstr = rows[i].Trim();
                if (tempstr != "")
                {
                    list.Add(tempstr);
                }
            }

            return list.ToArray();
        }
    }
}
