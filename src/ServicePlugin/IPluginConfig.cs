/*
 * Defines the provisioning request kind, the PluginType levels and the config contract. Its Update
 * takes an UpdateMode and an EDictionary of changes and returns an IDictionary, the type
 * IComponent.Update takes as topChanges.
 */
using Minonex.WVH;
using Minonex.ResourceManager;
using System;
using System.Collections;
using Minonex.Lib.WVH;
using Minonex;

namespace Minonex.WVH.ServicePlugin
{
	 /// <summary>
	 /// Type of Provisioning Request
	 /// </summary>
	 public enum ProvType
	 {
		 Site = 1,
		 User = 2,
	 };

	 
	
	/// <summary>
	/// None is 0 and so the default. The numbers are explicit, so stored values keep their meaning
	/// if the declarations are reordered.
	/// </summary>
	public enum PluginType
	{
		None = 0,

		Platform = 1,

		Service = 2,

		ServiceComponent = 3,

		ServiceComponentInstance = 4,

		VirtualService = 5,

		VirtualServiceComponent = 6,

		VirtualServiceUser = 7,

		VirtualServiceComponentUser = 8
	}

	[Minonex.Lib.Backend.MapBaseClass(typeof(PluginConfig))]
	 public interface IPluginConfig
	{
		System.Collections.IDictionary Update(UpdateMode m, EDictionary updates);
		ResourceQuotaData[] MapQuota(bool site);
		bool ContainsKey( string key );
	}
}
