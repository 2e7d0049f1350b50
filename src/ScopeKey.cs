namespace Minonex.WVH {
	using Minonex.Lib.WVH;

	/// <summary>
	/// <br/>
	/// File Name: ScopeKey.cs
	/// <br/>
	/// Version: 2.1 
	/// <br/>
	/// Date: April 14, 2003
	/// <br/>
	/// Overview: A ScopeKey is a logical Key that can be used retreive ScopeData.
	/// There are two types of scope keys. One with simple ScopeID. The other includes
	/// the ScopeID and a status.
	/// <br/>
	/// <br/>
	/// </summary>
	[System.Serializable]
	public class ScopeKey : Key
	{
		/// <summary>
		/// Set only by the (id, status) constructor; otherwise getScopeID returns 0.
		/// </summary>
		private int ScopeID;

		/// <summary>
		/// Returns ScopeID.
		/// </summary>
		public int getScopeID()
		{
			return ScopeID;
		}
		/// <summary>
		/// Default constructor.
		/// </summary>
		public ScopeKey()
		{
		}
		/// <summary>
		///  Only One paramter: id of the scope to search for.
		/// </summary>
		public ScopeKey(int id) : base(id)
		{
		}
		/// <summary>
		///  Two Paramters: (1) ScopeID (2) status FREE or RESERVED
		/// </summary>
		public ScopeKey(int id, string status)
		{
			// Matches rows with the given ScopeID and Status; column and value alternate.
			whereClause = new string[]{ScopeData.PRIMARY_KEY, id.ToString(),"Status", status};
			ScopeID = id;
		}


		public override string getPrimaryKey()
		{
			return ScopeData.PRIMARY_KEY;
		}

		public override string getTableName()
		{
			return ScopeData.TABLE_NAME;
		}
	}
}
