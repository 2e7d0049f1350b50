/*
 * Typed key for database tool rows. Its overrides read the key column and table name from
 * DatabaseToolsData, so changing them there also changes this key.
 */
using System;
using System.Web.Services;

namespace Minonex.WVH
{
	/// <summary>
	/// Database Tools Key
	/// </summary>
	[Serializable()]
	public class DatabaseToolsKey : Key
	{
		public DatabaseToolsKey()
		{
		}

		public DatabaseToolsKey( int id )
			: base( id )
		{
		}

		public DatabaseToolsKey( Key key )
			: base( key )
		{
		}

		public override string getPrimaryKey()
		{
			return DatabaseToolsData.PRIMARY_KEY;
		}

		public override string getTableName()
		{
			return DatabaseToolsData.TABLE_NAME;
		}
	}
}
