// Stand-in for System.Data.OleDb's OleDbCommand, OleDbParameterCollection and OleDbDataAdapter
// (see OleDbConnection.cs): the members the program calls, run against the stand-in connection.
using System;
using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbParameterCollection
    {
        internal readonly List<object> values = new List<object>();

        /// <summary>
        /// OLE DB binds parameters by position; the name is not used.
        /// </summary>
        public void AddWithValue(string parameterName, object value)
        {
            values.Add(value);
        }
    }

    public class OleDbCommand : IDisposable
    {
        internal readonly string commandText;
        internal readonly OleDbConnection connection;

        public OleDbParameterCollection Parameters { get; } = new OleDbParameterCollection();
        /// <summary>
        /// This value is stored but ignored, so the command always runs as text. The real command
        /// honours StoredProcedure and TableDirect.
        /// </summary>
        public CommandType CommandType { get; set; }

        public OleDbCommand(string commandText, OleDbConnection connection)
        {
            this.commandText = commandText;
            this.connection = connection;
        }

        public void Dispose()
        {
        }
    }

    public class OleDbDataAdapter : IDisposable
    {
        public OleDbCommand SelectCommand { get; set; }
        public bool AcceptChangesDuringFill { get; set; } = true;

        public OleDbDataAdapter(OleDbCommand selectCommand)
        {
            SelectCommand = selectCommand;
        }

        /// <summary>
        /// The connection must already be open. The real adapter opens a closed connection itself
        /// and closes it again after the fill.
        /// </summary>
        public int Fill(DataTable dataTable)
        {
            OleDbConnection connection = SelectCommand.connection;

            if (connection.sheets != null)
            {
                Match match = Regex.Match(SelectCommand.commandText, @"FROM\s+\[(.+?)\]", RegexOptions.IgnoreCase);
                DataTable sheet;
                if (!match.Success || !connection.sheets.TryGetValue(match.Groups[1].Value, out sheet))
                    throw new InvalidOperationException("The Microsoft Jet database engine could not find the object '" + match.Groups[1].Value + "'.");
                dataTable.Load(sheet.CreateDataReader());
                return sheet.Rows.Count;
            }

            using (SqliteCommand command = new SqliteCommand(SelectCommand.commandText, connection.sqlite))
            using (SqliteDataAdapter adapter = new SqliteDataAdapter(command))
            {
                foreach (object value in SelectCommand.Parameters.values)
                    command.Parameters.Add(new SqliteParameter { Value = value });
                adapter.AcceptChangesDuringFill = AcceptChangesDuringFill;
                return adapter.Fill(dataTable);
            }
        }

        public void Dispose()
        {
        }
    }
}
