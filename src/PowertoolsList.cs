/*
 * Pairs an array of powertool type rows with a separate count field.
 */
using System;

namespace Minonex.WVH
{
	[Serializable()]
	public class PowertoolsList
	{
		public PowertoolsData[] entries;
		public int totalCount;

		public PowertoolsList() : base()
		{
		
		}

	}
}
