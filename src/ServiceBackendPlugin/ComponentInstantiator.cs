/*
 * Three factory contracts that build plugin objects from stored data: one for virtual services and
 * their components and users, one for virtual service users and their components, and one for
 * service components inside a service.
 */
using Minonex.WVH;
using Minonex;

namespace Minonex.WVH.ServiceBackendPlugin
{
	public interface VSCInstantiator
	{
		IVirtualService                GetService(string name);
		IVirtualServiceComponent       GetComponent(VirtualServiceComponentData data,
										IVirtualService service);
		System.Collections.IDictionary GetUsers(IVirtualService service);
	};

	public interface VSCUInstantiator
	{
		IVirtualServiceUser            GetService(string name);
		/// <summary>
		/// Needs the component, service and user objects already built, so a caller creates those
		/// first.
		/// </summary>
		IVirtualServiceComponentUser   GetComponent(VirtualServiceComponentUserData data,
										IVirtualServiceComponent component,
										IVirtualService service,
										IVirtualServiceUser virtualServiceUser);
	};

	public interface SCInstantiator
	{
		IServiceComponent GetComponent(ServiceComponentData data, IService container);
	};
}
