using System;
using System.Data;
using System.Collections;

using Minonex.WVH;
using Minonex.Lib.WVH;
using Minonex.ResourceManager;

namespace Minonex.WVH
{
	//ComponentData is used to specify something that can act as a component, either a service_component or service_component_instance
	//or others later.
	[Serializable]
	public abstract class ComponentData : ConfigData
	{
		[ViewAttribute]
		public String ServiceName;
		[ViewAttribute]
		public String ServiceVersion;
		public abstract ServiceComponentKey ComponentID {get;}
		public abstract string ComponentName {get;}
		public abstract string ComponentVersion {get;}
		
		public ComponentData() { }
		public ComponentData(IDictionary dict) : base(dict) { }
		public ComponentData(IDataReader rdr) : base(rdr) { }
	}

	/// <summary>
	/// Row of the ServiceComponentType table; one per component type of an installed service.
	/// </summary>
	[Serializable]
	public class ServiceComponentData : ComponentData, IDepComparable
	{
		public static String PRIMARY_KEY = "ServiceComponentID";
		public static String TABLE_NAME =  "Minonex_WVH_Configuration.dbo.ServiceComponentType"; 
		public static String VIEW_NAME = "Minonex_WVH_Configuration.dbo.ServiceComponentTypeView";

		public ServiceComponentKey ServiceComponentID;
		public ServiceKey ServiceID;
		public string Name;
		public string DisplayName;
		public string Version;
		public string DisplayVersion;
		public bool IsStartable;
		public bool IsConfigurable;
		public bool IsRemotelyManagable;
		public bool IsMandatory;
		public string[] ConflictingList;
		/// <summary>
		/// Names of components that must come first; DependencySort uses them through
		/// IDepComparable.
		/// </summary>
		public string[] DependingList; 
		public string QuotaGroupID;
		[ViewAttribute]
		public String ServiceDisplayName;
		[ViewAttribute]
		public String ServiceDisplayVersion;
		[ViewAttribute]
		public String InstanceQuotaTypeID;
		[ADAttribute]
		public QuotaTypeData[] QuotaTypes;

		public ServiceComponentData() 
		{
		}
		public ServiceComponentData(IDictionary dict) : base(dict) { }
		public ServiceComponentData(IDataReader rdr) : base(rdr) { }


		#region ComponentData Members

		public override ServiceComponentKey ComponentID 
		{
			get 
			{
				return ServiceComponentID;
			}
		}

		public override string ComponentName 
		{
			get { return Name; }
		}

		public override string ComponentVersion 
		{
			get {	return Version;	}
		}
		#endregion
		/// <summary>
		/// Name and version joined by a hyphen, for example "web" and "1.0" give "web-1.0".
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

		/// <summary>
		/// Orders vals so each item comes after the items it depends on. vals[i] must match
		/// data[i], and type is the element type of the result array. Names are sorted first, so
		/// the order is stable and alphabetical among ready items. Each pass places the first ready
		/// name, then starts over. A trailing "?" on a dependency is stripped, and a dependency not
		/// present in data is ignored. Example: A depends on B, B has no dependencies. The first
		/// pass places B at 0, the second places A at 1, giving [B, A]. A dependency cycle leaves a
		/// pass with no ready name, which throws InternalErrorException. Duplicate names collapse
		/// into one entry and leave slots unset.
		/// </summary>
		public static Array DependencySort(IDepComparable[] data, object[] vals, Type type) 
		{
			Array results = Array.CreateInstance(type, data.Length);

			ArrayList names = new ArrayList();
			Hashtable indices = new Hashtable();	//maps name to index
			Hashtable sorted = new Hashtable();
			Hashtable objects = new Hashtable();
			for(int i = 0; i < data.Length; i++) 
			{
				IDepComparable d = data[i];
				indices[d.DepName] = i;
				objects[d.DepName] = d;
				names.Add(d.DepName);
			}
			names.Sort();
			int n	 = 0;
			while(sorted.Count != indices.Count) 
			{
				int placed = n;
				foreach(string name in names) 
				{
					if(!sorted.ContainsKey(name)) 
					{
						IDepComparable val = (IDepComparable)objects[name];
						bool isLast = false;
						if(val.Dependencies != null) 
						{
							foreach(String dep in val.Dependencies) 
							{
								string key = dep;
								if(key.EndsWith("?")) 
								{
									key = key.Substring(0, key.Length-1);
								}
								if( indices.ContainsKey(key) && !sorted.ContainsKey(key)) 
								{
									isLast = true;
								}
							}
						}
						if(!isLast) 
						{
							sorted[name] = n++;
							break;
						}
					}
				}
				if(n == placed)
				{
					throw new InternalErrorException("DependencySort: the dependencies form a cycle");
				}
			}

			foreach(String name in names) 
			{
				int i = (int)sorted[name];
				int j = (int)indices[name];
				results.SetValue(vals[j], i);
			}
			return results;
		}

		string[] Minonex.WVH.IDepComparable.Dependencies
		{
			get { return this.DependingList; }
		}

		string Minonex.WVH.IDepComparable.DepName
		{
			get { return this.Name; }
		}

		
	}

	[Serializable]
	public class ServiceComponentKey : Key
	{
		public ServiceComponentKey() { }
		public ServiceComponentKey(int id) : base(id) { }
		public ServiceComponentKey(Key key) : base(key) { }
		/// <summary>
		/// ServiceID is compared as a string value inside the where clause.
		/// </summary>
		public ServiceComponentKey(string name, string version, int serviceID) 
		{
			whereClause = new string[] { "Name", name, "Version", version, ServiceData.PRIMARY_KEY, serviceID.ToString() };
		}
		public ServiceComponentKey(string name, string version, string serviceName, string serviceVersion) 
		{
			whereClause = new string[] { "Name", name, "Version", version, "ServiceName", serviceName, "ServiceVersion", serviceVersion };
		}

		public override string getPrimaryKey() 
		{
			return ServiceComponentData.PRIMARY_KEY;
		}
		/// <summary>
		/// Lookups go against the view, not the table, because the name-based constructor filters
		/// on ServiceName and ServiceVersion, which only the view has.
		/// </summary>
		public override string getTableName() 
		{
			return ServiceComponentData.VIEW_NAME;
		}
	}

}
