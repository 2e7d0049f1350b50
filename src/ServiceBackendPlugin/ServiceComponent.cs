/*
 * Backend plugin object for a service component type that holds its ServiceComponentData and
 * resolves imports when built. Quotas for a virtual service component are mapped through
 * Service._MapQuota, and listener registration is left as empty virtual hooks for subclasses.
 */
using System.ServiceProcess;

using PelmeRel.Server;
using PelmeRel.Services;
using Minonex.ResourceManager;
using Minonex.WVH;
using Minonex.WVH.ServicePlugin;
using Minonex.Lib.WVH;
using Minonex.Lib.Backend;

namespace Minonex.WVH.ServiceBackendPlugin
{
	public class ServiceComponent : Component, IServiceComponent 
	{
		protected ServiceComponentData data;

		public ServiceComponentData Data 
		{
			get 
			{
				return data;
			}
		}

		public ServiceComponent(ServiceComponentData data) : base(data)
		{
			this.data = data;

			// Handle imports
			ResolveImports();
		}

		/// <summary>
		/// Passes true as the second argument and takes the config and ResourceID from vsc; site
		/// and validate are forwarded unchanged.
		/// </summary>
		public  ResourceQuotaData[] MapQuota(VirtualServiceComponentData vsc, bool site, bool validate )
		{
			return Service._MapQuota(this, true, vsc.config, site, vsc.ResourceID, validate);
		}

		#region IServiceComponent Members

		public override string Name
		{
			get 
			{
				return data.Name;
			}
		}

		#endregion
		public virtual void RegisterListeners(ITriggerManager triggerManager) {}
		
		public virtual void UnregisterListeners(ITriggerManager triggerManager) {}
	}
}
