namespace Minonex.WVH
{
	using System;
	using System.Data;
	using Minonex.Lib.WVH;
	

	/// <summary>
	/// <br/>
	/// File Name: IPAddressDataDec.cs
	/// <br/>
	/// Version: 2.0 
	/// <br/>
	/// Date: June 3, 2002
	/// <br/>
	/// Overview :IP Addresses are there to support the decimal format.
	/// This class is req. because, there is IP address conversion required
	/// to support both RMOV1 and V2.
	/// <br/>
	/// <br/>
	/// </summary>
	[Serializable]
	public class IPAddressDataDec : Data
	{
		/// <summary>
		/// Decimal form of IPAddressData, with the same columns and table.
		/// </summary>
		public decimal IPAddress;
		public int ScopeID;
		public decimal SubnetMask;
		public string Status;
		public int UserID;
		public string Description;
		[ViewAttribute]
		public string ScopeName;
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
		/// Returns database VIEW name.
		/// </summary>
		public override string getViewName ()
		{
			return VIEW_NAME;
		}
		/// <summary>
		/// Constructor. Takes IDictionary as argument.
		/// </summary>
		public IPAddressDataDec (System.Collections.IDictionary dict) : base(dict)
		{
		}
		/// <summary>
		/// Constructor. Takes IDataReader as argument.
		/// </summary>
		public IPAddressDataDec (System.Data.IDataReader rdr) : base(rdr)
		{
		}
		/// <summary>
		/// Default Constructor.
		/// </summary>
		public IPAddressDataDec()
		{
		}


		public void DBToRealOrder()
		{
			// Passes through long for the byte swap; the value must be a whole number in long
			// range.
			IPAddress = System.Decimal.Parse(IPConvert.DBToRealOrder(System.Int64.Parse(IPAddress.ToString())).ToString());  
			SubnetMask = System.Decimal.Parse(IPConvert.DBToRealOrder(System.Int64.Parse(SubnetMask.ToString())).ToString());
		}


		public void RealToDBOrder()
		{
			// Passes through long for the byte swap; the value must be a whole number in long
			// range.
			IPAddress = System.Decimal.Parse(IPConvert.RealToDBOrder(System.Int64.Parse(IPAddress.ToString())).ToString());  
			SubnetMask = System.Decimal.Parse(IPConvert.RealToDBOrder(System.Int64.Parse(SubnetMask.ToString())).ToString());
		}


		public static string PRIMARY_KEY	= "IPAddress";
		public static string TABLE_NAME		= "Minonex_WVH_Configuration.dbo.IPAllocations";
		public static string VIEW_NAME		= "Minonex_WVH_Configuration.dbo.IPAllocations";
	}
}
