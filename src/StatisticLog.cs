/*
 * Represents one row of StatisticLog in the statistics database, with TStamp and MonitorName
 * marked ViewAttribute; its IDs are plain ints rather than key objects.
 */
using System;
using System.Data;
using System.Collections;

using Minonex.Lib.WVH;

namespace Minonex.WVH
{
    /// <summary>
    /// Data class for StatisticLog
    /// Use this class to represent information stored in the table "StatisticLog"
    /// </summary>
    [Serializable]
    public class StatisticLog : Data
    {
        public static string PRIMARY_KEY = "StatID";
		public static string TABLE_NAME = "Minonex_Statistic.dbo.StatisticLog";
		public static string VIEW_NAME = "Minonex_Statistic.dbo.StatisticLogView";
        /// <summary>
        /// An int, where most record classes here use a key object for the primary key.
        /// </summary>
        public int StatID;
        [ViewAttribute]
        public DateTime TStamp;
        public int OUID;
        public int ResourceID;
        /// <summary>
        /// StatisticValue, CumulativeValue and DiffValue are Int64, the same width as StatisticMap
        /// values, so they can exceed the int range of the ID fields.
        /// </summary>
        public Int64 StatisticValue;
        public Int64 CumulativeValue;
        public Int64 DiffValue;
		public int TimeBitField;
		public int StatsCounter;
		public int StatisticInstanceID;
		public int ServiceComponentID;
		[ViewAttribute]
		public string MonitorName;
		

        public StatisticLog ( System.Collections.IDictionary dict )
            : base( dict )
        {
        }

        public StatisticLog ( System.Data.IDataReader rdr )
            : base( rdr )
        {
        }

        /// <summary>
        /// Sets six counters to 0 after the base constructor runs; StatID, OUID,
        /// StatisticInstanceID and ServiceComponentID are not touched here.
        /// </summary>
        public StatisticLog ()
        {
			ResourceID		= 0;
			StatisticValue	= 0;
			CumulativeValue = 0;
			DiffValue		= 0;
			TimeBitField	= 0;
			StatsCounter	= 0;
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
    } // end of class StatisticLog
}
