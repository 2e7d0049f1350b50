/*
 * Represents one row of the SystemServerPlugin table, which links a plug-in to a system server
 * through SystemServerID and to a service through ServiceID. The fields marked ViewAttribute carry
 * server and service details alongside the row. Version is held twice: as display text and as
 * separate major and minor numbers.
 */
using System;
using Minonex.Lib.WVH;

namespace Minonex.WVH
{
    /// <summary>
    /// Represents additional information about
    /// a server plug-in type. Each server support
    /// various types of plugins, such as Site Plugin
    /// Server Type or User Plugin Server type.
    /// </summary>
    [Serializable]
    public class SystemServerPluginData : Data
    {	
        public static string PRIMARY_KEY = "SystemServerPluginID";
        public static string TABLE_NAME = "Minonex_WVH_Configuration.dbo.SystemServerPlugin";
        public static string VIEW_NAME = "Minonex_WVH_Configuration.dbo.SystemServerPluginView";
		
        /// <summary>
        /// Typed as a key object, unlike the int IDs of the statistics records.
        /// </summary>
        public SystemServerPluginKey SystemServerPluginID;
        public SystemServerKey SystemServerID;
		
		public string Name;
		public string DisplayName;
		public string Type;
		public string DisplayVersion;	
		/// <summary>
		/// Compare these as numbers: for 2.9 and 2.10, MinorVersion 10 is above 9, while the
		/// strings "2.10" and "2.9" sort the other way.
		/// </summary>
		public int MajorVersion;
		public int MinorVersion;
		
		public ServiceKey ServiceID;

        [ViewAttribute]
        public string ServerName;
        [ViewAttribute]
        public string ServerDisplayVersion;
        [ViewAttribute]
        public string ServerExternalName;
        [ViewAttribute]
        public bool ServerIsEnabled;
        [ViewAttribute]
        public int ServerMajorVersion;
        [ViewAttribute]
        public int ServerMinorVersion;

        /// <summary>
        /// A bool despite its name, so it holds only two states.
        /// </summary>
        [ViewAttribute]
        public bool ServiceStatus;
        [ViewAttribute]
        public string ServiceName;
        [ViewAttribute]
        public string ServiceVersion;
		[ViewAttribute]
		public string ServiceDisplayName;

        public SystemServerPluginData(System.Collections.IDictionary dict)
            : base(dict)
        {
        }

        public SystemServerPluginData(System.Data.IDataReader rdr)
            : base(rdr)
        {
        }

        public SystemServerPluginData()
        {
        }

        public override string getPrimaryKey()
        {
            return PRIMARY_KEY;
        }

        public override string getTableName()
        {
            return TABLE_NAME;
        }

        public override string getViewName()
        {
            return VIEW_NAME;
        }
    } // end of class SystemServerPluginData
} // namespace Minonex.WVH
