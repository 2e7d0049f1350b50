/*
 * Describes server monitoring as three linked kinds of record, each with a key class and a data
 * class: monitor types belong to a service component, monitor instances point at a type and a
 * service component instance, and log entries point at an instance. Each key gets its column and
 * table name by reading the static fields of its data class, so the names are set in one place.
 * MonitorTypeKey can also be built from a ServiceComponentKey to select by ServiceComponentID. The
 * file ends with plain containers: log entries with a count, and time-stamped statistic values
 * grouped under a from-to range.
 */
using System;
using System.Data;
using System.Collections;

using Minonex.Lib.WVH;

namespace Minonex.WVH
{
    /// <summary>
    /// MonitorType table's primary key
    /// </summary>
    [Serializable]
    public class MonitorTypeKey : Key
    {
        public MonitorTypeKey() {  }

        public MonitorTypeKey(int id)
            : base(id)
        {
        }

        /// <summary>
        /// Copies from any Key through the base constructor; nothing in this constructor checks
        /// which table the key came from.
        /// </summary>
        public MonitorTypeKey(Key key)
            : base(key)
        {
        }

        /// <summary>
        /// Selects types by service component: whereClause holds the column name, then the ID as
        /// text, so component 7 gives { "ServiceComponentID", "7" }; a null sckey throws when its
        /// ID is read.
        /// </summary>
        public MonitorTypeKey(ServiceComponentKey sckey)
        {
            base.whereClause = new string[]
            {
                "ServiceComponentID",
                sckey.ID.ToString()
            };
        }

        public override string getPrimaryKey()
        {
            return MonitorTypeData.PRIMARY_KEY;
        }

        public override string getTableName()
        {
            return MonitorTypeData.TABLE_NAME;
        }
    }

    ///<summary>
    ///Monitor Type Data in monitoring for servers
    ///</summary>
    [Serializable]
    public class MonitorTypeData : Data
    {
        public static string PRIMARY_KEY = "MonitorTypeID";
        public static string TABLE_NAME = "Minonex_WVH_Configuration.dbo.MonitorType";
        /// <summary>
        /// Same string as TABLE_NAME, so getViewName and getTableName return identical names for
        /// this class.
        /// </summary>
        public static string VIEW_NAME = "Minonex_WVH_Configuration.dbo.MonitorType";

        public MonitorTypeKey MonitorTypeID;
        /// <summary>
        /// The column that MonitorTypeKey(ServiceComponentKey) filters on, linking a type to its
        /// service component.
        /// </summary>
        public ServiceComponentKey ServiceComponentID;
        public string Name;
        public string Description;
        public string DisplayName;
        public int TypeStatus;

        public MonitorTypeData(IDictionary dict)
            : base(dict)
        {
        }

        public MonitorTypeData(IDataReader rdr)
            : base(rdr)
        {
        }

        public MonitorTypeData()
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
    } // end of class MonitorTypeData

    // ########################################################################

    /// <summary>
    /// MonitorInstance table's primary key
    /// </summary>
    [Serializable]
    public class MonitorInstanceKey : Key
    {
        public MonitorInstanceKey()
        {
        }

        public MonitorInstanceKey(int id)
            : base(id)
        {
        }

        public MonitorInstanceKey(Key key)
            : base(key)
        {
        }

        public override string getPrimaryKey()
        {
            return MonitorInstanceData.PRIMARY_KEY;
        }

        public override string getTableName()
        {
            return MonitorInstanceData.TABLE_NAME;
        }
    }

    ///<summary>
    ///Monitor Instance Data in monitoring for servers
    ///</summary>
    [Serializable]
    public class MonitorInstanceData : Data
    {
        public static string PRIMARY_KEY = "MonitorInstanceID";
        public static string TABLE_NAME = "Minonex_WVH_Configuration.dbo.MonitorInstance";
        /// <summary>
        /// Differs from TABLE_NAME, unlike in MonitorTypeData; Name below is the only field here
        /// marked ViewAttribute.
        /// </summary>
        public static string VIEW_NAME = "Minonex_WVH_Configuration.dbo.MonitorInstanceView";

        public MonitorInstanceKey MonitorInstanceID;
        /// <summary>
        /// Link from an instance back to its monitor type row.
        /// </summary>
        public MonitorTypeKey MonitorTypeID;
        /// <summary>
        /// Second link, to the service component instance, alongside the link to the monitor type
        /// above.
        /// </summary>
        public ServiceComponentInstanceKey ServiceComponentInstanceID;
        public int InstanceStatus;
        [ViewAttribute]
        public string Name;

        public MonitorInstanceData(IDictionary dict)
            : base(dict)
        {
        }

        public MonitorInstanceData(IDataReader rdr)
            : base(rdr)
        {
        }

        public MonitorInstanceData()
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
    } // end of class MonitorInstanceData

    // ########################################################################

    /// <summary>
    /// MonitorLog table's primary key
    /// </summary>
    [Serializable]
    public class MonitorLogKey : Key
    {
        public MonitorLogKey()
        {
        }

        public MonitorLogKey(int id)
            : base(id)
        {
        }

        public MonitorLogKey(Key key)
            : base(key)
        {
        }

        public override string getPrimaryKey()
        {
            return MonitorLogData.PRIMARY_KEY;
        }

        public override string getTableName()
        {
            return MonitorLogData.TABLE_NAME;
        }
    }

    ///<summary>
    ///Monitor Log Data in monitoring for servers
    ///</summary>
    [Serializable]
    public class MonitorLogData : Data
    {
        public static string PRIMARY_KEY = "MonitorLogID";
        public static string TABLE_NAME = "Minonex_WVH_Configuration.dbo.MonitorLog";
        public static string VIEW_NAME = "Minonex_WVH_Configuration.dbo.MonitorLogView";

        public MonitorLogKey MonitorLogID;
        /// <summary>
        /// Link from each log entry to its monitor instance, completing the chain from log to
        /// instance to type to service component.
        /// </summary>
        public MonitorInstanceKey MonitorInstanceID;
        public int LogStatus;
        /// <summary>
        /// LogTime and every field after it carry ViewAttribute, leaving MonitorLogID,
        /// MonitorInstanceID and LogStatus as the only unmarked fields.
        /// </summary>
        [ViewAttribute]
        public DateTime LogTime;
        [ViewAttribute]
        public string ServiceComponentName;
        [ViewAttribute]
        public string ServiceComponentDisplayName;
        [ViewAttribute]
        public string ServiceComponentVersion;
        [ViewAttribute]
        public string Name;
        [ViewAttribute]
        public string DisplayName;
        [ViewAttribute]
        public int ResourceID;
        [ViewAttribute]
        public string ServerName;

        public MonitorLogData(IDictionary dict)
            : base(dict)
        {
        }

        public MonitorLogData(IDataReader rdr)
            : base(rdr)
        {
        }

        public MonitorLogData()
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
    } // end of class MonitorLogData

    /// <summary>
    /// totalCount is a separate field, so nothing here makes it equal monitorlogs.Length.
    /// </summary>
    [Serializable]
    public class MonitorLogDataList
    {
        public MonitorLogData[] monitorlogs;
        public int totalCount;
    }

    /// <summary>
    /// Interface for the historical statistics information
    /// </summary>
	[Serializable] 
	public class HistoricalStatisticItem
	{
		/// <summary>
		/// Int64, the same width as the statistic values in StatisticLog and StatisticMap.
		/// </summary>
		public Int64 StatisticValue;
		/// <summary>
		/// Each item keeps only a from time; the to time exists once, on HistoricalStatisticList.
		/// </summary>
		public DateTime from;
	}

	[Serializable] 
	public class HistoricalStatisticList
	{
		/// <summary>
		/// Bounds the list as a whole; both fields are declared on one line.
		/// </summary>
		public DateTime from, to;
		public HistoricalStatisticItem[] stats;
	}
}
