/*
 * Row type for the custom database tools table. The three static names tell the Data base class
 * which key column, table and view to use. The three constructors pass a dictionary, a data reader
 * or nothing to that base.
 */
using System;
using System.Collections;
using System.Data;

namespace Minonex.WVH
{
	[Serializable()]
	public class DatabaseToolsData : Data
	{
		static public string PRIMARY_KEY = "ID";
		static public string TABLE_NAME = "Minonex_WVH_Configuration.dbo.CustomDBTools";
		static public string VIEW_NAME = "Minonex_WVH_Configuration.dbo.CustomDBTools";
		
		public DatabaseToolsKey  ID;
		public string ToolName;
		public string ToolType;
		public string Target;
		public string Helptarget;
		public int SystemGenerated;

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
		
		public DatabaseToolsData( IDictionary dict ):
			base( dict )
		{
		}

		public DatabaseToolsData():base()
		{
		}
		
		public DatabaseToolsData( IDataReader rdr ) : base( rdr )
		{
		}
	}
}
