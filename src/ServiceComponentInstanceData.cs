/*
 * Record for a service component installed on a resource, stored in its own table and view and
 * keyed by an instance id. Its name, version, flags and dependency lists come from
 * ExtendedComponentData. ServiceComponentInstanceKey finds a row either by that id or by the pair
 * of resource and component type.
 */
using System;
using System.Data;
using System.Collections;

using Minonex.WVH;
using Minonex.Lib.WVH;

namespace Minonex.WVH
{
	[Serializable]
	public class ServiceComponentInstanceData : ExtendedComponentData
	{
		public static String PRIMARY_KEY = "ServiceComponentInstanceID";
		public static String TABLE_NAME = "Minonex_WVH_Configuration.dbo.ServiceComponent";
		public static String VIEW_NAME = "Minonex_WVH_Configuration.dbo.ServiceComponentView";
		public static string EXTENDED_VIEW_NAME = "Minonex_WVH_Configuration.dbo.OUID_ServiceComponentView";

		public ServiceComponentInstanceKey ServiceComponentInstanceID;
		public ServiceComponentKey ServiceComponentID;
		public ServiceKey ServiceID;
		/// <summary>
		/// Paired with the component type id in ServiceComponentInstanceKey's two-int constructor
		/// to find an instance.
		/// </summary>
		public int ResourceID;
		[ViewAttribute]
		public String ServerName;
		[ViewAttribute]
		public EDictionary ServerConfig;
		[ADAttribute]
		public QuotaExtData[] Quotas;
		public bool Status = true;

		public ServiceComponentInstanceData() 
		{

		}
		public ServiceComponentInstanceData(IDictionary dict) : base(dict) {}
		public ServiceComponentInstanceData(IDataReader rdr) : base(rdr) {}

		#region ComponentData Members

		public override ServiceComponentKey ComponentID 
		{
			get 
			{
				return ServiceComponentID;
			}
		}
		#endregion

		/// <summary>
		/// Joins Name and Version with a hyphen: Name "Mail" and Version "2.0" give "Mail-2.0". A
		/// null part adds nothing, because string concatenation treats null as empty.
		/// </summary>
		public String UID 
		{
			get 
			{
				return Name + "-" + Version;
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
	public class ServiceComponentInstanceKey : Key
	{
		public ServiceComponentInstanceKey() { }

		public ServiceComponentInstanceKey(int id): base(id) { }
		public ServiceComponentInstanceKey(Key key): base(key) { }
		/// <summary>
		/// Fills the where clause with column and value pairs in one flat array: resource 7 and
		/// component 3 give {"ResourceID","7","ServiceComponentID","3"}.
		/// </summary>
		public ServiceComponentInstanceKey(int resourceID, int serviceComponentID) 
		{
			whereClause = new String[]{"ResourceID", resourceID.ToString(), ServiceComponentData.PRIMARY_KEY, serviceComponentID.ToString()};
		}

		public override string getPrimaryKey() 
		{
			return ServiceComponentInstanceData.PRIMARY_KEY;
		}
		public override string getTableName() 
		{
			return ServiceComponentInstanceData.TABLE_NAME;
		}
	}
}
