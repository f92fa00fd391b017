/*
 * Reads an Excel worksheet into a DataTable through the Jet OLE DB provider, and writes a list of
 * DataContent rows to a new workbook through Excel COM automation. FromExcel turns every failure
 * into a null result. ToExcel rethrows after trying to close Excel without save prompts. Headers
 * come from the first item's GetProperties, and cells come from each item's GetContentByIndex.
 */
using Microsoft.Office.Interop.Excel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Reflection;
using System.Windows.Forms;

namespace DalbeTec.DataOutput
{
	public static class OutputDataHelper
	{
		#region excel

		public static System.Data.DataTable FromExcel(string filePath, string tableName)
		{
			try
			{
				OleDbConnectionStringBuilder builder = new OleDbConnectionStringBuilder();
				builder.Provider = "Microsoft.Jet.OLEDB.4.0";
				builder.DataSource = filePath;
				// HDR=False reads the first sheet row as data rather than column names. IMEX=1
				// makes mixed-type columns come back as text.
				builder["Extended Properties"] = "Excel 8.0;HDR=False;IMEX=1";
				string strRead = builder.ConnectionString;
				OleDbConnection conn = new OleDbConnection(strRead);
				conn.Open();
				// Sheets are addressed as [name$], and a closing bracket is doubled so it stays
				// inside the brackets. A null tableName becomes an empty sheet name.
				string strExcel = string.Format("SELECT * FROM  [{0}$]", (tableName ?? string.Empty).Replace("]", "]]"));
				OleDbDataAdapter da = new OleDbDataAdapter(strExcel, conn);
				DataSet ds = new DataSet();
				da.Fill(ds, tableName);
				conn.Close();
				return ds.Tables[0];
			}
			catch (Exception)
			{
				// Any failure, such as a missing provider, file or sheet, yields null, so callers
				// must check the result.
				return null;
			}
		}

		/// <summary>
		/// 利用 COM+ 完成表格的写入
		/// </summary>
		/// <param name="filePath"></param>
		/// <param name="arrDatas"></param>
		/// <param name="tableName"></param>
		/// <param name="index"></param>
		public static void ToExcel(string filePath,List<DataContent> arrDatas, string tableName,int index)
		{
			// An empty list writes nothing and creates no file.
			if (arrDatas.Count < 1)
			{
				return;
			}
			object missing = System.Reflection.Missing.Value;
			Microsoft.Office.Interop.Excel.Application excelApp = null;
			Workbooks workbooks = null;
			Workbook workbook = null;
			try
			{
				try
				{
					excelApp = new Microsoft.Office.Interop.Excel.Application();
				}
				catch (Exception Excep)
				{
					Console.Write(Excep.Message);
				}
				// If creating the Application failed above, excelApp is still null here. This
				// access then throws, and the outer catch rethrows it.
				workbooks = excelApp.Workbooks;
				workbook = workbooks.Add(missing);

				//4.得到工作表
				Sheets workSheets = workbook.Worksheets;
				Microsoft.Office.Interop.Excel.Worksheet sheet;
				// index is the 1-based position in the new workbook's Worksheets collection.
				sheet = (Microsoft.Office.Interop.Excel.Worksheet)workSheets[index];
				sheet.Name = tableName;
				//写入列名
				List<string> arrColumn = arrDatas[0].GetProperties();
				for (int i = 0; i < arrColumn.Count; i++)
				{//写列名
					// Excel cells are 1-based, so header i goes to column i + 1 of row 1.
					sheet.Cells[1, i + 1] = arrColumn[i];
				}
				Microsoft.Office.Interop.Excel.Range range = sheet.get_Range(sheet.Cells[1, 1], sheet.Cells[1, arrColumn.Count]);
				range.Font.Size = 12;

				//写入数据
				for (int j = 1; j < arrColumn.Count + 1; j++)
				{
					// For 3 items this range covers rows 2 to 5 of column j. The "@" format makes
					// the written values stay text.
					range = sheet.get_Range(sheet.Cells[2, j], sheet.Cells[2 + arrDatas.Count, j]);
					//设置单元格格式为文本型
					range.NumberFormatLocal = "@";
					for (int i = 0; i < arrDatas.Count; i++)
					{
						// Item i goes to row 2 + i. GetContentByIndex receives the column number
						// j, whose header is arrColumn[j - 1].
						sheet.Cells[2 + i, j] = arrDatas[i].GetContentByIndex(j);
					}
				}
				sheet.Columns.AutoFit();
				workbook.SaveAs(filePath, Microsoft.Office.Interop.Excel.XlFileFormat.xlWorkbookNormal, missing,
						missing, missing, missing, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange,
						missing, missing, missing, missing, missing);
				workbook.Close(false, missing, missing);
				excelApp.Quit();
				excelApp = null;
				// Dropping the reference and collecting lets the runtime release the COM wrappers
				// sooner, so the Excel process can end.
				GC.Collect();
			}
			catch (Exception)
			{
				if (excelApp != null)
				{
					try
					{
						// Marking each open workbook as saved lets Close discard it without a
						// prompt. Errors on single workbooks are ignored.
						foreach (Workbook wk in excelApp.Workbooks)
						{
							if (wk != null)
							{
								try
								{
									wk.Saved = true;
								}
								catch { }
							}
						}
						excelApp.Workbooks.Close();
						excelApp.Quit();
						excelApp = null;
						GC.Collect();
					}
					catch
					{ }
				}
				// Cleanup errors are swallowed so they cannot replace the original exception,
				// which is rethrown here.
				throw;
			}
		}
		#endregion
	}
}
