/*
 * Record for a user's membership in a virtual service, stored in its own table and view and keyed
 * by VirtualServiceUserID. The service name, version and dependency lists come from
 * GenericServiceData. VirtualServiceUserKey finds a row by id or by the user and virtual service
 * ids.
 */
using System;
using System.Data;
using System.Collections;
using Minonex.WVH;

using Minonex.Lib.WVH;

namespace Minonex.WVH
{
	[Serializable]
	public class VirtualServiceUserData : GenericServiceData
	{
		public static String PRIMARY_KEY = "VirtualServiceUserID";
		public static String TABLE_NAME = "Minonex_WVH_Configuration.dbo.VirtualServiceUser"; 
		public static String VIEW_NAME = "Minonex_WVH_Configuration.dbo.VirtualServiceUserView";


		public VirtualServiceUserKey VirtualServiceUserID;
		public UserKey UserID;
		/// <summary>
		/// Links this membership to the virtual service row it belongs to.
		/// </summary>
		public VirtualServiceKey VirtualServiceID;
		[ViewAttribute]
		public string UserName;
		[ViewAttribute]
		public ServiceKey ServiceID;
		[ViewAttribute]
		public bool Enabled;
		[ViewAttribute]
		public bool Status;

		public VirtualServiceUserData() {}
		public VirtualServiceUserData(IDictionary dict) : base(dict) {}
		public VirtualServiceUserData(IDataReader rdr) : base(rdr) {}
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
	public class VirtualServiceUserKey : Key
	{
		public VirtualServiceUserKey() {}
		public VirtualServiceUserKey(int id) : base(id) {}
		public VirtualServiceUserKey(Key key) : base (key) {}
		/// <summary>
		/// Fills name and value pairs: user 4 and virtual service 9 give
		/// {"UserID","4","VirtualServiceID","9"}.
		/// </summary>
		public VirtualServiceUserKey(int userID, int vsID)
		{
			whereClause = new String[]{"UserID", userID.ToString(), "VirtualServiceID", vsID.ToString()};
		}

		public override string getPrimaryKey() 
		{
			return VirtualServiceUserData.PRIMARY_KEY;
		}
		public override string getTableName() 
		{
			return VirtualServiceUserData.TABLE_NAME;
		}
	}
}
