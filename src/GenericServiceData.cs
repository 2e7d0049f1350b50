/*
 * Base record for service-level data such as virtual services and their users, carrying the parent
 * service's name, version, display strings and dependency lists. Through IDepComparable it can be
 * passed to DependencySort and ordered by service name.
 */
using System;
using System.Data;
using System.Collections;

using Minonex.WVH;
using Minonex.Lib.WVH;

namespace Minonex.WVH
{
	[Serializable]
	public abstract class GenericServiceData : ConfigData, IDepComparable
	{
		[ViewAttribute]
		public string ServiceName;
		[ViewAttribute]
		public string ServiceVersion;
		[ViewAttribute]
		public string ServiceDisplayName;
		[ViewAttribute]
		public string ServiceDisplayVersion;
		[ViewAttribute]
		public string[] DependingList;
		[ViewAttribute]
		public string[] ConflictingList;


		public GenericServiceData() { }
		public GenericServiceData(IDictionary dict) : base(dict) { }
		public GenericServiceData(IDataReader rdr) : base(rdr) { }

		#region IDepComparable Members

		string[] Minonex.WVH.IDepComparable.Dependencies
		{
			get { return this.DependingList; }
		}

		/// <summary>
		/// Keyed by ServiceName, so two records of the same service collapse into one entry when
		/// sorted together.
		/// </summary>
		string Minonex.WVH.IDepComparable.DepName
		{
			get { return this.ServiceName; }
		}

		#endregion
	}

}
