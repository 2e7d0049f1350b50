/*
 * Defines the records, keys and bundles for services attached to sites and to resellers, each
 * split into per-component rows. A bundle pairs a service record with its component array and
 * exposes both through the ComponentBundle members ComponentList, Data, ServiceID and Name. A
 * bundle's Clone builds a copy with new arrays. Record types return their key column, table and
 * view from their own static strings, and key types return the same values and can build
 * whereClause pairs for lookups by two ids. Virtual component rows combine three status flags into
 * CurrentStatus.
 */
namespace Minonex.WVH
{
	using System;
	using System.Collections;
	using System.Data;
	using Minonex;
	using Minonex.Lib.WVH;

	[Serializable()]
	public partial class VirtualServiceInfo : ComponentBundle
	{
		[RecurseValidate]
		public VirtualServiceData VirtualService;
		[RecurseValidate]
		public VirtualServiceComponentData[] VirtualServiceComponents;

		/// <summary>
		/// Stores the arrays as given without copying, so the caller and this bundle share them.
		/// </summary>
		public VirtualServiceInfo(VirtualServiceData data, VirtualServiceComponentData[] components)
		{
			this.VirtualService = data;
			this.VirtualServiceComponents = components;
		}

		/// <summary>
		/// Chains to the one-argument constructor below, which sets the component list's
		/// starting value: an empty array.
		/// </summary>
		public VirtualServiceInfo() : this(new VirtualServiceData())
		{
		}

		public VirtualServiceInfo(VirtualServiceData data) : this(data, new VirtualServiceComponentData[0])
		{
		}

		/// <summary>
		/// Returns the component array itself as ComponentData[] through array covariance. Storing
		/// another ComponentData type into it throws ArrayTypeMismatchException.
		/// </summary>
		public override ComponentData[] ComponentList
		{
			get
			{
				return this.VirtualServiceComponents;
			}
		}

		public override ConfigData Data
		{
			get
			{
				return this.VirtualService;
			}
		}

		/// <summary>
		/// Reads through VirtualService, so it throws NullReferenceException when a null record was
		/// passed in; the parameterless constructor always supplies one.
		/// </summary>
		public override ServiceKey ServiceID
		{
			get
			{
				return this.VirtualService.ServiceID;
			}
		}

		public override string Name
		{
			get
			{
				return VirtualService.ServiceName;
			}
		}

		/// <summary>
		/// Clones the service record and each component through their own Clone methods. It gathers
		/// the component clones into a typed array with ArrayList.ToArray(Type), so the new bundle
		/// never shares this one's array.
		/// </summary>
		public override ComponentBundle Clone()
		{
			ArrayList vsComps = new ArrayList();
			foreach (VirtualServiceComponentData comp in this.VirtualServiceComponents)
			{
				vsComps.Add(comp.Clone());
			}
			return new VirtualServiceInfo((VirtualServiceData) this.VirtualService.Clone(), (VirtualServiceComponentData[])vsComps.ToArray(typeof(VirtualServiceComponentData)));
		}
	}

	[Serializable()]
	public class VirtualServiceComponentData : ExtendedComponentData
	{
		public static string PRIMARY_KEY = "VirtualServiceComponentID";

		public static string TABLE_NAME = "Minonex_WVH_Configuration.dbo.VirtualServiceComponent";
		public static string VIEW_NAME = "Minonex_WVH_Configuration.dbo.VirtualServiceComponentView";

		public VirtualServiceComponentKey	VirtualServiceComponentID;
		public VirtualServiceKey			VirtualServiceID;
		public ServiceComponentInstanceKey	ServiceComponentInstanceID;
		public ServiceKey					ServiceID;

		[ViewAttribute]
		public int ResourceID;
		[ViewAttribute]
		public ServiceComponentKey	ServiceComponentID;
		[ViewAttribute]
		public EDictionary			ServiceComponentInstanceConfig;
		[ViewAttribute]
		public string				ServerName;
		[ViewAttribute]
		public EDictionary			ServerConfig;
		[ViewAttribute]
		public string				SiteName;
		[ViewAttribute]
		public string				SiteDisplayName;
		[ViewAttribute]
		public string				ADPath;
		[ViewAttribute]
		public OUKey				OUID;
		/// <summary>
		/// All three flags start true, so a newly built row reports CurrentStatus true until one of
		/// them is cleared.
		/// </summary>
		public bool					Status = true;
		[ViewAttribute]
		public bool					ServiceStatus = true;
		[ViewAttribute]
		public bool					EnableServices = true;

		public VirtualServiceComponentData()
		{
		}

		public VirtualServiceComponentData(IDictionary dict) : base(dict)
		{
		}

		public VirtualServiceComponentData(IDataReader rdr) : base(rdr)
		{
		}

		/// <summary>
		/// Joins the inherited Name and Version with a hyphen, so web and 2 give web-2. String
		/// concatenation treats a null part as empty, so two nulls give a lone hyphen.
		/// </summary>
		public string UID
		{
			get
			{
				return Name + "-" + Version;
			}
		}

		/// <summary>
		/// The getter is true only when Status, ServiceStatus and EnableServices are all true. The
		/// setter writes Status only while ServiceStatus and EnableServices are both true and
		/// otherwise drops the value. With EnableServices false, setting true leaves Status
		/// unchanged, and the getter still returns false.
		/// </summary>
		public bool CurrentStatus
		{
			get
			{
				return Status && CurrentServiceStatus;
			}
			set
			{
				if (ServiceStatus && CurrentServiceStatus)
				{
					Status = value;
				}
			}
		}

		public bool CurrentServiceStatus
		{
			get
			{
				return ServiceStatus && EnableServices;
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

		public override ServiceComponentKey ComponentID
		{
			get
			{
				return this.ServiceComponentID;
			}
		}
	}

	[Serializable()]
	public class VirtualServiceComponentKey : Key
	{
		public VirtualServiceComponentKey()
		{
		}
		
		public VirtualServiceComponentKey(int id) : base(id)
		{
		}
		
		public VirtualServiceComponentKey(Key subKey) : base (subKey)
		{
		}

		/// <summary>
		/// Locates a component row by its two parent ids: the primary-key columns of
		/// VirtualServiceData and ServiceComponentInstanceData, each followed by its id as decimal
		/// text.
		/// </summary>
		public VirtualServiceComponentKey(int virtualServiceID, int serviceComponentInstanceID)
		{
			string [] whereClause = 
				{
					VirtualServiceData.PRIMARY_KEY,
					virtualServiceID.ToString(),
					ServiceComponentInstanceData.PRIMARY_KEY,
					serviceComponentInstanceID.ToString()
				};

			base.whereClause = whereClause;
		}
		
		public override String getPrimaryKey()
		{
			return VirtualServiceComponentData.PRIMARY_KEY;
		}
		
		public override String getTableName()
		{
			return VirtualServiceComponentData.TABLE_NAME;
		}
	}

	/// <summary>
	/// Unlike the records around it, this class is not marked Serializable. The two Hashtables and
	/// the ArrayList are created with each instance, so callers can add to them without a null
	/// check, while data and topChanges start null.
	/// </summary>
	public class UpdateInfo
	{
		public ConfigData data;
		public IDictionary topChanges;
		public Hashtable existing = new Hashtable();
		public Hashtable provisioning = new Hashtable();
		public ArrayList destroying = new ArrayList();
	}

	/// <summary>
	/// Links a service to a reseller OU through ServiceID and OUID; the two-id ResellerServiceKey
	/// constructor builds pairs for the same two columns.
	/// </summary>
	[Serializable()]
	public class ResellerServiceData : ConfigData
	{
		public static string PRIMARY_KEY = "ResellerServiceID";
		
		public static string TABLE_NAME = "Minonex_WVH_Configuration.dbo.ResellerService";
		public static string VIEW_NAME = "Minonex_WVH_Configuration.dbo.ResellerServiceView";
		
		public ResellerServiceKey	ResellerServiceID;
		public ServiceKey			ServiceID;
		public OUKey				OUID;

		[ViewAttribute]
		public string               ServiceName;
		[ViewAttribute]
		public string               ServiceVersion;
		[ViewAttribute]
		public string               ServiceDisplayName;
		[ViewAttribute]
		public bool                 ServiceStatus;

		public ResellerServiceData()
		{
		}
		
		public ResellerServiceData(IDictionary dict) : base(dict)
		{
		}
		
		public ResellerServiceData(IDataReader rdr) : base(rdr)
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
	}

	[Serializable()]
	public class ResellerServiceKey : Key
	{
		public ResellerServiceKey()
		{
		}
		
		public ResellerServiceKey(int id) : base(id)
		{
		}
		
		public ResellerServiceKey(Key subKey) : base (subKey)
		{
		}
		/// <summary>
		/// The arguments come OU first, but the pairs list the service column first. For ouid 4 and
		/// serviceID 9, the array holds ServiceData's key column with 9, then OUID with 4.
		/// </summary>
		public ResellerServiceKey(int ouid, int serviceID)
		{
			string [] whereClause = 
				{
					ServiceData.PRIMARY_KEY,
					serviceID.ToString(),
					OUData.PRIMARY_KEY,
					ouid.ToString()
				};

			base.whereClause = whereClause;
		}

		public override String getPrimaryKey()
		{
			return ResellerServiceData.PRIMARY_KEY;
		}
		
		public override String getTableName()
		{
			return ResellerServiceData.TABLE_NAME;
		}
	}

	[Serializable()]
	public partial class ResellerServiceInfo : ComponentBundle
	{
		public ResellerServiceData		Service;
		public ResellerServiceComponentData[]	ServiceComponents;
		public Minonex.ResourceManager.QuotaData[]        Quotas;
		
		
		public ResellerServiceInfo(ResellerServiceData data, ResellerServiceComponentData[] components,Minonex.ResourceManager.QuotaData[] quotas)
		{
			Service = data;
			ServiceComponents = components;
			Quotas = quotas;
		}
		
		/// <summary>
		/// Supplies an empty quota array, so Quotas is not null when only components are given.
		/// </summary>
		public ResellerServiceInfo(ResellerServiceData data, ResellerServiceComponentData[] components)
				: this(data,components,new Minonex.ResourceManager.QuotaData[0])
		{
		}
		/// <summary>
		/// Chains to the one-argument constructor below: no components and no quotas.
		/// </summary>
		public ResellerServiceInfo() : this(new ResellerServiceData())
		{
		}

		public ResellerServiceInfo(ResellerServiceData data) : this(data, new ResellerServiceComponentData[0])
		{
		}
		
		override public ComponentData[] ComponentList
		{
			get
			{
				return ServiceComponents;
			}
		}
		/// <summary>
		/// Returns the same array as the Quotas field, not a copy.
		/// </summary>
		public Minonex.ResourceManager.QuotaData[] QuotaList
		{
			get
			{
				return Quotas;
			}
		}

		override public ConfigData Data
		{
			get
			{
				return Service;
			}
		}

		override public ServiceKey ServiceID
		{
			get
			{
				return Service.ServiceID;
			}
		}

		public override string Name
		{
			get
			{
				return Service.ServiceName;
			}
		}

		/// <summary>
		/// Copies three parts: each component through Clone, each quota through the QuotaData copy
		/// constructor, and the service record through Clone. Each part is rebuilt into a new typed
		/// array.
		/// </summary>
		override public ComponentBundle Clone()
		{	
			ArrayList resellerServiceComps = new ArrayList();

			foreach (ResellerServiceComponentData comp in ServiceComponents)
			{
				resellerServiceComps.Add(comp.Clone());
			}
			
			ArrayList quotaList = new ArrayList();
			foreach(Minonex.ResourceManager.QuotaData quota in Quotas)
			{
				quotaList.Add(new Minonex.ResourceManager.QuotaData(quota));
			}
			
			return new ResellerServiceInfo((ResellerServiceData) Service.Clone(), (ResellerServiceComponentData[]) resellerServiceComps.ToArray(typeof(ResellerServiceComponentData)),(Minonex.ResourceManager.QuotaData[])quotaList.ToArray(typeof(Minonex.ResourceManager.QuotaData)));
		}
	}

	[Serializable()]
	public class ResellerServiceComponentData : ExtendedComponentData
	{

		public static string PRIMARY_KEY = "ResellerServiceComponentID";
		
		public static string TABLE_NAME = "Minonex_WVH_Configuration.dbo.ResellerServiceComponent";
		public static string VIEW_NAME = "Minonex_WVH_Configuration.dbo.ResellerServiceComponentView";
		
		public ResellerServiceComponentKey	ResellerServiceComponentID;
		public ResellerServiceKey			ResellerServiceID;
		public ServiceComponentKey			ServiceComponentID;
		public ServiceKey					ServiceID;
		[ViewAttribute]
		public OUKey						OUID;
		[ViewAttribute]
		public string						QuotaGroupID;
		[ADAttribute]
		public Minonex.ResourceManager.QuotaData[]				Quotas;
		/// <summary>
		/// Status starts true; this row has no combined status property like the virtual component
		/// row's CurrentStatus.
		/// </summary>
		public bool							Status = true;

		public ResellerServiceComponentData()
		{
		}
		
		public ResellerServiceComponentData(IDictionary dict) : base(dict)
		{
		}
		
		public ResellerServiceComponentData(IDataReader rdr) : base(rdr)
		{
		}

		public string UID
		{
			get
			{
				return Name + "-" + Version;
			}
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

		public override ServiceComponentKey ComponentID
		{
			get
			{
				return this.ServiceComponentID;
			}
		}
	}

	[Serializable()]
	public class ResellerServiceComponentKey : Key
	{
		public ResellerServiceComponentKey()
		{
		}
		
		public ResellerServiceComponentKey(int id) : base(id)
		{
		}
		
		public ResellerServiceComponentKey(Key subKey) : base (subKey)
		{
		}
		/// <summary>
		/// Finds a component row by reseller service id and service component id, using the
		/// primary-key columns of ResellerServiceData and ServiceComponentData with the ids as
		/// decimal text.
		/// </summary>
		public ResellerServiceComponentKey(int resellerServiceID, int serviceComponentID)
		{
			string [] whereClause = 
				{
					ResellerServiceData.PRIMARY_KEY,
					resellerServiceID.ToString(),
					ServiceComponentData.PRIMARY_KEY,
					serviceComponentID.ToString()
				};

			base.whereClause = whereClause;
		}

		public override String getPrimaryKey()
		{
			return ResellerServiceComponentData.PRIMARY_KEY;
		}
		
		public override String getTableName()
		{
			return ResellerServiceComponentData.TABLE_NAME;
		}
	}
}
