/*
 * Holds one service's settings within a plan together with its per-component settings, as row
 * objects that map to tables and views through their static name fields. ServicePlanConfigInfo
 * bundles one ServicePlanConfigData with its ServiceComponentPlanConfigData array and exposes both
 * through the ComponentBundle members, mostly by forwarding to the data object. Each key type
 * builds a lookup either from an ID through its base or from pairs of column name and value. It
 * takes its table and key column from the matching data type, so a key and its row address the
 * same table.
 */
using System;
using System.Data;
using System.Collections;
using Minonex.Lib.WVH;

namespace Minonex.WVH
{
	// serialization
	[System.Serializable]
	public class ServicePlanConfigInfo : ComponentBundle
	{
		[RecurseValidateAttribute]
		public ServicePlanConfigData ServicePlanConfig;
		[RecurseValidateAttribute]
		public ServiceComponentPlanConfigData[] ServiceComponentPlanConfigs;


		public ServicePlanConfigInfo()
		{
			ServicePlanConfig = new ServicePlanConfigData();
			// An empty array rather than null, so ComponentList yields no components for a bundle
			// built without them.
			ServiceComponentPlanConfigs = new ServiceComponentPlanConfigData[] {};
		}

		public ServicePlanConfigInfo(ServicePlanConfigData data)
		{
			ServicePlanConfig = data;
			ServiceComponentPlanConfigs = new ServiceComponentPlanConfigData[] {};
		}

		public ServicePlanConfigInfo(ServicePlanConfigData data, ServiceComponentPlanConfigData[] components)
		{
			ServicePlanConfig = data;
			// The caller's array is kept as given, so passing null here makes ComponentList return
			// null.
			ServiceComponentPlanConfigs = components;
		}

		public override ComponentBundle Clone()
		{
			throw new InternalErrorException("ServicePlanConfigInfo.Clone() not implemented");
		}

		public override ConfigData Data {
			get { return ServicePlanConfig; }
		}

		public override string Name {
			// Name and ServiceID read the current data object on each call, so they follow later
			// changes to ServicePlanConfig.
			get { return ServicePlanConfig.Name; }
		}

		public override ServiceKey ServiceID {
			get { return ServicePlanConfig.ServiceID; }
		}

		public override ComponentData[] ComponentList {
			// The component array is returned as ComponentData[] through array covariance; storing
			// any other ComponentData subtype into it throws ArrayTypeMismatchException.
			get { return ServiceComponentPlanConfigs; }
		}
	}

	// serialization
	[System.Serializable]
	public class ServicePlanConfigData : ConfigData
	{
		public ServicePlanConfigKey ServicePlanConfigID;
		public PlanDefKey PlanDefID;
		public ServiceKey ServiceID;
		// a temporary workaround to support DefaultPool
		public string DefaultPoolName;
		[ViewAttribute]
		public string PlanName;
		[ViewAttribute]
		public string Name;
		[ViewAttribute]
		public string Version;
		[ViewAttribute]
		public string DisplayName;

		public ServicePlanConfigData(System.Collections.IDictionary dict) : base(dict)
		{
		}

		public ServicePlanConfigData(System.Data.IDataReader rdr) : base(rdr)
		{
		}

		public ServicePlanConfigData()
		{
		}

		// added for serialization from SqlDataReader
		public static string PRIMARY_KEY		= "ServicePlanConfigID";
		public static string TABLE_NAME			= "Minonex_WVH_Configuration.dbo.ServicePlan";
		/// <summary>
		/// The view name differs from the table name, so getViewName and getTableName return
		/// different database objects.
		/// </summary>
		public static string VIEW_NAME			= "Minonex_WVH_Configuration.dbo.ServicePlanView";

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

	/// <summary>
	/// ServicePlanConfigKey is a key object for a plan-service configuration object.<br/>
	/// </summary>
	[System.Serializable]
	public class ServicePlanConfigKey : Key
	{
		public ServicePlanConfigKey()
		{
		}
	
		public ServicePlanConfigKey(int id) : base(id)
		{
		}

		public ServicePlanConfigKey(Key key) : base(key)
		{
		}

		/// <summary>
		/// Initializes the key object from a plan ID and a service ID.<br/>
		/// </summary>
		public ServicePlanConfigKey(int planID, int serviceID)
		{
			// The where clause is a flat list of column name followed by value. With planID 5 and
			// serviceID 7, it matches the plan and service primary-key columns against "5" and
			// "7".
			whereClause = new string[] {
				PlanDefData.PRIMARY_KEY, planID.ToString(),
				ServiceData.PRIMARY_KEY, serviceID.ToString()
			};
		}

		public override string getPrimaryKey()
		{
			// Shares the data type's static names, so reassigning those fields moves key lookups
			// along with the rows.
			return ServicePlanConfigData.PRIMARY_KEY;
		}

		public override string getTableName()
		{
			return ServicePlanConfigData.TABLE_NAME;
		}
	}

	// serialization
	[System.Serializable]
	public class ServiceComponentPlanConfigData : ComponentData
	{
		public ServiceComponentPlanConfigKey ServiceComponentPlanConfigID;
		public ServicePlanConfigKey ServicePlanConfigID;
		public ServiceComponentKey ServiceComponentID;
		public ServiceKey ServiceID;
		[ViewAttribute]
		public string PlanName;
		[ViewAttribute]
		public string Name;
		[ViewAttribute]
		public string Version;

		public ServiceComponentPlanConfigData(System.Collections.IDictionary dict) : base(dict)
		{
		}

		public ServiceComponentPlanConfigData(System.Data.IDataReader rdr) : base(rdr)
		{
		}

		public ServiceComponentPlanConfigData()
		{
		}

		// added for serialization from SqlDataReader
		public static string PRIMARY_KEY		= "ServiceComponentPlanConfigID";
		public static string TABLE_NAME			= "Minonex_WVH_Configuration.dbo.ServicePlanComponent";
		public static string VIEW_NAME			= "Minonex_WVH_Configuration.dbo.ServiceComponentPlanView";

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
	
		public override ServiceComponentKey ComponentID{
			// ComponentID, ComponentName and ComponentVersion forward to this row's own fields for
			// code that sees it only as ComponentData.
			get{ return this.ServiceComponentID; }
		}

		public override string ComponentName
		{
			 get{ return this.Name; }
		}

		public override string ComponentVersion
		{
			get{ return this.Version; }
		}
	}

	/// <summary>
	/// ServiceComponentPlanConfigKey is a key object for a plan-service 
	/// configuration object.<br/>
	/// </summary>
	[System.Serializable]
	public class ServiceComponentPlanConfigKey : Key
	{
		public ServiceComponentPlanConfigKey()
		{
		}
	
		public ServiceComponentPlanConfigKey(int id) : base(id)
		{
		}

		public ServiceComponentPlanConfigKey(Key key) : base(key)
		{
		}

		/// <summary>
		/// Initializes the key object from a plan-service configuration ID
		/// and a service component ID.<br/>
		/// </summary>
		public ServiceComponentPlanConfigKey(int servicePlanConfigID, int serviceComponentID)
		{
			// Uses the same pairing as the plan-service key. With servicePlanConfigID 12 and
			// serviceComponentID 3, it matches ServicePlanConfigID against "12" and the service
			// component key column against "3".
			whereClause = new string[] {
				ServicePlanConfigData.PRIMARY_KEY, servicePlanConfigID.ToString(),
				ServiceComponentData.PRIMARY_KEY, serviceComponentID.ToString()
			};
		}

		public override string getPrimaryKey()
		{
			return ServiceComponentPlanConfigData.PRIMARY_KEY;
		}

		public override string getTableName()
		{
			return ServiceComponentPlanConfigData.TABLE_NAME;
		}
	}
}
