/*
 * Moves tabular data between Excel workbooks and code in both directions. The FromExcel methods
 * open the file through the Jet OLE DB provider, run SELECT * on one sheet and return the filled
 * DataTable, or null on error. ToExcel drives an Excel instance through COM interop: it writes a
 * header row from ShapeSerialization.GetItems and one text-formatted row per object, then saves
 * over the target path. GetExcelTableNames picks the sheet that FromExcel1stTable reads, and the
 * static TableName names the filled DataTable, the sheet read by the one-argument FromExcel and
 * the sheet ToExcel writes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.OleDb;
using Excel = Microsoft.Office.Interop.Excel;
using DalbeTec.Data;
using System.IO;

namespace DalbeTec.Data
{
    /// <summary>
    /// 读写Excel表格，
    /// </summary>
    public static class DataHelper
    {
        /// <summary>
        /// Excel表名（默认第一个，可自定义）
        /// </summary>
        public static string TableName = "Sheet1";

        /// <summary>
        /// 从Excel文件读取到DataTable
        /// </summary>
        /// <param name="filePath">Excel文件路径</param>
        /// <param name="tableName">表名</param>
        /// <returns>成功：DataTable，失败：null</returns>
        public static System.Data.DataTable FromExcel(string filePath, string tableName)
        {
            // Declared outside the try so the catch can close a connection that was opened before
            // the failure.
            OleDbConnection oleDbConnection = null;
            try
            {
                // 1.创建连接
                string connString = "Provider=Microsoft.Jet.OLEDB.4.0;" + "Data Source=" + filePath + ";Extended Properties='Excel 8.0;HDR=False;IMEX=1'";
                // HDR=False makes Jet treat the first sheet row as data and name the columns F1,
                // F2 and so on; IMEX=1 reads mixed-type columns as text.
                oleDbConnection = new OleDbConnection(connString);
                oleDbConnection.Open();

                // 2.创建命令
                string strSelect = string.Format("SELECT * FROM  [{0}$]", tableName == null ? null : tableName.Replace("]", ""));
                // Any ] is stripped so the name cannot end the bracketed identifier early, and the
                // $ suffix addresses the whole worksheet, e.g. Data becomes [Data$].
                OleDbDataAdapter Command = new OleDbDataAdapter(strSelect, oleDbConnection);

                // 3.创建填充
                System.Data.DataSet ds = new System.Data.DataSet();
                // The DataTable is named after the static TableName, not the tableName argument;
                // the caller gets it back as Tables[0] either way.
                Command.Fill(ds, TableName);
                oleDbConnection.Close();

                // 4.返回
                return ds.Tables[0];
            }
            catch (Exception)
            {
                if (oleDbConnection != null)
                {
                    oleDbConnection.Close();
                }
                // Every failure, whether a missing file, an unknown sheet or a provider error,
                // ends here as null, so callers cannot tell the causes apart.
                return null;
            }
        }

        /// <summary>
        /// Same read as the two-argument overload, but the sheet is the static TableName, used
        /// without removing brackets.
        /// </summary>
        public static System.Data.DataTable FromExcel(string filePath)
        {
            try
            {
                // 1.创建连接
                string connString = "Provider=Microsoft.Jet.OLEDB.4.0;" + "Data Source=" + filePath + ";Extended Properties='Excel 8.0;HDR=False;IMEX=1'";
                OleDbConnection oleDbConnection = new OleDbConnection(connString);
                oleDbConnection.Open();

                // 2.创建命令
                string strSelect = string.Format("SELECT * FROM  [{0}$]", TableName);
                OleDbDataAdapter Command = new OleDbDataAdapter(strSelect, oleDbConnection);

                // 3.创建填充
                System.Data.DataSet ds = new System.Data.DataSet();
                Command.Fill(ds, TableName);
                oleDbConnection.Close();

                // 4.返回
                return ds.Tables[0];
            }
            catch (Exception)
            {
                // Any failure yields null.
                return null;
            }
        }

        /// <summary>
        /// Writes arrDatas to a new workbook at filePath, replacing any existing file; row 1 holds
        /// the GetItems names and row 2+i holds object i, where column j comes from
        /// GetContentByIndex(j) with j starting at 1. Failures are rethrown after Excel is shut
        /// down.
        /// </summary>
        public static void ToExcel(string filePath, List<ShapeSerialization> arrDatas)
        {
            if (File.Exists(filePath))
            {//如果文件存在，删除
                File.Delete(filePath);
            }

            //工作表名称
            string fileName = TableName;
            // Missing.Value fills the optional COM parameters so Excel applies its defaults.
            object missing = System.Reflection.Missing.Value;

            Excel.Application excel = null;
            Excel.Workbooks workbooks = null;
            Excel.Workbook workbook = null;

            try
            {
                // 1.创建连接
                try
                {
                    // If Excel cannot start, excel stays null and the next line throws, which the
                    // outer catch cleans up and rethrows; the file is then not written.
                    excel = new Excel.ApplicationClass();
                }
                catch (Exception ex)
                {
                    Console.Write(ex.Message);
                }

                // 2.获取数据
                workbooks = excel.Workbooks;
                workbook = workbooks.Add(missing);
                Excel.Sheets sheets = workbook.Worksheets;

                // 3.存Excel
                Excel.Worksheet worksheet = (Excel.Worksheet)sheets.get_Item(1);//读取第一张表
                // The sheet takes the static TableName, so FromExcel(filePath) can address the
                // saved sheet by the same name.
                worksheet.Name = fileName;//给工作表命名

                List<string> propities = ShapeSerialization.GetItems();
                for (int i = 0; i < propities.Count; i++)
                {
                    worksheet.Cells[1, i + 1] = propities[i];//给第一行的每一列赋上值
                }

                // Only the header row gets the 12-point font.
                Excel.Range range = worksheet.get_Range(worksheet.Cells[1, 1], worksheet.Cells[1, propities.Count]);
                range.Font.Size = 12;

                for (int j = 1; j < propities.Count + 1; j++)
                {
                    // Before column j is filled, its data cells get the text format @, so values
                    // such as leading zeros are kept as written instead of being converted to
                    // numbers; for 3 objects the range is rows 2 to 5, one row past the last data
                    // row.
                    range = worksheet.get_Range(worksheet.Cells[2, j], worksheet.Cells[2 + arrDatas.Count, j]);
                    range.NumberFormatLocal = "@";
                    for (int i = 0; i < arrDatas.Count; i++)//从第2行开始，给每一行的每一列赋上值
                    {
                        worksheet.Cells[2 + i, j] = arrDatas[i].GetContentByIndex(j);
                    }
                }


                worksheet.Columns.AutoFit();//自动列宽

                // 4.保存Excel
                if (File.Exists(filePath))
                {//如果文件存在，删除
                    // Deleted again right before saving so that SaveAs writes to a free path.
                    File.Delete(filePath);
                }
                workbook.SaveAs(filePath, Excel.XlFileFormat.xlWorkbookNormal, missing, missing, missing, missing, Excel.XlSaveAsAccessMode.xlNoChange, missing, missing, missing, missing, missing);
                // Close(false) discards pending changes, which loses nothing because the workbook
                // was just saved.
                workbook.Close(false, missing, missing);
                excel.Quit();

                excel = null;
                // Dropping the reference and forcing a collection lets the runtime release its COM
                // wrappers for Excel.
                GC.Collect();
            }
            catch (Exception)
            {
                if (excel != null)
                {
                    try
                    {
                        foreach (Excel.Workbook openBook in excel.Workbooks)
                        {
                            if (openBook != null)
                            {
                                try
                                {
                                    // Marking each workbook as saved stops Excel from asking to
                                    // save it when the workbooks are closed below.
                                    openBook.Saved = true;
                                }
                                catch
                                {
                                }
                            }
                        }
                        excel.Workbooks.Close();
                        excel.Quit();

                        excel = null;
                        GC.Collect();
                    }
                    catch
                    {
                    }
                }
                // Rethrows the original exception once cleanup is done; errors raised during
                // cleanup itself are swallowed.
                throw;
            }
        }

        /// <summary>
        /// 获取Excel文件中的所有table的名字 - 默认的 "Sheet1$" 改为自己的第一个非“Sheet"
        /// </summary>
        public static string GetExcelTableNames(string excelFileName)
        {
            List<string> retVal = new List<string>();
            if (File.Exists(excelFileName))
            {
                using (OleDbConnection conn = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;"
                                                       + "Extended Properties=\"Excel 8.0\";"
                                                       + "Data Source=" + excelFileName))
                {
                    // read all table structures
                    conn.Open();
                    DataTable structs = conn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);
                    for (int i = 0; i < structs.Rows.Count; i++)
                    {
                        // Column 2 of the Tables schema rowset is TABLE_NAME; worksheet names come
                        // with a trailing $, such as Sheet1$.
                        string tableName = structs.Rows[i][2].ToString().Trim();
                        if (!string.IsNullOrEmpty(tableName))
                        {
                            retVal.Add(tableName);
                        }
                    }
                }
            }

            // Choice order: the first name not starting with Sheet, else the first name listed,
            // else Sheet1$ when the file is missing or lists no tables. For Sheet1$ and Parts$ the
            // result is Parts$; for Sheet2$ and Sheet3$ it is Sheet2$.
            string aaa = "Sheet1$";
            if (retVal.Count > 0)
            {
                aaa = retVal[0];
            }
            foreach (var a in retVal)
            {
                if (!a.StartsWith("Sheet"))
                {
                    aaa = a;
                    break;
                }
            }
            return aaa;
        }

        /// <summary>
        /// 从Excel文件读取第一个表到DataTable
        /// </summary>
        /// <param name="filePath">Excel文件路径</param>
        /// <returns>成功：DataTable，失败：null</returns>
        public static DataTable FromExcel1stTable(string filePath)
        {
            // Called before the try, so an error while reading the schema reaches the caller
            // instead of becoming null.
            string tab = GetExcelTableNames(filePath);
            OleDbConnection oleDbConnection = null;
            try
            {
                // 1.创建连接
                string connString = "Provider=Microsoft.Jet.OLEDB.4.0;" + "Data Source=" + filePath + ";Extended Properties='Excel 8.0;HDR=False;IMEX=1'";
                oleDbConnection = new OleDbConnection(connString);
                oleDbConnection.Open();

                // 2.创建命令
                string strSelect = string.Format("SELECT * FROM  [{0}]", tab.Replace("]", ""));
                // tab already ends in $, so unlike FromExcel no suffix is added here.
                OleDbDataAdapter Command = new OleDbDataAdapter(strSelect, oleDbConnection);

                // 3.创建填充
                System.Data.DataSet ds = new System.Data.DataSet();
                Command.Fill(ds, TableName);
                oleDbConnection.Close();

                // 4.返回
                return ds.Tables[0];
            }
            catch (Exception)
            {
                if (oleDbConnection != null)
                {
                    oleDbConnection.Close();
                }
                return null;
            }
        }
    }
}
