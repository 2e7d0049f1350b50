/*
 * Pairs an array of capacity records with a separately set count.
 */
using System;
using System.Xml.Serialization;

namespace Minonex.ResourceManager
{
	[Serializable()]
		public class CapacityDataList
	{
		public CapacityData[] items;
		public int totalCount;

		public CapacityDataList()
		{}

	};
}
