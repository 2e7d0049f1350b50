/*
 * Detects once whether the Unify or the appliance product is installed, from subkey names under
 * the product root key in HKEY_LOCAL_MACHINE, and caches that mode in a static field. UNIFY_MODE,
 * APPLIANCE_MODE and SDPKEY read the mode, and SVCKEY and SVCCOMPKEY are built from SDPKEY.
 */
namespace Minonex.WVH
{
	using System;
	using System.Security.Principal;
	using Microsoft.Win32;

	/// <summary>
	/// Constants 
	/// </summary>
	public class Constants
	{
        public const string PEOPTIONS = "PEOptions" ;

		private static string UNIFY_REGISTRY_STR = "Minonex Unify";
		private static string WWP_REGISTRY_STR = "WEBppliance";
		/// <summary>
		/// Zero means the mode is not yet detected; only the two codes below are ever stored here.
		/// </summary>
		private static int _APPMODE = 0;
		private static int _UNIFY_MODE = 1;
		private static int _APPLIANCE_MODE = 2;

		public static readonly string ENSIMKEY			= "SOFTWARE\\Minonex";
		/// <summary>
		/// Built at type initialization, so the registry lookup runs on first use of Constants and
		/// a missing product key fails there. ENSIMKEY must stay declared above these fields so it
		/// is already set when SDPKEY reads it.
		/// </summary>
		public static readonly string SVCKEY            = Constants.SDPKEY + "\\services";
		public static readonly string SVCCOMPKEY        = Constants.SDPKEY + "\\serviceComponents";
		public static readonly string FRONTENDKEY		= @"\frontend";
		public static readonly string BACKENDKEY		= @"\backend";

		public static readonly string PESERVICEACCOUNT	= "PEServiceAccount";

		public static readonly string WVHDB			= "Minonex_WVH_Configuration";
		public static readonly string RMDB			= "Minonex_ResourceManager"; 
		public static readonly string LOGDB			= "Minonex_WVH_Configuration"; 
		public static readonly string IPDB			= "Minonex_WVH_Configuration"; 

		public static readonly string STATISTICDB	= "Minonex_Statistic";

		public static readonly string ISPGROUP		= "AllISPUsersGroup";
		public static readonly string RESELLERGROUP		= "AllResellerUsersGroup";
        public static readonly string ORGADMINGROUP     = "AllOrgAdminsGroup";
        public static readonly string ORGUSERSGROUP     = "AllOrgUsersGroup";

		/// <summary>
		/// Returns if the build is for Unify Mode
		/// </summary>
		public static bool UNIFY_MODE {
			get{ return (APPMODE == _UNIFY_MODE); }
		}

		/// <summary>
		/// Returns if the build is for Appliance Mode
		/// </summary>
		public static bool APPLIANCE_MODE {
			get{ return (APPMODE == _APPLIANCE_MODE); }
		}

		private static int APPMODE {
			get
			{
				if (_APPMODE != 0) {
					return _APPMODE;
				}

				// A missing product root key under HKEY_LOCAL_MACHINE counts as no product subkey.
				RegistryKey minonexMain = Registry.LocalMachine.OpenSubKey( ENSIMKEY );
				String[] subKeyNames = new String[0];
				if (minonexMain != null) {
					subKeyNames = minonexMain.GetSubKeyNames();
					minonexMain.Close();
				}

				// Names compare ignoring case, and the first match in enumeration order decides,
				// so with both subkeys present the result depends on which one the registry lists
				// first.
				foreach (String name in subKeyNames) {
					if (String.Compare(name, WWP_REGISTRY_STR, true) == 0) {
						_APPMODE = _APPLIANCE_MODE;
						return _APPMODE;
					} 
					else if (String.Compare(name, UNIFY_REGISTRY_STR, true) == 0) {
						_APPMODE = _UNIFY_MODE;
						return _APPMODE;
					}
				}

				// Nothing is cached on this path, so every later read repeats the lookup.
				throw new InternalErrorException("Could not find appropriate registry key for Minonex products");
			}
		}

		public static string SDPKEY {
			get {
				if (UNIFY_MODE) {
					return ENSIMKEY+"\\"+UNIFY_REGISTRY_STR;
				} else {
					return ENSIMKEY+"\\"+WWP_REGISTRY_STR;
				}
			}
		}
	}
}
