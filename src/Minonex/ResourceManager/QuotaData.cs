/*
 * Defines quota records and a comparer for them. QuotaData keeps limit, usage and allocation as
 * boxed objects so each may be null. Its copy constructor lets ResourceQuotaData and
 * CapacityQuotaData be built from a plain QuotaData before they add their own owner id and nested
 * owner object. QuotaDataComparer orders QuotaData items by quota type id for non-generic sorting.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using Minonex.Lib.WVH;

namespace Minonex.ResourceManager
{
	[Serializable()]
		public class QuotaData
	{

		[SoapElement(DataType="int", IsNullable=true)]
		[DBColumn("Id", false, true, "int" )]
		public Object id;
		[SoapElement(IsNullable=true)]
		[DBColumn("QuotaTypeId", false) ]
		public String quotaTypeId;
		[GUIDValidate]
		[RequiredValidate(5)]
		[SoapElement(IsNullable=true)]
		[DBColumn("QuotaGroupId", false) ]
		public String quotaGroupId;
		[SoapElement(DataType="double", IsNullable=true)]
		[DBColumn("Limit", true, "double") ]
		public Object limit;
		[SoapElement(DataType="double", IsNullable=true)]
			[DBColumn("RealLimit", true, "double" ) ]
		public Object real_limit;
		[SoapElement(DataType="boolean", IsNullable=true)]
			[DBColumn("IsFinite", false, false, false, "bool", 1 )	]
		public Object isFinite;
		[DBColumn("Usage", false, false, false, "double", 0.0 )]
		[SoapElement(DataType="float", IsNullable=true)]
		public Object usage;		
		[SoapElement(DataType="float", IsNullable=true)]
		[DBColumn("Allocated", true, "double" ) ]
		public Object allocated;		
		[SoapElement(DataType="float", IsNullable=true)]
			public Object subAllocated;
		[SoapElement(IsNullable=true)]
		public QuotaTypeData quotaTypeData = new QuotaTypeData();
		[SoapElement(IsNullable=true)]
		public QuotaGroupData quotaGroupData = new QuotaGroupData();

		public QuotaData()
		{}

		/// <summary>
		/// Copies every field except subAllocated, which keeps its null default; the nested type
		/// and group objects are assigned as they are, not rebuilt.
		/// </summary>
		public QuotaData(QuotaData quotaData)
		{
			this.id = quotaData.id;
			this.limit = quotaData.limit;
			this.real_limit = quotaData.real_limit;
			this.isFinite = quotaData.isFinite;
			this.usage  = quotaData.usage;
			this.allocated = quotaData.allocated;
			this.quotaTypeId = quotaData.quotaTypeId;
			this.quotaTypeData = quotaData.quotaTypeData;
			this.quotaGroupId = quotaData.quotaGroupId;
			this.quotaGroupData = quotaData.quotaGroupData;
		}
	};

	public class QuotaDataComparer : IComparer 
	{
		bool isAscending;
		public QuotaDataComparer(bool isAscending)
		{
			this.isAscending = isAscending;
		}
		
		/// <summary>
		/// Both arguments must be QuotaData with a non-null quotaTypeData. Descending multiplies
		/// the type-id comparison by -1, so a result of 1 becomes -1.
		/// </summary>
		public int Compare(Object x, Object y)
		{
			QuotaData qd1 = x as QuotaData;
			QuotaData qd2 = y as QuotaData;
			return qd1.quotaTypeData.id.CompareTo(qd2.quotaTypeData.id)*(isAscending?1:-1);
		}
	}

	[Serializable()]
	public class ResourceQuotaData : QuotaData
	{

		[SoapElement(DataType="int", IsNullable=true)]
			[DBColumn("ResourceId",true,"int")]
		public Object resourceId;
		[SoapElement(IsNullable=true)]
		public ResourceData resourceData = new ResourceData();

		public ResourceQuotaData()
		{}

		/// <summary>
		/// After the base copy, resourceId stays null and resourceData keeps the fresh empty object
		/// from its initializer.
		/// </summary>
		public ResourceQuotaData(QuotaData quotaData)
			:base(quotaData)
		{}
	}

	[Serializable()]
	public class CapacityQuotaData : QuotaData
	{
		[SoapElement(DataType="int", IsNullable=true)]
			[DBColumn("CapacityId",true,"int")]
		public Object capacityId;

		[SoapElement(IsNullable=true)]
		public CapacityData capacityData = new CapacityData();

		public CapacityQuotaData()
		{}

		public CapacityQuotaData(QuotaData quotaData)
			:base(quotaData)
		{}
	}
}
