// Stands in for System.Data.OleDb with the Jet engine, over SQLite through Mono.Data.Sqlite: the
// data adapter (Fill, Update, RowUpdated) and the command builder.
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace System.Data.OleDb
{
    public delegate void OleDbRowUpdatedEventHandler(object sender, OleDbRowUpdatedEventArgs e);

    public class OleDbRowUpdatedEventArgs : EventArgs
    {
        internal OleDbRowUpdatedEventArgs(DataRow row, StatementType statementType)
        {
            Row = row;
            StatementType = statementType;
            Status = UpdateStatus.Continue;
        }

        public StatementType StatementType { get; private set; }

        public DataRow Row { get; private set; }

        public UpdateStatus Status { get; set; }
    }

    public class OleDbDataAdapter
    {
        public OleDbCommand SelectCommand { get; set; }
        public OleDbCommand InsertCommand { get; set; }
        public OleDbCommand UpdateCommand { get; set; }
        public OleDbCommand DeleteCommand { get; set; }

        public event OleDbRowUpdatedEventHandler RowUpdated;

        public int Fill(DataSet dataSet, string srcTable)
        {
            return Fill(dataSet.Tables[srcTable] ?? dataSet.Tables.Add(srcTable));
        }

        // Rows are appended as unchanged; columns the table lacks are added with Jet's types.
        public int Fill(DataTable dataTable)
        {
            OleDbConnection con = SelectCommand.Connection;
            bool close = con.State == ConnectionState.Closed;
            if (close)
                con.Open();
            try
            {
                OleDbDataReader reader = SelectCommand.ExecuteReader();
                List<object[]> rows = new List<object[]>();
                while (reader.Read())
                {
                    object[] values = new object[reader.FieldCount];
                    // Column types come from the first non-null value in each column rather than
                    // from reader.GetFieldType, which the real adapter uses, so a column Fill adds
                    // may get a different .NET type than under OleDb.
                    for (int i = 0; i < values.Length; i++)
                        values[i] = reader.GetValue(i);
                    rows.Add(values);
                }
                int[] index = new int[reader.FieldCount];
                for (int i = 0; i < index.Length; i++)
                {
                    string name = reader.GetName(i);
                    if (!dataTable.Columns.Contains(name))
                    {
                        // An expression column takes the type of its first value.
                        object first = rows.Find(r => r[i] != DBNull.Value)?[i];
                        dataTable.Columns.Add(name, first != null ? first.GetType() : reader.GetFieldType(i));
                    }
                    index[i] = dataTable.Columns.IndexOf(name);
                }
                reader.Close();
                dataTable.BeginLoadData();
                foreach (object[] values in rows)
                {
                    object[] row = new object[dataTable.Columns.Count];
                    for (int i = 0; i < index.Length; i++)
                        row[index[i]] = values[i];
                    dataTable.LoadDataRow(row, true);
                }
                dataTable.EndLoadData();
                return rows.Count;
            }
            finally
            {
                if (close)
                    con.Close();
            }
        }

        public int Update(DataSet dataSet, string srcTable)
        {
            // A table name the data set lacks gives null here, so this stub fails with a
            // NullReferenceException, while the real adapter throws InvalidOperationException.
            return Update(dataSet.Tables[srcTable]);
        }

        // Each changed row goes through its command in table order; RowUpdated follows each one. A row
        // left with Status Continue is accepted; an update or delete that touched nothing is a
        // concurrency violation.
        public int Update(DataTable dataTable)
        {
            DataRow[] rows = new DataRow[dataTable.Rows.Count];
            dataTable.Rows.CopyTo(rows, 0);
            OleDbConnection opened = null;
            int count = 0;
            try
            {
                foreach (DataRow row in rows)
                {
                    OleDbCommand cmd;
                    StatementType type;
                    switch (row.RowState)
                    {
                        // A null command for a row's state fails here with a
                        // NullReferenceException. The real adapter throws
                        // InvalidOperationException, naming the missing command.
                        case DataRowState.Added: cmd = InsertCommand; type = StatementType.Insert; break;
                        case DataRowState.Modified: cmd = UpdateCommand; type = StatementType.Update; break;
                        case DataRowState.Deleted: cmd = DeleteCommand; type = StatementType.Delete; break;
                        default: continue;
                    }
                    if (cmd.Connection.State == ConnectionState.Closed)
                    {
                        opened = cmd.Connection;
                        opened.Open();
                    }
                    foreach (OleDbParameter p in cmd.Parameters.List)
                        if (p.SourceColumn != null)
                            p.Value = row[p.SourceColumn, p.SourceVersion];
                    int touched = cmd.ExecuteNonQuery();
                    OleDbRowUpdatedEventArgs e = new OleDbRowUpdatedEventArgs(row, type);
                    if (RowUpdated != null)
                        RowUpdated(this, e);
                    if (e.Status == UpdateStatus.Continue)
                    {
                        if (touched == 0)
                            throw new DBConcurrencyException("Concurrency violation: the " + type + "Command affected 0 of the expected 1 records.");
                        row.AcceptChanges();
                    }
                    count++;
                }
            }
            finally
            {
                if (opened != null)
                    opened.Close();
            }
            return count;
        }
    }

    // Builds the commands from the adapter's `SELECT * FROM T ...`: the autonumber key (the INTEGER
    // PRIMARY KEY) is left to the database, and rows are found by all their original values.
    public class OleDbCommandBuilder
    {
        private readonly OleDbDataAdapter _adapter;

        /// <summary>
        /// The real builder hooks the adapter's RowUpdating event and supplies missing commands
        /// during Update. This constructor only stores the adapter, so each command must be fetched
        /// and assigned by the caller.
        /// </summary>
        public OleDbCommandBuilder(OleDbDataAdapter adapter)
        {
            _adapter = adapter;
        }

        public OleDbCommand GetInsertCommand()
        {
            List<string> columns = Columns(false);
            return Build("INSERT INTO [" + Table() + "] ([" + string.Join("], [", columns) + "]) VALUES ("
                + string.Join(", ", columns.ConvertAll(c => "?")) + ")", columns, false);
        }

        public OleDbCommand GetUpdateCommand()
        {
            List<string> columns = Columns(false);
            return Build("UPDATE [" + Table() + "] SET [" + string.Join("] = ?, [", columns) + "] = ?", columns, true);
        }

        public OleDbCommand GetDeleteCommand()
        {
            return Build("DELETE FROM [" + Table() + "]", new List<string>(), true);
        }

        private string Table()
        {
            return Regex.Match(_adapter.SelectCommand.CommandText, @"\bFROM\s+\[?(\w+)", RegexOptions.IgnoreCase).Groups[1].Value;
        }

        private List<string> Columns(bool withKey)
        {
            DataTable info = new DataTable();
            new OleDbDataAdapter { SelectCommand = new OleDbCommand("PRAGMA table_info([" + Table() + "]);", _adapter.SelectCommand.Connection) }.Fill(info);
            List<string> columns = new List<string>();
            foreach (DataRow col in info.Rows)
                if (withKey || !((int)col["pk"] > 0 && string.Equals((string)col["type"], "INTEGER", StringComparison.OrdinalIgnoreCase)))
                    columns.Add((string)col["name"]);
            return columns;
        }

        private OleDbCommand Build(string sql, List<string> current, bool where)
        {
            StringBuilder sb = new StringBuilder(sql);
            List<string> original = where ? Columns(true) : new List<string>();
            if (where)
                sb.Append(" WHERE [" + string.Join("] IS ? AND [", original) + "] IS ?");
            OleDbCommand cmd = new OleDbCommand(sb.ToString(), _adapter.SelectCommand.Connection);
            foreach (string c in current)
                cmd.Parameters.List.Add(new OleDbParameter(c, c, DataRowVersion.Current));
            foreach (string c in original)
                cmd.Parameters.List.Add(new OleDbParameter(c, c, DataRowVersion.Original));
            return cmd;
        }
    }
}
