using System.Collections;
using System.Data;
using Minonex.Lib.DataBase;
using Minonex.Lib.WVH;
using Minonex.WVH;
using SqlServerStandIn;
using Xunit;

public class DatabaseTests
{
	[Fact]
	public void InsertThenReadBack()
	{
		SqlServerConnection connection = new SqlServerConnection();
		connection.Open();
		IDbCommand create = connection.CreateCommand();
		create.CommandText = "CREATE TABLE Minonex_WVH_Configuration.dbo.ServiceType (ServiceID int IDENTITY PRIMARY KEY, Name nvarchar(64), DisplayName nvarchar(64), Version nvarchar(16), DisplayVersion nvarchar(16), ServiceStatus bit, ConflictingList nvarchar(256), DependingList nvarchar(256), config ntext)";
		create.ExecuteNonQuery();
		DBManager dbm = new DBManager(connection);
		ServiceData service = new ServiceData();
		service.Name = "web";
		service.Version = "1.0";
		service.DependingList = new string[] { "a", "b" };
		service.config["port"] = 80;
		int id = service.insert(dbm);
		DataSelect select = new DataSelect(ServiceData.TABLE_NAME, new object[] { "ServiceID", id }, typeof(ServiceData));
		dbm.QueueRequests(select);
		dbm.ProcessQueue();
		ServiceData read = (ServiceData)select.result.GetValue(0);
		Assert.Equal("web", read.Name);
		Assert.Equal(80, read.config["port"]);
	}
}
