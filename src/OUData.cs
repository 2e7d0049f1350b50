/*
 * Defines the serializable records and keys for OUs, resellers, sites, plans and search results,
 * plus list and bundle wrappers around them. Each record type returns its own static strings from
 * getPrimaryKey, getTableName and getViewName, and each key type returns its record's column and
 * table. For lookups that are not by numeric id, a key fills whereClause with alternating column
 * names and values. Reseller and site records derive from OUData and default Type after the base
 * constructor runs, while plan records set Type through a field initializer. Bundles pair a record
 * with its services through the abstract ServiceBundle members.
 */
namespace Minonex.WVH
{
	using System;
	using System.Collections;
	using System.Data;
	using Minonex;
	using Minonex.Lib.WVH;

	/// <summary>
	/// These names are public static strings, not const or readonly, so any code can reassign them
	/// at run time.
	/// </summary>
	public class OtherTableNames
	{
		public static string OUCONFIG = "Minonex_WVH_Configuration.dbo.OUConfig";
		public static string REPORTDATA = "Minonex_WVH_Configuration.dbo.ReportData";
		public static string SERVICEQUOTA = "Minonex_WVH_Configuration.dbo.ServiceQuota";
		public static string SERVICECOMPONENTTYPEQUOTATYPE = "Minonex_WVH_Configuration.dbo.ServiceComponentTypeQuotaType";
		public OtherTableNames()
		{ }
	}

	[Serializable()]
	public class SearchData : Data
	{
		public static string PRIMARY_KEY = "ID";

		public static string TABLE_NAME = "";
		public static string VIEW_NAME = "Minonex_WVH_Configuration.dbo.GlobalSearchView";

		public int ID;
		public int OwnerID;
		public string Name;
		public string OwnerName;
		public string Type;
		public string Description;
		public string ShortName;

		public SearchData()
		{
		}

		public SearchData(IDictionary dict) : base(dict)
		{
		}

		public SearchData(IDataReader rdr) : base(rdr)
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

	/// <summary>
	/// TotalCount is a separate field and is not derived from SearchResults, so this class does not
	/// keep the two in step.
	/// </summary>
	[Serializable()]
	public class SearchDataList
	{
		public SearchData[] SearchResults;
		public int TotalCount;
	}

	/// <summary>
	/// IsSuspended is derived from SuspendCount, so suspension is a count, not a single flag.
	/// </summary>
	[Serializable()]
	public class OUData : TimestampData
	{
		public static string PRIMARY_KEY = "OUID";
		
		public static string TABLE_NAME = "Minonex_WVH_Configuration.dbo.OU";
		public static string VIEW_NAME = "Minonex_WVH_Configuration.dbo.OUVIEW";
		
		public OUKey	OUID;

		[RequiredValidate]
		public string			Type;

		[ValidStringLength(2,63),RequiredValidate,DomainValidate]
		public string           Name;

		[RequiredValidate]
		[ValidStringLength(1,128),ParentModifiable]
		public string           DisplayName;

		public string			ShortName;

		public string           ADPath;
		[ParentModifiable]
		public int              SuspendCount;

		[ParentModifiable]
		public bool		        EnableServices;

		[OUModifiable]
		public string           ContactName;

		[EmailValidate,ValidStringLength(4,256),OUModifiable,RequiredValidate]
		public string           ContactEmail;

		[OUModifiable]
		public string           ContactPhone;

		[ParentModifiable]
		public bool             AdministrativeAccess;

		[ParentModifiable]
		public bool		        EnableDNSAccess;

		[ParentModifiable]
		[ValidStringLength(0,250)]
		public string			CustomField1;

		[ParentModifiable]
		[ValidStringLength(0,250)]
		public string			CustomField2;

		public OUKey			ParentOUID;

		[UserRoleValidate(5)]
		public int              RoleID;

		public OUData() 
		{
		}
		
		public OUData(IDictionary dict) : base(dict)
		{
		}
		
		public OUData(IDataReader rdr) : base(rdr)
		{
		}

		public OUData(EXMLNode root) : base (root)
		{
		}

		public override String getPrimaryKey()
		{
			return PRIMARY_KEY;
		}
		
		public override String getTableName()
		{
			return TABLE_NAME;
		}
		
		public override String getViewName()
		{
			return VIEW_NAME;
		}

		/// <summary>
		/// Suspension nests. Each set to true adds one to SuspendCount, each set to false removes
		/// one without going below zero, and the OU reads as suspended while the count is positive.
		/// Example: two true sets give 2, one false set leaves 1 (still suspended), and a second
		/// false set gives 0. A negative count put into the field reads as not suspended, and a
		/// false set leaves it unchanged.
		/// </summary>
		[ParentModifiable]
		public bool IsSuspended
		{
			get
			{
				if (SuspendCount > 0)
				{
					return true;
				}
				else
				{
					return false;
				}
			}

			set
			{
				if (value)
				{
					SuspendCount++;
				}
				else
				{
					if(SuspendCount > 0)
					{
						SuspendCount --;
					}
				}
			}
		}
	}

	[Serializable()]
	public class OUKey : Key
	{
		public OUKey()
		{
		}
		
		public OUKey(int id) : base(id)
		{
		}
		
		/// <summary>
		/// Looks an OU up by name instead of by id. Constants.APPLIANCE_MODE picks the column:
		/// ShortName when set, Name otherwise. The same string therefore matches a different column
		/// depending on that flag.
		/// </summary>
		public OUKey(string name)
		{
			if (Constants.APPLIANCE_MODE)
			{
				string [] whereClause = 
					{
						"ShortName",
						name
					};
				base.whereClause = whereClause;
			}
			else
			{
				string [] whereClause = 
					{
						"Name",
						name
					};
				base.whereClause = whereClause;
			}
		}
		
		public OUKey(Key key) : base (key)
		{
		}
		
		/// <summary>
		/// Replaces any existing whereClause with one RoleID pair, with the id written as decimal
		/// text. The trailing comma adds no element, so the array has two entries.
		/// </summary>
		public void InitWithRoleID(int id)
		{
			string [] whereClause = 
				{
					"RoleID", 
					id.ToString(),
				};
			base.whereClause = whereClause;
		}

		/// <summary>
		/// The key reads the same statics as OUData, so a key and its record name the same column
		/// and table.
		/// </summary>
		public override String getPrimaryKey()
		{
			return OUData.PRIMARY_KEY;
		}
		
		public override String getTableName()
		{
			return OUData.TABLE_NAME;
		}
	}

	/// <summary>
	/// Each constructor runs the base constructor first, then sets Type to Reseller only when it is
	/// still null or empty. Any non-empty Type left by the base constructor is kept.
	/// </summary>
	[Serializable()]
	public class ResellerData : OUData
	{
		[ParentModifiable]
		public bool		EnableSubResellers;

		public ResellerData(IDictionary dict) : base(dict)
		{
			if (Type == "" || Type==null)
				Type = "Reseller";
		}
		
		public ResellerData(IDataReader rdr) : base(rdr)
		{
			if (Type == "" || Type==null)
				Type = "Reseller";
		}
		
		public ResellerData(EXMLNode node) : base(node)
		{
			if (Type == "" || Type==null)
				Type = "Reseller";
		}
		
		public ResellerData()
		{
			if (Type == "" || Type==null)
				Type = "Reseller";
		}
	}

	[Serializable()]
	public class ResellerDataList
	{
		public ResellerData[]	resellers;
		public int				totalCount;
	}

	[Serializable()]
	public class ResellerInfo
	{
		public ResellerData		 Reseller;
		public ResellerServiceInfo[] Services;

		/// <summary>
		/// Unlike SiteInfo, the default constructor leaves Services null rather than empty, so code
		/// that walks Services must allow for null.
		/// </summary>
		public ResellerInfo()
		{
			Reseller = new ResellerData();
			Services = null;
		}

		public ResellerInfo(ResellerData data, ResellerServiceInfo[] services)
		{
			Reseller = data;
			Services = services;
		}

	}

	[Serializable()]
	public class ResellerInfoList
	{
		public ResellerInfo[]		resellers;
		public int				totalCount;
	}

	[Serializable()]
	public class SystemServerList
	{
		public SystemServerData[]	servers;
		public int				totalCount;
	}

	[Serializable()]
	public class CreateResellerServiceComponentInfo
	{
		public ServiceComponentKey       	ServiceComponent;
		public Minonex.ResourceManager.QuotaData[]         	Quotas;
		
		public CreateResellerServiceComponentInfo()
		{
		}
	}

	[Serializable()]
	public class ResourcesToDelegateInfo
	{
		public Minonex.ResourceManager.QuotaGroupData QuotaGroup;
		public Minonex.ResourceManager.ResourceData[] ResourcesToDelegate;
		public int NumToAutoDelegate;
		
		public ResourcesToDelegateInfo()
		{	
		}
	}
	[Serializable()]
	public class CreateResellerServiceInfo
	{
		public ServiceKey			Service;
		public Minonex.ResourceManager.PoolData              Pool;
		public Minonex.ResourceManager.QuotaData[]            Quotas;
		public ResourcesToDelegateInfo[]   ResourceDelegates;
		public CreateResellerServiceComponentInfo[]         ServiceComponents;

		public CreateResellerServiceInfo()
		{	
		}
	}
	
	[Serializable()]
	public class CreateResellerInfo
	{
		
		[RecurseValidate]
		public ResellerData		Reseller;
		[RecurseValidate]
		public CreateResellerServiceInfo[]	Services;

		public CreateResellerInfo()
		{
		}
	}
	
	/// <summary>
	/// Abstract base for plan records. ResellerPlanData and SitePlanData add a Type field but do
	/// not override the table, view or key, so every plan kind shares them.
	/// </summary>
	[Serializable()]
	public abstract class PlanDefData : Data
	{
		public static string PRIMARY_KEY = "PlanDefID";
		
		/// <summary>
		/// Plan sits in double quotes inside the string, so it is quoted as an identifier wherever
		/// this name is used.
		/// </summary>
		public static string TABLE_NAME = "Minonex_WVH_Configuration.dbo.\"Plan\"";
		
		public static string VIEW_NAME = "Minonex_WVH_Configuration.dbo.PlanView";
		
		public PlanDefKey				PlanDefID;
		
		[OUModifiable,RequiredValidate,ValidStringLength(1,128)]
		public string					Name;

		[OUModifiable]
		public bool						Enabled;

		[OUModifiable]
		public string					Description;
		public OUKey					OUID;

		[ViewAttribute]
		public string					ResellerName;
		[ViewAttribute]
		public string					ResellerDisplayName;
		[ViewAttribute]
		public string					ADPath;

		public PlanDefData(IDictionary dict) : base(dict)
		{
		}

		public PlanDefData(IDataReader rdr) : base(rdr)
		{
		}

		public PlanDefData()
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

	[Serializable()]
	public class PlanDefKey : Key
	{
		public PlanDefKey()
		{
		}

		public PlanDefKey(int id) : base(id)
		{
		}
		
		public PlanDefKey(Key key) : base (key)
		{
		}
			
		/// <summary>
		/// Builds three pairs: the OU column from OUData.PRIMARY_KEY with the id as decimal text,
		/// then Name, then Type. For example, ouid 7, name Basic and type Site give OUID, 7, Name,
		/// Basic, Type, Site. The two-argument form below omits the OU pair.
		/// </summary>
		public PlanDefKey(int ouid, string name, string type)
		{

			string [] wherec =
					{
						OUData.PRIMARY_KEY, 
						ouid.ToString(),
						"Name",
						name,
						"Type",
						type
					};
			whereClause = wherec;
		}

		public PlanDefKey(string name, string type)
		{

			string [] wherec =
					{
						"Name",
						name,
						"Type",
						type
					};
			whereClause = wherec;
		}

		public override String getPrimaryKey()
		{
			return PlanDefData.PRIMARY_KEY;
		}
		
		public override String getTableName()
		{
			return PlanDefData.TABLE_NAME;
		}

		public void setOUID(int ouid)
		{
			Constrain(OUData.PRIMARY_KEY, ouid);
		}
	}

	[Serializable()]
	public class ResellerPlanData : PlanDefData
	{
		[OUModifiable]
		public bool EnableSubResellers;
		
		[OUModifiable]
		public bool		EnableDNSAccess;

		/// <summary>
		/// Field initializers run before the base constructor, so Reseller is set first and any
		/// Type the base constructor assigns replaces it. ResellerData uses the reverse order.
		/// </summary>
		[RequiredValidate]
		public string            Type = "Reseller";

		public ResellerPlanData(IDictionary dict) : base(dict)
		{
		}

		public ResellerPlanData(IDataReader rdr) : base(rdr)
		{
		}

		public ResellerPlanData()
		{
		}
	}

	/// <summary>
	/// Defaults Type to Site in the same way ResellerData defaults to Reseller.
	/// </summary>
	[Serializable()]
	public class SiteData : OUData
	{
		[UsernameValidate(5),ValidStringLength(0,128,5)]
		public string			AdminUserName;

		[ViewAttribute]
		public string			ParentDisplayName;

		public SiteData(IDictionary dict) : base(dict)
		{
			if (Type == "" || Type==null)
				Type = "Site";
		}
		
		public SiteData(IDataReader rdr) : base(rdr)
		{
			if (Type == "" || Type==null)
				Type = "Site";
		}
		
		public SiteData(EXMLNode root) : base(root)
		{
			if (Type == "" || Type==null)
				Type = "Site";
		}
		
		public SiteData()
		{
			if (Type == "" || Type==null)
				Type = "Site";
		}
		
	}

	[Serializable()]
	public class SiteDataList
	{
		public SiteData[]    sites;
		public int   totalCount;
	}
	
	/// <summary>
	/// Lets a site with its services and a plan with its service configs be handled the same way:
	/// Data gives the record and ServiceList the component bundles.
	/// </summary>
	[Serializable()]
	public abstract class ServiceBundle
	{
		abstract public Data Data
		{
			get;
		}
		abstract public ComponentBundle[] ServiceList
		{
			get;
		}
	}
	
	[Serializable()]
	public class SiteInfo : ServiceBundle
	{
		[RecurseValidate]
		public SiteData			Site;
		[RecurseValidate]
		public VirtualServiceInfo[]	Services;
		
		public SiteInfo()
		{
			Site = new SiteData();
			Services = new VirtualServiceInfo[0];
		}

		public SiteInfo(SiteData data)
		{
			Site = data;
			Services = new VirtualServiceInfo[0];
		}

		public SiteInfo(SiteData data, VirtualServiceInfo[] services)
		{
			Site = data;
			Services = services;
		}

		/// <summary>
		/// Returns the Services array itself as ComponentBundle[] through array covariance. Changes
		/// made through it show up in Services, and storing another ComponentBundle type into it
		/// throws ArrayTypeMismatchException.
		/// </summary>
		public override ComponentBundle[] ServiceList
		{
			get
			{
				return Services;
			}
		}

		public override Data Data
		{
			get
			{
				return Site;
			}
		}

		/// <summary>
		/// Clones the site and each service through their own Clone methods. It gathers the service
		/// clones in an ArrayList and turns them into a typed array, so the new SiteInfo holds a
		/// new array rather than this one's.
		/// </summary>
		public ServiceBundle Clone()
		{
			ArrayList vsServices = new ArrayList();

			foreach (VirtualServiceInfo service in Services)
			{
				vsServices.Add(service.Clone());
			}	
			
			return (ServiceBundle) new SiteInfo((SiteData) Site.Clone(), (VirtualServiceInfo[])vsServices.ToArray(typeof(VirtualServiceInfo)));
		}
	}

	[Serializable()]
	public class SiteInfoList
	{
		public SiteInfo[]    sites;
		public int   totalCount;
	}


	[Serializable()]
	public class SitePlanData : PlanDefData
	{
		/// <summary>
		/// Same ordering as ResellerPlanData: Site is set first, and a Type assigned by the base
		/// constructor wins.
		/// </summary>
		[RequiredValidate]
		public string            Type = "Site";

		public SitePlanData(IDictionary dict) : base(dict)
		{
		}

		public SitePlanData(IDataReader rdr) : base(rdr)
		{
		}

		public SitePlanData()
		{
		}
	}

	[Serializable()]
	public class PlanDefInfo : ServiceBundle
	{
		[RecurseValidate]
		public PlanDefData				Plan;
		public ServicePlanConfigInfo[]	ServicePlanConfigs;

		/// <summary>
		/// Plan stays null here; only the config array starts empty.
		/// </summary>
		public PlanDefInfo()
		{
			ServicePlanConfigs = new ServicePlanConfigInfo[0];
		}

		public PlanDefInfo(PlanDefData data)
		{
			Plan = data;
			ServicePlanConfigs = new ServicePlanConfigInfo[0];
		}

		public PlanDefInfo(PlanDefData data, ServicePlanConfigInfo[] services)
		{
			Plan = data;
			ServicePlanConfigs = services;
		}

		public override Data Data
		{
			get
			{
				return Plan;
			}
		}

		public override ComponentBundle[] ServiceList
		{

			get
			{
				return ServicePlanConfigs;
			}
		}
		
	}

	[Serializable()]
	public class SitePlanInfo : PlanDefInfo
	{
		/// <summary>
		/// Wraps the inherited Plan field. The getter casts, so reading SitePlan throws
		/// InvalidCastException when Plan holds another PlanDefData kind such as ResellerPlanData.
		/// </summary>
		[RecurseValidate]
		public SitePlanData	SitePlan
		{
			get
			{
				return (SitePlanData) Plan;
			}
			set
			{
				Plan = value;
			}
		}

		/// <summary>
		/// The base default constructor runs first and sets the empty config array; this
		/// constructor then puts a new SitePlanData into Plan.
		/// </summary>
		public SitePlanInfo()
		{
			SitePlan = new SitePlanData();
		}
		
		public SitePlanInfo(SitePlanData data) : base(data)
		{
		}

		public SitePlanInfo(SitePlanData data, ServicePlanConfigInfo[] services) : base(data, services)
		{
		}
	}
}
