namespace Minonex.WVH {
	using Minonex.Lib.WVH;


	/// <summary>
	/// A SystemServerPluginKey is a logical Key that can be used to retrieve
	/// a Data object of a certain type. In this case, we know we are
	/// dealing with a SystemServerPluginKey objects and is thus a unique key
	/// per plugin per server instance. 
	/// </summary>
	[System.Serializable]
	public class SystemServerPluginKey : Key
	{
		/// <summary>
		/// A key for one plugin row, looked up by ID or by server, name, version and type together.
		/// </summary>
		public SystemServerPluginKey()
		{
		}

		public SystemServerPluginKey(int id) : base(id)
		{
		}

		public SystemServerPluginKey(Key key) : base(key)
		{
		}
		
		/// <summary>
		/// A SystemServerPluginKey initialized to get the details of a certain
		/// plugin on a specific server instance using the combination of
		/// SystemServerID, name, version and type. 
		/// </summary>
		/// <param name="serverid">SystemServerID of the server instance.</param>
		/// <param name="name">Name of the plugin instance.</param>
		/// <param name="version">Version of the plugin.</param>
		/// <param name="type">Type (either MAIL or WEB).</param>
		public SystemServerPluginKey(int serverid, string name, string version, string type)  
		{
			// All four columns must match; column and value alternate in the array.
			whereClause = new string[] {
				"SystemServerID",				serverid.ToString(),
				"Name",							name, 
				"Version",						version,
				"Type",							type
			};
		}

		public override string getPrimaryKey()
		{
			return SystemServerPluginData.PRIMARY_KEY;
		}

		public override string getTableName()
		{
			return SystemServerPluginData.TABLE_NAME;
		}

	}

}
