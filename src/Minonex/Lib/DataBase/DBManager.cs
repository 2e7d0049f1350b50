using System;
using System.Collections;
using System.Data;
using System.Text;
using System.Threading;

using Minonex.WVH;
using Minonex.Lib.WVH;

namespace Minonex.Lib.DataBase
{
	/// <summary>
	/// Writes the data objects' requests as T-SQL and runs them on the product database. Requests
	/// are queued and sent as one batch in one transaction, so a variable that one request
	/// declares is in scope for the later ones. Every value goes as a command parameter.
	/// </summary>
	public class DBManager
	{
		private static int parameterCount;
		private IDbConnection connection;
		private ArrayList queue = new ArrayList();

		/// <summary>Takes an open connection to the product database.</summary>
		public DBManager(IDbConnection connection)
		{
			this.connection = connection;
		}

		/// <summary>A T-SQL variable holding an ID that is known once the batch has run.</summary>
		public class DBVar
		{
			public delegate void Updater(int id);

			private static int count;
			private string var;
			private ArrayList updaters = new ArrayList();

			public DBVar()
			{
				var = "@v" + Interlocked.Increment(ref count);
			}

			public string Var
			{
				get { return var; }
			}

			public void AddUpdater(Updater updater)
			{
				updaters.Add(updater);
			}

			/// <summary>Hands the variable's value to everything that waits for it.</summary>
			public void Update(int id)
			{
				foreach (Updater updater in updaters) {
					updater(id);
				}
			}

			public override string ToString()
			{
				return var;
			}
		}

		/// <summary>A table name with its table hints, such as (UPDLOCK).</summary>
		public class TableSpec
		{
			public string name;
			public string hints;

			public TableSpec(string name, string hints)
			{
				this.name = name;
				this.hints = hints;
			}

			public static implicit operator TableSpec(string name)
			{
				return new TableSpec(name, "");
			}
		}

		/// <summary>A where clause as name/value pairs: [col1, val1, col2, val2, ...].</summary>
		public class SearchString
		{
			public object[] pairs;

			public SearchString(object[] pairs)
			{
				this.pairs = pairs;
			}

			public static implicit operator SearchString(object[] pairs)
			{
				return (pairs == null) ? null : new SearchString(pairs);
			}

			public override string ToString()
			{
				string[] output = new string[pairs.Length / 2];
				for (int i = 0; i < output.Length; i++) {
					output[i] = pairs[i * 2] + ":" + pairs[i * 2 + 1];
				}
				return "[" + string.Join(", ", output) + "]";
			}
		}

		/// <summary>
		/// One statement of a batch: its SQL and the parameters that the SQL names. A request that
		/// reads a result set overrides Process, and is handed its own result set.
		/// </summary>
		public abstract class Request
		{
			public string sql;
			internal Hashtable parameters = new Hashtable();

			public virtual void Process(IDataReader rdr)
			{
			}

			internal bool HasResult
			{
				get { return GetType().GetMethod("Process").DeclaringType != typeof(Request); }
			}

			/// <summary>The SQL that stands for a value, adding a parameter where one is needed.</summary>
			protected string Value(object val)
			{
				if (val == null) {
					return "NULL";
				}
				if (val is DBVar) {
					return ((DBVar)val).Var;
				}
				SubSelect sub = val as SubSelect;
				if (sub != null) {
					foreach (DictionaryEntry e in sub.parameters) {
						parameters[e.Key] = e.Value;
					}
					return "(" + sub.sql + ")";
				}
				string name = "@p" + Interlocked.Increment(ref parameterCount);
				parameters[name] = (val is EDictionary) ? val.ToString() : val;
				return name;
			}

			protected string Where(SearchString where)
			{
				object[] pairs = (where == null) ? new object[0] : where.pairs;
				if (pairs.Length == 0) {
					return "";
				}
				string[] terms = new string[pairs.Length / 2];
				for (int i = 0; i < terms.Length; i++) {
					string column = "[" + pairs[i * 2] + "]";
					object val = pairs[i * 2 + 1];
					if (val == null) {
						terms[i] = column + " IS NULL";
					} else if (val is MultiSubSelect) {
						terms[i] = column + " IN " + Value(val);
					} else {
						terms[i] = column + " = " + Value(val);
					}
				}
				return " WHERE " + string.Join(" AND ", terms);
			}
		}

		/// <summary>SELECT fields FROM table hints WHERE ...; the first offset rows are for the caller to skip.</summary>
		public class Select : Request
		{
			public int offset;

			public Select(TableSpec table, SearchString where) : this(table, "*", where)
			{
			}

			public Select(TableSpec table, string fields, SearchString where)
			{
				sql = "SELECT " + fields + " FROM " + table.name + " " + table.hints + Where(where);
			}
		}

		/// <summary>A value standing for (SELECT field FROM table hints WHERE ...).</summary>
		public class SubSelect : Select
		{
			public SubSelect(TableSpec table, string field, object[] where) : base(table, "[" + field + "]", where)
			{
			}

			public SubSelect(string table, string field, object[] where) : this(new TableSpec(table, ""), field, where)
			{
			}
		}

		/// <summary>A value for which the where clause reads column IN (SELECT ...).</summary>
		public class MultiSubSelect : SubSelect
		{
			public MultiSubSelect(string table, string field, object[] where) : base(table, field, where)
			{
			}
		}

		/// <summary>SET var = (SELECT ...).</summary>
		public class SetVar : Request
		{
			public SetVar(DBVar var, SubSelect select)
			{
				sql = "SET " + var.Var + " = " + Value(select);
			}
		}

		/// <summary>Inserts a row and hands its new ID to var.</summary>
		public class SaveInsert : Request
		{
			public DBVar var = new DBVar();

			public SaveInsert(string table, Hashtable fields)
			{
				string[] columns = new string[fields.Count];
				string[] values = new string[fields.Count];
				int i = 0;
				foreach (DictionaryEntry e in fields) {
					columns[i] = "[" + e.Key + "]";
					values[i++] = Value(e.Value);
				}
				string insert = (fields.Count == 0) ? " DEFAULT VALUES" :
					" (" + string.Join(", ", columns) + ") VALUES (" + string.Join(", ", values) + ")";
				sql = string.Format("DECLARE {0} int; INSERT INTO {1}{2}; SET {0} = SCOPE_IDENTITY(); SELECT {0}",
					var.Var, table, insert);
			}

			public override void Process(IDataReader rdr)
			{
				rdr.Read();
				var.Update(Convert.ToInt32(rdr.GetValue(0)));
			}
		}

		/// <summary>Updates exactly one row; any other count fails.</summary>
		public class SingleUpdate : Request
		{
			private string table;
			private SearchString where;

			public SingleUpdate(string table, Hashtable fields, object[] where)
			{
				this.table = table;
				this.where = where;
				string[] sets = new string[fields.Count];
				int i = 0;
				foreach (DictionaryEntry e in fields) {
					sets[i++] = "[" + e.Key + "] = " + Value(e.Value);
				}
				sql = "UPDATE " + table + " SET " + string.Join(", ", sets) + Where(where) + "; SELECT @@ROWCOUNT";
			}

			public override void Process(IDataReader rdr)
			{
				rdr.Read();
				checkSingle(Convert.ToInt32(rdr.GetValue(0)), table, where);
			}
		}

		public void QueueRequests(params Request[] requests)
		{
			queue.AddRange(requests);
		}

		/// <summary>
		/// Sends the queued requests as one batch in one transaction and hands each its result
		/// set, in queue order. The queue is emptied; on a failure the transaction is rolled back.
		/// </summary>
		public void ProcessQueue()
		{
			Request[] requests = (Request[])queue.ToArray(typeof(Request));
			queue.Clear();

			StringBuilder batch = new StringBuilder();
			IDbCommand command = connection.CreateCommand();
			foreach (Request request in requests) {
				batch.Append(request.sql).Append(";\n");
				foreach (DictionaryEntry e in request.parameters) {
					if (!command.Parameters.Contains((string)e.Key)) {
						IDbDataParameter parameter = command.CreateParameter();
						parameter.ParameterName = (string)e.Key;
						parameter.Value = e.Value;
						command.Parameters.Add(parameter);
					}
				}
			}
			command.CommandText = batch.ToString();

			IDbTransaction transaction = connection.BeginTransaction();
			command.Transaction = transaction;
			try {
				using (IDataReader rdr = command.ExecuteReader()) {
					bool first = true;
					foreach (Request request in requests) {
						if (request.HasResult) {
							if (!first) {
								rdr.NextResult();
							}
							first = false;
							request.Process(rdr);
						}
					}
				}
				transaction.Commit();
			} catch {
				transaction.Rollback();
				throw;
			}
		}

		/// <summary>Inserts a row at once and returns its new ID.</summary>
		public int insertAndReturn(string table, Hashtable fields)
		{
			int id = 0;
			SaveInsert insert = new SaveInsert(table, fields);
			insert.var.AddUpdater(delegate(int newID) { id = newID; });
			QueueRequests(insert);
			ProcessQueue();
			return id;
		}

		public void singleUpdate(string table, Hashtable fields, object[] where)
		{
			QueueRequests(new SingleUpdate(table, fields, where));
			ProcessQueue();
		}

		/// <summary>Throws unless count is exactly one row.</summary>
		public static void checkSingle(int count, string table, SearchString where)
		{
			if (count != 1) {
				throw new InternalErrorException(string.Format("{0} rows in {1} where {2}, not one", count, table, where));
			}
		}
	}
}
