/*
 * Holds one capacity record as a serializable object. Boxed Object fields let the id, pool and
 * resource numbers be null, and the SoapElement settings give their XML types. The other
 * attributes attach column and validation metadata. Nested pool and quota-group objects start as
 * empty instances, not null.
 */
using System;
using System.Xml.Serialization;
using Minonex.Lib.WVH;

namespace Minonex.ResourceManager
{
	[Serializable()]
		public class CapacityData
	{
		[SoapElement(DataType="int", IsNullable=true)]
		[DBColumn("Id",false,true,"int")]
		public Object id;
		[SoapElement(IsNullable=true)]
		[GUIDValidate]
		[RequiredValidate(5)]
		[DBColumn("QuotaGroupId",false)]
		public String quotaGroupId;
		[SoapElement(DataType="int", IsNullable=true)]
		[DBColumn("PoolId",false,"int")]
		public Object poolId;
		[SoapElement(DataType="int", IsNullable=true)]
		[DBColumn("DebitPoolId",false,"int")]
		public Object debitPoolId;
		[SoapElement(DataType="int", IsNullable=true)]
		[DBColumn("ResourceId",true,"int")]
		public Object resourceId;
		[SoapElement(DataType="int", IsNullable=true)]
		public Object resourceRoleId;
		[SoapElement(IsNullable=true)]
		public String resourceName;
		[SoapElement(IsNullable=true)]
		public String debitPoolName;
		[SoapElement(IsNullable=true)]
		public PoolData poolData = new PoolData();
		[SoapElement(IsNullable=true)]
		public QuotaGroupData quotaGroupData = new QuotaGroupData();
	
		public CapacityData()
		{}

		/// <summary>
		/// Only id is set, boxed from the int; the nested objects keep their empty initial
		/// instances.
		/// </summary>
		public CapacityData(int id)
		{
			this.id = id;
		}
	}
}
