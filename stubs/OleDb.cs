// Stand-in for the Jet 4.0 OLE DB provider, which exists only on Windows (Mono's System.Data.OleDb
// throws). DalbeTec.csproj compiles it into DalbeTec.dll only where the build is not on Windows, and
// there these types take the place of System.Data's. It holds only the members DalbeTec's files call
// and reads the workbook named by the connection string's Data Source (.xls or .xlsx) through NPOI:
// one table per sheet, "name$", queried as SELECT * FROM [name$]. Cell values come as text (IMEX=1);
// with HDR=No or HDR=False the columns are F1, F2, ..., otherwise the first row names them.
using System.Data.Common;
using System.IO;
using System.Text.RegularExpressions;
using NPOI.SS.UserModel;

namespace System.Data.OleDb
{
    public static class OleDbSchemaGuid
    {
        public static readonly Guid Tables = Guid.NewGuid();
    }

    public sealed class OleDbConnection : IDisposable
    {
        private readonly DbConnectionStringBuilder _settings = new DbConnectionStringBuilder();

        public OleDbConnection(string connectionString)
        {
            _settings.ConnectionString = connectionString;
        }

        /// <summary>The open workbook; null while the connection is closed.</summary>
        internal IWorkbook Workbook { get; private set; }

        /// <summary>True unless the Extended Properties say HDR=No or HDR=False.</summary>
        internal bool FirstRowNamesColumns
        {
            get
            {
                object extended;
                return !(_settings.TryGetValue("Extended Properties", out extended)
                    && Regex.IsMatch(extended.ToString(), @"(^|;)\s*HDR\s*=\s*(No|False)\s*(;|$)", RegexOptions.IgnoreCase));
            }
        }

        public void Open()
        {
            // A file that is not a workbook throws here, as Jet does.
            using (FileStream stream = File.OpenRead(_settings["Data Source"].ToString()))
            {
                Workbook = WorkbookFactory.Create(stream);
            }
        }

        public void Close()
        {
            Workbook = null;
        }

        public void Dispose()
        {
            Close();
        }

        /// <summary>One row per sheet, its name with "$" in column 2 (TABLE_NAME).</summary>
        public DataTable GetOleDbSchemaTable(Guid schema, object[] restrictions)
        {
            DataTable tables = new DataTable();
            tables.Columns.Add("TABLE_CATALOG");
            tables.Columns.Add("TABLE_SCHEMA");
            tables.Columns.Add("TABLE_NAME");
            for (int i = 0; i < Workbook.NumberOfSheets; i++)
            {
                tables.Rows.Add(null, null, Workbook.GetSheetName(i) + "$");
            }
            return tables;
        }
    }

    public sealed class OleDbDataAdapter
    {
        private readonly string _selectText;
        private readonly OleDbConnection _connection;

        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
        {
            _selectText = selectCommandText;
            _connection = selectConnection;
        }

        public int Fill(DataSet dataSet, string srcTable)
        {
            return Fill(dataSet.Tables.Contains(srcTable) ? dataSet.Tables[srcTable] : dataSet.Tables.Add(srcTable));
        }

        /// <summary>
        /// Adds one row per sheet row. A closed connection is opened for the read and closed again.
        /// </summary>
        public int Fill(DataTable dataTable)
        {
            Match from = Regex.Match(_selectText, @"^\s*SELECT\s+\*\s+FROM\s+\[((?:[^\]]|\]\])*)\]\s*$", RegexOptions.IgnoreCase);
            if (!from.Success)
            {
                throw new InvalidOperationException("Only SELECT * FROM [sheet$] is read: " + _selectText);
            }
            string name = from.Groups[1].Value.Replace("]]", "]");
            bool opened = _connection.Workbook == null;
            if (opened)
            {
                _connection.Open();
            }
            try
            {
                ISheet sheet = _connection.Workbook.GetSheet(name.EndsWith("$") ? name.Substring(0, name.Length - 1) : name);
                if (sheet == null)
                {
                    throw new InvalidOperationException("The workbook has no sheet '" + name + "'.");
                }
                DataFormatter formatter = new DataFormatter();
                IFormulaEvaluator evaluator = _connection.Workbook.GetCreationHelper().CreateFormulaEvaluator();
                Func<IRow, int, string> text = (row, c) =>
                {
                    ICell cell = row == null ? null : row.GetCell(c);
                    return cell == null ? "" : formatter.FormatCellValue(cell, evaluator);
                };
                int first = sheet.FirstRowNum;
                int width = 0;
                for (int r = first; r <= sheet.LastRowNum; r++)
                {
                    width = Math.Max(width, sheet.GetRow(r) == null ? 0 : sheet.GetRow(r).LastCellNum);
                }
                IRow header = _connection.FirstRowNamesColumns ? sheet.GetRow(first++) : null;
                string[] columns = new string[width];
                for (int c = 0; c < width; c++)
                {
                    string heading = text(header, c);
                    columns[c] = heading.Length == 0 ? "F" + (c + 1) : heading;
                    if (!dataTable.Columns.Contains(columns[c]))
                    {
                        dataTable.Columns.Add(columns[c]);
                    }
                }
                int count = 0;
                for (int r = first; r <= sheet.LastRowNum; r++, count++)
                {
                    IRow row = sheet.GetRow(r);
                    DataRow added = dataTable.NewRow();
                    for (int c = 0; c < width; c++)
                    {
                        string value = text(row, c);
                        added[columns[c]] = value.Length == 0 ? (object)DBNull.Value : value;
                    }
                    dataTable.Rows.Add(added);
                }
                return count;
            }
            finally
            {
                if (opened)
                {
                    _connection.Close();
                }
            }
        }
    }

    public sealed class OleDbCommand
    {
        private readonly OleDbConnection _connection;

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            _connection = connection;
        }

        public int ExecuteNonQuery()
        {
            if (_connection.Workbook == null)
            {
                throw new InvalidOperationException("ExecuteNonQuery requires an open connection.");
            }
            throw new NotSupportedException("This stand-in only reads workbooks.");
        }
    }
}
