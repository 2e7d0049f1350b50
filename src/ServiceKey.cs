/*
 * Key that finds a service type row either by numeric id or by a where clause on Name and Version.
 * The where clause can be built from the two strings directly or from a virtual service's or
 * service type's record.
 */
using System;
using Minonex.Lib.WVH;


namespace Minonex.WVH
{
	[Serializable]
	public class ServiceKey : Key
	{
		public ServiceKey() { }

		public ServiceKey(int id): base(id) { }

		public ServiceKey(Key key) : base(key) { }

		public ServiceKey(string name, string version) 
		{
			whereClause = new string[] {"Name", name, "Version", version};
		}

		public ServiceKey(VirtualServiceData data) : this(data.ServiceName, data.ServiceVersion) {}
		public ServiceKey(ServiceData data) : this(data.Name, data.Version) {}

		public override string getPrimaryKey() 
		{
			return ServiceData.PRIMARY_KEY;
		}
		public override string getTableName() 
		{
			return ServiceData.TABLE_NAME;
		}

	}
}
