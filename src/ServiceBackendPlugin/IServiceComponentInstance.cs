/*
 * Extends IComponent with instance data, a Register call, named monitor checks and statistic
 * queries per organization or per server; because statisticNames is a params array, a call may
 * pass none.
 */
using Minonex.WVH;
using Minonex;
using Minonex.Lib.WVH;

namespace Minonex.WVH.ServiceBackendPlugin
{
	public  interface IServiceComponentInstance : IComponent
	{
		ServiceComponentInstanceData Data { get; }
		void Register();
		EDictionary Monitor(string[] checknames);
		OrgStatisticMap GetOrgStatistics(string[] orgNames,params string[] statisticNames);
		ServerStatisticMap GetServerStatistics(params string[] statisticNames);
	}
}
