using System;
using System.Data;
using System.Collections;
using Minonex.Lib.WVH;

namespace Minonex.WVH
{
	//
	// this deals with source-level serialization for web services
	//

	#region UserPlanData
	/// <summary>
	/// An object representing a plan row in the User Plan table.<br/>	
	/// </summary>
	[System.Serializable]
	public class UserPlanData : PlanDefData
	{ 
		#region Public Instance Members

		/// <summary>
		/// The type of the plan.
		/// </summary>
		[RequiredValidateAttribute]
		public string Type = "User";

		#endregion Public Instance Members	
		
		#region Constructors

		/// <summary>
		/// Fills the base plan fields from a dictionary of column names to values.
		/// </summary>
		public UserPlanData(System.Collections.IDictionary dict) : base(dict)
		{
		}

		/// <summary>
		/// Fills the base plan fields from the current row of the reader.
		/// </summary>
		public UserPlanData(System.Data.IDataReader rdr) : base(rdr)
		{
		}

		public UserPlanData()
		{
		}

		#endregion Constructors
	}
	#endregion UserPlanData

	#region UserPlaninfo
	/// <summary>
	/// An object representing user plan and the list of virtual services 
	/// and components it requires.<br/>
	/// A user plan can have zero or more services and virtual service components
	/// per its needs.<br/>
	/// </summary>
	[System.Serializable]
	public class UserPlanInfo : PlanDefInfo
	{
		/// <summary>
		/// A new plan starts with an empty UserPlanData, so UserPlan is never null after this
		/// constructor.
		/// </summary>
		public UserPlanInfo()
		{
			UserPlan = new UserPlanData();
		}

		/// <summary>
		/// The plan starts without services; the base class decides what the service list holds.
		/// </summary>
		public UserPlanInfo(UserPlanData data) : base(data)
		{
		}

		public UserPlanInfo(UserPlanData data, ServicePlanConfigInfo[] services)
			: base(data, services)
		{
		}

		/// <summary>
		/// Typed view of the base Plan field; validation recurses into the plan data.
		/// </summary>
		[RecurseValidateAttribute]
		public UserPlanData UserPlan
		{
			// The cast throws if Plan was set to a plan type other than UserPlanData.
			get { return (UserPlanData)Plan; }
			set { Plan = value; }
		}
	}
	#endregion UserPlanInfo

	#region UserPlanInfoList
	/// <summary>
	/// UserPlanInfoList supports the UserManager interface.<br/>
	/// </summary>
	[System.Serializable]
	public class UserPlanInfoList
	{
		/// <summary>
		/// One page of user plans; totalCount holds the full number of matches, which can be larger
		/// than plans.Length.
		/// </summary>
		[RecurseValidateAttribute]
		public UserPlanInfo[] plans;

		public int totalCount;
	}
	#endregion

	
	#region ResellerPlaninfo
	/// <summary>
	/// An object representing reseller plan and the list of virtual services 
	/// and components it requires.<br/>
	/// A reseller plan can have zero or more services and virtual service components
	/// per its needs.<br/>
	/// </summary>
	[System.Serializable]
	public class ResellerPlanInfo : PlanDefInfo
	{
		/// <summary>
		/// A new plan starts with an empty ResellerPlanData, so ResellerPlan is never null after
		/// this constructor.
		/// </summary>
		public ResellerPlanInfo()
		{
			ResellerPlan = new ResellerPlanData();
		}

		public ResellerPlanInfo(ResellerPlanData data) : base(data)
		{
		}

		public ResellerPlanInfo(ResellerPlanData data, ServicePlanConfigInfo[] services)
			: base(data, services)
		{
		}

		/// <summary>
		/// Typed view of the base Plan field; validation recurses into the plan data.
		/// </summary>
		[RecurseValidateAttribute]
		public ResellerPlanData ResellerPlan
		{
			// The cast throws if Plan holds a plan type other than ResellerPlanData.
			get { return (ResellerPlanData) Plan; }
			set	{ Plan = value; }
		}
	}
	#endregion ResellerPlanInfo

	#region ResellerPlanInfoList
	/// <summary>
	/// ResellerPlanInfoList supports the UserManager interface.<br/>
	/// </summary>
	[System.Serializable]
	public class ResellerPlanInfoList
	{
		/// <summary>
		/// One page of reseller plans; totalCount is the full number of matches, not the length of
		/// this array.
		/// </summary>
		[RecurseValidateAttribute]
		public ResellerPlanInfo[] plans;

		public int totalCount;
	}
	#endregion
}
