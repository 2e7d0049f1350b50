/*
 * Defines the shared base for component records that carry their own name, version, flags and
 * dependency lists, and the record for a user's grant on one virtual service component. The user
 * record joins keys for the user, the virtual service user, the component and the service, plus
 * site, server and account fields. VirtualServiceComponentUserKey finds a row by id or by the user
 * and component ids.
 */
using System;
using System.Collections;
using System.Data;
using Minonex.WVH;
using Minonex.Lib.WVH;

namespace Minonex.WVH
{
	//ExtendedComponentData is for things that have some elements of ComponentData and some
	//of GenericServiceData. This basically makes it easier to join data together harnessed on its way up from the DAO.
	[Serializable]
	public abstract class ExtendedComponentData : ComponentData, IDepComparable
	{
		[ViewAttribute]
		public bool IsStartable;
		[ViewAttribute]
		public bool IsConfigurable;
		[ViewAttribute]
		public bool IsRemotelyManagable;
		[ViewAttribute]
		public string[] DependingList;
		[ViewAttribute]
		public string[] ConflictingList;
		[ViewAttribute]
		public String ServiceDisplayName;
		[ViewAttribute]
		public String ServiceDisplayVersion;
		[ViewAttribute]
		public String DisplayName;
		/// <summary>
		/// Name feeds ComponentName and DepName, so it decides the position and duplicate handling
		/// in DependencySort.
		/// </summary>
		[ViewAttribute]
		public String Name;
		[ViewAttribute]
		public String Version;
		[ViewAttribute]
		public String DisplayVersion;
		[ViewAttribute]
		public bool IsMandatory;
		
		public ExtendedComponentData() { }
		public ExtendedComponentData(IDictionary dict) : base(dict) { }
		public ExtendedComponentData(IDataReader rdr) : base(rdr) { }

		#region ComponentData Members

		/// <summary>
		/// ComponentName and ComponentVersion return Name and Version as stored, which are null on
		/// a record built with the parameterless constructor.
		/// </summary>
		public override string ComponentName 
		{
			get { return Name; }

		}

		public override string ComponentVersion 
		{
			get { return Version; }

		}
		#endregion
		#region Minonex.WVH.IDepComparable Members

		/// <summary>
		/// A null DependingList is allowed, and DependencySort then treats the record as having no
		/// dependencies.
		/// </summary>
		string[] Minonex.WVH.IDepComparable.Dependencies
		{
			get
			{
				return DependingList;
			}
		}
		string Minonex.WVH.IDepComparable.DepName
		{
			get
			{
				return Name;
			}
		}

		#endregion
	
	}
	
	[Serializable]
	public class VirtualServiceComponentUserData : ExtendedComponentData
	{
		public static String PRIMARY_KEY = "VirtualServiceComponentUserID";
		public static String TABLE_NAME = "Minonex_WVH_Configuration.dbo.VirtualServiceComponentUser"; 
		public static String VIEW_NAME = "Minonex_WVH_Configuration.dbo.VirtualServiceComponentUserView";

		/// <summary>
		/// This row's own key; the three keys after it link the grant to its virtual service user,
		/// component and virtual service.
		/// </summary>
		public VirtualServiceComponentUserKey VirtualServiceComponentUserID;
		public VirtualServiceUserKey VirtualServiceUserID;
		public VirtualServiceComponentKey VirtualServiceComponentID;
		public VirtualServiceKey VirtualServiceID;
		[ViewAttribute]
		public ServiceKey ServiceID;
		[ViewAttribute]
		public ServiceComponentKey ServiceComponentID;
		[ViewAttribute]
		public UserKey UserID;
		[ViewAttribute]
		public String ServerName;
		[ViewAttribute]
		public EDictionary ServerConfig;
		[ViewAttribute]
		public String SiteName;
		[ViewAttribute]
		public String SiteDisplayName;
		[ViewAttribute]
		public string ADPath;
		[ViewAttribute]
		public OUKey OUID;
		[ViewAttribute]
		public String UserName;
		[ViewAttribute]
		public bool Enabled;
		[ViewAttribute]
		public bool Status;

		public VirtualServiceComponentUserData() { }
		public VirtualServiceComponentUserData(IDictionary dict) : base(dict) { }
		public VirtualServiceComponentUserData(IDataReader rdr) : base(rdr) { }
		

		#region ComponentData Members

		/// <summary>
		/// Returns the component type's key held in ServiceComponentID, not the grant's own
		/// VirtualServiceComponentUserID.
		/// </summary>
		public override ServiceComponentKey ComponentID
		{
			get 
			{
				return ServiceComponentID;
			}
		}
		#endregion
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
	public class VirtualServiceComponentUserKey : Key
	{
		public VirtualServiceComponentUserKey() { }
		public VirtualServiceComponentUserKey(int id) : base(id) { }
		public VirtualServiceComponentUserKey(Key key) : base(key) { }
		/// <summary>
		/// Fills name and value pairs: user 12 and component 5 give
		/// {"UserID","12","VirtualServiceComponentID","5"}.
		/// </summary>
		public VirtualServiceComponentUserKey(int userID, int vscID) 
		{
			whereClause = new String[]{"UserID", userID.ToString(), "VirtualServiceComponentID", vscID.ToString()}; 
		}

		public override string getPrimaryKey() 
		{
			return VirtualServiceComponentUserData.PRIMARY_KEY;
		}
		public override string getTableName() 
		{
			return VirtualServiceComponentUserData.TABLE_NAME;
		}

	}

}
