/*
 * Row type for the skin settings table, with name, OUID and SystemGenerated columns. Its overrides
 * give the Data base class the ID key, table and view names, and its constructors forward a
 * dictionary or reader to it.
 */
using System;
using System.Collections;
using System.Data;

namespace Minonex.WVH
{
	[Serializable()]
	public class SkinsData : Data
	{
		static public string PRIMARY_KEY = "ID";
		static public string TABLE_NAME = "Minonex_WVH_Configuration.dbo.SkinSettings";
		static public string VIEW_NAME = "Minonex_WVH_Configuration.dbo.SkinSettings";
		public SkinsKey ID;
		public string SkinName;
		public int OUID;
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
		
		public SkinsData( IDictionary dict ):
			base( dict )
		{
		}

		public SkinsData():base()
		{
		}
		
		public SkinsData( IDataReader rdr ) : base( rdr )
		{
		}
	}// end class
}// end namespace
