/*
 * Bundles a virtual service user with its per-component user records and exposes them through the
 * ComponentBundle contract. Name and ServiceID are read from the user record. Clone copies the
 * user and each component record into a new bundle.
 */
using System;
using Minonex.Lib.WVH;
using System.Collections;

namespace Minonex.WVH
{
	[Serializable]
	public partial class VirtualServiceUserInfo : ComponentBundle
	{
		[RecurseValidate]
		public VirtualServiceUserData User;
		[RecurseValidate]
		public VirtualServiceComponentUserData[] Components;
		
		public VirtualServiceUserInfo(VirtualServiceUserData data, VirtualServiceComponentUserData[] components) 
		{
			this.User = data;
			this.Components = components;
		}

		/// <summary>
		/// Calls the one-argument constructor below, which gives an empty component array.
		/// </summary>
		public VirtualServiceUserInfo() : this(new VirtualServiceUserData()) {}

		public VirtualServiceUserInfo(VirtualServiceUserData data) : this(data, new VirtualServiceComponentUserData[0]) {}



		#region IComponentBundle Members

		public override ComponentData[] ComponentList
		{
			get { return Components; }
		}
		public override ConfigData Data 
		{
			get 
			{
				return User;
			}
		}
		public override ServiceKey ServiceID 
		{
			get 
			{
				return User.ServiceID;
			}
		}

		/// <summary>
		/// Gives the service's name taken from User, not the user's own name.
		/// </summary>
		public override string Name
		{
			get { return User.ServiceName; }
		}

		/// <summary>
		/// Keeps the component order. A null Components array throws in the loop.
		/// </summary>
		public override ComponentBundle Clone() 
		{
			ArrayList compList = new ArrayList();
			VirtualServiceUserData vsd = (VirtualServiceUserData)User.Clone();
			foreach(VirtualServiceComponentUserData vscd in this.Components ) 
			{
				compList.Add(vscd.Clone());
			}
			return new VirtualServiceUserInfo(vsd, (VirtualServiceComponentUserData[])compList.ToArray(typeof(VirtualServiceComponentUserData)));
		}

		#endregion
	}
}
