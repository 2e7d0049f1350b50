/*
 * Declares the shared contracts of the provisioning layer: login role enums, report and statistic
 * selectors, the UpdateMode code with its action bit, and three interfaces. IProvEngineConn joins
 * ILogin and IProvEngine with a flat set of Async operations, grouped by backend area. Each takes
 * typed keys or a SearchObject and returns a string, and CheckCompletion takes a string queue id.
 * IProvEngineConnProxy adds invocation by method name on top of that whole surface. IUserManager
 * is a separate synchronous contract for accounts, resellers and sites: it carries an acting and a
 * real identity and reports partial work through ref rollback flags.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.InteropServices;

using Minonex.Lib.DataBase;
using Minonex.Lib.WVH;
using Minonex.ResourceManager;

namespace Minonex.WVH
{
	#region LoginInfo

		#region Enum LoginRole
			
		///<summary> Specifies the Role of the Admin account. </summary>
		[Serializable]
		public enum LoginRole
		{
			///<summary>Specifies the admin role is that of a ISP </summary>
			ISPAdmin = 1,
			///<summary>Specifies the admin role is that of a Reseller</summary>
			ResellerAdmin = 2,
			///<summary>Specifies the admin role is that of a Site</summary>
			SiteAdmin = 3,
			///<summary>Specifies the admin role is that of a User</summary>
			UserAdmin = 4,
			///<summary>Specifies that the Role is not defined. </summary>
			None = 0,
		}
		#endregion

		#region Enum SecondaryLoginRole	
		///<summary> Specfies the secondary Role of the Admin account. </summary>
		[Serializable]
		[Flags]
		public enum SecondaryLoginRole
		{
			///<summary> Specifies that the SecondaryRole is Systems </summary>
			Systems = 0x00000001,
			///<summary> Specifies that the SecondaryRole is Marketing </summary>
			Marketing = 0x00000002,
			///<summary> Specifies that the SecondaryRole is Operations </summary>
			Operations = 0x00000004,
		}
		#endregion

	#endregion

		#region Enum ReportType
		/// <summary>
		/// The numbers are explicit, so ALL (0) is also what default(ReportType) and an unset field
		/// hold. AsyncGetCSVReport is the member here that takes this type.
		/// </summary>
		public enum ReportType
		{
			ALL = 0,
			RESELLERS = 1,
			ORGANIZATIONS = 2,
		}
		#endregion

		#region Enum StatisticInterval
		/// <summary>
		/// Passed to AsyncGetServerHistoricalStatisticInfo, AsyncGetOUHistoricalStatisticInfo and
		/// the StatsGetOUHistoricalStatisticInfo delegate; the diff queries take no interval.
		/// Hourly is 0, so an unset value reads as Hourly.
		/// </summary>
		public enum StatisticInterval
		{
			Hourly = 0,
			Daily = 1,
			Weekly = 2,
			Monthly = 3,
		}
		#endregion

		#region Enum UpdateMode
		/// <summary>
		/// The modes hold the values 0 to 7, which fit in the three lowest bits, while ValidateOnly
		/// sits alone at 32. A mode and the validate flag can therefore share one value. The enum
		/// has no [Flags] attribute, so ToString on a combined value prints the number rather than
		/// names.
		/// </summary>
		public enum UpdateMode
		{
			None = 0,
			User = 1,
			OU = 2,
			Parent = 3,
			ResourceOwner = 4,
			ISP = 5,
			Initial = 6,
			Delete = 7,
			/// <summary>
			/// Example: User | ValidateOnly is 1 | 32 = 33. Masking with ~Actions clears 32 and
			/// leaves 1, User, while (value &amp; Actions) != 0 shows the validate bit was set. Any
			/// new action bit must also be ORed into Actions, or the mask will leave it inside the
			/// mode.
			/// </summary>
			ValidateOnly = 32,
			/// <summary>
			/// The action bits above the modes, masked out to get the mode alone.
			/// </summary>
			Actions = ValidateOnly,
		}
		#endregion

		/// <summary>
		/// Inherits ILogin and IProvEngine, so an implementation must also supply their members.
		/// Every operation declared here returns a string rather than a typed result. Typed
		/// counterparts of several of them appear among the plugin delegates, such as the OU
		/// statistic and IP address calls.
		/// </summary>
		public interface IProvEngineConn : ILogin, IProvEngine
		{
			#region ISVCHandle
			/// <summary>
			/// Takes a queue id string and answers with a bool. It is the one member here that does
			/// not return a string and is not prefixed Async.
			/// </summary>
			bool CheckCompletion(string queueid);
			#endregion

			#region IProvEngineLicInfo
	
					string AsyncValidateLicense();

					string AsyncSetLicenseInformation(string licenseFile);

					string AsyncGetLicenseInformation();
	
			#endregion

			#region ISearchObject

					string AsyncGetSearchDataList(SearchObject search);
	
			#endregion

			#region IProvEngineReport
	
					string AsyncGetCSVReport(ReportType type);
	
			#endregion
			
			#region IWVHServerListBackend
	
					string AsyncSetSystemServerPluginData(SystemServerPluginData plugin);
	
					string AsyncGetSystemServerPluginList(SystemServerKey server);
	
					string AsyncDeleteSystemServer(SystemServerKey server);

					string AsyncRebootSystemServer(SystemServerKey server);

					string AsyncSuspendSystemServer(SystemServerKey server);

					string AsyncResumeSystemServer(SystemServerKey server);

					string AsyncSetSystemServerData(SystemServerData server);

					string AsyncGetSystemServer(SystemServerKey server);
	
					string AsyncGetSystemServerList(SearchObject search);
	
			#endregion
		
			#region IActionLog

					string AsyncGetActionLogList(SearchObject search);
	
			#endregion

			#region IEmailTemplate

					/// <summary>
					/// templateID is a plain int rather than a typed key like the other template
					/// calls, and sender, subject and body travel as separate strings.
					/// </summary>
					string AsyncSetEmailTemplateData(int templateID, string fromAddress, string subject, string data);
	
					string AsyncGetEmailTemplates(SearchObject search);
	
			#endregion

			#region IWVHVSCBackend

					/// <summary>
					/// The range is given by two DateTime bounds, and nothing here fixes whether
					/// they are inclusive or which DateTimeKind they use, so callers and
					/// implementations must agree on both.
					/// </summary>
					string AsyncGetOUBandwidthData(OUKey o, BandwidthAggregationType t, DateTime fromDate, DateTime toDate);
	
					string AsyncCollectUsage();

			#endregion
			
			#region IStatsCollectionBackend

					/// <summary>
					/// Takes the same stat and date range as AsyncGetServerStatisticDiff plus a
					/// StatisticInterval. The server and OU statistic pairs mirror each other and
					/// differ only in the first key type.
					/// </summary>
					string AsyncGetServerHistoricalStatisticInfo(SystemServerKey serverID, StatisticInstanceKey stat, DateTime from, DateTime to, StatisticInterval interval);

					string AsyncGetServerStatisticDiff(SystemServerKey serverID, StatisticInstanceKey stat, DateTime from, DateTime to);

					string AsyncGetOUHistoricalStatisticInfo(OUKey ou, StatisticInstanceKey stat, DateTime from, DateTime to, StatisticInterval interval);

					string AsyncGetOUStatisticDiff(OUKey ou, StatisticInstanceKey stat, DateTime from, DateTime to);

					/// <summary>
					/// The statistic to record arrives as one string rather than typed keys, so its
					/// format is settled between the implementation and its callers.
					/// </summary>
					string AsyncCollectStatistic(string data);


			#endregion

			#region IWVHMonitorBackend

					string AsyncGetCurrentServerStatus(SearchObject search);

					string AsyncGetServerStatusLogs(SearchObject search);

					string AsyncUpdateServersStatus();

			#endregion

			#region IImportExport

					string AsyncImportUsersFromBackup(ExportImportOptionsUser[] exportimportoptions);

					string AsyncExportUsers(ExportImportOptionsUser[] exportimportoptions);

					string AsyncImportSites(ExportImportOptionsSite[] exportimportoptions);

					string AsyncExportSites(ExportImportOptionsSite[] exportimportoptions);

					string AsyncGetExportList(SearchObject search);

			#endregion

			#region IWVHIPScopeBackend

					/// <summary>
					/// Reserve and unreserve share one shape: an array of addresses as strings and
					/// a single description for the whole batch.
					/// </summary>
					string AsyncUnReserveIPAddresses(string[] ips, string description);

					string AsyncReserveIPAddresses(string[] ips, string description);

					string AsyncGetScopeInfoForIPAddress(string ip);

					string AsyncGetScopeSummary();

					string AsyncUpdateScope(ScopeInfo sd);

					string AsyncGetScopeInfoArray(ScopeKey sKey);

					string AsyncGetIPAddressDataCollection(SearchObject search, ScopeKey sKey);

					string AsyncDeleteIPs(string[] ip);
	
					string AsyncReleaseIP(string ip);

					/// <summary>
					/// Allocation is by subnet mask and subnet address rather than by ScopeKey. The
					/// IPAddressAllocate delegate has the same three parameters and returns
					/// IPAddressData instead of a string.
					/// </summary>
					string AsyncAllocateIP(string subnetMask, string subnetIP, string description);

					string AsyncAddIPs(ScopeKey sKey, string startIP, string endIP);

					string AsyncDeleteScope(ScopeKey sKey);

					/// <summary>
					/// addIPs and completeRange are independent flags sent with the scope.
					/// AsyncAddIPs is the separate call that adds an explicit startIP to endIP
					/// range to an existing ScopeKey.
					/// </summary>
					string AsyncAddScope(ScopeInfo sd, bool addIPs, bool completeRange);

					string AsyncGetScopeInfoList(SearchObject search, bool available);

			#endregion

			#region IResourceBackend

					string AsyncGetRealResource(CapacityData capacity);

					/// <summary>
					/// Revoke names the source pool, role and quota group explicitly, while
					/// AsyncUndelegateCapacity starts from an existing CapacityData. Both carry a
					/// QuotaData array.
					/// </summary>
					string AsyncRevokeCapacity(PoolData srcPool, RoleData role, QuotaGroupData quotaGroup, QuotaData[] quotas);

					string AsyncUndelegateCapacity(CapacityData capacity, QuotaData[] quotas);

					string AsyncDelegateCapacity(PoolData srcPool, QuotaGroupData quotaGroup, OUKey ou, QuotaData[] quotas);

					string AsyncTransferCapacity(CapacityData capacity, PoolData targetPool, QuotaData[] quotas);

					string AsyncGetCapacityAllocations(CapacityData capacity);

					string AsyncListUsedCapacitiesInPool(SearchObject search, PoolData pool);

					string AsyncListAddedCapacitiesInPool(SearchObject search, PoolData pool);

					string AsyncListRoleCapacities(SearchObject search, RoleData role);

					string AsyncListCapacities(SearchObject search);

					string AsyncGetCapacity(CapacityData capacity, bool getQuotas);

					string AsyncListDelegatableResources(SearchObject so, QuotaGroupData qg, PoolData pool);

					string AsyncListAllocatableResources(SearchObject so, PoolData pool, VirtualServiceInfo vsi);

					string AsyncUndelegateResource(ResourceData rd);

					string AsyncDelegateResource(ResourceData resource, OUKey ou);

					string AsyncUpdateResource(ResourceData resource, QuotaData[] quotas);

					string AsyncGetResourceAllocations(SearchObject search, ResourceData resource);

					string AsyncUnregisterServer(ResourceData resource);

					string AsyncRegisterServer(ResourceData resourceData, ServiceComponentKey[] serviceComponents, EDictionary[] configs, ResourceManager.QuotaData[] quotas);

					/// <summary>
					/// The three bools ask for services, service components and quotas with each
					/// resource. The OU listing and the unfiltered listing take the same three
					/// flags in the same order.
					/// </summary>
					string AsyncListResourcesInPool(SearchObject search, PoolData pool, bool returnServices, bool returnServiceComponents, bool returnQuotas);

					string AsyncListOUResources(SearchObject search, OUKey ou, bool returnServices, bool returnServiceComponents, bool returnQuotas);

					string AsyncListResources(SearchObject search, bool returnServices, bool returnServiceComponents, bool returnQuotas);

					string AsyncGetResource(ResourceData resource, bool getQuotas);

					string AsyncDeletePool(PoolData pool);

					string AsyncUpdatePool(PoolData pool);

					string AsyncAddPool(PoolData pool);

					string AsyncGetPoolCapacity(PoolData pool);

					string AsyncListPools(SearchObject search);

					string AsyncGetPool(PoolData pool);

					string AsyncGetResellerUsageSummary(OUKey oukey);

					string AsyncGetSiteCapacity(OUKey ou, PoolData srcPool);

					string AsyncGetResellerCapacity(OUKey ou, PoolData srcPool);

					string AsyncListQuotaTypes(SearchObject search);
			#endregion

			#region IServiceBackend

					/// <summary>
					/// args is a plain object[], not params, so callers must build the array even
					/// when there are no arguments. The method is named by string, so the compiler
					/// does not check the name.
					/// </summary>
					string AsyncInvokeSvcMethodOnVirtualServiceComponentUser(VirtualServiceComponentUserKey vscuKey, string method, object[] args);

					string AsyncInvokeSvcMethodOnVirtualService(VirtualServiceKey vsKey, string method, object[] args);

					string AsyncInvokeSvcMethodOnServiceComponent(ServiceComponentKey scKey, string method, object[] args);

					string AsyncInvokeSvcMethodOnService(ServiceKey sKey, string method, object[] args);

					string AsyncInvokeSvcMethodOnSite(VirtualServiceComponentKey vsc, string method, object[] args);

					string AsyncInvokeSvcMethodOnServer(ResourceData resource, ServiceComponentKey scKey, string method, object[] args);

					string AsyncResumeVirtualService(VirtualServiceKey vskey);

					string AsyncSuspendVirtualService(VirtualServiceKey vskey);

					/// <summary>
					/// The target is a raw int resource id, unlike the other resource-facing calls,
					/// which take ResourceData.
					/// </summary>
					string AsyncMoveVirtualService(VirtualServiceKey vskey, int resourceId);

					string AsyncSetVirtualServiceComponent(VirtualServiceComponentKey vscKey, EDictionary config);

					string AsyncGetVirtualServiceComponent(VirtualServiceComponentKey vscKey);

					string AsyncResumeVirtualServiceComponent(VirtualServiceComponentKey vscompkey);

					string AsyncSuspendVirtualServiceComponent(VirtualServiceComponentKey vscompkey);

					string AsyncSetServiceComponentInstance(ResourceData resource, ServiceComponentKey scKey, EDictionary config);

					string AsyncGetServiceComponentInstance(ResourceData resource, ServiceComponentKey scKey);

					string AsyncRestartServiceComponentInstance(ResourceData resource, ServiceComponentKey scKey);

					string AsyncStopServiceComponentInstance(ResourceData resource, ServiceComponentKey scKey);

					string AsyncStartServiceComponentInstance(ResourceData resource, ServiceComponentKey scKey);

					string AsyncGetServiceComponentInstanceList(ResourceData resource);

					string AsyncAddServiceComponentInstance(ResourceData resource, ServiceComponentKey scKey, EDictionary config);

					string AsyncGetServiceComponentConfig(ServiceComponentKey serviceComponent);

					string AsyncSetServiceComponentConfig(ServiceComponentKey serviceComponent, EDictionary config);

					string AsyncGetServiceInfoList();

					string AsyncSetResellerServiceConfig(ServiceKey service, EDictionary config);

					string AsyncGetResellerServiceConfig(ServiceKey service);

					string AsyncSetServiceConfig(ServiceKey service, EDictionary config);

					string AsyncSuspendService(ServiceKey service);

					string AsyncResumeService(ServiceKey service);

					string AsyncGetServiceInfo(ServiceKey service);

			#endregion

			#region IUserBackend

					string AsyncGetUserTemplateInfo(PlanDefKey templateKey);

					string AsyncSetUserTemplateInfo(UserPlanInfo info);

					string AsyncDeleteUserTemplate(PlanDefKey templateKey);

					string AsyncAddUserTemplate(UserPlanInfo info);

					string AsyncGetUserTemplateInfoList(SearchObject search);

					string AsyncGetUserInfoList(SearchObject search,bool fullDetail);

					string AsyncResumeUser(UserKey userKey);

					string AsyncSuspendUser(UserKey userKey);

					/// <summary>
					/// Takes the old password with the new one, as AsyncSetUserData and
					/// AsyncSetAdminUserData also do.
					/// </summary>
					string AsyncChangeUserPassword(UserKey userKey, string oldPassword, string newPassword);

					string AsyncUserRemoveServices(UserKey user, VirtualServiceUserKey[] deadServices);

					string AsyncUserUpdateServices(UserKey user, VirtualServiceUserInfo[] existingServices);

					string AsyncUserAddServices(UserKey user, VirtualServiceUserInfo[] newServices);
	
					string AsyncSetUserData(UserData userData, string oldpassword);

					string AsyncGetUserInfo(UserKey userKey);

					/// <summary>
					/// The deletes of users, sites and resellers, and the removal of site services,
					/// all carry a forced flag, while AsyncDeleteAdminUser takes only the key.
					/// </summary>
					string AsyncDeleteUser(UserKey userKey, bool forced);

					string AsyncImportUsers(string[] users, OUKey oukey);

					string AsyncAddUser(UserInfo userInfo);

			#endregion

			#region ISiteBackend

					string AsyncGetSiteTemplateInfo(PlanDefKey templateKey);

					string AsyncSetSiteTemplateInfo(SitePlanInfo info);

					string AsyncDeleteSiteTemplate(PlanDefKey templateKey);

					string AsyncAddSiteTemplate(SitePlanInfo info);

					string AsyncGetSiteTemplateInfoList(SearchObject search);

					string AsyncRefreshSiteInfo(OUKey site);

					string AsyncSiteRemoveServices(OUKey site, VirtualServiceKey[] deadServices, bool forced);

					string AsyncSiteUpdateServices(OUKey site, VirtualServiceInfo[] existingServices);

					string AsyncSiteAddServices(OUKey site, VirtualServiceInfo[] newServices);
	
					string AsyncSetSiteData(OUKey site, SiteData data);

					string AsyncGetSiteInfo(OUKey site);

					string AsyncResumeSiteServices(OUKey site);

					string AsyncSuspendSiteServices(OUKey site);

					string AsyncDeleteSite(OUKey site, bool forced);

					/// <summary>
					/// Creates the site with its admin account's UserData in one call.
					/// AsyncAddReseller pairs reseller info with a UserData the same way.
					/// </summary>
					string AsyncAddSite(SiteInfo siteInfo,UserData adminInfo);

					string AsyncGetSiteInfoList(SearchObject search, bool fullDetail);

					string AsyncGetGlobalSiteDataList(SearchObject search);

					string AsyncGetSiteDataList(SearchObject search);

			#endregion

			#region IResellerBackend
	
					string AsyncGetResellerTemplateInfo(PlanDefKey templateKey);
						
					string AsyncSetResellerTemplateInfo(ResellerPlanInfo info);

					string AsyncDeleteResellerTemplate(PlanDefKey templateKey);

					string AsyncAddResellerTemplate(ResellerPlanInfo info);

					string AsyncGetResellerTemplateInfoList(SearchObject search);

					string AsyncGetResellerInfo(OUKey resellerKey);

					string AsyncResumeReseller(OUKey resellerKey);

					string AsyncSuspendReseller(OUKey resellerKey);

					string AsyncResellerDeleteServices(OUKey resellerKey, ResellerServiceKey[] deleteServices);

					string AsyncResellerAddServices(OUKey resellerKey, CreateResellerServiceInfo[] newServices);

					string AsyncSetResellerData(OUKey resellerKey, ResellerData data);

					/// <summary>
					/// Joins AsyncSetResellerData, AsyncResellerAddServices and
					/// AsyncResellerDeleteServices into one request: new data, services to add and
					/// service keys to remove.
					/// </summary>
					string AsyncSetResellerInfo(OUKey resellerKey, ResellerData data, CreateResellerServiceInfo[] newServices, ResellerServiceKey[] removeServices); 

					string AsyncDeleteReseller(OUKey resellerKey, bool forced);

					string AsyncAddReseller(CreateResellerInfo resellerInfo, UserData userInfo);

					string AsyncGetResellerInfoList(SearchObject search);

					string AsyncGetResellerDataList(SearchObject search);

			#endregion

			#region IConfigFileBackend
					string AsyncSetOUConfig(string name, string category, EDictionary data);

					string AsyncGetOUConfig(string name, string category);

					string AsyncGetConfigDataFromKey(OUKey key, string name, string category);

					string AsyncGetEncodingTypeForSendmail();

					string AsyncSetGlobalConfig(string name, string category, EDictionary data);

					string AsyncGetGlobalConfig(string name, string category);
			#endregion
		
			#region IBrandingBackend
					string AsyncDeleteBrandingBlob(string filetype);
 
					string AsyncDownloadBrandingConfig(string filetype);
 
					string AsyncReadBrandingConfig(string filetype);
 
					string AsyncReadBrandingBlob(string filetype);
 
					string AsyncDownloadBrandingBlob(string filetype);
 
					/// <summary>
					/// The other branding calls take only the filetype, but the upload also carries
					/// the file name, an int enable flag and the raw bytes.
					/// </summary>
					string AsyncUploadBrandingBlob(string filename, int enable, string filetype, byte[] contents);
			#endregion

			#region IAdminUserBackend

					string AsyncDeleteAdminUser(UserKey adminKey);
	
					string AsyncAddAdminUser(UserInfo info);
	
					string AsyncSetAdminUserData(UserData data, string oldpassword);
	
					string AsyncGetAdminUserInfo(UserKey adminKey);
	
					string AsyncGetAdminUserList(SearchObject search, bool fullDetails);

			#endregion

			#region Async Home Verification
					string AsyncVerifyLogin();
					string AsyncCallHome();
			#endregion
		}

	#region ProvEngineConnProxy
	/// <summary>
	/// ComVisible(false) keeps the proxy out of COM type libraries even when the assembly is COM
	/// visible.
	/// </summary>
	[ComVisible(false)]
	public interface IProvEngineConnProxy : IProvEngineConn
	{
		/// <summary>
		/// parameters is a params array, so a call with no extra arguments passes an empty array. A
		/// lone null literal binds to the array itself and passes null, not a one-element array. To
		/// send a single null argument, write new object[] { null }.
		/// </summary>
		object InvokeMethod(string method, params object[] parameters);

		/// <summary>
		/// Has the same name-and-arguments shape as InvokeMethod but returns a string, matching the
		/// results of the Async members.
		/// </summary>
		string InvokeMethodAsync(string method, params object[] parameters);
	};
	#endregion

	#region UserManager
	/// <summary>
	/// A synchronous account contract, separate from the string-returning connection interface and
	/// also hidden from COM.
	/// </summary>
	[ComVisible(false)]
	public interface IUserManager
	{
		/// <summary>
		/// Identity and RealIdentity are separate read-only properties, so an implementation can
		/// report an acting identity that differs from the real one.
		/// </summary>
		LoginInfo Identity { get; }
		LoginInfo RealIdentity { get; }
		bool IsAutoLogin { get; }
		string NameSuffix { get; }

		/// <summary>
		/// The child is named by a string. The result is itself an IUserManager, so the same
		/// members can be called on it.
		/// </summary>
		IUserManager ImpersonateChild(string child);

		void SetUser(UserData userData, string oldpassword);

		/// <summary>
		/// Shares SetUser's parameters: the account's UserData and the old password.
		/// </summary>
		void ChangeUserPassword(UserData userData, string oldpassword);

		/// <summary>
		/// rollbackNeeded is passed by ref, so any write to it reaches the caller's variable at
		/// once. A value set before an exception is thrown is still visible in the caller's catch
		/// or finally block. AddReseller and AddSite take the same flag.
		/// </summary>
		void AddUser(UserData userData, LoginRole role, ref bool rollbackNeeded);

		UserData GetUser(string user);

		void RemoveUser(string username);

		void SuspendUser(UserData userData);

		void ResumeUser(UserData userData);

		/// <summary>
		/// Unlike AddUser it returns a string, and it takes the UserData for the reseller's admin.
		/// AddSite mirrors it for sites.
		/// </summary>
		string AddReseller(string resellerName, UserData adminData, ref bool rollbackNeeded);

		string AddSite(string siteName, UserData adminData, ref bool rollbackNeeded);

		void RemoveSite(string siteName);

		void RemoveReseller(string resellerName);
	};
	#endregion

}
