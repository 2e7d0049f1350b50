namespace Minonex.WVH
{
	using System;
	using System.Data;
	using Minonex.Lib.WVH;
	

	/// <summary>
	/// <br/>
	/// File Name: IPAddressData.cs
	/// <br/>
	/// Version: 2.0 
	/// <br/>
	/// Date: June 3, 2002
	/// <br/>
	/// Overview :IP Addresses are converted decimal calsses to IPAddress calsses.
	/// All methods taking scope Data as attribute are modified to take IPAddress data also.
	/// <br/>
	/// <br/>
	/// </summary>
	[System.Serializable]
	public class IPAddressData : Data
	{
		/// <summary>
		/// A long address with the first byte lowest; DBToRealOrder and RealToDBOrder swap between
		/// that order and the stored one.
		/// </summary>
		public long IPAddress;
		public int ScopeID;
		public long SubnetMask;
		public string Status;
		public int UserID;
		public string Description;
		[ViewAttribute]
		public string ScopeName;
		/// <summary>
		/// Returns PRIMARY KEY string for IPAddressData.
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
		public IPAddressData (System.Collections.IDictionary dict) : base(dict)
		{
		}
		/// <summary>
		/// Constructor. Takes IDataReader as argument.
		/// </summary>
		public IPAddressData (System.Data.IDataReader rdr) : base(rdr)
		{
		}
		/// <summary>
		/// Default Constructor
		/// </summary>
		public IPAddressData()
		{
		}

		/// <summary>
		/// This static function to convert IPAddressDataDec[] to IPAddress[] object.
		/// </summary>
		/// <param name="sData"></param>
		/// <returns></returns>
		public static IPAddressData[] ConvertToIPAddressData(object[] sData)
		{
			// A null input gives null, not an empty array.
			if(sData == null)
			{
				return null;
			}
			IPAddressData[] temp = new IPAddressData[sData.Length];
			for(int t=0;t<sData.Length;t++)
			{
				temp[t] = new IPAddressData();
				// Every element must be an IPAddressDataDec, or the cast throws.
				IPAddressDataDec td = (IPAddressDataDec)sData[t];

				temp[t].Description = td.Description;
				temp[t].Status = td.Status;
				temp[t].ScopeName = td.ScopeName;
				temp[t].ScopeID = td.ScopeID;
				temp[t].UserID = td.UserID;

				// The decimal must be a whole number in long range, or Parse throws; the byte
				// order is copied unchanged.
				temp[t].IPAddress = System.Int64.Parse(td.IPAddress.ToString());
				temp[t].SubnetMask = System.Int64.Parse(td.SubnetMask.ToString());
			}
			return temp;
		}


		/// <summary>
		/// Converts both address and mask in place; calling it twice restores the original values.
		/// </summary>
		public void DBToRealOrder()
		{
			IPAddress = IPConvert.DBToRealOrder(IPAddress);
			SubnetMask = IPConvert.DBToRealOrder(SubnetMask);
		}

		
		public void RealToDBOrder()
		{
			IPAddress = IPConvert.RealToDBOrder(IPAddress);
			SubnetMask = IPConvert.RealToDBOrder(SubnetMask);
		}


		public static string PRIMARY_KEY	= "IPAddress";
		public static string TABLE_NAME		= "Minonex_WVH_Configuration.dbo.IPAllocations";
		public static string VIEW_NAME		= "Minonex_WVH_Configuration.dbo.IPAllocations";
	}
}
