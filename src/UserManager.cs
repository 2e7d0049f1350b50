using System;
using System.Data;
using System.Collections;
using Minonex.Lib.WVH;

namespace Minonex.WVH
{
	#region UserData
	/// <summary>
	/// UserData is a standard data object representing a virtual client of WVH.
	/// </summary>
	[System.Serializable]
public class UserData : Data
{
		/// <summary>
		/// One account record; UserName must be 1 to 128 characters and pass the user name check.
		/// </summary>
		public UserKey UserID;
		public OUKey OUID;
		//-Admin user
		//-Reseller
		//-Ispuser
		//-Orgadmin  (Org user)
		[ValidStringLength(0, 128), UsernameValidateAttribute, RequiredValidateAttribute ]
		public string UserName;

		/// <summary>
		/// Stored only in the directory, per its ADAttribute, not in the database row.
		/// </summary>
		[UserModifiableAttribute, ADAttribute]
		public string Password;

		/// <summary>
		/// Left out of the database update when null, so an unset value keeps the stored one.
		/// </summary>
		[UserModifiableAttribute, DB_DoNotSaveIfNullAttribute]
		public string EPassword;
		
		/// <summary>
		/// Only changeable at organizational unit level; when true it outranks Role.
		/// </summary>
		[OUModifiableAttribute]
		public bool IsAdmin;	// IsAdmin is the highest priveledge in case it is true, Role is Admin.
	    /// <summary>
	    /// Marks calls made on behalf of the backend rather than by a signed-in user.
	    /// </summary>
	    public bool IsPersistent;	// This is used for calls that are done on the behalf of the backend (Example: resource manager calls)
		[UserRoleValidateAttribute, OUModifiableAttribute]
		public int Role;
		[OUModifiableAttribute]
		public bool Enabled;
		/// <summary>
		/// AD_DBCachedAttribute fields live in the directory and are also cached in the database;
		/// the argument names the directory attribute.
		/// </summary>
		[UserModifiableAttribute, AD_DBCachedAttribute("givenName")]
		public string FirstName;
		[UserModifiableAttribute, ADAttribute("middleName")]
		public string MiddleName;
		[UserModifiableAttribute, AD_DBCachedAttribute("sn")]
		public string LastName;
		[UserModifiableAttribute, RequiredValidateAttribute, AD_DBCachedAttribute("displayName")]
		public string FullName;
		[UserModifiableAttribute, EmailValidateAttribute, AD_DBCachedAttribute]
		public string Email;
		[AD_DBCachedAttribute]
		public string distinguishedName;
		[AD_DBCachedAttribute("sAMAccountName")]
		public string sAMAccountName;
		[UserModifiableAttribute, ADAttribute("company")]
		public string Company;
		[UserModifiableAttribute, ADAttribute("department")]
		public string Department;
		[UserModifiableAttribute, ADAttribute("physicalDeliveryOfficeName")]
		public string Office;
		[UserModifiableAttribute, ADAttribute("streetAddress")]
		public string Street;
		[UserModifiableAttribute, ADAttribute("postOfficeBox")]
		public string POBox;
		[UserModifiableAttribute, ADAttribute("l")]
		public string City;
		[UserModifiableAttribute, ADAttribute("st")]
		public string State;
		[UserModifiableAttribute, ADAttribute("postalCode")]
		public string Zip;
		/// <summary>
		/// Written to the directory as "c", with the country name also kept in "co".
		/// </summary>
		[UserModifiableAttribute, ADAttribute("c"),ADCountryAttribute("co")]
		public string Country;
		[UserModifiableAttribute, ADAttribute("telephoneNumber")]
		public string Phone;
		[UserModifiableAttribute, ADAttribute("description")]
		public string Description;
		/// <summary>
		/// Left out of the database update when null.
		/// </summary>
		[UserModifiableAttribute, DB_DoNotSaveIfNullAttribute]
		public string UserDetails;
		/// <summary>
		/// View-only columns from UserView.
		/// </summary>
		[ViewAttribute]
		public string OUName;
		[ViewAttribute]
		public string ADPath;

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

		public UserData (System.Collections.IDictionary dict) : base(dict)
		{
		}

		public UserData (System.Data.IDataReader rdr) : base(rdr)
		{
		}

		/// <summary>
		/// Fills the fields from an XML node.
		/// </summary>
		public UserData (Minonex.Lib.WVH.EXMLNode root) : base(root)
		{
		}

		public UserData()
		{
		}

		public static string PRIMARY_KEY		= "UserID";
		/// <summary>
		/// The table name is quoted because User is a reserved word in SQL Server.
		/// </summary>
		public static string TABLE_NAME			= "Minonex_WVH_Configuration.dbo.\"User\"";
		public static string VIEW_NAME			= "Minonex_WVH_Configuration.dbo.UserView";
	}
	#endregion UserData

	#region UserKey
	/// <summary>
	/// UserKey is the key object to access User objects.
	/// Typically, we use the UserID primary key to request them.
	/// A user can also be looked up by its user name.
	/// </summary>
	[System.Serializable]
public class UserKey : Key
{
	public UserKey()
	{
	}

	public UserKey(int id) : base(id)
	{
	}

	public UserKey(Key subKey) : base(subKey)
	{
	}

	/// <summary>
	/// This constructor initializes with a user name.
	/// </summary>
	/// <param name="name">User name.</param>
	public UserKey(string name)
	{
		// Looks a user up by UserName instead of UserID.
		whereClause = new string[] {"UserName", name};
	}

	public override string getPrimaryKey()
	{
		return UserData.PRIMARY_KEY;
	}

	public override string getTableName()
	{
		return UserData.TABLE_NAME;
	}
}
	#endregion UserKey

	#region UserInfo
	/// <summary>
	/// UserInfo is a holistic data object for management interfaces.
	/// The Data object is a UserData that contains attributes of a 
	/// specific user.
	/// 
	/// Services is an array of VirtualServiceUserInfo objects.
	/// 
	/// NOTE:
	/// We don't deal with ComponentList for now.  
	/// Just leave Services empty in the constructor.
	/// </summary>
	[System.Serializable]
public class UserInfo : ServiceBundle
{
	[RecurseValidateAttribute]
	public UserData User;

	[RecurseValidateAttribute]
	public VirtualServiceUserInfo[] Services;

	/// <summary>
	/// Both fields are set, so ServiceOptions and Clone do not fail on a default-built object.
	/// </summary>
	public UserInfo()
	{
		User = new UserData();
		Services = new VirtualServiceUserInfo[] {};
	}

	public UserInfo(UserData data)
	{
		User = data;
		Services = new VirtualServiceUserInfo[] {};
	}

	/// <summary>
	/// The services array is stored as given; a null array makes ServiceOptions and Clone throw.
	/// </summary>
	public UserInfo(UserData data, VirtualServiceUserInfo[] services)
	{
		User = data;
		Services = services;
	}

	/// <summary>
	/// ServiceOptions is a simple method to glance through all
	/// the components for use by client.
	/// </summary>
	public VirtualServiceComponentUserData[] ServiceOptions
	{
		// Flattens the components of every service into one array, in service order; no services
		// gives an empty array.
		get
		{
			ArrayList options = new ArrayList();

			foreach (VirtualServiceUserInfo vs in Services)
				foreach (VirtualServiceComponentUserData vscp in vs.Components)
					options.Add(vscp);

			return (VirtualServiceComponentUserData[])
				options.ToArray(typeof(VirtualServiceComponentUserData));
		}
	}

	public override ComponentBundle[] ServiceList
	{
		get { return Services; }
	}

	public override Data Data
	{
		get { return User; }
	}

	/// <summary>
	/// Clone creates a deep copy of the given UserInfo.
	/// </summary>
	/// <returns>UserInfo object</returns>
	public ServiceBundle Clone()
	{
		// Each service and the user data are cloned, so changes to the copy do not reach this
		// object.
		ArrayList clone = new ArrayList();

		foreach (VirtualServiceUserInfo vs in Services)
			clone.Add(vs.Clone());

		return new UserInfo((UserData)User.Clone(), (VirtualServiceUserInfo[])
			clone.ToArray(typeof(VirtualServiceUserInfo)));
	}
}
	#endregion UserInfo

	#region UserInfoList
	/// <summary>
	/// UserInfoList supports the UserManager interface.<br/>
	/// </summary>
	[System.Serializable]
public class UserInfoList
{
	/// <summary>
	/// One page of users; totalcount is the full number of matches, which can be larger than
	/// users.Length.
	/// </summary>
	[RecurseValidateAttribute]
	public UserInfo[] users;

	public int totalcount;
}
	#endregion UserInfoList
}
