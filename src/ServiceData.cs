using System;
using System.Collections;
using System.Data;
using Minonex.WVH;
using Minonex.Lib.WVH;

namespace Minonex.WVH
{
	/// <summary>
	/// Row of the ServiceType table; one record per installed service type.
	/// </summary>
	[Serializable]
	public class ServiceData : ConfigData
	{
		/// <summary>
		/// These names feed the generic data layer through the overrides below; TABLE_NAME and
		/// PRIMARY_KEY are also used by ServiceKey.
		/// </summary>
		public static String PRIMARY_KEY = "ServiceID";
		public static String TABLE_NAME =  "Minonex_WVH_Configuration.dbo.ServiceType"; 
		public static String VIEW_NAME = "Minonex_WVH_Configuration.dbo.ServiceTypeView";

		public ServiceKey ServiceID;								//Internal id of Service type.
		public String     Name;										//Matches the name field of Assembly.GetName(). This is the component that contains and is the Service.
		public String     DisplayName;								//Root component of this Service.
		public String     Version;									//Matches the version field of Assembly.GetName(). The internal version of this Service.
		public String     DisplayVersion;							//The vendor's version of this Service.
		public bool		  ServiceStatus;							//Indicates whether or not this Service is currently being managed by WVH.
		/// <summary>
		/// Both lists hold service names, not IDs.
		/// </summary>
		public String[]   ConflictingList;							//The services that conflict with this one.
		public String[]   DependingList;						//The services that must be installed prior to this one.

		public ServiceData() 
		{

		}

		public ServiceData(IDictionary dict) : base(dict) 
		{

		}

		public ServiceData(IDataReader rdr) : base(rdr)
		{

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


}
