/*
 * Typed key for powertool type rows; it takes its key column and table name from PowertoolsData,
 * so both stay in step.
 */
using System;
using System.Web.Services;

namespace Minonex.WVH
{
	/// <summary>
	/// Powertool Key
	/// </summary>
	[Serializable()]
	public class PowertoolsKey : Key
	{
		public PowertoolsKey()
		{
		}

		public PowertoolsKey( int id )
			: base( id )
		{
		}

		public PowertoolsKey( Key key )
			: base( key )
		{
		}

		public override string getPrimaryKey()
		{
			return PowertoolsData.PRIMARY_KEY;
		}

		public override string getTableName()
		{
			return PowertoolsData.TABLE_NAME;
		}
	}
}
