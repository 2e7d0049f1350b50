/*
 * Carries site-level export/import options: site name, folder, description, per-service options
 * and include-all flags.
 */
using System;

namespace Minonex.WVH
{
	[Serializable]
	public class ExportImportOptionsSite
	{
		public string SiteName;
		public string SiteFolderLocation;
		public string Description;
		public SiteServiceOptions[] SvcOptions;
		public bool WithAllUsers;
		public bool WithAllServices;

		public ExportImportOptionsSite()
		{
			// Empty, not null, so a default instance can be looped over without a null check.
			SvcOptions = new SiteServiceOptions[0];
		}

		public ExportImportOptionsSite(string SiteName, string SiteFolderLocation,
									   SiteServiceOptions[] SvcOptions, bool WithAllUsers)
		{
			this.SvcOptions = SvcOptions;
			this.SiteName = SiteName;
			this.SiteFolderLocation = SiteFolderLocation;
			this.WithAllUsers = WithAllUsers;
			this.WithAllServices = WithAllServices;
		}
	}
}
