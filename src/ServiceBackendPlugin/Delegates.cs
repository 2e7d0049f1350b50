/*
 * Declares the delegate types that hand callbacks to service backend plugins. They cover
 * parameterless getters named by result type, void event signatures, and typed lookups for
 * configuration, statistics, IP addresses and database access. Several mirror an IProvEngineConn
 * operation but return the typed value instead of a string.
 */
using System;
using Minonex.WVH;
using Minonex.Lib.DataBase;
using Minonex.Lib.WVH;

namespace Minonex.WVH.ServiceBackendPlugin
{
	/// <summary>
	/// Each ...Property delegate takes no arguments and returns one value, read when the delegate
	/// is invoked rather than when it is stored.
	/// </summary>
	public delegate string                             StringString( string s );

	public delegate string                             StringProperty();

	public delegate bool                               BoolProperty();

	public delegate uint                               UIntProperty();

	public delegate int                                IntProperty();

	public delegate int[]                              IntArrayProperty();

	public delegate long                               LongProperty();

	public delegate void                               VoidProperty();

	/// <summary>
	/// CapBandwidthEvent and UncapBandwidthEvent share the same empty void signature, so only the
	/// type name tells them apart.
	/// </summary>
	public delegate void                               CapBandwidthEvent();

	public delegate void                               UncapBandwidthEvent();

	public delegate void                               ChangeIPEvent( string oldIP, string newIP );

	public delegate void                               ChangeMaxUserCountEvent();

	public delegate void                               ResetVSCPermissionsEvent();

	public delegate void                               ResetVSPermissionsEvent();

	public delegate void                               IntegerEvent( int i );

	public delegate void                               IntegerArrayEvent( int[] i );

	public delegate VirtualServiceUserData[]           ConfigListGlobalVirtualServiceUserData( SearchObject search, ServiceKey sKey );

	public delegate VirtualServiceComponentUserData[]  ConfigListGlobalVirtualServiceComponentUserData( SearchObject search, ServiceComponentKey scKey );

	public delegate VirtualServiceComponentData[]      ConfigListGlobalVirtualServiceComponentData( SearchObject search, ServiceComponentKey scKey );
						
	/// <summary>
	/// The config setters and getters here match the parameters of the matching IProvEngineConn
	/// config members, such as AsyncSetServiceComponentConfig, but return the EDictionary itself.
	/// </summary>
	public delegate void                               ConfigSetServiceComponentConfig( ServiceComponentKey service, EDictionary config );

	public delegate void                               ConfigSetServiceConfig( ServiceKey service, EDictionary config );

	public delegate EDictionary                        ConfigGetResellerServiceConfig( ServiceKey service );

	public delegate EDictionary                        ConfigGetServiceConfig( ServiceKey service );

	public delegate EDictionary                        ConfigGetServiceComponentConfig( ServiceComponentKey service );

	public delegate SystemServerList                   ConfigGetSystemServerList( SearchObject search );

	public delegate UserData                           ConfigGetMainAdminData( OUKey site );

	public delegate ResellerData                       ConfigGetParentResellerData( OUKey site );

	/// <summary>
	/// Parameterless and void, so it can wrap any undo step as a closure over the state it needs.
	/// </summary>
	public delegate void                               RollbackAction();

	public delegate string                             GetSvcCompStatNameEvent();

	public delegate double                             GetSvcCompOrgDiskUsageEvent( string orgname );

	/// <summary>
	/// Has the same three parameters as AsyncAllocateIP, with IPAddressData as the result.
	/// IPAddressRelease likewise matches AsyncReleaseIP.
	/// </summary>
	public delegate IPAddressData                      IPAddressAllocate(string subnetMask, string subnetIP, string description);
	
	public delegate void                               IPAddressRelease(string ip);

	public delegate DBManager                          ConfigGetDBConnection();

	public delegate EDictionary                        GetOUConfigProperyValue(OUKey ouKey, string name, string category);

	/// <summary>
	/// Same parameters as AsyncGetOUHistoricalStatisticInfo, and the next delegate matches
	/// AsyncGetOUStatisticDiff, with a typed result in place of a string.
	/// </summary>
	public delegate HistoricalStatisticList            StatsGetOUHistoricalStatisticInfo( OUKey ou, StatisticInstanceKey stat, DateTime from, DateTime to, StatisticInterval interval );
	
	public delegate long                               StatsGetOUStatisticDiff( OUKey ou, StatisticInstanceKey stat, DateTime from, DateTime to );
}
