/*
 * Maps statistic names to Int64 values in a Hashtable created on first use, and returns the names
 * and values as typed arrays.
 */
using System;
using System.Collections;

namespace Minonex.WVH
{
	#region StatisticMap
	[Serializable]
	public class StatisticMap 
	{
		#region private variable
		private Hashtable statMap;
		#endregion

		#region private property
		internal Hashtable hashtable
		{
			get
			{
				if(statMap == null) 
					statMap = new Hashtable();
				return statMap;
			}
		}
		#endregion

		#region methods
		public void Add( string StatisticName, Int64 StatisticValue)
		{
			// Hashtable.Add throws on a name already present or on a null name.
			hashtable.Add(StatisticName, StatisticValue);
		}

		/// <summary>
		/// Values come out in the table's own order, which Hashtable does not define.
		/// </summary>
		public Int64[] ValueArray()
		{
			ICollection values = hashtable.Values;
			ArrayList vlist = new ArrayList(values);
			return (Int64[])vlist.ToArray(typeof(Int64));
		}

		public String[] KeysArray()
		{
			ICollection keys = hashtable.Keys;
			ArrayList klist = new ArrayList(keys);
			return (String[])klist.ToArray(typeof(String));
		}
		#endregion
	} // end of class StatisticMap


	#endregion StatisticMap

}
