namespace Minonex.WVH
{
	using System;
	using System.Data;
	using System.Net;
	using Minonex.Lib.WVH;

	/// <summary>
	/// <br/>
	/// File Name: ScopeData.cs
	/// <br/>
	/// Version: 2.0 
	/// <br/>
	/// Date: June 3, 2002
	/// <br/>
	/// Overview :StartIP is converted to IPAddress format. Similarly EndIP and
	/// Subnet Mask also converted to IPAddress format. Extra methods to
	/// support IPAddress format for above three variables is added.
	/// All classes now takes IPAddress data as attribute type.
	/// <br/>
	/// <br/>
	/// </summary>
	[System.Serializable]
	public class ScopeData : Data
	{
		public int ID;
		public string Name;
		public long SubnetMask;
		public long SubnetIP;
		public string Description;
		[ViewAttribute]
		public int TotalIPAddresses;
		[ViewAttribute]
		public int IPAddressesUsed;
		[ViewAttribute]
		public int ReservedIPAddresses;
		/// <summary>
		/// Like the other addresses, stored as a long with the first byte lowest, which is the form
		/// IPAddress(long) reads.
		/// </summary>
		public long StartIP;
		public long EndIP;

		/// <summary>
		/// These backing fields only keep the last string set; the getters always rebuild the text
		/// from the long field.
		/// </summary>
		private string startIPAddress;
		private string endIPAddress;
		private string subnetMaskIPAddress;
		private string subnetIPAddress;

		/// <summary>
		/// Gets the Strat IP in string format.
		/// </summary>
		public string StartIPAddress
		{
			get
			{
				return (new IPAddress(StartIP)).ToString();
			}
			set
			{
				startIPAddress = value;
				// Setting the string updates StartIP; an unparsable string throws and leaves
				// StartIP unchanged.
				StartIP = IPConvert.StringToLong(startIPAddress);
			}
		}

		/// <summary>
		/// Returns End IP in string format.
		/// </summary>
		public string EndIPAddress
		{
			get
			{
				return (new IPAddress(EndIP)).ToString();
			}
			set
			{
				endIPAddress = value;
				// Setting the string updates EndIP; an unparsable string throws and leaves EndIP
				// unchanged.
				EndIP = IPConvert.StringToLong(endIPAddress);
			}
		}

		/// <summary>
		/// Returns Subnet Mask in string format.
		/// </summary>
		public string SubnetMaskIPAddress
		{
			get
			{
				return (new IPAddress(SubnetMask)).ToString();
			}
			set
			{
				subnetMaskIPAddress = value;
				// Setting the string updates SubnetMask; an unparsable string throws and leaves
				// SubnetMask unchanged.
				SubnetMask = IPConvert.StringToLong(subnetMaskIPAddress);
			}
		}

		/// <summary>
		/// Returns Subnet IP in string format.
		/// </summary>
		public string SubnetIPAddress
		{
			get
			{
				return (new IPAddress(SubnetIP)).ToString();
			}
			set
			{
				subnetIPAddress = value;
				// Setting the string updates SubnetIP; an unparsable string throws and leaves
				// SubnetIP unchanged.
				SubnetIP = IPConvert.StringToLong(subnetIPAddress);
			}
		}

		/// <summary>
		/// Returns PRIMARY_KEY string.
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
		/// Constructor. Takes IDictionary object as attribute.
		/// </summary>
		public ScopeData (System.Collections.IDictionary dict) : base(dict)
		{
		}
		/// <summary>
		/// Constructor. takes IDataReader object as attribute.
		/// </summary>
		public ScopeData (System.Data.IDataReader rdr) : base(rdr)
		{
		}
		/// <summary>
		/// Default Constructor
		/// </summary>
		public ScopeData()
		{
		}

		/// <summary>
		/// This static function to convert ScopeDataDec[] to ScopeData[] object.
		/// </summary>
		/// <param name="sData"></param>
		/// <returns></returns>
		public static ScopeData[] ConvertToScopeData(object[] sData)
		{
			// A null input gives null, not an empty array.
			if(sData == null)
			{
				return null;
			}
			ScopeData[] temp = new ScopeData[sData.Length];
			for(int t=0;t<sData.Length;t++)
			{
				temp[t] = new ScopeData();
				// Every element must be a ScopeDataDec, or the cast throws.
				ScopeDataDec td = (ScopeDataDec)sData[t];

				temp[t].Description = td.Description;
				// Each decimal address must be a whole number in long range; byte order is copied
				// unchanged.
				temp[t].EndIP = System.Int64.Parse(td.EndIP.ToString());
				temp[t].ID = td.ID;
				temp[t].IPAddressesUsed = td.IPAddressesUsed;
				temp[t].Name = td.Name;
				temp[t].ReservedIPAddresses = td.ReservedIPAddresses;
				temp[t].StartIP = System.Int64.Parse(td.StartIP.ToString());
				temp[t].SubnetMask = System.Int64.Parse(td.SubnetMask.ToString());
				temp[t].SubnetIP = System.Int64.Parse(td.SubnetIP.ToString());
				temp[t].TotalIPAddresses = td.TotalIPAddresses;
			}
			return temp;
		}


		/// <summary>
		/// All four address fields are swapped together so they stay in the same order.
		/// </summary>
		public void DBToRealOrder()
		{
			StartIP     = IPConvert.DBToRealOrder(StartIP);
			EndIP       = IPConvert.DBToRealOrder(EndIP);
			SubnetMask  = IPConvert.DBToRealOrder(SubnetMask);
			SubnetIP    = IPConvert.DBToRealOrder(SubnetIP);
		}


		public void RealToDBOrder()
		{
			StartIP     = IPConvert.RealToDBOrder(StartIP);
			EndIP       = IPConvert.RealToDBOrder(EndIP);
			SubnetMask  = IPConvert.RealToDBOrder(SubnetMask);
			SubnetIP    = IPConvert.RealToDBOrder(SubnetIP);
		}


		public static string PRIMARY_KEY	= "ID";
		public static string TABLE_NAME		= "Minonex_WVH_Configuration.dbo.Scopes";
		public static string VIEW_NAME		= "Minonex_WVH_Configuration.dbo.Scopes";

	} /* class ScopeData */
} /* namespace Minonex.WVH */
