using System;
using System.Collections;
using System.Data;
using Minonex.WVH;
using Minonex.Lib.WVH;

namespace Minonex.WVH
{
	/// <summary>
	/// Row of the VirtualService table; one service enabled on one site.
	/// </summary>
	[Serializable]
	public class VirtualServiceData : GenericServiceData
	{
		public static String PRIMARY_KEY = "VirtualServiceID";
		public static String TABLE_NAME =  "Minonex_WVH_Configuration.dbo.VirtualService"; 
		public static String VIEW_NAME = "Minonex_WVH_Configuration.dbo.VirtualServiceView";



		public VirtualServiceKey VirtualServiceID;								//The matching instanceID for the service type of the site.
		[RequiredValidate]
		public ServiceKey ServiceID;									//The internal id of the service type running in this service instance.
		[RequiredIntIDValidate]
		public int PoolID;												//The id of the pool or cluster that this site is running on.
		public OUKey OUID;												//-1 indicates local to server, otherwise is the ou ID
		[ViewAttribute]
		public string SiteName;
		[ViewAttribute]
		public string SiteDisplayName;
		[ViewAttribute]
		public string SiteShortName;
		[ViewAttribute]
		public string ADPath;
		[ParentModifiableAttribute]
		public bool Status = true;
		/// <summary>
		/// EnableServices and SiteSuspended both default to true until they are loaded from the
		/// view.
		/// </summary>
		[ViewAttribute]
		public bool EnableServices = true;
		[ViewAttribute]
		public bool SiteSuspended = true;
		
		public VirtualServiceData() {}
		public VirtualServiceData(IDictionary dict) : base(dict) {}
		public VirtualServiceData(IDataReader rdr) : base(rdr) {}

		/// <summary>
		/// Effective status: true only when both Status and EnableServices are true. Writes are
		/// dropped while EnableServices is false, so Status stays unchanged.
		/// </summary>
		public bool CurrentStatus 
		{
			get 
			{ 
				return Status & EnableServices; 
			}
			set 
			{ 
				if(EnableServices) Status = value; 
			}
		}
		public override string getPrimaryKey() 
		{
			return PRIMARY_KEY;
		}

		public override string getTableName() 
		{
			return TABLE_NAME;
		}

		public override string getViewName() 
		{
			return VIEW_NAME;
		}
	}

	[Serializable]
	public class VirtualServiceKey : Key
	{
		public VirtualServiceKey() { }
		public VirtualServiceKey(int id): base(id) { }
		public VirtualServiceKey(Key subKey): base(subKey) { }
		/// <summary>
		/// Parameter order is ouid then serviceID, while the where clause lists the service column
		/// first.
		/// </summary>
		public VirtualServiceKey(int ouid, int serviceID) 
		{
			whereClause = new String[]{ServiceData.PRIMARY_KEY, serviceID.ToString(), OUData.PRIMARY_KEY, ouid.ToString()};
		}

		public override string getPrimaryKey() 
		{
			return VirtualServiceData.PRIMARY_KEY;
		}
		public override string getTableName() 
		{
			return VirtualServiceData.TABLE_NAME;
		}
	}
}
