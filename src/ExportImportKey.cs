/*
 * Identifies an ExportImport row by ID, reading its column and table name from ExportImportData's
 * static fields so both classes agree.
 */
using System;

namespace Minonex.WVH
{
	/// <summary>
	///  Export Key - OU_Name, OU_ID, and Export Type
	/// </summary>
	[Serializable]
	public class ExportImportKey : Key
	{
		public ExportImportKey ()
		{
		}

		public ExportImportKey ( int id ) : base ( id )
		{
		}

		public ExportImportKey ( Key key ) : base ( key )
		{
		}

		public override string getPrimaryKey()
		{
			return ExportImportData.PRIMARY_KEY;
		}

		public override string getTableName()
		{
			return ExportImportData.TABLE_NAME;
		}
	}
}
