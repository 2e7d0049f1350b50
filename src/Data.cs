using System;
using System.Data;
using System.Collections;
using System.Reflection;
using System.Xml.Serialization;

using Minonex.WVH;
using Minonex.WVH.ServicePlugin;
using Minonex.Lib.DataBase;
using Minonex.Lib.WVH;

namespace Minonex.WVH {
	/// <summary>Base class for all msyqldata entity classes.  (e.g. DBQuota)</summary>
	[Serializable]
	public abstract class Data {
		private string _(string str) {
			return str;
		}

		public abstract string getPrimaryKey();
		public abstract string getTableName();
		public abstract string getViewName();

		/// <summary>Returns the Primary Key object as seen in the object code</summary>
		public Key PK {
			get {
				// The primary key is found through a public field whose name is getPrimaryKey().
				// If that field is missing, this throws.
				return (Key)(GetType().GetField(getPrimaryKey()).GetValue(this));
			}
		}

        /// <summary>Returns the value of the primary key column</summary>
        public int PKID
        {
            get
            {
                return PK.ID;
            }
        }


		//-------------------------------------------
		// Constructor
		//-------------------------------------------
		/// <summary>Constructs a new entity with no values set.</summary>
		public Data() {
		}

		public Data(IDictionary dict) {
			populate(dict);
		}

		/// <summary>Constructs a new entity based on the read values in a DataReader</summary>
		public Data(IDataReader rdr) {
			populate(rdr);
		}

		/// <summary>
		/// Used by erpccli classes to populate data from backend
		/// </summary>
		public Data(EXMLNode root)
		{
			populate(root);
		}

		/// <summary>Returns a string containing the field names and values, with indentation</summary>
		/// <returns>Debug String</returns>
		public String ToDebugString () {
			Type dClass = this.GetType();
			FieldInfo[] fields = dClass.GetFields();
			string rval = ToString() + "\n";
			foreach (FieldInfo field in fields) {
				if(!field.IsStatic && field.GetValue(this) != null && field.Name!=null){
					if(field.FieldType.Equals(typeof(bool))) {
						rval += "  " + field.Name + " --> " + Convert.ToInt32((bool)field.GetValue(this)) + "\n";
					} else if(field.FieldType.Equals(typeof(string[]))) {
						rval += "  " + field.Name + " --> " + string.Join(",", (string[])field.GetValue(this)) + "\n";
					} else if(field.FieldType.IsSubclassOf(typeof(Key))) {
						Key key = (Key)field.GetValue(this);
						if (key != null && key.isIDSet()) {
							rval += "  " + field.Name + " --> " + key + "\n";
						}
					} else {
						rval += "  " + field.Name + " --> " + field.GetValue(this) + "\n";
					}
				}
			}

			return rval;
		}

		private void SetField(FieldInfo f, object v) {
			// Null and DBNull are skipped, so the field keeps its current value rather than being
			// cleared.
			if (v != null && !(v is DBNull)) {

				if (f.FieldType == typeof(string[])) {
					// A string[] is stored as one comma-joined string, e.g. "a,b" becomes
					// {"a","b"}. ToHashtable does the reverse.
					v = ((string)v).Split(',');
				} else if (f.FieldType.IsSubclassOf(typeof(Key))) {
					// A key field is rebuilt from its integer column. This needs a constructor
					// that takes an int.
					v = Activator.CreateInstance(f.FieldType, new object[]{(int)v});
				} else if (f.FieldType == typeof(EDictionary)) {
					// A freshly loaded dictionary is marked clean, so it shows no pending changes.
					v = new EDictionary((string)v);

					((EDictionary)v).MarkClean();
				} else if (v is Guid && f.FieldType == typeof(string)) {
					v = v.ToString(); // for Admin table objectguid when using ldap..
				}

				try {
					f.SetValue(this, v);
				} catch(ArgumentException) {
					// The reflection error is rewrapped so the message names the field and the
					// value type that did not fit.
					throw new ApplicationException("Can't set '" + f.Name + "' to type '" + v.GetType() + "'");
				}
			}
		}

		/// <summary>Called from constructor, takes results from data reader and turns them into</summary>
		/// <param name="rdr">Data reader object</param>
		public void populate(IDataReader rdr) {
			// Only public instance fields are mapped. Each one needs a reader column with the same
			// name, or rdr[f.Name] fails.
			FieldInfo[] dataFields = this.GetType().GetFields(BindingFlags.GetField | BindingFlags.Public | BindingFlags.Instance);
			foreach (FieldInfo f in dataFields) {
				// AD fields have no database column unless they are also marked AD_DBCached, so
				// they are skipped here.
				if (f.GetCustomAttributes(typeof(ADAttribute),true).Length == 0
					|| f.GetCustomAttributes(typeof(AD_DBCachedAttribute),true).Length != 0)
				{
					SetField(f, rdr[f.Name]);
				}
			}
		}

		public void populate(IDictionary dict) {
			Type ours = this.GetType();
			foreach (string key in dict.Keys) {
				// Dictionary keys that match no public field are ignored.
				FieldInfo f = ours.GetField(key);
				if (f != null) {
					SetField(f, dict[key]);
				}
			}
		}

		public void populate(EXMLNode root)
		{
			EXMLNode[] properties = root.GetElements("property");
			Type ours = this.GetType();

			foreach(EXMLNode node in properties)
			{
				// Each property node maps to a field through its "name" attribute. Names that
				// match no field are ignored. The text is first turned into the field's type: a
				// bool from "1"/"0", as ToHashtable writes it, or "True"/"False", and a key from its
				// integer ID.
				FieldInfo f = ours.GetField(node.GetAttribute("name"));			
				if (f != null)
				{
					object v = node.Text;
					if (f.FieldType == typeof(bool)) {
						v = node.Text == "1" || String.Compare(node.Text, Boolean.TrueString, true) == 0;
					} else if (f.FieldType.IsPrimitive || f.FieldType.IsSubclassOf(typeof(Key))) {
						v = Convert.ChangeType(node.Text, f.FieldType.IsPrimitive ? f.FieldType : typeof(int), System.Globalization.CultureInfo.InvariantCulture);
					}
					SetField(f, v);
				}			
			}
		}

		/// <summary>Prepares an update by copying data from the 'data' Data object into this object</summary>
		/// <param name="mode">Type of update (i.e. ISP,Org, etc.)</param>
		public virtual IDictionary UpdateFrom(Data data, UpdateMode mode) {
			// The change set is taken from the incoming object's fields. The rest of this object
			// stays as it was.
			Type myType = GetType();
			Type otherType = data.GetType();
			Type attribute = null;
			Hashtable changes = null;
			// The Modifiable attributes form a chain: ISP <- Parent <- OU <- User. Inherited
			// matches count, so ISP mode accepts all four kinds, while User mode accepts only
			// UserModifiable fields.
			switch(mode) {
			case UpdateMode.ISP:
				attribute = typeof(ISPModifiableAttribute);
				break;
			case UpdateMode.Parent:
				attribute = typeof(ParentModifiableAttribute);
				break;
			case UpdateMode.OU:
				attribute = typeof(OUModifiableAttribute);
				break;
			case UpdateMode.User:
				attribute = typeof(UserModifiableAttribute);
				break;
			default:
				throw new InternalErrorException("Data.UpdateFrom() called with invalid update mode");
			}
			
			if (otherType != myType) {
				throw new InternalErrorException("Can't update " + myType.Name + " from " + otherType.Name);
			}

			foreach (FieldInfo field in otherType.GetFields()) {				
				// Only fields that the given mode is allowed to edit are compared and copied.
				if (field.GetCustomAttributes(attribute, true).Length > 0) {				
					object theirs = field.GetValue(data);
					object ours = field.GetValue(this);
					
					bool changed = false;
					
					/* if new is null, let's set it to that */
					if (theirs == null) {
						if (ours != null) {
							changed = true;
						}
					} else {
						if (ours != null) {
							changed = !(ours.Equals(theirs));
						} else {
							changed = true;
						}
					}

					if (changed) {
						field.SetValue(this, theirs);

						/* record new and old value for log() method */
						if (changes == null) {
							changes = new Hashtable();
						}
						// The entry is keyed "Type.Field", e.g. "DBQuota.Limit", and holds the old
						// and new values.
						changes[myType.Name + "." + field.Name] = new ConfigChange(ours, theirs);
					}
				}
			}
			// Null, not an empty table, when no field changed.
			return changes;
		}
		
		/// <summary>Performs a concrete insert into the database</summary>
		public int insert(DBManager dbm, bool insertPrimaryKey, bool createKey) {
			// retrieveFields drops the primary key unless insertPrimaryKey is set, so the database
			// assigns the ID.
			Hashtable fields = retrieveFields(dbm, insertPrimaryKey);
			int id = dbm.insertAndReturn(this.getTableName(), fields);
			if (createKey) {
				FieldInfo keyField = GetType().GetField(getPrimaryKey());
				// The key field is replaced by a new key of its declared type built from the new
				// ID.
				object key = Activator.CreateInstance(keyField.FieldType, new object[] { id });
				keyField.SetValue(this, key);
			}
			return id;
		}

		public int insert(DBManager dbm) {
			return insert(dbm, false, true);
		}

		public DBVarKey insertQ(DBManager dbm, bool createKey) {
			return insertQ(dbm, createKey, false);
		}

		public DBVarKey insertQ(DBManager dbm) {
			return insertQ(dbm, true, false);
		}

		public DBVarKey insertQ(DBManager dbm, bool createKey, bool includePrimaryKey) {
			// The insert is only queued. Its new ID exists only as a database variable until the
			// queue runs.
			Hashtable fields = retrieveFields(dbm, includePrimaryKey);
			DBManager.SaveInsert statement = new DBManager.SaveInsert(getTableName(), fields);
			
			dbm.QueueRequests(statement);

			DBVarKey key = new DBVarKey(statement.var);
			if (createKey) {
				FieldInfo keyField = GetType().GetField(getPrimaryKey());
				// Passing a DBVarKey selects the key type's Key(Key) constructor. That constructor
				// registers an updater, so the key gets the real ID once the variable resolves.
				object dvk = Activator.CreateInstance(keyField.FieldType, new object[] { key });
				keyField.SetValue(this, dvk);
			}
			return key;
		}

		protected virtual object[] getWhereClause(object pkid) {
			return new object[] { getPrimaryKey(), pkid };
		}
		
		public virtual void set(DBManager dbm) {
			// The primary key is fetched so it can build the WHERE clause. It is then removed, so
			// the update never writes it.
			Hashtable fields = retrieveFields(dbm, true);
			string pkfield = getPrimaryKey();
			object[] where = getWhereClause(fields[pkfield]);				
			fields.Remove(pkfield);
			dbm.singleUpdate(getTableName(), fields, where);
		}

		/// <summary>
		/// Same as set, but the update is queued instead of run at once.
		/// </summary>
		public virtual void setQ(DBManager dbm) {
			Hashtable fields = retrieveFields(dbm, true);
			string pkfield = getPrimaryKey();
			object[] where = getWhereClause(fields[pkfield]);				
			fields.Remove(pkfield);
			dbm.QueueRequests(new DBManager.SingleUpdate(getTableName(), fields, where));
		}

		/// <summary>Strips out fields that don't belong in insert or update statmets</summary>
		protected virtual Hashtable retrieveFields(DBManager dbm, bool includePrimaryKey) {
			Hashtable fields = ToHashtable(dbm);

			if (!includePrimaryKey) {
				// Fields are removed by name, so the primary key field name must match its column
				// name.
				fields.Remove(getPrimaryKey());
			}
			
			// Remove all ViewAttribute fields.
			foreach (FieldInfo f in GetType().GetFields()) {
				foreach (Attribute a in f.GetCustomAttributes(true)) {
					ViewAttribute va = a as ViewAttribute;
					// View fields come from the view, not the table, and cannot be written.
					if (va != null) {
						fields.Remove(f.Name);
					}
					ADAttribute aa = a as ADAttribute;
					if (aa != null && !(a is AD_DBCachedAttribute)) {
						// remove all ADAttribute fields which don't have cached DB columns
						fields.Remove(f.Name);
					} else if (a is DB_DoNotSaveIfNullAttribute &&
							   fields[f.Name] == null)
					{
						// remove all DB_DoNotSaveIfNullAttribute fields if value is null
						fields.Remove(f.Name);								
					}
				}
			}

			return fields;
		}
		
		/// <summary>Returns the object's data as a set of key-value pairs</summary>
		public Hashtable ToHashtable(DBManager dbm)  {
			Hashtable ht = new Hashtable();

			FieldInfo[] fields = GetType().GetFields();
			foreach (FieldInfo field in fields) {					
				if (!field.IsStatic) {
					object val = field.GetValue(this);

					if (field.FieldType.Equals(typeof(bool))) {
						// A bool is stored as "0" or "1".
						ht[field.Name] =  Convert.ToInt32((bool)val).ToString();
						continue;
					} else if (field.FieldType.Equals(typeof(string[]))) {
						if (val == null) {
							ht[field.Name] = null;
						} else {
							ht[field.Name] = string.Join(",", (string[])val);
						}
						continue;
					} else if (field.FieldType.IsSubclassOf(typeof(Key))) {
						Key key = (Key)val;
						if (key != null) {
							if (key.isIDSet()) {
								// A resolved key contributes its integer ID.
								ht[field.Name] = key.ID;
							} else {
								if (!key.HasVar()) {
									// An unresolved key queues a select that resolves it into a
									// variable. That select is queued before the statement that
									// uses the variable.
									dbm.QueueRequests(new KeyResolveSelect(key, false));
								}
	
								ht[field.Name] = key.Var;
							}
						}
						continue;
					} else {
						ht[field.Name] = val;
						continue;
					}
				}
			}
			return ht;
		}

		/// <summary>
		/// Shallow Clone
		/// </summary>
		/// <returns></returns>
		public object Clone()
		{
			// A shallow copy, so reference fields such as keys and arrays are shared with the
			// source.
			return this.MemberwiseClone();
		}
	}

	/// <summary>Base class for data objects that include an object timestamp.</summary>
	[Serializable]
	public abstract class TimestampData : Data {
		/// <summary>The Object's timestamp from the request</summary>
		public byte[] ObjectTimestamp;

		public TimestampData() : base() {
		}

		public TimestampData(IDictionary dict) : base(dict) {
		}
		
		public TimestampData(IDataReader rdr) : base(rdr) {
		}

		/// <summary>
		/// Used by erpccli classes to populate data from backend
		/// </summary>
		public TimestampData(EXMLNode root) : base(root)
		{
		}

		public virtual string getTimestampField() {
			// The timestamp column is never written (see retrieveFields). It is only matched in
			// WHERE.
			return "ObjectTimestamp";
		}

		public virtual byte[] getTimestampValue() {
			return ObjectTimestamp;
		}

		protected override object[] getWhereClause(object pkid) {
			object[] where = base.getWhereClause(pkid);
			string field = getTimestampField();
			object val = getTimestampValue();

			// Without a timestamp, the update matches on the primary key alone, with no version
			// check.
			if (val == null) {
				return where;
			}
			
			// The timestamp pair comes first, e.g. [ObjectTimestamp, ts, PKField, 42]. The update
			// then hits only a row that still has the timestamp the caller read.
			object[] lwhere = new object[2 + where.Length];
			
			lwhere[0] = field;
			lwhere[1] = val;
			Array.Copy(where, 0, lwhere, 2, where.Length);

			return lwhere;
		}
		
		protected override Hashtable retrieveFields(DBManager dbm, bool includePrimaryKey) {
			Hashtable fields = base.retrieveFields(dbm, includePrimaryKey);
			fields.Remove(getTimestampField());
			return fields;
		}

        public override IDictionary UpdateFrom(Data data, UpdateMode mode)
        {
            IDictionary rval = base.UpdateFrom(data, mode);
            // The incoming timestamp is taken so that the WHERE clause checks the version the
            // editor loaded. The base call has already made sure both objects are the same type.
            ObjectTimestamp = ((TimestampData)data).ObjectTimestamp;

            return rval;
        }
	}


	/// <summary>Resolves an unresolved Key (i.e. one that contained an inner selection)</summary>
	public class KeyResolveSelect : DBManager.SetVar {
		private Key key;
		public DBManager.DBVar var;
		
		public KeyResolveSelect(Key key, bool forUpdate, DBManager.DBVar var) :
			base(var, new DBManager.SubSelect(new DBManager.TableSpec(key.getTableName(), (forUpdate) ? "(UPDLOCK)" : ""), key.getPrimaryKey(), key.WhereClause))
		{
			this.key = key;
			this.var = var;
			// The variable is declared and filled in the same batch, and its value is then
			// selected back so Process can read it.
			this.sql = string.Format("DECLARE {0} int; {1}; SELECT {0}", var.Var, sql);
			// The key now points at the variable, and the updater below turns it into a concrete
			// ID when Process runs.
			key.Var = var;
			var.AddUpdater(new DBManager.DBVar.Updater(key.UpdateID));
		}

		public KeyResolveSelect(Key key, bool forUpdate) :
			this(key, forUpdate, new DBManager.DBVar()) {}

		public override void Process(IDataReader rdr) {
			// Zero rows, or a NULL ID, means no match. Two or more rows means the key is
			// ambiguous.
			if (!rdr.Read()) {
				throw new KeyNoMatchException(key);
			}

			object id = rdr.GetValue(0);
			if (id is DBNull) {
				throw new KeyNoMatchException(key);
			}

			int rid = (int)id;

			if (rdr.Read()) {
				throw new KeyAmbiguousException(key);
			}

			var.Update(rid);
		}
	}

	/// <summary>Returns objects created by copying from the database</summary>
	public class DataSelect : DBManager.Select {
		private Type type;

		public Array result;

		public DataSelect(DBManager.TableSpec table, DBManager.SearchString where, Type type) : 
			base(table, where != null ? where : new object[]{}) {
			this.type = type;
		}

		public DataSelect(DBManager.TableSpec table, string fields, DBManager.SearchString where, Type type) : 
			base(table, fields, where != null ? where : new object[]{}) {
			this.type = type;
		}

		/// <summary>Method called by select statment to process the retrieved rows</summary>
		/// <param name="rdr">Database reader object</param>
		public override void Process(IDataReader rdr) {
			ArrayList arr = new ArrayList();

			// The first offset rows are skipped. If there are fewer rows than that, the result is
			// an empty array.
			while (offset-- > 0) {
				if(!rdr.Read()) {
					result = Array.CreateInstance(type, 0);
					return;
				}
			}

			while (rdr.Read()) {
				// type must have a public constructor that takes an IDataReader.
				arr.Add(Activator.CreateInstance(type, new object[] { rdr }));
			}
			
			result = arr.ToArray(type);
		}
	}

	/// <summary>Same as DataSelect, but returns exactly one or zero results.  Use when
	/// you know there will be only one result.</summary>
	public class SingleDataSelect : DBManager.Select {
		/// <summary>Resulting object from select statement</summary>
		public Data result;

		private DBManager.SearchString where;
		private DBManager.TableSpec table;

		/// <summary>
		/// The row is loaded into the supplied object instead of a new one, so result is the same
		/// instance as data.
		/// </summary>
		public SingleDataSelect(DBManager.TableSpec table, DBManager.SearchString where, Data data):
			base(table, where != null ? where : new object[]{}) {
			this.where = where;
			this.table = table;
			result = data;
		}

		/// <summary>Method called by select statement to process the resulting row</summary>
		/// <param name="rdr">DataBase reader object</param>
		public override void Process(IDataReader rdr) {
			if (!rdr.Read()) {
				// checkSingle reports a row count other than one. The count is 0 here and 2 below,
				// meaning more than one.
				DBManager.checkSingle(0, table.name, where);
			}

			result.populate(rdr);
			
			if (rdr.Read()) {
				DBManager.checkSingle(2, table.name, where);
			}
		}
	}

	/// <summary>
	/// Groups rows by the value of the pivot column. Each group becomes an array of type.
	/// </summary>
	public class PivotDataSelect : DBManager.Select {
		/// <summary>Resulting object from select statement</summary>
		public Hashtable result = new Hashtable();
		private Type type;

		string pivot;
		
		public PivotDataSelect(string tableName, DBManager.SearchString where, Type type, string pivot) :
			base(tableName, where) {
			this.type = type;
			this.pivot = pivot;
		}


		/// <summary>Method called by select statement to process the resulting row</summary>
		/// <param name="rdr">DataBase reader object</param>
		public override void Process(IDataReader rdr) {
			Hashtable tmp = new Hashtable();

			while (rdr.Read()) {
				object key = rdr[pivot];
				ArrayList arr = (ArrayList)tmp[key];
				if (arr == null) {
					arr = new ArrayList();
					tmp[key] = arr;
				}
				
				arr.Add(Activator.CreateInstance(type, new object[] {rdr}));
			}

			foreach (DictionaryEntry e in tmp) {
				ArrayList arr = (ArrayList)e.Value;
				result[e.Key] = arr.ToArray(type);
			}
		}
	}
	
	[Serializable]
	public abstract class ConfigData : Data {
		public EDictionary config = new EDictionary();

		public ConfigData() : base() {
		}
		
		public ConfigData(IDictionary dict) : base(dict) {
		}
		
		public ConfigData(IDataReader rdr) : base(rdr) {
		}
		
	    /// <summary>
	    /// Unlike Data.Clone, this also copies config, so the clone's configuration edits do not
	    /// reach the original.
	    /// </summary>
	    public ConfigData Clone()
	    {
	        ConfigData myClone = (ConfigData)this.MemberwiseClone();
	        myClone.config = config.Clone();
	        return myClone;
	    }
	}

	
	/// <summary>Base object for all MysqlData entities that use a Key object as their primary key</summary>
	[Serializable]
	public abstract class Key {

		public abstract string getPrimaryKey();
		public abstract string getTableName();

		// caches
		protected object[] whereClause = null;
		/// <summary>
		/// Holds the clause as it was before an ID or variable replaced it. It is used only by
		/// ToString.
		/// </summary>
		private object[] originalWhereClause = null;
		
		/// <summary>Constructs a key that has not been given an ID yet.</summary>
		public Key() {
		}

		/// <summary>Constructs a key for the given Key</summary>
		public Key(int primaryID) {
			ID = primaryID;
		}

		public Key(Key subKey) {
			// The primary key is matched against the sub-key's SQL. If the sub-key is a queued
			// variable, this key switches to a concrete ID when that variable resolves.
			whereClause = new object[] { getPrimaryKey(), subKey.GetSql(getPrimaryKey()) };
			DBVarKey vk = subKey as DBVarKey;
			if (vk != null) {
				vk.var.AddUpdater(new DBManager.DBVar.Updater(UpdateID));
			}
		}

		/// <summary>
		/// The clause is a flat list of name/value pairs: [col1, val1, col2, val2, ...].
		/// </summary>
		public object[] WhereClause {
			get {
				return whereClause;
			}

			set {
				// All values are stored as strings. ID and isIDSet therefore also accept a string
				// ID.
				if (value is string[]) {
					whereClause = (string[])value;
				} else {
					ArrayList strings = new ArrayList(value);
					for (int i = 0; i < strings.Count; i++) {
						if (strings[i].GetType() != typeof(string)) {
							strings[i] = strings[i].ToString();
						}
					}
					whereClause = (string[])strings.ToArray(typeof(string));
				}
			}
		}

		/// <summary>Returns an SQL that can be used to return the value for the particular column named.</summary>
		public virtual object GetSql(string field) {
			// A resolved ID or a variable is used directly for the key column. Anything else
			// becomes a subselect on the table.
			if (field == getPrimaryKey()) {
				if (isIDSet()) {
					return ID;
				}
				if (HasVar()) {
					return Var;
				}
			}

			return new DBManager.SubSelect(getTableName(), field, whereClause);
		}
		
		public object GetSql() {
			return GetSql(getPrimaryKey());
		}

		/// <summary>Returns an SQL that can be used to return the value for all columns that match
		/// the restriction</summary>
		public object GetMultiSql(string field) {
			return new DBManager.MultiSubSelect(getTableName(), field, whereClause);
		}
		
		public object GetMultiSql() {
			return GetMultiSql(getPrimaryKey());
		}

		public void Constrain(string field, object val) {
			// An existing column has its value replaced. Otherwise the pair is appended.
			// whereClause must not be null.
			int max = whereClause.Length;
			for (int i = 0; i < max; i += 2) {
				string k = (string)whereClause[i];
				if (k == field) {
					// The clause may be the string[] that the WhereClause setter or a key's
					// constructor stores, which takes no other value, so it is copied first.
					whereClause = new ArrayList(whereClause).ToArray();
					whereClause[i + 1] = val;
					return;
				}
			}

			object[] newClause = new object[max + 2];
			Array.Copy(whereClause, newClause, max);
			newClause[max] = field;
			newClause[max + 1] = val;
			whereClause = newClause;
		}

		/// <summary>Returns the ID of this structure.</summary>
		[XmlIgnore()]
		public int ID {
			get {
				if (isIDSet()) {
					// The ID may be stored as a string after the WhereClause setter runs, e.g.
					// "42" becomes 42.
					if (whereClause[1] is string) {
						return Convert.ToInt32((string)whereClause[1]);
					} else {
						return (int)whereClause[1];
					}
				} else {
					throw new InternalErrorException("Key not set properly!");
				}
			}
			set {
				// Only the first clause that gets replaced is kept, so ToString shows the original
				// lookup.
				if (originalWhereClause == null) {
					originalWhereClause = whereClause;
				}
				whereClause = new object[] { getPrimaryKey(), value };
			}
		}

		/// <summary>Returns true if the ID has been set</summary>
		public bool isIDSet() {
			// True only for exactly one pair, whose name is the primary key and whose value is an
			// int or a string.
			return whereClause != null &&
				whereClause.Length == 2 &&
				((string)whereClause[0]) == getPrimaryKey() &&
				(whereClause[1] is int || whereClause[1] is string);
		}

		public void UpdateID(int id) {
			ID = id;

			// no need to generate translations as we've realized the var into the
			// actual ID
			originalWhereClause = null;
		}

		internal DBManager.DBVar Var {
			get {
				if (!HasVar()) {
					throw new InternalErrorException("Key does not have Var set");
				}

				// return subvalue
				return (DBManager.DBVar)whereClause[1];
			}

			set {
				if (originalWhereClause == null) {
					originalWhereClause = whereClause;
				}

				whereClause = new object[] { getPrimaryKey(), value };
			}
		}

		internal bool HasVar() {
			return whereClause.Length == 2 &&
				((string)whereClause[0]) == getPrimaryKey() &&
				whereClause[1] is DBManager.DBVar;
		}

		/* for debugging... print orig if appropriate */
		public override String ToString() {
			object[] wc;

			if (originalWhereClause != null) {
				wc = originalWhereClause;
			} else if (whereClause != null) {
				wc = whereClause;
			} else {
				if (isIDSet()) {
					return "[ID: " + ID + "]";
				} else {
					return "[Unknown]";
				}
			}
			// Formats each pair as "name:value", e.g. "[Name:foo, OwnerID:3]".
			string[] output = new string[wc.Length/2];
			for (int i = 0; i*2 < wc.Length; i++) {
				output[i] = string.Format("{0}:{1}", wc[i*2], wc[i*2+1]);
			}
			return "[" + string.Join(", ", output) + "]";
		}
	}

	public class DBVarKey : Key {
		public DBManager.DBVar var;

		public DBVarKey(DBManager.DBVar var) : base() {
			this.var = var;
		}

		public override string getPrimaryKey() {
			throw new InternalErrorException("DBVarKey does not support getPrimaryKey()");
		}

		public override string getTableName() {
			throw new InternalErrorException("DBVarKey does not support getTableName()");
		}

		public override object GetSql(string primaryKey) {
			// Always returns the variable, whatever column is asked for.
			return var;
		}
	}

	[Serializable]
	public class UnboundKeyException : InternalErrorBaseException
	{
		public static readonly string message = _("MSGID_618");
		public static readonly string description = _("MSGID_1180");
		/// <summary>
		/// The key is passed to the base exception as a message argument.
		/// </summary>
		public UnboundKeyException(Key key) : base(message, description, key) {}
		public UnboundKeyException(Key key, Exception innerException) : base(innerException, message, description, key) {}
	}
}
