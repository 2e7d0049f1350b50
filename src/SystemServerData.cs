namespace Minonex.WVH {
	using System;
	using System.Data;
	using Minonex.Lib.WVH;


	/// <summary>
	/// <br/>
	/// File Name: SystemServerData.cs
	/// <br/>
	/// Version: 1.0 
	/// <br/>
	/// Date: April 21, 2003
	/// <br/>
	/// Overview: This class handles server information for partner applications. 
	/// It corresponds to the MS modules that represent the email servers
	/// and web servers that we support within the product. 
	/// <br/>
	/// <br/>
	/// </summary>
	[System.Serializable]
	public class SystemServerData : Data
	{
		/// <summary>
		/// One row per mail or web server module; Type tells them apart.
		/// </summary>
		public SystemServerKey  SystemServerID;

		public string Name;

		public string ExternalName;
		public string Type;

		public bool IsEnabled;

		/// <summary>
		/// DisplayVersion is for display; MajorVersion and MinorVersion hold the numeric parts.
		/// </summary>
		public string DisplayVersion;
		public int MajorVersion;
		public int MinorVersion;


		/// <summary>
		/// Returns Primary key string.
		/// </summary>
		public override string getPrimaryKey()
		{
			return PRIMARY_KEY;
		}
		/// <summary>
		/// Returns database table name.
		/// </summary>
		public override string getTableName ()
		{
			return TABLE_NAME;
		}		
		/// <summary>
		/// Returns database View name.
		/// </summary>
		public override string getViewName ()
		{
			return VIEW_NAME;
		}
		/// <summary>
		/// Constructor. Takes IDictionary arguement.
		/// </summary>
		public SystemServerData (System.Collections.IDictionary dict) : base(dict)
		{
		}
		/// <summary>
		/// Constructor. Takes IDataReader as arguement.
		/// </summary>
		public SystemServerData (System.Data.IDataReader rdr) : base(rdr)
		{
		}
		/// <summary>
		/// Default Constructor.
		/// </summary>
		public SystemServerData()
		{
		}


		/// <summary>
		/// Table and view are the same object, so reads and writes use one source.
		/// </summary>
		public static string PRIMARY_KEY	= "SystemServerID";
		public static string TABLE_NAME		= "Minonex_WVH_Configuration.dbo.SystemServer";
		public static string VIEW_NAME		= "Minonex_WVH_Configuration.dbo.SystemServer";
	}
}
