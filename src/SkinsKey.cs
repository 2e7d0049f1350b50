/*
 * Typed key for skin rows. Its table name comes from SkinsData, while its key column name is read
 * from DatabaseToolsData.PRIMARY_KEY.
 */
using System;
using System.Web.Services;

namespace Minonex.WVH
{
	/// <summary>
	/// Skins Key
	/// </summary>
	[Serializable()]
	public class SkinsKey : Key
	{
		public SkinsKey()
		{
		}

		public SkinsKey( int id )
			: base( id )
		{
		}

		public SkinsKey( Key key )
			: base( key )
		{
		}

		public override string getPrimaryKey()
		{
			return DatabaseToolsData.PRIMARY_KEY;
		}

		public override string getTableName()
		{
			return SkinsData.TABLE_NAME;
		}
	}
}
