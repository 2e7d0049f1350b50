using Minonex.WVH;
using Minonex.ResourceManager;
using System;
using System.Collections;
using Minonex;
using Minonex.Lib.Backend;

namespace Minonex.WVH.ServiceBackendPlugin
{
	/// <summary>
	/// Timeout values for service execution
	///   Low      for executing a single command or set of command quickly
	///   Medium	   for provisioning a new service, or other jobs expected do take longer than 'low'
	///   High     for downloading a file
	/// </summary>

	public enum ExecutionTimeoutType
	{
		/// <summary>
		/// Values are milliseconds: 5000 is 5 seconds, 60000 is 1 minute, 300000 is 5 minutes, so a
		/// cast to int gives a timeout ready for use.
		/// </summary>
		Low = 5000,
		Medium = 60000,
		High = 300000
	};
   
	/// <summary>
	/// 	This interface will be implemented by all service plugins, essentially providing
	/// the ultimate entry point into a plugin.  
	/// </summary>
	public interface IPlugin
	{
		void Stop();
		void Start();
		void Restart();
	    /// <summary>
	    /// Work done here should record undo steps in the rollback list so a later failure in the
	    /// same operation can reverse them.
	    /// </summary>
	    void Provision( RollbackList rollback );
		void Refresh();

		void Validate();

		void VerifyAccessible();
		/// <summary>
		/// Destroy and InvokeDestroy are separate members; implementers must provide both.
		/// </summary>
		void Destroy();
		void InvokeDestroy();

		string Name { get; }
		ConfigData Data { get; }
		Minonex.WVH.ServicePlugin.IPluginConfig ConfigMap { get; }

		/// <summary>
		///  Used to find the underobject, the object contained by a container i.e:
		///   findobject on IVirtualService with a virtualserviceuser will return nonnull
		///   findobject on IVirtualService with a virtualservicecomponent will return null
		/// </summary>
		object FindContainer( string containerName, Minonex.WVH.ServicePlugin.PluginType type );

		void Export( string dataFilepath );
		void Import( string dataFilepath );
	};

	/// <summary>
	/// IComponent viewed as an isolated component collectively forming the service layer of the platform.
	/// 
	/// This interface will be implemented by all service component plugins.
	/// 
	/// </summary>
	public interface IComponent : IPlugin
	{
		/// <summary>
		/// topChanges carries changes from the containing level, so a component can react to
		/// updates made to its parent.
		/// </summary>
		void Update( ComponentData data, System.Collections.IDictionary topChanges, UpdateMode mode, RollbackList rollback );
	}

	/// <summary>	
	/// This interface will be implemented by all container plugins, which would be most
	/// notably - VirtualService, VirtualServiceUser, and Service plugins.
	/// 
	/// A container is any plugin that could contain another plugin.
	/// 
	/// IComponentContainer
	/// Provides functionality for containers that should house components - such as a Domain
	/// being built from components.
	/// 
	/// </summary>
	public interface IComponentContainer : IPlugin
	{
		IComponent GetComponent( ServiceComponentID id );

		IComponent GetComponent( Key k );

		IComponent GetComponent( string name );

        /// <summary>
        /// ascending sets the order of the returned components, which matters when provisioning or
        /// teardown depends on it.
        /// </summary>
        IComponent[] ComponentList( bool ascending );
		
		void Update( UpdateInfo info, UpdateMode mode, RollbackList rollback );
		
        void ProvisionService( RollbackList rollback );

		void DestroyService();

		ComponentBundle Info { get; }
	};

	public interface IService : IComponentContainer
	{
		bool SelectResource { get; }
		ResourceQuotaData[] MapQuota( VirtualServiceInfo info, bool validate );
		/// <summary>
		/// Gets the candidate resources and returns the ones chosen, so the result should come from
		/// the allowed set.
		/// </summary>
		ResourceDetails[] PickResource( ResourceDetails[] allowedResources );

		/// <summary>
		/// Listeners must be unregistered with the same trigger manager, or stale handlers keep
		/// firing after the service goes away.
		/// </summary>
		void RegisterListeners( ITriggerManager triggerManager );
		void UnregisterListeners( ITriggerManager triggerManager );
	}

	/// <summary>	
	/// This interface will be implemented by all service component plugins.
	/// 
	/// IServiceComponent
	/// Provides functionality for services that consist of a virtualserviceuser being
	///	placed on a particular service component.  For example a domain consists of several
	///	mail server services that are running on different instances of a service component.
	/// 
	/// </summary>
	public interface IServiceComponent : IComponent
	{
		ServiceComponentData Data { get; }

		ResourceQuotaData[] MapQuota( VirtualServiceComponentData vsc, bool site, bool validate );

		void RegisterListeners( ITriggerManager triggerManager );
		void UnregisterListeners( ITriggerManager triggerManager );
	}

	/// <summary>	
	/// This interface will be implemented by all virtual service plugins
	/// 
	/// IVirtualService
	/// Provides functionality for an isolated instance of a service over its connected components.
	/// 
	/// </summary>
	public interface IVirtualService : IComponentContainer
	{
		VirtualServiceData Data { get; }
		VirtualServiceInfo Info { get; }
		/// <summary>
		/// The Invoke variants sit beside the plain ones with the same parameters; implementers
		/// must supply both.
		/// </summary>
		void GetUsageAndAllocations( QuotaData[] quotas );
		void InvokeGetUsageAndAllocations( QuotaData[] quotas );
		Hashtable GetBandwidthUsage( DateTime fromDate, DateTime toDate );
		/// <summary>
		/// A move is ordered: PrepareMoveIn on the target and PrepareMoveOut on the source, then
		/// MoveDataFrom, then FinishMoveOut, with rollback lists covering the prepare steps.
		/// </summary>
		void PrepareMoveIn( RollbackList rollback );
		void PrepareMoveOut( RollbackList rollback );
		void MoveDataFrom( IVirtualService source );
		void FinishMoveOut();
		void ChangeMainAdminPassword( string username, string newPassword );
	}

	public interface IVirtualServiceComponent : IComponent
	{
		VirtualServiceComponentData Data { get; }
		void GetUsageAndAllocations( QuotaData[] quotas );
		void InvokeGetUsageAndAllocations( QuotaData[] quotas );
		Hashtable GetBandwidthUsage( DateTime fromDate, DateTime toDate );
		void ChangeMainAdminPassword( string username, string newPassword );
	}

	/// <summary>	
	/// This interface will be implemented by all user plugins, which would be most
	/// notably - VirtualServiceUser, which interacts with a VirtualService, and
	/// VirtualServiceComponentUser which interacts with virtual service component instances
	/// </summary>
	public interface IVirtualServiceUser : IComponentContainer
	{
		VirtualServiceUserData Data { get; }
		void ChangePassword( string newPassword );
	}

	public interface IVirtualServiceComponentUser : IComponent
	{
		VirtualServiceComponentUserData Data { get; }
		void ChangePassword( string newPassword );
	}
}
