/*
 * Bundles an array of action log entries with a separate integer total count.
 */
using System;

namespace Minonex.WVH
{
	[Serializable]
	public class ActionLogList 
	{
		[Minonex.Lib.WVH.RecurseValidate]
			public ActionLogEntryData[] entries;
		public Int32 totalCount;
	}
}
