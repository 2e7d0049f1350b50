/*
 * Pairs an array of database tool rows with a separate count field.
 */
using System;

namespace Minonex.WVH
{
	[Serializable()]
	public class DatabaseToolsList
	{
		public DatabaseToolsData[] entries;
		public int totalCount;

		public DatabaseToolsList() : base()
		{
		
		}
	}
}
