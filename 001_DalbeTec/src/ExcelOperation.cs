/*
 * Reads and writes one Excel workbook whose path is fixed at construction. The private query
 * helpers open that file through the Jet OLE DB provider and run SQL, returning a table, a data
 * set, the text of one cell, or nothing; failures are caught and leave the empty result. The
 * public exports start Excel through COM automation, fill worksheets from a DataGridView or a list
 * of DataTables, save to the same path and quit Excel, on error as well. The list-based exports
 * delete any existing file first, and every sheet and cell index they use is 1-based.
 */
namespace DalbeTec
{
    using System;
    using System.Data;
    using System.Data.OleDb;
    using System.Windows.Forms;

    public class ExcelOperation
    {
        /// <summary>
        /// Workbook path, used both as the OLE DB data source and as the save target of every
        /// export.
        /// </summary>
        private string _fileName;

        public ExcelOperation(string fileName)
        {
            this._fileName= fileName;

        }
        private OleDbConnection GetConnection()
        {
            // Jet 4.0 with "Excel 8.0" extended properties opens the older binary workbook format.
            string _connectString = string.Format(@"Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Extended Properties=Excel 8.0", _fileName); ;
            OleDbConnection conn = new OleDbConnection(_connectString);
            // The connection is returned unopened; OleDbDataAdapter.Fill opens and closes a closed
            // connection itself, while ExecuteNonResult opens it explicitly.
            return conn;
        }
        private DataTable ExecuteTableResult(string strSql)
        {
            DataTable ds = new DataTable();
            // Any exception from building the adapter or filling is caught, so the caller gets an
            // empty table instead of an error.
            try
            {
                var oada = new OleDbDataAdapter(strSql, GetConnection());
                oada.Fill(ds);
            }
            catch (Exception ex)
            {
            }
            return ds;
        }
        private DataSet ExecuteSetResult(string strSql, string table_name)
        {
            DataSet ds = new DataSet();
            // Wraps the name as "[name$]", e.g. "Bars" gives "[Bars$]". This only names the table
            // filled into the set; the rows come from strSql.
            string sheet = "[" + table_name + "$]";
            try
            {
                var oada = new OleDbDataAdapter(strSql, GetConnection());
                oada.Fill(ds, sheet);
            }
            catch (Exception ex)
            {

            }
            return ds;
        }
        private string ExecuteOneResult(string strSql)
        {
            // Stays empty when the query fails or returns no rows.
            string R = "";
            DataTable ds = new DataTable();
            try
            {
                var oada = new OleDbDataAdapter(strSql, GetConnection());
                oada.Fill(ds);

            }
            catch (Exception ex)
            {
               
            
            }
            // Only the first column of the first row is read. For example, a result of 42 returns
            // "42", and DBNull gives an empty string.
            if (ds != null && ds.Rows.Count > 0)
            {
                R = ds.Rows[0][0].ToString();
            }
            return R;
        }
        private void ExecuteNonResult(string strSql)
        {  
               // Errors from opening or executing are caught here and not passed on to the caller.
               try
               {
                OleDbConnection conn = GetConnection();
                OleDbCommand cmd = new OleDbCommand(strSql, conn);
                // ExecuteNonQuery needs an open connection, so it is opened here and closed after
                // the call.
                conn.Open();
                cmd.ExecuteNonQuery();
                conn.Close();

               }
               catch (Exception ex)
               {
            
               }
       }
    
        /// <summary>
        /// The single-worksheet template gives a new workbook that starts with exactly one sheet.
        /// </summary>
        private Microsoft.Office.Interop.Excel._Workbook W_B(Microsoft.Office.Interop.Excel.Application app)
        {

            Microsoft.Office.Interop.Excel.Workbooks books = app.Workbooks;
            Microsoft.Office.Interop.Excel._Workbook book = books.Add(Microsoft.Office.Interop.Excel.XlWBATemplate.xlWBATWorksheet);
            return book;
        }

        /// <summary>
        /// Excel collections are 1-based, so index 1 is the first worksheet.
        /// </summary>
        private Microsoft.Office.Interop.Excel._Worksheet W_S(Microsoft.Office.Interop.Excel._Workbook work_book)
        {
            Microsoft.Office.Interop.Excel.Sheets sheets = work_book.Worksheets;
            Microsoft.Office.Interop.Excel._Worksheet sheet = (Microsoft.Office.Interop.Excel._Worksheet)sheets[1];
            return sheet;
        }
        /// <summary>
        /// Writes the grid's header texts to row 1 and its rows from row 2 into a new workbook,
        /// saves a copy at the file path, and quits Excel in the finally block whether or not
        /// writing succeeded.
        /// </summary>
        public  void Excel_out(DataGridView dataGridView1)
        {
            // Excel is started outside the try, so if it cannot start, the finally block is not
            // reached and nothing needs closing.
            Microsoft.Office.Interop.Excel.Application app = new Microsoft.Office.Interop.Excel.ApplicationClass();
            try
            {

                //创建Workbooks对象 

                Microsoft.Office.Interop.Excel._Workbook book = W_B(app);
                Microsoft.Office.Interop.Excel._Worksheet sheet = W_S(book);



                string line_name = "";//行名

                // Builds the letter of the last used column: line_2 is the letter within a
                // 26-letter cycle and line_1 the leading letter. For 30 columns, 29 / 26 = 1 gives
                // 'A' and 29 % 26 = 3 gives 'D', so "AD".
                char line_1 = (char)(64 + (dataGridView1.Columns.Count - 1) / 26);
                char line_2 = (char)(65 + (dataGridView1.Columns.Count - 1) % 26);
                // Up to 26 columns, line_1 would be '@' (64 + 0), so only the single letter is
                // used; e.g. 5 columns give "E".
                if (dataGridView1.Columns.Count <= 26)
                {
                    line_name = line_2.ToString();

                }
                else
                {
                    line_name = line_1.ToString() + line_2.ToString();
                }
                string all_name = line_name + "1";

                // The range runs from the last header cell back to A1, e.g. "E1" to "A1". Excel
                // takes the two corners as one rectangle, so the string array fills the header row
                // left to right.
                Microsoft.Office.Interop.Excel.Range range = sheet.get_Range(all_name, "A1");

                string[] vs = new string[dataGridView1.Columns.Count];
                for (int j = 0; j < dataGridView1.Columns.Count; j++)
                {
                    vs[j] = dataGridView1.Columns[j].HeaderText;
                }
                range.Value2 = vs;//列名

                // One buffer serves every row; each row overwrites all of its slots before it is
                // assigned, so no values carry over.
                object[] data_arry = new object[dataGridView1.Columns.Count];//一行数据
                // Stops one short of RowCount, so the grid's last row is not exported.
                for (int i = 0; i < dataGridView1.RowCount - 1; i++)
                {
                    for (int j = 0; j < dataGridView1.Columns.Count; j++)
                    {
                        // DateTime cells are handed over as Convert.ToString text; every other
                        // value goes to Excel unchanged.
                        if (dataGridView1[j, i].ValueType == typeof(DateTime))
                        {
                            data_arry[j] = Convert.ToString(dataGridView1[j, i].Value);
                        }
                        else
                        {
                            data_arry[j] = dataGridView1[j, i].Value;
                        }
                    }
                    string s4_1 = line_name + (i + 2).ToString();
                    // Grid row i lands on sheet row i + 2. For example, i = 0 with five columns
                    // fills "A2" to "E2".
                    range = sheet.get_Range("A" + (i + 2).ToString(), s4_1);
                    range.Value2 = data_arry;//保存数据
                }
                // SaveCopyAs writes the file without renaming the open workbook. Marking it saved
                // lets Quit close Excel without a save prompt.
                book.SaveCopyAs(_fileName);
                book.Saved = true;
            }
            finally
            {

                // Runs even when writing throws; the exception still propagates after Excel is
                // told to quit.
                app.UserControl = false;
                app.Quit();
            }


        }

        /// <summary>
        /// 导出有多表的DataTable格式的Excel文件
        /// </summary>
        /// <param name="dataGridView">数据集合</param>
        /// <param name="TableList">表名</param>
        public  void Excel_out_MulTable(System.Collections.Generic.List<DataTable> dataGridView, string[] TableList)
        {
            Microsoft.Office.Interop.Excel.Application app = new Microsoft.Office.Interop.Excel.ApplicationClass();
            try
            {
                // Any file already at the path is removed, so SaveCopyAs writes a new one.
                if (System.IO.File.Exists(_fileName))
                    System.IO.File.Delete(_fileName);
                //创建Workbooks对象
                Microsoft.Office.Interop.Excel.Workbooks books = app.Workbooks;
                Microsoft.Office.Interop.Excel._Workbook book = books.Add(Microsoft.Office.Interop.Excel.XlWBATemplate.xlWBATWorksheet);
                Microsoft.Office.Interop.Excel.Sheets sheets = book.Worksheets;

                Microsoft.Office.Interop.Excel._Worksheet sheet;

                // The template gives one sheet, so TableList.Length - 1 more are added for one
                // sheet per name; e.g. three names give three sheets.
                for (int i = 0; i < TableList.GetLength(0) - 1; i++)
                {
                    sheets.Add();
                }
                // kk is the zero-based name slot, and kk + 1 the 1-based sheet index. It advances
                // only after a non-null table is written, so a null table is skipped and the next
                // table takes over its sheet and name. TableList needs an entry for each slot
                // reached.
                int kk = 0;
                #region 表格赋值
                foreach (DataTable dt in dataGridView)
                {
                    sheet = null;
                    sheet = (Microsoft.Office.Interop.Excel._Worksheet)sheets[kk + 1];
                    sheet.Name = TableList[kk];

                    if (dt != null)
                    {
                        if (kk != 0)
                        {
                            sheets.Select(kk);
                        }
                        //创建行名
                        string line_name = "";//行名

                        // Same last-column letter scheme as in Excel_out, based on this table's
                        // column count.
                        char line_1 = (char)(64 + (dt.Columns.Count - 1) / 26);
                        char line_2 = (char)(65 + (dt.Columns.Count - 1) % 26);
                        if (dt.Columns.Count <= 26)
                        {
                            line_name = line_2.ToString();

                        }
                        else
                        {
                            line_name = line_1.ToString() + line_2.ToString();
                        }
                        string first_cell = line_name + "1";
                        Microsoft.Office.Interop.Excel.Range range = sheet.get_Range(first_cell, "A1");
                        //列名
                        string[] vs = new string[dt.Columns.Count];
                        for (int j = 0; j < dt.Columns.Count; j++)
                        {
                            vs[j] = dt.Columns[j].ColumnName;
                        }
                        range.Value2 = vs;//列名
                        //表格赋值
                        object[] data_arry = new object[dt.Columns.Count];//一行数据
                        // Unlike Excel_out, every row of the table is written, and each value is
                        // passed as its ToString text.
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            for (int j = 0; j < dt.Columns.Count; j++)
                            {
                                data_arry[j] = dt.Rows[i][j].ToString();
                            }
                            string s4_1 = line_name + (i + 2).ToString();
                            range = sheet.get_Range("A" + (i + 2).ToString(), s4_1);
                            range.Value2 = data_arry;

                        }
                        //控制第一个表格自动列宽
                        kk++;
                        // Widths are fitted on each written sheet after all of its rows are in.
                        sheet.Columns.AutoFit();
                    }
                }
                #endregion

                book.SaveCopyAs(_fileName);
                book.Saved = true;
            }

            catch
            {
                // Rethrows unchanged, so the caller sees the original exception after the finally
                // block has quit Excel.
                throw;
            }
            finally
            {
                app.UserControl = false;
                app.Quit();
            }
        }

        #region Export
        /// <summary>
        /// Writes each DataTable to its own named sheet cell by cell, with column names in row 1
        /// and values below in scientific format, and saves with SaveAs. On failure it marks all
        /// open workbooks saved, closes them, quits Excel and rethrows.
        /// </summary>
        public void ToExcelMultiSheets(System.Collections.Generic.List<DataTable> arrDatas, string[] TableList)
        {
            string filePath = _fileName;
            //删除原文件;
            if (System.IO.File.Exists(filePath))
                System.IO.File.Delete(filePath);

            // Missing.Value fills the optional COM parameters so that Excel uses its defaults for
            // them.
            object missing = System.Reflection.Missing.Value;
            Microsoft.Office.Interop.Excel.Application excelApp = null;
            Microsoft.Office.Interop.Excel.Workbooks excelBooks = null;
            Microsoft.Office.Interop.Excel.Workbook excelBook = null;

            try
            {
                try
                {
                    // If Excel cannot start, only the message is written to the console; excelApp
                    // stays null, so the Workbooks access below throws and the outer catch
                    // rethrows it without cleanup.
                    excelApp = new Microsoft.Office.Interop.Excel.ApplicationClass();
                }
                catch (System.Exception ex)
                {
                    System.Console.Write(ex.Message);
                }

                excelBooks = excelApp.Workbooks;
                // Add(missing) gives Excel's default number of sheets, and the loop adds one more
                // per table, so there are always at least as many sheets as tables.
                excelBook = excelBooks.Add(missing);

                Microsoft.Office.Interop.Excel.Sheets excelSheets = excelBook.Worksheets;
                for (int i = 0; i < arrDatas.Count; i++)
                {
                    excelSheets.Add();
                }

                int m_SheetInd = 0;
                foreach (DataTable dtbl in arrDatas)
                {
                    // TableList must hold a name for every table. m_SheetInd is incremented before
                    // it is used as the 1-based sheet index, so table 0 goes to sheet 1.
                    string strSheetName = TableList[m_SheetInd];
                    m_SheetInd++;
                    Microsoft.Office.Interop.Excel.Worksheet excelSheet = (Microsoft.Office.Interop.Excel.Worksheet)excelSheets[m_SheetInd];
                    excelSheet.Name = strSheetName;

                    System.Collections.Generic.List<string> listColumns = new System.Collections.Generic.List<string>();
                    foreach (DataColumn dtcl in dtbl.Columns)
                    {
                        listColumns.Add(dtcl.ColumnName);
                    }

                    //写栏標題；
                    for (int i = 0; i < listColumns.Count; i++)
                    {
                        excelSheet.Cells[1, i + 1] = listColumns[i];
                    }

                    // Spans row 1 from column 1 to the last column name, only to set the header
                    // font size.
                    Microsoft.Office.Interop.Excel.Range rTitleLine = excelSheet.get_Range(
                        excelSheet.Cells[1, 1], excelSheet.Cells[1, listColumns.Count]);
                    rTitleLine.Font.Size = 12;

                    for (int colInd = 1; colInd < listColumns.Count + 1; colInd++)
                    {
                        // Each column gets its number format before its values are written, over
                        // rows 2 to 2 + Rows.Count. For example, 3 rows format rows 2 to 5 and
                        // fill rows 2 to 4.
                        Microsoft.Office.Interop.Excel.Range rContent = excelSheet.get_Range(
                            excelSheet.Cells[2, colInd], excelSheet.Cells[2 + dtbl.Rows.Count, colInd]);
                        rContent.NumberFormat = "0.000E+00";
                        for (int rowInd = 0; rowInd < dtbl.Rows.Count; rowInd++)
                        {
                            // The raw DataRow value is assigned through COM, one call per cell.
                            excelSheet.Cells[2 + rowInd, colInd] = dtbl.Rows[rowInd][colInd - 1];
                        }
                    }
                    excelSheet.Columns.AutoFit();
                }

                // Removed again right before SaveAs, so no existing file sits at the target.
                if (System.IO.File.Exists(filePath))
                    System.IO.File.Delete(filePath);
                excelBook.SaveAs(filePath, Microsoft.Office.Interop.Excel.XlFileFormat.xlWorkbookNormal, missing,
                    missing, missing, missing, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange,
                    missing, missing, missing, missing, missing);
                // Close(false) drops the already saved workbook without asking. The reference is
                // then cleared and a collection is forced so the COM wrappers can be released.
                excelBook.Close(false, missing, missing);
                excelApp.Quit();
                excelApp = null;
                GC.Collect();
            }
            catch (Exception)
            {
                // Cleanup on failure: every open workbook is marked saved so Close and Quit do not
                // prompt. Each step is wrapped so a cleanup error cannot replace the original
                // exception, which throw then rethrows.
                if (excelApp != null)
                {
                    try
                    {
                        foreach (Microsoft.Office.Interop.Excel.Workbook openBook in excelApp.Workbooks)
                        {
                            if (openBook != null)
                            {
                                try
                                {
                                    openBook.Saved = true;
                                }
                                catch
                                {
                                }
                            }
                        }
                        excelApp.Workbooks.Close();
                        excelApp.Quit();
                        excelApp = null;
                        GC.Collect();
                    }
                    catch
                    {
                    }
                }
                throw;
            }
        }

        /// <summary>
        /// Lays several tables side by side on one sheet named tableName, below a top block taken
        /// from the last table of arrDatas. That last table is removed from the caller's list and
        /// written from A1 without column names, and its row count fixes where the side-by-side
        /// blocks begin. With hasName, names[k] is written above the k-th block.
        /// </summary>
        public void ToExcelOneSheet(System.Collections.Generic.List<DataTable> arrDatas, string tableName, System.Collections.Generic.List<string> names, bool hasName)
        {
            string filePath = _fileName;
            //删除原文件;
            if (System.IO.File.Exists(filePath))
                System.IO.File.Delete(filePath);

            object missing = System.Reflection.Missing.Value;
            Microsoft.Office.Interop.Excel.Application excelApp = null;
            Microsoft.Office.Interop.Excel.Workbooks excelBooks = null;
            Microsoft.Office.Interop.Excel.Workbook excelBook = null;

            try
            {
                try
                {
                    excelApp = new Microsoft.Office.Interop.Excel.ApplicationClass();
                }
                catch (System.Exception ex)
                {
                    System.Console.Write(ex.Message);
                }

                excelBooks = excelApp.Workbooks;
                excelBook = excelBooks.Add(missing);

                Microsoft.Office.Interop.Excel.Sheets excelSheets = excelBook.Worksheets;
                excelSheets.Add();

                // The top table is removed from arrDatas itself, so the caller's list is one
                // shorter afterwards; an empty list throws here.
                DataTable dtbli = arrDatas[arrDatas.Count - 1];
                arrDatas.RemoveAt(arrDatas.Count - 1);
                // Sets the header row of the side-by-side blocks. For a 5-row top table, distance
                // is 8 and bgnMark becomes 9, leaving rows 6 to 8 for an upper header line and the
                // block names.
                int distance = dtbli.Rows.Count + 3;

                // Only sheet 1 is written; it is renamed to tableName.
                Microsoft.Office.Interop.Excel.Worksheet excelSheet = (Microsoft.Office.Interop.Excel.Worksheet)excelSheets[1];
                excelSheet.Name = tableName;

                int m_SheetInd = 0;
                int colBgnMark = 1;
                int bgnLineMark = 1;
                // isBig is overwritten for every column name, so it ends up reflecting only the
                // last column handled. It chooses the one- or two-row title range below and the
                // row of the names after the loop.
                bool isBig = true;
                foreach (DataTable dtbl in arrDatas)
                {
                    // bgnLineMark never changes, so every block shares the same header row and
                    // only the start column moves.
                    int bgnMark = bgnLineMark + distance;
                    int colBgnMarkr = colBgnMark;
                    // The next block starts one column past this one. For example, a 3-column
                    // block at column 1 puts the next block at column 5, leaving column 4 blank.
                    colBgnMark += dtbl.Columns.Count + 1;
                    m_SheetInd++;
                    System.Collections.Generic.List<string> listColumns = new System.Collections.Generic.List<string>();
                    foreach (DataColumn dtcl in dtbl.Columns)
                    {
                        listColumns.Add(dtcl.ColumnName);
                    }

                    //写栏標題；								
                    //写标题（）
                    for (int i = 0; i < listColumns.Count; i++)
                    {
                        // A column name containing a line break becomes two header lines: the
                        // first part one row above bgnMark, the second on bgnMark. Any text after
                        // a second break is not written.
                        string[] unit = listColumns[i].Split('\n');
                        if (unit.Length > 1)
                        {
                            isBig = true;
                            excelSheet.Cells[bgnMark - 1, i + colBgnMarkr] = unit[0];
                            excelSheet.Cells[bgnMark, colBgnMarkr + i] = unit[1];
                        }
                        else
                        {
                            isBig = false;
                            excelSheet.Cells[bgnMark, i + colBgnMarkr] = unit[0];
                        }
                    }
                    // The two-row title range is replaced by the bgnMark row alone when the last
                    // column name had no break.
                    Microsoft.Office.Interop.Excel.Range rTitleLine = excelSheet.get_Range(excelSheet.Cells[bgnMark - 1, colBgnMarkr],
                        excelSheet.Cells[bgnMark, colBgnMarkr + listColumns.Count - 1]);
                    if (!isBig)
                    {
                        rTitleLine = excelSheet.get_Range(excelSheet.Cells[bgnMark, colBgnMarkr],
                        excelSheet.Cells[bgnMark, colBgnMarkr + listColumns.Count - 1]);
                    }

                    rTitleLine.Font.Bold = true;
                    rTitleLine.Font.Size = 12;
                    rTitleLine.Interior.ColorIndex = 37;
                    rTitleLine.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
                    for (int j = 1; j < listColumns.Count + 1; j++)
                    {
                        // Data starts one row below the header. The scientific format covers one
                        // row more than the data.
                        Microsoft.Office.Interop.Excel.Range rContent = excelSheet.get_Range(excelSheet.Cells[bgnMark + 1, colBgnMarkr - 1 + j],
                            excelSheet.Cells[bgnMark + 1 + dtbl.Rows.Count, colBgnMarkr - 1 + j]);
                        rContent.NumberFormat = "0.000E+00";

                        for (int rowInd = 0; rowInd < dtbl.Rows.Count; rowInd++)
                        {
                            excelSheet.Cells[bgnMark + 1 + rowInd, colBgnMarkr - 1 + j] = dtbl.Rows[rowInd][j - 1];
                        }
                    }
                    // AutoFit covers the whole sheet after each block. The top table is written
                    // after this loop and is not fitted.
                    excelSheet.Columns.AutoFit();
                }

                m_SheetInd = 0;
                // Repeats the block loop's column arithmetic to find each block's start column and
                // write its name there. names needs an entry for each remaining table.
                if (hasName)
                {
                    colBgnMark = 1;
                    bgnLineMark = 1;
                    // Places the name above a two-row header (bgnMark - 2) or a one-row header
                    // (bgnMark - 1), using the final isBig for every block.
                    int bgnRow = 2;
                    if (!isBig)
                    {
                        bgnRow = 1;
                    }
                    foreach (DataTable dtbl in arrDatas)
                    {
                        int bgnMark = bgnLineMark + distance;
                        int colBgnMarkr = colBgnMark;
                        colBgnMark += dtbl.Columns.Count + 1;
                        m_SheetInd++;
                        excelSheet.Cells[bgnMark - bgnRow, colBgnMarkr] = names[m_SheetInd - 1];
                    }
                }


                int dtblMark = 1;
                int colMark = 1;
                System.Collections.Generic.List<string> listColumn = new System.Collections.Generic.List<string>();
                foreach (DataColumn dtcl in dtbli.Columns)
                {
                    listColumn.Add(dtcl.ColumnName);
                }

                // The top table's row i goes to sheet row 1 + i and its column j to sheet column
                // j.
                for (int j = 1; j < listColumn.Count + 1; j++)
                {
                    Microsoft.Office.Interop.Excel.Range rContent = excelSheet.get_Range(excelSheet.Cells[dtblMark, colMark - 1 + j],
                        excelSheet.Cells[dtblMark + dtbli.Rows.Count, colMark - 1 + j]);

                    for (int i = 0; i < dtbli.Rows.Count; i++)
                    {
                        excelSheet.Cells[dtblMark + i, colMark - 1 + j] = dtbli.Rows[i][j - 1];
                    }
                }

                if (System.IO.File.Exists(filePath))
                    System.IO.File.Delete(filePath);
                excelBook.SaveAs(filePath, Microsoft.Office.Interop.Excel.XlFileFormat.xlWorkbookNormal, missing,
                    missing, missing, missing, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange,
                    missing, missing, missing, missing, missing);
                // Same closing sequence as in ToExcelMultiSheets: discard, quit, drop the
                // reference and collect.
                excelBook.Close(false, missing, missing);
                excelApp.Quit();
                excelApp = null;
                GC.Collect();
            }
            catch (Exception)
            {
                // Same failure cleanup as in ToExcelMultiSheets: mark every workbook saved, close
                // all, quit, then rethrow the original exception.
                if (excelApp != null)
                {
                    try
                    {
                        foreach (Microsoft.Office.Interop.Excel.Workbook openBook in excelApp.Workbooks)
                        {
                            if (openBook != null)
                            {
                                try
                                {
                                    openBook.Saved = true;
                                }
                                catch
                                {
                                }
                            }
                        }
                        excelApp.Workbooks.Close();
                        excelApp.Quit();
                        excelApp = null;
                        GC.Collect();
                    }
                    catch
                    {
                    }
                }
                throw;
            }
        }
        #endregion
    }
}
