/*
 * Backend plugin object for one component of a virtual service, holding its data and the owning
 * IVirtualService. Container lookups climb from this component to its virtual service. Usage
 * queries can also be sent by method name through InvokePluginCall. Bandwidth usage returns an
 * empty table and the admin password change does nothing unless overridden.
 */
using System;

using PelmeRel.Server;
using PelmeRel.Vps;
using PelmeRel.Services;
using Minonex.ResourceManager;
using Minonex.WVH.ServicePlugin;
using Minonex.Lib.WVH;
using Log = Minonex.Lib.Backend.Log;

namespace Minonex.WVH.ServiceBackendPlugin
{
	public class VirtualServiceComponent : Component, IVirtualServiceComponent 
	{
		protected VirtualServiceComponentData data;
		protected IVirtualService virtualService;

		public virtual VirtualServiceComponentData Data 
		{
			get 
			{
				return data;
			}
		}




		public VirtualServiceComponent(VirtualServiceComponentData data, IVirtualService vs, SiteData site) : base(data)
		{
			this.data = data;
			virtualService = vs;
			

			// Handle imports
			ResolveImports();
		}

		#region IServiceInstance Members

		public override string Name
		{
			get 
			{
				return data.Name;
			}
		}

		/// <summary>
		/// With None or VirtualServiceComponent, returns this when ContainerIsMe matches
		/// containerName and otherwise asks the virtual service. With VirtualService it goes
		/// straight there, and any other type goes to the base Component lookup.
		/// </summary>
		public override object FindContainer(string containerName, PluginType type) 
		{
			switch(type) 
			{
				case PluginType.None://coming from within this function, fall through;
				case PluginType.VirtualServiceComponent:
					if(ContainerIsMe(containerName)) 
					{
						return this;
					}
					goto case PluginType.VirtualService;
				case PluginType.VirtualService:
					return virtualService.FindContainer(containerName, type);
			}
			return base.FindContainer(containerName, type);
		}

		#endregion

		public virtual void GetUsageAndAllocations(QuotaData[] quotas) 
		{
		}
		/// <summary>
		/// Wraps quotas as the single argument and hands the method name to InvokePluginCall
		/// instead of calling the virtual method directly.
		/// </summary>
		public void InvokeGetUsageAndAllocations(QuotaData[] quotas)
		{
			string method = "GetUsageAndAllocations";
			object[] args = new object[]{ quotas };
			InvokePluginCall(method, args);
		}

		public virtual System.Collections.Hashtable GetBandwidthUsage(System.DateTime fromDate, System.DateTime toDate)
		{
			return new System.Collections.Hashtable();
		}

		public virtual void ChangeMainAdminPassword(string username, string newPassword)
		{
		}
	}
}
