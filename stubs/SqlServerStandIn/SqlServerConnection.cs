// A stand-in for the product database, Microsoft SQL Server, which does not run here. It is not
// the product's database client: it runs the T-SQL that DBManager sends on SQLite (through Mono's
// Mono.Data.Sqlite), so SQLite does the real work. Db.dbo.Table names a table in an attached
// in-memory database called Db (attached when first named, outside a transaction); table hints
// such as (UPDLOCK) are dropped; DECLAREd @variables live for the batch; SCOPE_IDENTITY(),
// @@ROWCOUNT and "int IDENTITY PRIMARY KEY" are mapped to SQLite's own; values come back typed by
// the column's declared type, as SQL Server gives them. Members that DBManager and the setup code
// do not call throw NotSupportedException.
using System;
using System.Collections;
using System.Data;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace SqlServerStandIn
{
	public class SqlServerConnection : IDbConnection
	{
		internal SqliteConnection sqlite = new SqliteConnection("Data Source=:memory:");
		internal ArrayList attached = new ArrayList();

		public void Open()
		{
			sqlite.Open();
		}

		/// <summary>
		/// Closing drops every table, because the SQLite database and the databases attached to it
		/// live only in memory, whereas a SQL Server database keeps its data after the connection
		/// closes.
		/// </summary>
		public void Close()
		{
			sqlite.Close();
		}

		public void Dispose()
		{
			sqlite.Dispose();
		}

		public ConnectionState State
		{
			get { return sqlite.State; }
		}

		public IDbTransaction BeginTransaction()
		{
			return sqlite.BeginTransaction();
		}

		public IDbCommand CreateCommand()
		{
			return new SqlServerCommand(this);
		}

		public IDbTransaction BeginTransaction(IsolationLevel il) { throw new NotSupportedException(); }
		public void ChangeDatabase(string databaseName) { throw new NotSupportedException(); }
		public string ConnectionString { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public int ConnectionTimeout { get { throw new NotSupportedException(); } }
		public string Database { get { throw new NotSupportedException(); } }
	}

	public class SqlServerCommand : IDbCommand
	{
		private static readonly Regex DatabaseName = new Regex(@"\b(\w+)\.dbo\.");
		private static readonly Regex TableHint = new Regex(@"\s*\((UPDLOCK|HOLDLOCK|NOLOCK|ROWLOCK)\)", RegexOptions.IgnoreCase);
		private static readonly Regex Identity = new Regex(@"\bint\s+IDENTITY\s+PRIMARY\s+KEY\b", RegexOptions.IgnoreCase);
		private static readonly Regex Declare = new Regex(@"^DECLARE\s+(@\w+)\s+(\w+)", RegexOptions.IgnoreCase);
		private static readonly Regex SetVariable = new Regex(@"^SET\s+(@\w+)\s*=\s*(.*)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
		private static readonly Regex Variable = new Regex(@"@\w+");

		private SqlServerConnection connection;
		// Holds the parameters; SQLite's own command does the parameter bookkeeping.
		private SqliteCommand parameters = new SqliteCommand();
		private IDbTransaction transaction;
		private string commandText;
		private int rowCount;

		internal SqlServerCommand(SqlServerConnection connection)
		{
			this.connection = connection;
		}

		public string CommandText
		{
			get { return commandText; }
			set { commandText = value; }
		}

		public IDbTransaction Transaction
		{
			get { return transaction; }
			set { transaction = value; }
		}

		public IDataParameterCollection Parameters
		{
			get { return parameters.Parameters; }
		}

		public IDbDataParameter CreateParameter()
		{
			return parameters.CreateParameter();
		}

		/// <summary>Runs the batch; its result sets come back through one reader.</summary>
		public IDataReader ExecuteReader()
		{
			return Run().CreateDataReader();
		}

		/// <summary>Runs the batch and returns the rows that its last statement changed.</summary>
		public int ExecuteNonQuery()
		{
			Run();
			// SqlCommand adds up the rows changed by every statement in the batch and gives -1
			// when none changes rows; this stub returns only the count held from the last
			// statement that was not a SELECT.
			return rowCount;
		}

		public void Dispose()
		{
			parameters.Dispose();
		}

		private DataSet Run()
		{
			DataSet results = new DataSet();
			Hashtable values = new Hashtable();
			Hashtable types = new Hashtable();
			foreach (SqliteParameter p in parameters.Parameters) {
				values[p.ParameterName] = (p.Value is Guid) ? p.Value.ToString() : p.Value;
			}
			foreach (string statement in Split(commandText)) {
				Match declare = Declare.Match(statement);
				if (declare.Success) {
					values[declare.Groups[1].Value] = DBNull.Value;
					types[declare.Groups[1].Value] = declare.Groups[2].Value;
					continue;
				}
				string sql = Translate(statement);
				Match set = SetVariable.Match(sql);
				if (set.Success) {
					string name = set.Groups[1].Value;
					using (SqliteCommand command = Command("SELECT " + set.Groups[2].Value, values)) {
						values[name] = ToType(command.ExecuteScalar(), ClrType((string)types[name]));
					}
					continue;
				}
				using (SqliteCommand command = Command(sql, values)) {
					// Only statements that begin with SELECT give rows here. A statement that
					// begins with WITH, or one with an OUTPUT clause, returns rows in SQL Server,
					// but here it runs as a non-query and its rows are lost.
					if (sql.StartsWith("SELECT", StringComparison.OrdinalIgnoreCase)) {
						using (SqliteDataReader reader = command.ExecuteReader()) {
							results.Tables.Add(Table(reader, types));
						}
					} else {
						rowCount = command.ExecuteNonQuery();
					}
				}
			}
			return results;
		}

		/// <summary>Splits a batch at the semicolons that stand outside string literals.</summary>
		private static ArrayList Split(string batch)
		{
			ArrayList statements = new ArrayList();
			bool quoted = false;
			int start = 0;
			// SQL Server does not need semicolons between statements in a batch. Here two
			// statements with no semicolon between them stay one statement.
			for (int i = 0; i <= batch.Length; i++) {
				if (i < batch.Length && batch[i] == '\'') {
					quoted = !quoted;
				}
				if (i == batch.Length || (batch[i] == ';' && !quoted)) {
					string statement = batch.Substring(start, i - start).Trim();
					if (statement.Length > 0) {
						statements.Add(statement);
					}
					start = i + 1;
				}
			}
			return statements;
		}

		private string Translate(string sql)
		{
			foreach (Match m in DatabaseName.Matches(sql)) {
				string name = m.Groups[1].Value;
				if (!connection.attached.Contains(name)) {
					using (SqliteCommand attach = new SqliteCommand("ATTACH DATABASE ':memory:' AS " + name, connection.sqlite)) {
						attach.ExecuteNonQuery();
					}
					connection.attached.Add(name);
				}
			}
			sql = DatabaseName.Replace(sql, "$1.");
			sql = TableHint.Replace(sql, "");
			sql = Identity.Replace(sql, "INTEGER PRIMARY KEY");
			sql = Regex.Replace(sql, @"SCOPE_IDENTITY\(\)", "last_insert_rowid()", RegexOptions.IgnoreCase);
			return Regex.Replace(sql, "@@ROWCOUNT", "changes()", RegexOptions.IgnoreCase);
		}

		/// <summary>A SQLite command with the parameters and variables that the SQL names bound.</summary>
		private SqliteCommand Command(string sql, Hashtable values)
		{
			SqliteCommand command = new SqliteCommand(sql, connection.sqlite);
			// There is no check here: SqlClient throws InvalidOperationException when a command
			// runs on a connection with a pending local transaction and the command's Transaction
			// is unset, while this stub just runs the command.
			command.Transaction = transaction as SqliteTransaction;
			foreach (Match m in Variable.Matches(sql)) {
				if (!command.Parameters.Contains(m.Value)) {
					command.Parameters.Add(new SqliteParameter(m.Value, values[m.Value]));
				}
			}
			return command;
		}

		/// <summary>Reads a result set, typing each column as SQL Server would.</summary>
		private static DataTable Table(SqliteDataReader reader, Hashtable variables)
		{
			DataTable table = new DataTable();
			Type[] columnTypes = new Type[reader.FieldCount];
			for (int i = 0; i < reader.FieldCount; i++) {
				string name = reader.GetName(i);
				string declared = variables.Contains(name) ? (string)variables[name] : reader.GetDataTypeName(i);
				columnTypes[i] = ClrType(declared);
				table.Columns.Add(name, columnTypes[i] != null ? columnTypes[i] : typeof(object));
			}
			while (reader.Read()) {
				object[] row = new object[reader.FieldCount];
				for (int i = 0; i < row.Length; i++) {
					row[i] = ToType(reader.GetValue(i), columnTypes[i]);
				}
				table.Rows.Add(row);
			}
			return table;
		}

		private static Type ClrType(string declared)
		{
			if (declared == null) {
				return null;
			}
			switch (Regex.Replace(declared, @"\(.*$", "").Trim().ToLowerInvariant()) {
				case "int": case "integer": return typeof(int);
				case "bigint": return typeof(long);
				case "smallint": return typeof(short);
				case "tinyint": return typeof(byte);
				case "bit": return typeof(bool);
				case "decimal": case "numeric": case "money": return typeof(decimal);
				case "float": return typeof(double);
				case "real": return typeof(float);
				case "datetime": case "date": case "smalldatetime": return typeof(DateTime);
				case "uniqueidentifier": return typeof(Guid);
				case "binary": case "varbinary": case "image": case "timestamp": case "rowversion": return typeof(byte[]);
				case "char": case "varchar": case "nchar": case "nvarchar": case "text": case "ntext": return typeof(string);
				default: return null;
			}
		}

		private static object ToType(object value, Type type)
		{
			if (value == null || value is DBNull) {
				return DBNull.Value;
			}
			if (type == null || type.IsInstanceOfType(value)) {
				return value;
			}
			if (type == typeof(Guid)) {
				return new Guid(value.ToString());
			}
			if (type == typeof(byte[])) {
				return Encoding.UTF8.GetBytes(value.ToString());
			}
			return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
		}

		public void Cancel() { throw new NotSupportedException(); }
		public int CommandTimeout { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public CommandType CommandType { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public IDbConnection Connection { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public UpdateRowSource UpdatedRowSource { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
		public IDataReader ExecuteReader(CommandBehavior behavior) { throw new NotSupportedException(); }
		public object ExecuteScalar() { throw new NotSupportedException(); }
		public void Prepare() { throw new NotSupportedException(); }
	}
}
