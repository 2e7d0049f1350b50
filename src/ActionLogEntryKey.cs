using System;

namespace Minonex.WVH
{
	/// <summary>
	/// Key class for any Action Log Entry e.g provision SubDomain,
	/// remove user etc.
	/// </summary>
	[Serializable]
	public class ActionLogEntryKey : Key
	{
		/// <summary>
		/// Default constructor.
		/// </summary>
		public ActionLogEntryKey()
		{
		}
		
		/// <summary>
		/// Constructs ActionLogEntryKey with an ID.
		/// </summary>
		/// <param name="id">
		/// ActionLogEntryKey ID.
		/// </param>
		public ActionLogEntryKey( Int32 id ) : base( id )
		{
		}
		
		/// <summary>
		/// Constructor for ActionLogEntryKey.
		/// </summary>
		/// <param name="key">
		/// ActionLogEntryKey object.
		/// </param>
		public ActionLogEntryKey( Key key ) : base( key )
		{
		}

		/// <summary>
		/// Returns primary key of the Action Log table.
		/// </summary>
		/// <returns>Primary key of ActionLog table.</returns>
		public override string getPrimaryKey()
		{
			// Uses the data class constant, so the key and the record always name the same column.
			return ActionLogEntryData.PRIMARY_KEY;
		}

		/// <summary>
		/// Returns name of the Action Log table.
		/// </summary>
		/// <returns>Name of ActionLog Table.</returns>
		public override string getTableName()
		{
			// Keys have no view; lookups by key use the base table.
			return ActionLogEntryData.TABLE_NAME;
		}
	}
}
