/*
 * Row type for the powertool type table, keyed on TypeID. Its overrides give the Data base class
 * the key column, table and view names, and its constructors pass a dictionary or data reader to
 * that base.
 */
using System;
using System.Collections;
using System.Data;

namespace Minonex.WVH
{
	[Serializable()]
	public class PowertoolsData : Data
	{
		static public string PRIMARY_KEY = "TypeID";
		static public string TABLE_NAME = "Minonex_WVH_Configuration.dbo.PowertoolType";
		static public string VIEW_NAME = "Minonex_WVH_Configuration.dbo.PowertoolType";
		
		public PowertoolsKey  TypeID;
		public string Name;
		public string Version;
		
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
		
		public PowertoolsData( IDictionary dict ):
			base( dict )
		{
		}

		public PowertoolsData():base()
		{
		}
		
		public PowertoolsData( IDataReader rdr ) : base( rdr )
		{
		}
	}
}
