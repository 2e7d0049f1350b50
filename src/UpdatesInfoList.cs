/*
 * Holds an array of UpdatesInfo items, marked RecurseValidate, plus a separate count field.
 */
using System;

namespace Minonex.WVH
{
	[Serializable()]
	public class UpdatesInfoList
	{
		[Minonex.Lib.WVH.RecurseValidate()]
		public UpdatesInfo[] list;
		public int totalCount;

		public UpdatesInfoList( ) : base()
		{
		
		}
	}
}
