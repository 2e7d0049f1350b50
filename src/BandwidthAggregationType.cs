/*
 * Lists bandwidth aggregation choices; SitesAndResellers is 3, the bitwise OR of Sites (1) and
 * Resellers (2).
 */
using System;

namespace Minonex.WVH
{
	[Serializable]
	public enum BandwidthAggregationType : int
	{
		None = 0,
		Sites = 1,
		Resellers = 2,
		SitesAndResellers = 3,
	}
}
