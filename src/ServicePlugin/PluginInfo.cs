/*
 * Plain data holder naming a plugin, its version and its dependencies.
 */
namespace Minonex.WVH.ServicePlugin
{
	public class PluginInfo
	{
		public string name;
		public string version;
		public string[] dependsOn;
	}
}
