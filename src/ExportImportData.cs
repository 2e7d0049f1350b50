using System;
using System.Collections;

namespace Minonex.WVH
{
	#region METHOD LEVEL COMMENTS HIDDEN
	/// <summary>
	/// Contains information on the export refer to the ExportImport Table
	/// </summary>
	#endregion METHOD LEVEL COMMENTS HIDDEN
	[Serializable]
	public class ExportImportData : Data
	{
		/// <summary>
		/// Each row records one export: who ran it, from which OU, and where it was written.
		/// </summary>
		public static string PRIMARY_KEY = "ID";
		public static string TABLE_NAME = "Minonex_WVH_Configuration.dbo.ExportImport";
		/// <summary>
		/// No separate view, so reads use the table.
		/// </summary>
		public static string VIEW_NAME = "Minonex_WVH_Configuration.dbo.ExportImport";

		#region ExportImport Data

		public ExportImportKey ID;
		public string OUName;
		public string Type;
		/// <summary>
		/// Stored as an int id, not as a name.
		/// </summary>
		public int ExportedBy;
		public string Description;
		public string Parent;
		public string Location;
		public DateTime DateTimeOfExport;
		
		#endregion ExportImport Data

		public ExportImportData(IDictionary dict)
			: base(dict)
		{
		}

		public ExportImportData(System.Data.IDataReader rdr)
			: base(rdr)
		{
		}

		public ExportImportData()
		{
		}

		/// <summary>
		/// Returns primary key of the ExportImport Table.
		/// </summary>
		/// <returns>Primary key of ExportImport Table.</returns>
		public override string getPrimaryKey()
		{
			return PRIMARY_KEY;
		}

		/// <summary>
		/// Returns name of the ExportImport Table.
		/// </summary>
		/// <returns>Name of ExportImport Table.</returns>
		public override string getTableName()
		{
			return TABLE_NAME;
		}

		/// <summary>
		/// Returns view name for the ExportImport Table.
		/// </summary>
		/// <returns>View Name of ExportImport Table.</returns>
		public override string getViewName()
		{
			return VIEW_NAME;
		}
	}
}
