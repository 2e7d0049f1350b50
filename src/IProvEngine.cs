/*
 * Declares, with no implementation, the operations that callers use to manage logins, admin users,
 * branding files, configuration, resellers, sites, users, services, server components, pools,
 * capacity, IP scopes, import and export, statistics, system servers, reports and licensing. Most
 * members name their target with a key type and pass settings as EDictionary values. List members
 * take a SearchObject. Which calls must come first is not stated here and is left to each
 * implementation.
 */
using System;
using System.Security.Principal;
using System.Runtime.InteropServices;
using Minonex.Lib.DataBase;
using Minonex.Lib.WVH;
using Minonex.ResourceManager;

namespace Minonex.WVH
{
 #region IProvEngine

   /// <summary>
   /// Setting ComVisible(false) keeps this interface out of COM exposure even when the assembly is
   /// COM-visible, so only .NET callers see it.
   /// </summary>
   [ComVisible(false)]
   public interface IProvEngine {

       #region Login

       /// <summary>
       /// Takes no arguments, so whatever identity it checks is not passed in through this call;
       /// the outcome comes back as a LoginInfo.
       /// </summary>
       LoginInfo VerifyLogin();

       #endregion Login
       #region Admin Users

       /// <summary>
       /// The fullDetails flag picks between brief and detailed entries while the list type stays
       /// the same.
       /// </summary>
       UserInfoList GetAdminUserList(SearchObject search,
           bool fullDetails);
       UserInfo GetAdminUserInfo(UserKey adminKey);
       /// <summary>
       /// The caller supplies the current password as a separate string alongside the new UserData,
       /// so a password change through this member is paired with the old value.
       /// </summary>
       void SetAdminUserData(UserData data, string oldpassword);
       void AddAdminUser(UserInfo info);
       void DeleteAdminUser(UserKey adminKey);

       #endregion Admin User
       #region Branding

       /// <summary>
       /// The enable argument is an int rather than a bool. The filetype string is the only
       /// selector the download, read, config and delete members accept, so it acts as the blob's
       /// identity.
       /// </summary>
       void UploadBrandingBlob(string filename, int enable, string filetype,
           byte[] contents);
       /// <summary>
       /// DownloadBrandingBlob and ReadBrandingBlob have identical signatures, and nothing here
       /// tells them apart, so check the implementation before swapping one for the other; the same
       /// holds for the two config readers below.
       /// </summary>
       byte[] DownloadBrandingBlob(string filetype);
       byte[] ReadBrandingBlob(string filetype);
       EDictionary ReadBrandingConfig(string filetype) ;
       EDictionary DownloadBrandingConfig(string filetype);
       void DeleteBrandingBlob(string filetype);

       #endregion branding

       #region Config

       /// <summary>
       /// Each global or OU setting is addressed by a name and category pair. The matching Set
       /// member takes the same pair plus the EDictionary to store.
       /// </summary>
       EDictionary GetGlobalConfig(string name, string category);
       void SetGlobalConfig(string name, string category, EDictionary data);
       EDictionary GetOUConfig(string name, string category);
       void SetOUConfig(string name, string category, EDictionary data);
       /// <summary>
       /// Unlike GetOUConfig, this takes an explicit OUKey, so it can read the settings of an OUKey
       /// the caller names rather than one chosen by the implementation.
       /// </summary>
       EDictionary GetConfigDataFromKey(OUKey key, string name, string category);
       string GetEncodingTypeForSendmail();

       #endregion  config

       #region Reseller

       ResellerDataList GetResellerDataList(SearchObject search);
       ResellerInfoList GetResellerInfoList (SearchObject search);
       /// <summary>
       /// Resellers and sites are both identified by OUKey. The compiler therefore cannot stop a
       /// site key from reaching a reseller member, or the reverse. The new reseller's key is the
       /// return value.
       /// </summary>
       OUKey AddReseller(CreateResellerInfo resellerInfo,
           UserData userInfo);
       /// <summary>
       /// A forced flag also appears on DeleteSite, DeleteUser and SiteRemoveServices; its effect
       /// is defined by the implementation.
       /// </summary>
       void DeleteReseller(OUKey resellerKey,
           bool forced);
       /// <summary>
       /// The parameters combine what SetResellerData, ResellerAddServices and
       /// ResellerDeleteServices take separately: new data, services to add and service keys to
       /// remove, all in one call.
       /// </summary>
       void SetResellerInfo(OUKey resellerKey,
           ResellerData data, CreateResellerServiceInfo[] newServices,
           ResellerServiceKey[] removeServices);
       void SetResellerData(OUKey resellerKey, ResellerData data);
       void ResellerAddServices(OUKey resellerKey, CreateResellerServiceInfo[]
           newServices);
       void ResellerDeleteServices(OUKey resellerKey, ResellerServiceKey[]
           deleteServices);
       void SuspendReseller(OUKey resellerKey);
       void ResumeReseller(OUKey resellerKey);
       ResellerInfo GetResellerInfo(OUKey resellerKey);

       /// <summary>
       /// Reseller, site and user templates all share PlanDefKey, so a key from one template family
       /// type-checks against the others.
       /// </summary>
       ResellerPlanInfoList GetResellerTemplateInfoList(SearchObject search);
       PlanDefKey AddResellerTemplate(ResellerPlanInfo info);
       void DeleteResellerTemplate(PlanDefKey templateKey);
       void SetResellerTemplateInfo(ResellerPlanInfo info);
       ResellerPlanInfo GetResellerTemplateInfo(PlanDefKey templateKey);

       #endregion Reseller
       #region Site

       SiteDataList GetSiteDataList(SearchObject search);
       SiteDataList GetGlobalSiteDataList(SearchObject search);
       SiteInfoList GetSiteInfoList (SearchObject search, bool fullDetail);
       /// <summary>
       /// Unlike AddReseller and AddUser, this returns nothing. A caller that needs the new site's
       /// key has to find it another way, such as through GetSiteDataList.
       /// </summary>
       void AddSite(SiteInfo siteInfo, UserData adminInfo);
       void DeleteSite(OUKey site, bool forced);
       void SuspendSiteServices(OUKey site);
       void ResumeSiteServices(OUKey site);
       SiteInfo GetSiteInfo(OUKey site);
       void SetSiteData(OUKey site, SiteData data);
       /// <summary>
       /// Adding and updating take full VirtualServiceInfo entries, while removal takes only
       /// VirtualServiceKey values plus the forced flag.
       /// </summary>
       void SiteAddServices(OUKey site, VirtualServiceInfo[] newServices);
       void SiteUpdateServices(OUKey site, VirtualServiceInfo[]
           existingServices);
       void SiteRemoveServices(OUKey site, VirtualServiceKey[] deadServices,
           bool forced);
       void RefreshSiteInfo(OUKey site);

       SitePlanInfoList GetSiteTemplateInfoList(SearchObject search);
       PlanDefKey AddSiteTemplate(SitePlanInfo info);
       void DeleteSiteTemplate(PlanDefKey templateKey);
       void SetSiteTemplateInfo(SitePlanInfo info);
       SitePlanInfo GetSiteTemplateInfo(PlanDefKey templateKey);

       #endregion Site
       #region User

       /// <summary>
       /// Returns the new user's key. ImportUsers, on the next line, instead takes plain strings
       /// plus the OUKey they belong to.
       /// </summary>
       UserKey AddUser(UserInfo userInfo);
       void ImportUsers(string[] users, OUKey oukey);
       void DeleteUser(UserKey userKey,
           bool forced);
       UserInfo GetUserInfo(UserKey userKey);
       /// <summary>
       /// Both this and ChangeUserPassword take an old password, so a password may be changed
       /// through either member.
       /// </summary>
       void SetUserData(UserData userData, string oldpassword);
       /// <summary>
       /// The user service members follow the same add, update and remove pattern as the site ones,
       /// but removal here has no forced flag.
       /// </summary>
       void UserAddServices(UserKey user, VirtualServiceUserInfo[] newServices);
       void UserUpdateServices(UserKey user, VirtualServiceUserInfo[]
           existingServices);
       void UserRemoveServices(UserKey user, VirtualServiceUserKey[]
           deadServices);
       void ChangeUserPassword(UserKey userKey, string oldPassword,
           string newPassword);
       void SuspendUser(UserKey userKey);
       void ResumeUser(UserKey userKey);
       UserInfoList GetUserInfoList (SearchObject search,
           bool fullDetail);

       UserPlanInfoList GetUserTemplateInfoList(SearchObject search);
       PlanDefKey AddUserTemplate(UserPlanInfo info);
       void DeleteUserTemplate(PlanDefKey templateKey);
       void SetUserTemplateInfo(UserPlanInfo info);
       UserPlanInfo GetUserTemplateInfo(PlanDefKey templateKey);
       #endregion User

       #region Service

       ServiceInfo GetServiceInfo(ServiceKey service);
       void ResumeService(ServiceKey service);
       void SuspendService(ServiceKey service);
       void SetServiceConfig(ServiceKey service, EDictionary config);
       /// <summary>
       /// This get and set pair for reseller service config uses the same ServiceKey as
       /// SetServiceConfig, but it is a separate member pair.
       /// </summary>
       EDictionary GetResellerServiceConfig(ServiceKey service);
       void SetResellerServiceConfig(ServiceKey service, EDictionary config);
       ServiceInfo[] GetServiceInfoList();

       #endregion Service

       #region System

       /// <summary>
       /// The setter takes a bare EDictionary, while the getter returns a ServiceComponentData, so
       /// the values read back are not the same type as the ones written.
       /// </summary>
       void SetServiceComponentConfig(ServiceComponentKey serviceComponent,
           EDictionary config);
       ServiceComponentData GetServiceComponentConfig(
           ServiceComponentKey serviceComponent);
       /// <summary>
       /// Every instance member identifies an instance by a ResourceData together with a
       /// ServiceComponentKey; only add and set carry a config.
       /// </summary>
       void AddServiceComponentInstance(ResourceData resource,
           ServiceComponentKey scKey, EDictionary config);
       ServiceComponentInstanceData[] GetServiceComponentInstanceList(
           ResourceData resource);
       void StartServiceComponentInstance(ResourceData resource,
           ServiceComponentKey scKey);
       void StopServiceComponentInstance(ResourceData resource,
           ServiceComponentKey scKey);
       void RestartServiceComponentInstance(ResourceData resource,
           ServiceComponentKey scKey);
       ServiceComponentInstanceData GetServiceComponentInstance(
           ResourceData resource, ServiceComponentKey scKey);
       void SetServiceComponentInstance(ResourceData resource,
           ServiceComponentKey scKey, EDictionary config);

       #endregion System

       #region VirtualServiceComponent


       void SuspendVirtualServiceComponent(VirtualServiceComponentKey
           vscompkey);

       void ResumeVirtualServiceComponent(VirtualServiceComponentKey
           vscompkey);
       VirtualServiceComponentData GetVirtualServiceComponent(
           VirtualServiceComponentKey vscKey);

       void SetVirtualServiceComponent(VirtualServiceComponentKey
           vscKey, EDictionary config);

       /// <summary>
       /// Takes the destination as a plain int resourceId, whereas the rest of the interface passes
       /// resources as ResourceData.
       /// </summary>
       void MoveVirtualService(VirtualServiceKey vskey, int resourceId);

       void SuspendVirtualService(VirtualServiceKey vskey);

       void ResumeVirtualService(VirtualServiceKey vskey);

       #endregion VirtualServiceComponent
       #region Method wrappers

       /// <summary>
       /// Each wrapper takes a method name as a string and its arguments as object[], and returns
       /// object. Neither the name nor the argument types are checked at compile time, and callers
       /// must cast the result.
       /// </summary>
       object InvokeSvcMethodOnServer(ResourceData resource,
           ServiceComponentKey scKey, string method, object[] args);
       object InvokeSvcMethodOnSite(VirtualServiceComponentKey vsc,
           string method, object[] args);
       object InvokeSvcMethodOnService(ServiceKey  sKey,
           string method, object[] args);
       object InvokeSvcMethodOnServiceComponent(ServiceComponentKey  scKey,
           string method, object[] args);
       object InvokeSvcMethodOnVirtualService(VirtualServiceKey vsKey,
           string method, object[] args);

       object InvokeSvcMethodOnVirtualServiceComponentUser(
           VirtualServiceComponentUserKey vscuKey, string method,
           object[] args);
       #endregion method wrappers
       #region Capacity & Resource Management

       /// <summary>
       /// The capacity members below pass pools, resources and capacities as data objects rather
       /// than key types.
       /// </summary>
       QuotaTypeData[] ListQuotaTypes(SearchObject search);

       ResellerServiceInfo[] GetResellerCapacity(OUKey ou,
           PoolData srcPool);
       CapacityDetails[] GetSiteCapacity(OUKey ou, PoolData srcPool);
       EDictionary GetResellerUsageSummary(OUKey oukey);


       /// <summary>
       /// AddPool and UpdatePool return a PoolData instead of a key, so callers receive a pool
       /// object back from each write.
       /// </summary>
       PoolData GetPool(PoolData pool);
       PoolDataList ListPools(SearchObject search);
       ResellerServiceInfo[] GetPoolCapacity(PoolData pool);
       PoolData AddPool(PoolData pool);

       PoolData UpdatePool(PoolData pool);
       void DeletePool(PoolData pool);

       ResourceDetails GetResource(ResourceData resource,
           bool getQuotas);
       /// <summary>
       /// The three flags choose which extra parts (services, service components, quotas) are
       /// filled in on each returned ResourceDetails.
       /// </summary>
       ResourceDetailsList ListResources(SearchObject search,
           bool returnServices, bool returnServiceComponents, bool
           returnQuotas);
       ResourceDetailsList ListOUResources(SearchObject search, OUKey ou,
           bool returnServices, bool returnServiceComponents, bool
           returnQuotas);
       ResourceDetailsList ListResourcesInPool(SearchObject search,
           PoolData pool, bool returnServices, bool returnServiceComponents,
           bool returnQuotas);
       /// <summary>
       /// Service components and their configs arrive as two separate arrays. The signature does
       /// not pair them, so how their entries line up is up to the implementation.
       /// </summary>
       ResourceData RegisterServer(ResourceData resourceData,
           ServiceComponentKey[] serviceComponents, EDictionary[]  configs,
           QuotaData[] quotas);
       void UnregisterServer(ResourceData resource);
       CapacityDataList GetResourceAllocations(SearchObject search,
           ResourceData resource);
       ResourceData UpdateResource(ResourceData resource,
           QuotaData[] quotas);
       /// <summary>
       /// Delegation hands a resource to an OUKey and returns a ResourceData, while
       /// UndelegateResource needs only the resource.
       /// </summary>
       ResourceData DelegateResource(ResourceData resource, OUKey ou);
       void UndelegateResource(ResourceData rd);

       ResourceDetails[] ListAllocatableResources(SearchObject so,
           PoolData pool, VirtualServiceInfo vsi);
       ResourceDataList ListDelegatableResources(SearchObject so,
           QuotaGroupData qg, PoolData pool);

       CapacityDetails GetCapacity(CapacityData capacity, bool getQuotas);
       CapacityDataList ListCapacities(SearchObject search);
       CapacityDataList ListRoleCapacities(SearchObject search, RoleData role);
       CapacityDataList ListAddedCapacitiesInPool(SearchObject search,
           PoolData pool);
       CapacityDataList ListUsedCapacitiesInPool(SearchObject search,
           PoolData pool);

       CapacityDataList GetCapacityAllocations(CapacityData capacity);
       /// <summary>
       /// Transfer, delegate, undelegate and revoke all carry a QuotaData array stating the quotas
       /// that the move applies to.
       /// </summary>
       CapacityData  TransferCapacity(CapacityData capacity,
           PoolData targetPool, QuotaData[] quotas);
       CapacityData DelegateCapacity(PoolData srcPool,
           QuotaGroupData quotaGroup, OUKey ou, QuotaData[] quotas);

       void UndelegateCapacity(CapacityData capacity, QuotaData[] quotas);
       void RevokeCapacity(PoolData srcPool, RoleData role, QuotaGroupData
           quotaGroup, QuotaData[] quotas);

       ResourceData GetRealResource(CapacityData capacity);

       #endregion Capacity & Resource Management

       #region IP stuff

       /// <summary>
       /// The available flag narrows or widens the returned scopes in a way the implementation
       /// defines.
       /// </summary>
       ScopeInfoList GetScopeInfoList(SearchObject search, bool available);
       void AddScope(ScopeInfo sd, bool addIPs, bool completeRange);
       void DeleteScope(ScopeKey sKey);
       void AddIPs(ScopeKey sKey, string startIP, string endIP);
       /// <summary>
       /// Allocation is requested by subnet mask and subnet IP and returns an IPAddressData.
       /// Release and delete take the address as plain strings.
       /// </summary>
       IPAddressData AllocateIP(string subnetMask, string subnetIP,
           string description);
       void ReleaseIP(string ip);
       void DeleteIPs(string[] ip);
       IPAddressDataCollection GetIPAddressDataCollection(SearchObject search,
           ScopeKey sKey);

       ScopeInfo[] GetScopeInfoArray(ScopeKey sKey);
       void UpdateScope(ScopeInfo sd);
       ScopeSummary GetScopeSummary();
       ScopeInfo GetScopeInfoForIPAddress(string ip);

       //Reserves all the IPAddress
       void ReserveIPAddresses(string[] ips, string description);
       //UnReserves already Reserved IPAddresses from the Scope
       void UnReserveIPAddresses(string[] ips, string description);

       #endregion

       #region Import/Export support

       /// <summary>
       /// Export and import take arrays of option objects, one type for sites and one for users.
       /// </summary>
       void ExportSites(ExportImportOptionsSite[] exportimportoptions);
       void ImportSites(ExportImportOptionsSite[] exportimportoptions);
       void ExportUsers(ExportImportOptionsUser[] exportimportoptions);
       void ImportUsersFromBackup(ExportImportOptionsUser[] exportimportoptions);
       ExportList GetExportList(SearchObject search);

       #endregion Import/Export support

       #region Stats/Usage Collections, Logs

       void UpdateServersStatus();
       MonitorLogDataList GetServerStatusLogs(SearchObject search);
       MonitorLogDataList GetCurrentServerStatus(SearchObject search);
       void CollectStatistic(string data);
       /// <summary>
       /// Returns a single long for the statistic between the two times, while the historical
       /// variant splits the same span by a StatisticInterval.
       /// </summary>
       long GetOUStatisticDiff(OUKey ou, StatisticInstanceKey stat,
           DateTime from, DateTime to);
       HistoricalStatisticList GetOUHistoricalStatisticInfo(OUKey ou,
           StatisticInstanceKey stat, DateTime from, DateTime to,
           StatisticInterval interval);
       long GetServerStatisticDiff(SystemServerKey serverID,
           StatisticInstanceKey stat, DateTime from, DateTime to);
       HistoricalStatisticList GetServerHistoricalStatisticInfo(
           SystemServerKey serverID, StatisticInstanceKey stat, DateTime from,
           DateTime to, StatisticInterval interval);
       void CollectUsage();
       EDictionary GetOUBandwidthData(OUKey o,
           BandwidthAggregationType t, DateTime fromDate, DateTime toDate);
       EmailTemplateList  GetEmailTemplates(SearchObject search);
       /// <summary>
       /// Templates are addressed by a plain int ID here, although GetEmailTemplates is searched
       /// with a SearchObject.
       /// </summary>
       void SetEmailTemplateData(int templateID, string fromAddress,
           string subject, string data);
       ActionLogList GetActionLogList(SearchObject search);
       #endregion Stats/Usage Collections, Logs

       #region System Server Management

       /// <summary>
       /// System servers are keyed by SystemServerKey, the same type the statistic members take as
       /// serverID.
       /// </summary>
       SystemServerList GetSystemServerList(SearchObject search);
       SystemServerData GetSystemServer(SystemServerKey server);
       void SetSystemServerData(SystemServerData server);
       void ResumeSystemServer(SystemServerKey server);
       void SuspendSystemServer(SystemServerKey server);
       void RebootSystemServer(SystemServerKey server);
       void DeleteSystemServer (SystemServerKey server);
       SystemServerPluginData[] GetSystemServerPluginList(
           SystemServerKey server);
       void SetSystemServerPluginData(SystemServerPluginData plugin);

       #endregion System Server Management

       #region Reporting

       /// <summary>
       /// The whole report comes back as one CSV string for the requested ReportType.
       /// </summary>
       string GetCSVReport(ReportType type);
       SearchDataList GetSearchDataList(SearchObject search);

       #endregion Reporting
       #region License Management

       License GetLicenseInformation();
       /// <summary>
       /// Takes the license file as a string and returns the resulting License; ValidateLicense and
       /// CallHome return nothing.
       /// </summary>
       License SetLicenseInformation(string licenseFile);
       void ValidateLicense();
       void CallHome();

       #endregion License Management
   }



 #endregion  IProvEngine

}
