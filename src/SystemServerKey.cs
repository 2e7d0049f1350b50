namespace Minonex.WVH {
	using Minonex.Lib.WVH;


	/// <summary>
	/// A SystemServerKey is a logical Key that can be used to retrieve
	/// a Data object of a certain type. In this case, we know we are
	/// dealing with a SystemServerKey objects and is thus a unique key
	/// per Server instance. See the other constructors for other sets of
	/// unique keys.
	/// </summary>
	[System.Serializable]
	public class SystemServerKey : Key
	{
		/// <summary>
		/// A key for one SystemServer row, looked up by ID or by name with an optional type.
		/// </summary>
		public SystemServerKey()
		{
		}

		public SystemServerKey(int id) : base(id)
		{
		}

		public SystemServerKey(Key key) : base(key)
		{
		}
		
		/// <summary>
		/// A SystemServerKey initialized to get the details of a certain
		/// Server instance based on its name AND type. The name
		/// indicates the MSModule this key is associated with. By design,
		/// there is a one-to-one mapping between MSModules and
		/// SystemServers. Therefore, every time an MSModule is created, its
		/// corresponding SystemServer instance is created too thus ensuring
		/// that this key will return valid information.
		/// </summary>
		/// <param name="name">Name of the system server instance.</param>
		/// <param name="type">Type (either MAIL or WEB).</param>
		public SystemServerKey(string name, string type)  
		{
			// Matches on both Name and Type.
			whereClause = new string[] {"Name", name, "Type", type};
		}

		/// <summary>
		/// This is a derived key type that also allows the type to not be
		/// used. This is so because we do not expect multiple MSModules
		/// and their corresponding SystemServer instances to be running
		/// in the same instance of a machine/environment.
		/// </summary>
		/// <param name="name"></param>
		public SystemServerKey(string name)  
		{
			// Matches on Name alone, so it relies on one server row per name.
			whereClause = new string[] {"Name", name};
		}

		public override string getPrimaryKey()
		{
			return SystemServerData.PRIMARY_KEY;
		}

		public override string getTableName()
		{
			return SystemServerData.TABLE_NAME;
		}

	}

}
