/*
 * Defines the key and record for StatisticInstance rows in the statistics database. The key can be
 * built from an ID, another Key or a monitor name, and the name form both filters on MonitorName
 * and keeps the name on the key. Unlike the monitor and template records, this record holds its
 * IDs as plain ints rather than key objects.
 */
using System;
using System.Data;
using System.Collections;

namespace Minonex.WVH
{
    /// <summary>
    /// Key class for StatisticInstance
    /// </summary>
    [Serializable]
    public class StatisticInstanceKey : Key 
    {
        /// <summary>
        /// Set only by the name constructor; the other constructors here leave it null.
        /// </summary>
        public string MonitorName;

        public StatisticInstanceKey()
        {
        }
        
        public StatisticInstanceKey(int id) : base(id)
        {
        }
        
        public StatisticInstanceKey(Key key) : base(key)
        {
        }
        
		public StatisticInstanceKey(string name) 
		{
			// whereClause holds the column, then the value, so "cpu" gives { "MonitorName", "cpu"
			// }; name goes in as given, null included.
			base.whereClause = new string[] {
												"MonitorName",
												name};
			MonitorName = name;			
			
		}

        public override string getPrimaryKey()
        {
            return StatisticInstanceData.PRIMARY_KEY;
        }

        public override string getTableName()
        {
            return StatisticInstanceData.TABLE_NAME;
        }
    }
    
    /// <summary>
    /// Data class for StatisticInstance
    /// Use this class to represent information stored in the table "StatisticInstance"
    /// </summary>
    [Serializable]
    public class StatisticInstanceData : Data
    {
        public static string PRIMARY_KEY = "StatisticInstanceID";
        /// <summary>
        /// In Minonex_Statistic, not the configuration database that the monitor and template
        /// tables use.
        /// </summary>
        public static string TABLE_NAME = "Minonex_Statistic.dbo.StatisticInstance";
        public static string VIEW_NAME = "Minonex_Statistic.dbo.StatisticInstanceView";
        public int StatisticInstanceID;
		public int ServiceComponentID;
		public string MonitorName;
		public string MonitorDisplayName;
		public string MonitorDisplayUnits;
		public Int64 MonitorInterval;
		public int MonitorIntervalUnit;
		public int MonitorType;
		public Int64 MaxValue;
		public Int64 MaxDiff;
		public int MonitorLevel;
		public int IsEnabled;

        public StatisticInstanceData ( System.Collections.IDictionary dict )
            : base( dict )
        {
        }

        public StatisticInstanceData ( System.Data.IDataReader rdr )
            : base( rdr )
        {
        }

        public StatisticInstanceData ()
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
    } // end of class StatisticInstanceData
}
