using System;
using System.Collections;

namespace Minonex.WVH
{
	#region BaseStatisticMap
	/// <summary>
	/// Maps a string id to a StatisticMap; subclasses give the id its meaning.
	/// </summary>
	[Serializable]
	public class BaseStatisticMap 
	{
		#region private variable
		private Hashtable map;
		#endregion

		#region private property
		/// <summary>
		/// Created on first access, so Length is 0 on an empty map rather than failing.
		/// </summary>
		internal Hashtable hashtable
		{
			get
			{
				if(map == null) 
					map = new Hashtable();
				return map;
			}
		}
		#endregion

		#region methods
		public virtual void Add( string key, StatisticMap sMap)
		{
			// A duplicate or null key throws, as Hashtable.Add does.
			hashtable.Add(key, sMap);
		}

		public int Length
		{ 
			get {return hashtable.Count;}
		}

		public ICollection Keys
		{
			get {return hashtable.Keys;}
		}

		/// <summary>
		/// Live view of the values; changes to the map show through it.
		/// </summary>
		public ICollection StatisticMap
		{
			get {return hashtable.Values;}
		}

		/// <summary>
		/// Pairs up with KeysArray by position only while the map is unchanged.
		/// </summary>
		public StatisticMap[] ValueArray()
		{
			ICollection values = hashtable.Values;
			ArrayList vlist = new ArrayList(values);
			return (StatisticMap[])vlist.ToArray(typeof(Minonex.WVH.StatisticMap));
		}

		public String[] KeysArray()
		{
			ICollection keys = hashtable.Keys;
			ArrayList klist = new ArrayList(keys);
			return (String[])klist.ToArray(typeof(String));
		}
		#endregion
	} // end of class BaseStatisticMap

	/// <summary>
	/// It is used to log statistic information for OU Level
	/// </summary>
	[Serializable]
	public class OrgStatisticMap : BaseStatisticMap 
	{
		/// <summary>
		/// Key is the OU id as a string.
		/// </summary>
		public override void Add(string UOID, StatisticMap statisticMap)
		{
			base.Add(UOID, statisticMap);
		}
	} // end of class OrgStatisticMap

	/// <summary>
	/// It is used to log statistic information for server Level
	/// </summary>
	[Serializable]
	public class ServerStatisticMap : BaseStatisticMap 
	{
		/// <summary>
		/// Key is the server id as a string.
		/// </summary>
		public override void Add(string ServerID, StatisticMap statisticMap)
		{
			base.Add(ServerID, statisticMap);
		}
	} // end of class ServerStatisticMap
	#endregion BaseStatisticMap
}
