/*
 * Pairs an array of skin rows with a separate count field.
 */
using System;

namespace Minonex.WVH
{
	[Serializable()]
	public class SkinsList
	{
		public SkinsData[] entries;
		public int totalCount;

		public SkinsList() : base()
		{
		
		}
	}
}
