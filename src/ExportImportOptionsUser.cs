/*
 * Carries user-level export/import options: user name, folder, description, per-service options
 * and an include-all-services flag.
 */
using System;

namespace Minonex.WVH
{
	[Serializable]
	public class ExportImportOptionsUser
	{
		public string UserName;
		public string UserFolderLocation;
		public string Description;
		public UserServiceOptions[] SvcOptions;
		public bool WithAllServices;

		public ExportImportOptionsUser()
		{
			SvcOptions = new UserServiceOptions[0];
		}

		public ExportImportOptionsUser(string UserName, string UserFolderLocation,
									   UserServiceOptions[] SvcOptions, bool WithAllServices)
		{
			// The array reference is stored as given, so a null argument leaves SvcOptions null.
			this.SvcOptions = SvcOptions;
			this.UserName = UserName;
			this.UserFolderLocation = UserFolderLocation;
			this.WithAllServices = WithAllServices;
		}
	}
}
