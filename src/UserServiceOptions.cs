/*
 * Per-service options held in ExportImportOptionsUser.SvcOptions, with service, version and flags.
 */
using System;

namespace Minonex.WVH
{
	[Serializable]
	public class UserServiceOptions
	{
		public string ServiceName;
		public string ServiceVersion;
		public bool ConfigOnly;
		public bool WithAllServices;
	}
}
