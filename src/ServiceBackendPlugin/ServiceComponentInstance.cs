/*
 * Backend plugin object for an installed instance of a service component, holding its
 * ServiceComponentInstanceData. Register, Monitor and both statistics getters are virtual defaults
 * that do nothing or return null, so callers get null back unless a subclass overrides them.
 */
using System.ServiceProcess;

using PelmeRel.Services;
using PelmeRel.Server;
using Minonex.WVH.ServicePlugin;
using Minonex.Lib.WVH;
using Log = Minonex.Lib.Backend.Log;

namespace Minonex.WVH.ServiceBackendPlugin
{
	public class ServiceComponentInstance : Component, IServiceComponentInstance 
	{
		protected ServiceComponentInstanceData data;

		public virtual ServiceComponentInstanceData Data 
		{
			get 
			{
				return data;
			}
		}
		
		public virtual void Register()
		{
			
		}
		
		public virtual EDictionary Monitor(string[] checknames)
		{ 
			return null;
		}


		public ServiceComponentInstance(ServiceComponentInstanceData data) : base(data)
		{
			this.data = data;
		}


		#region IServiceInstance Members

		public override string Name
		{
			get 
			{
				return data.Name;
			}
		}

		#endregion
		
		public virtual OrgStatisticMap GetOrgStatistics(string[] orgNames,
			params string[] statisticNames)
		{
			return null;
		}
		
		public virtual ServerStatisticMap GetServerStatistics(params
			string[] statisticNames)
		{
			return null;
		}
	}
}
