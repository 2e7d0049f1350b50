/*
 * Per-service options held in ExportImportOptionsSite.SvcOptions, naming service, version, pool
 * and server.
 */
using System;

namespace Minonex.WVH
{
	[Serializable]
	public class SiteServiceOptions
	{
		public string ServiceName;
		public string ServiceVersion;
		public bool ConfigOnly;
        public int PoolID;
		public string Server;
	}
}
