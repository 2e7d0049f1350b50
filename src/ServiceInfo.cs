/*
 * Bundles a service type with its component types and quota groups, so they can be handled as one
 * unit through the abstract ComponentBundle contract. The bundle's Name, ServiceID and Data all
 * read from the ServiceData record, and ComponentList returns the component array. Clone copies
 * the service, each component and each quota group into a new bundle.
 */
using System;
using System.Collections;
using Minonex.ResourceManager;
using Minonex.WVH;
using Minonex.Lib.WVH;

namespace Minonex.WVH
{
	//ComponentBundle: Base class. Components of WVH that want to go across the C#/XML boundary must derive from this.
	[Serializable]
	public abstract class ComponentBundle
	{
		public abstract ServiceKey ServiceID{ get; }
		public abstract string Name { get; }
		public abstract ComponentData[] ComponentList { get; }
		public abstract ConfigData Data { get; }
		public abstract ComponentBundle Clone();
	}

	[Serializable]
	public class ServiceInfo : ComponentBundle
	{
		public ServiceData Service;
		public ServiceComponentData[] ServiceComponents;
		[ADAttribute]
		public QuotaGroupDetails[] QuotaGroups;

		/// <summary>
		/// Every shorter constructor ends in the three-argument one, so omitted parts become a new
		/// ServiceData and empty arrays rather than null.
		/// </summary>
		public ServiceInfo() : this(new ServiceData()) {}
		public ServiceInfo(ServiceData data) : this(data, new ServiceComponentData[]{}) {}
		public ServiceInfo(ServiceData data, ServiceComponentData[] components) : this(data,components,new QuotaGroupDetails[]{}){}
		public ServiceInfo(ServiceData data, ServiceComponentData[] components, QuotaGroupDetails[] quotaGroups)
		{
			this.Service = data;
			this.ServiceComponents = components;
			this.QuotaGroups = quotaGroups;
		}

		public override ConfigData Data 
		{
			get 
			{
				return this.Service;
			}
		}
		public override string Name 
		{
			get 
			{
				return this.Service.Name;
			}
		}
		public override ServiceKey ServiceID 
		{
			get 
			{
				return this.Service.ServiceID;
			}
		}
		public override ComponentData[] ComponentList 
		{
			get 
			{
				return this.ServiceComponents;
			}
		}

		/// <summary>
		/// Components are copied through their own Clone and quota groups through the
		/// QuotaGroupDetails copy constructor, keeping their order. A null ServiceComponents or
		/// QuotaGroups array throws in its loop.
		/// </summary>
		public override ComponentBundle Clone() 
		{
			System.Collections.ArrayList compList = new System.Collections.ArrayList();
			ServiceData sd = (ServiceData)this.Service.Clone();
			foreach(ServiceComponentData scd in this.ServiceComponents) 
			{
				compList.Add(scd.Clone());
			}
			ArrayList groupList = new ArrayList();
			foreach(QuotaGroupDetails qgd in this.QuotaGroups) 
			{
				groupList.Add(new QuotaGroupDetails(qgd));
			}
			return new ServiceInfo(sd, (ServiceComponentData[])compList.ToArray(typeof(ServiceComponentData)),(QuotaGroupDetails[])groupList.ToArray(typeof(QuotaGroupDetails)));

		}
	}


}
