/*
 * Backend plugin object for a user's access to one virtual service component. It keeps references
 * to the owning component, the virtual service and the virtual service user, so container lookups
 * can climb the right path. ChangePassword is an empty default.
 */
using PelmeRel.Services;
using PelmeRel.Server;
using Minonex.Lib.WVH;
using Minonex.WVH.ServicePlugin;

namespace Minonex.WVH.ServiceBackendPlugin
{
	public class VirtualServiceComponentUser : Component, IVirtualServiceComponentUser 
	{
		protected VirtualServiceComponentUserData data;
		protected IVirtualService virtualService;
		protected IVirtualServiceComponent virtualServiceComponent;
		protected IVirtualServiceUser virtualServiceUser;

		public virtual VirtualServiceComponentUserData Data 
		{
			get 
			{
				return data;
			}
		}


		public VirtualServiceComponentUser(VirtualServiceComponentUserData data, IVirtualServiceComponent component, IVirtualService service, IVirtualServiceUser virtualServiceUser, UserData user) : base(data)
		{
			this.data = data;
			virtualService = service;
			virtualServiceComponent = component;
			this.virtualServiceUser = virtualServiceUser;

			// Handle imports
			ResolveImports();
		}

	
		public virtual void ChangePassword(string newPassword) {}


		#region IServiceInstance Members

		public override string Name
		{
			get 
			{
				return data.Name;
			}
		}
		/// <summary>
		/// None or VirtualServiceComponentUser first tests ContainerIsMe and then falls through to
		/// the virtual service user. VirtualServiceComponent and VirtualService types jump straight
		/// to those parents, and any other type goes to the base lookup. An unmatched name
		/// therefore goes to the user, not to the component.
		/// </summary>
		public override object FindContainer(string containerName, PluginType type) 
		{
			switch(type) 
			{
				case PluginType.None://coming from within this function, fall through;
				case PluginType.VirtualServiceComponentUser:
					if(ContainerIsMe(containerName)) 
					{
						return this;
					}
					goto case PluginType.VirtualServiceUser;
				case PluginType.VirtualServiceUser:
					return virtualServiceUser.FindContainer(containerName, type);
				case PluginType.VirtualServiceComponent:
					return virtualServiceComponent.FindContainer(containerName, type);
				case PluginType.VirtualService:
					return virtualService.FindContainer(containerName, type);
			}
			return base.FindContainer(containerName, type);
		}
		#endregion

	}
}
