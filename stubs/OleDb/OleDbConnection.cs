// Stand-in for System.Data.OleDb's OleDbConnection: the Jet and ACE providers exist only on
// Windows. An Excel source is read through ExcelDataReader, an .mdb source is a SQLite database
// (Mono.Data.Sqlite) in the folder named by CALROZA_COMPONENT_DIR.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.IO;
using ExcelDataReader;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public static class OleDbSchemaGuid
    {
        public static readonly Guid Tables = new Guid("c8b52229-5cf3-11ce-ade5-00aa0044773d");
    }

    public class OleDbConnection : IDisposable
    {
        /// <summary>
        /// Folder that stands for C:\Single\Component; beside the exe unless the variable names
        /// another.
        /// </summary>
        public const string ComponentDirVariable = "CALROZA_COMPONENT_DIR";

        private readonly string connectionString;
        // Excel source: each sheet as a table named "Name$", in workbook order.
        internal Dictionary<string, DataTable> sheets;
        internal SqliteConnection sqlite;

        public OleDbConnection(string connectionString)
        {
            this.connectionString = connectionString;
        }

        public void Open()
        {
            if (string.IsNullOrEmpty(connectionString))
                throw new InvalidOperationException("The ConnectionString property has not been initialized.");

            DbConnectionStringBuilder builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
            string source = builder.ContainsKey("Data Source") ? builder["Data Source"].ToString() : "";
            string extended = builder.ContainsKey("Extended Properties") ? builder["Extended Properties"].ToString() : "";

            if (extended.IndexOf("Excel", StringComparison.OrdinalIgnoreCase) >= 0)
                sheets = ReadWorkbook(source, extended.IndexOf("HDR=NO", StringComparison.OrdinalIgnoreCase) < 0);
            else
                sqlite = OpenDatabase(source);
        }

        public void Close()
        {
            if (sqlite != null)
                sqlite.Close();
            sheets = null;
        }

        public void Dispose()
        {
            Close();
        }

        /// <summary>
        /// The sheets of an Excel source, as TABLE_NAME.
        /// </summary>
        public DataTable GetOleDbSchemaTable(Guid schema, object[] restrictions)
        {
            DataTable table = new DataTable("Tables");
            table.Columns.Add("TABLE_NAME", typeof(string));

            foreach (string name in sheets.Keys)
                table.Rows.Add(name);

            return table;
        }

        /// <summary>
        /// Every value is text and an empty cell is DBNull. With a header row the first row names
        /// the columns; otherwise they are F1..Fn and every row is data.
        /// </summary>
        private static Dictionary<string, DataTable> ReadWorkbook(string fileName, bool header)
        {
            Dictionary<string, DataTable> result = new Dictionary<string, DataTable>();

            using (FileStream stream = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (IExcelDataReader reader = ExcelReaderFactory.CreateReader(stream))
            {
                do
                {
                    List<object[]> rows = new List<object[]>();
                    int width = 0;
                    while (reader.Read())
                    {
                        object[] row = new object[reader.FieldCount];
                        for (int i = 0; i < row.Length; i++)
                        {
                            object value = reader.GetValue(i);
                            row[i] = value == null || value.ToString().Length == 0 ? (object)DBNull.Value : Convert.ToString(value, CultureInfo.InvariantCulture);
                        }
                        rows.Add(row);
                        width = Math.Max(width, row.Length);
                    }

                    DataTable table = new DataTable(reader.Name + "$");
                    for (int i = 0; i < width; i++)
                    {
                        string name = "F" + (i + 1);
                        if (header && rows.Count > 0 && i < rows[0].Length && rows[0][i] != DBNull.Value && !table.Columns.Contains(rows[0][i].ToString()))
                            name = rows[0][i].ToString();
                        table.Columns.Add(name, typeof(string));
                    }
                    for (int r = header ? 1 : 0; r < rows.Count; r++)
                        table.Rows.Add(rows[r]);

                    result.Add(table.TableName, table);
                } while (reader.NextResult());
            }

            return result;
        }

        /// <summary>
        /// Maps the Windows path to the component folder by its file name. A missing database is
        /// made from the script of the same name shipped beside the exe (Component/NAME.sql).
        /// </summary>
        private static SqliteConnection OpenDatabase(string source)
        {
            string fileName = source.Substring(source.LastIndexOfAny(new[] { '\\', '/' }) + 1);
            string shipped = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Component");
            string folder = Environment.GetEnvironmentVariable(ComponentDirVariable);
            if (string.IsNullOrEmpty(folder))
                folder = shipped;

            string path = Path.Combine(folder, fileName);
            bool create = !File.Exists(path);
            if (create)
                Directory.CreateDirectory(folder);

            SqliteConnection connection = new SqliteConnection("Data Source=" + path);
            connection.Open();

            if (create)
            {
                using (SqliteCommand command = new SqliteCommand(File.ReadAllText(Path.Combine(shipped, Path.ChangeExtension(fileName, ".sql"))), connection))
                    command.ExecuteNonQuery();
            }

            return connection;
        }
    }
}
