using System;
using Minonex.Lib.WVH;

namespace Minonex.WVH
{
	/// <summary>
	/// Holds data for Action Log entry e.g SubDomain Provisioning, 
	/// User removal.
	/// </summary>
	[Serializable]
	public class ActionLogEntryData : Data
	{
		/// <summary>
		/// This table's key column is plain "ID", unlike most tables here that use TableNameID.
		/// </summary>
		public static string PRIMARY_KEY = "ID";
		public static string TABLE_NAME = "Minonex_WVH_Configuration.dbo.ActionLog";
		/// <summary>
		/// The search view adds the localised message columns below.
		/// </summary>
		public static string VIEW_NAME = "Minonex_WVH_Configuration.dbo.SearchActionLogView";

		public ActionLogEntryKey	ID;
		/// <summary>
		/// Entries form a tree: ParentID is the entry directly above this one.
		/// </summary>
		public ActionLogEntryKey	ParentID;
		/// <summary>
		/// RootID points at the top entry of the same tree.
		/// </summary>
		public ActionLogEntryKey	RootID;
		public String				UserName;
		public String				Description;
		/// <summary>
		/// Numeric severity level.
		/// </summary>
		public Int32				LogLevel;
		public String				Exception;
		public String				Input;
		public String				Output;
		/// <summary>
		/// Groups entries that were written within one transaction.
		/// </summary>
		public Guid					TransactionID;
		public DateTime				StartTime;
		public DateTime				EndTime;
		/// <summary>
		/// OU on whose behalf the action ran; WorkingOUID is the OU that was acted upon.
		/// </summary>
		public OUKey				OUID;
		public OUKey				WorkingOUID;

		/// <summary>
		/// Locale, MsgID and MsgStr come only from the view and are not written back.
		/// </summary>
		[ViewAttribute]
		public String			Locale;
		[ViewAttribute]
		public String			MsgID;
		[ViewAttribute]
		public String			MsgStr;

		public ActionLogEntryData(System.Collections.IDictionary dict)
			: base(dict)
		{
		}

		public ActionLogEntryData(System.Data.IDataReader rdr)
			: base(rdr)
		{
		}

		public ActionLogEntryData()
		{
		}

		/// <summary>
		/// Returns primary key of the ActionLog Table.
		/// </summary>
		/// <returns>Primary key of ActionLog Table.</returns>
		public override string getPrimaryKey()
		{
			return PRIMARY_KEY;
		}

		/// <summary>
		/// Returns name of the ActionLog Table.
		/// </summary>
		/// <returns>Name of ActionLog Table.</returns>
		public override string getTableName()
		{
			return TABLE_NAME;
		}

		/// <summary>
		/// Returns view name for the ActionLog Table.
		/// </summary>
		/// <returns>View Name of ActionLog Table.</returns>
		public override string getViewName()
		{
			return VIEW_NAME;
		}
	}
}
