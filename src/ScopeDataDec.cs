namespace Minonex.WVH
{
	using System;
	using System.Data;
	using System.Net;
	using Minonex.Lib.WVH;

	/// <summary>
	/// <br/>
	/// File Name: ScopeDataDec.cs
	/// <br/>
	/// Version: 2.0 
	/// <br/>
	/// Date: June 3, 2002
	/// <br/>
	/// Overview :The class to support IP addresses in decimal format.
	/// This class is req. because this class need for conversion method
	/// IPAddress to long.
	/// <br/>
	/// <br/>
	/// </summary>
	[Serializable]
	public class ScopeDataDec : Data
	{
		/// <summary>
		/// Decimal form of ScopeData, with the same columns and table.
		/// </summary>
		public int ID;
		public string Name;
		public decimal SubnetMask;
		public decimal SubnetIP;
		public string Description;
		[ViewAttribute]
		public int TotalIPAddresses;
		[ViewAttribute]
		public int IPAddressesUsed;
		[ViewAttribute]
		public int ReservedIPAddresses;
		/// <summary>
		/// Decimal address fields, converted to long by ScopeData.ConvertToScopeData.
		/// </summary>
		public decimal StartIP;
		public decimal EndIP;
		/// <summary>
		/// Returns Primary key string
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
		public ScopeDataDec (System.Collections.IDictionary dict) : base(dict)
		{
		}
		/// <summary>
		/// Constructor. Takes IDataReader as arguement.
		/// </summary>
		public ScopeDataDec (System.Data.IDataReader rdr) : base(rdr)
		{
		}
		/// <summary>
		/// Default Constructor.
		/// </summary>
		public ScopeDataDec()
		{
		}

		/// <summary>
		/// Shares the ID key and Scopes table with ScopeData.
		/// </summary>
		public static string PRIMARY_KEY	= "ID";
		public static string TABLE_NAME		= "Minonex_WVH_Configuration.dbo.Scopes";
		public static string VIEW_NAME		= "Minonex_WVH_Configuration.dbo.Scopes";

	} /* class ScopeDataDec */
} /* namespace Minonex.WVH */
