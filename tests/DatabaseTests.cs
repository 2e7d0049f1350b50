/*
 * Saves and loads data objects through DBManager on a new connection for each test. The
 * constructor opens the connection, creates the service table and builds the manager, and each
 * test adds any other tables it needs. Queued requests (insertQ, QueueRequests) do nothing until
 * ProcessQueue runs them as one batch. That batch is where keys named through other keys get their
 * IDs, and where a failed lookup undoes the inserts queued with it.
 */
using System;
using System.Collections;
using System.Data;
using Minonex.Lib.DataBase;
using Minonex.WVH;
using SqlServerStandIn;
using Xunit;

// The data objects saved and loaded through DBManager, on the SQL Server stand-in. Each test
// creates the tables it uses as the product database has them.
public class DatabaseTests
{
	/// <summary>
	/// ServiceID is an IDENTITY column, so IDs count from 1 in insert order; the tests below rely
	/// on that.
	/// </summary>
	const string ServiceTable = "CREATE TABLE Minonex_WVH_Configuration.dbo.ServiceType (ServiceID int IDENTITY PRIMARY KEY, "
		+ "Name nvarchar(64), DisplayName nvarchar(64), Version nvarchar(16), DisplayVersion nvarchar(16), "
		+ "ServiceStatus bit, ConflictingList nvarchar(256), DependingList nvarchar(256), config ntext)";

	DBManager dbm;
	SqlServerConnection connection = new SqlServerConnection();

	/// <summary>
	/// xUnit creates a new instance for each test, so every test gets its own connection and
	/// manager.
	/// </summary>
	public DatabaseTests()
	{
		connection.Open();
		Run(ServiceTable);
		dbm = new DBManager(connection);
	}

	void Run(string sql)
	{
		IDbCommand command = connection.CreateCommand();
		command.CommandText = sql;
		command.ExecuteNonQuery();
	}

	ServiceData Service(string name, string version)
	{
		ServiceData service = new ServiceData();
		service.Name = name;
		service.Version = version;
		return service;
	}

	Array Select(string table, object[] where, Type type, int offset)
	{
		DataSelect select = new DataSelect(table, where, type);
		// offset skips that many rows before the result is returned.
		select.offset = offset;
		dbm.QueueRequests(select);
		dbm.ProcessQueue();
		return select.result;
	}

	[Fact]
	public void InsertThenReadBack()
	{
		ServiceData service = Service("web", "1.0");
		service.ServiceStatus = true;
		service.DependingList = new string[] { "dns", "mail" };
		service.config["port"] = 80;
		// insert runs at once, returns the new identity and stores it in the object's key as well.
		int id = service.insert(dbm);

		Assert.Equal(id, service.ServiceID.ID);
		ServiceData read = (ServiceData)Select(ServiceData.TABLE_NAME, new object[] { "ServiceID", id }, typeof(ServiceData), 0).GetValue(0);
		Assert.Equal("web", read.Name);
		Assert.True(read.ServiceStatus);
		Assert.Equal(new string[] { "dns", "mail" }, read.DependingList);
		Assert.Null(read.ConflictingList);
		Assert.Equal(80, read.config["port"]);
		// The list and the config come back in their original form, and a column never set reads
		// as null.
		Assert.False(read.config.IsDirty);
	}

	[Fact]
	public void ViewDirectoryAndNullDoNotSaveFieldsAreNotWritten()
	{
		// The table has no column for OUName and ADPath (view), Password, Company ... (directory
		// only) or EPassword, so the insert fails if any of them is written.
		Run("CREATE TABLE Minonex_WVH_Configuration.dbo.\"User\" (UserID int IDENTITY PRIMARY KEY, OUID int, UserName nvarchar(128), "
			+ "IsAdmin bit, IsPersistent bit, Role int, Enabled bit, FirstName nvarchar(64), LastName nvarchar(64), FullName nvarchar(128), "
			+ "Email nvarchar(256), distinguishedName nvarchar(256), sAMAccountName nvarchar(64), UserDetails ntext)");
		UserData user = new UserData();
		user.UserName = "bob";
		user.Password = "secret";
		user.Company = "Example";
		user.OUName = "sales";
		user.FirstName = "Bob";

		Assert.True(user.insert(dbm) > 0);
		user.EPassword = "hash";
		// Setting EPassword makes the second insert name a column that the table lacks, so it
		// throws.
		Assert.ThrowsAny<Exception>(() => user.insert(dbm));
	}

	[Fact]
	public void SetUpdatesTheRowOfThePrimaryKey()
	{
		ServiceData web = Service("web", "1.0");
		web.insert(dbm);
		Service("mail", "1.0").insert(dbm);
		web.DisplayName = "Web server";
		// set writes back by primary key, so only web's row gets the new display name.
		web.set(dbm);

		ServiceData[] rows = (ServiceData[])Select(ServiceData.TABLE_NAME, new object[] { "DisplayName", "Web server" }, typeof(ServiceData), 0);
		Assert.Single(rows);
		Assert.Equal(web.ServiceID.ID, rows[0].ServiceID.ID);
	}

	[Fact]
	public void UpdateWithAStaleTimestampFails()
	{
		Run("CREATE TABLE Minonex_WVH_Configuration.dbo.OU (OUID int IDENTITY PRIMARY KEY, Type nvarchar(16), Name nvarchar(64), "
			+ "DisplayName nvarchar(128), ShortName nvarchar(64), ADPath nvarchar(256), SuspendCount int, EnableServices bit, "
			+ "ContactName nvarchar(64), ContactEmail nvarchar(256), ContactPhone nvarchar(32), AdministrativeAccess bit, "
			+ "EnableDNSAccess bit, CustomField1 nvarchar(250), CustomField2 nvarchar(250), ParentOUID int, RoleID int, ObjectTimestamp timestamp)");
		OUData ou = new OUData();
		ou.Name = "example.com";
		ou.insert(dbm);
		Run("UPDATE Minonex_WVH_Configuration.dbo.OU SET ObjectTimestamp = X'0102'");

		ou.ObjectTimestamp = new byte[] { 1, 1 };
		// The timestamp column acts as an optimistic lock: set fails while the object's value
		// differs from the row's 0102 bytes and succeeds once they agree.
		Assert.Throws<InternalErrorException>(() => ou.set(dbm));
		ou.ObjectTimestamp = new byte[] { 1, 2 };
		ou.set(dbm);
	}

	[Fact]
	public void QueuedInsertGivesItsKeyTheNewID()
	{
		Service("dns", "1.0").insert(dbm);
		ServiceData web = Service("web", "1.0");
		// insertQ only queues the insert and returns a key variable that other keys can be built
		// on; neither knows the ID before ProcessQueue. dns already took ID 1, so web gets 2.
		DBVarKey var = web.insertQ(dbm);
		ServiceKey other = new ServiceKey(var);
		Assert.False(other.isIDSet());

		dbm.ProcessQueue();
		Assert.Equal(2, other.ID);
		Assert.Equal(2, web.ServiceID.ID);
	}

	[Fact]
	public void KeyByNameIsResolvedInTheSameBatch()
	{
		Run("CREATE TABLE Minonex_WVH_Configuration.dbo.ServiceComponentType (ServiceComponentID int IDENTITY PRIMARY KEY, ServiceID int, "
			+ "Name nvarchar(64), DisplayName nvarchar(64), Version nvarchar(16), DisplayVersion nvarchar(16), IsStartable bit, "
			+ "IsConfigurable bit, IsRemotelyManagable bit, IsMandatory bit, ConflictingList nvarchar(256), DependingList nvarchar(256), "
			+ "QuotaGroupID nvarchar(64), config ntext)");
		Service("dns", "1.0").insert(dbm);
		int serviceID = Service("web", "2.0").insert(dbm);
		ServiceComponentData component = new ServiceComponentData();
		component.Name = "vhost";
		// The component names its service by name and version. That key is looked up in the same
		// batch before the component row is written, so the stored ServiceID is web's.
		component.ServiceID = new ServiceKey("web", "2.0");
		component.insertQ(dbm);
		dbm.ProcessQueue();

		Assert.Equal(serviceID, component.ServiceID.ID);
		Assert.Equal(1, component.ServiceComponentID.ID);
		IDbCommand command = connection.CreateCommand();
		command.CommandText = "SELECT ServiceID FROM Minonex_WVH_Configuration.dbo.ServiceComponentType";
		IDataReader rdr = command.ExecuteReader();
		rdr.Read();
		Assert.Equal(serviceID, rdr.GetValue(0));
	}

	[Fact]
	public void KeyWithNoMatchThrowsAndRollsTheBatchBack()
	{
		Service("web", "1.0").insertQ(dbm);
		// With true, a lookup that matches nothing throws. The failure rolls back the whole batch,
		// so the queued web insert leaves no row.
		dbm.QueueRequests(new KeyResolveSelect(new ServiceKey("none", "0"), true));

		Assert.Throws<KeyNoMatchException>(() => dbm.ProcessQueue());
		Assert.Empty(Select(ServiceData.TABLE_NAME, null, typeof(ServiceData), 0));
	}

	[Fact]
	public void KeyOnAnotherKeyResolvesThroughItsTable()
	{
		Run("CREATE TABLE Minonex_WVH_Configuration.dbo.\"User\" (UserID int IDENTITY PRIMARY KEY, OUID int, UserName nvarchar(128))");
		Run("INSERT INTO Minonex_WVH_Configuration.dbo.\"User\" (OUID, UserName) VALUES (7, 'ann'), (9, 'bob')");
		// The OU key is defined through a user key: resolving it finds bob's row in the User table
		// and takes that row's OUID, 9, as the OU's ID.
		OUKey ou = new OUKey(new UserKey("bob"));
		// The OU table holds the ID that the User table names.
		Run("CREATE TABLE Minonex_WVH_Configuration.dbo.OU (OUID int PRIMARY KEY, Name nvarchar(64))");
		Run("INSERT INTO Minonex_WVH_Configuration.dbo.OU (OUID, Name) VALUES (7, 'a'), (9, 'b')");

		dbm.QueueRequests(new KeyResolveSelect(ou, false));
		dbm.ProcessQueue();
		Assert.Equal(9, ou.ID);
	}

	[Fact]
	public void MonitorKeysResolveThroughTheirOwnTables()
	{
		Run("CREATE TABLE Minonex_WVH_Configuration.dbo.MonitorInstance (MonitorInstanceID int PRIMARY KEY, MonitorTypeID int)");
		Run("CREATE TABLE Minonex_WVH_Configuration.dbo.MonitorLog (MonitorLogID int PRIMARY KEY, MonitorInstanceID int)");
		Run("INSERT INTO Minonex_WVH_Configuration.dbo.MonitorInstance (MonitorInstanceID, MonitorTypeID) VALUES (3, 1)");
		Run("INSERT INTO Minonex_WVH_Configuration.dbo.MonitorLog (MonitorLogID, MonitorInstanceID) VALUES (8, 3)");
		// Monitor keys chain the same way: log 8 names instance 3 in its MonitorInstanceID column.
		MonitorInstanceKey instance = new MonitorInstanceKey(new MonitorLogKey(8));

		dbm.QueueRequests(new KeyResolveSelect(instance, true));
		dbm.ProcessQueue();
		Assert.Equal(3, instance.ID);
	}

	[Fact]
	public void SelectSkipsTheOffsetRows()
	{
		Service("a", "1").insert(dbm);
		Service("b", "1").insert(dbm);
		Service("c", "1").insert(dbm);

		// Offset 1 drops the first row, a. An offset past the end gives an empty array, not an
		// error.
		ServiceData[] rows = (ServiceData[])Select(ServiceData.TABLE_NAME, null, typeof(ServiceData), 1);
		Assert.Equal(new string[] { "b", "c" }, Array.ConvertAll(rows, r => r.Name));
		Assert.Empty(Select(ServiceData.TABLE_NAME, null, typeof(ServiceData), 5));
	}

	[Fact]
	public void SingleSelectWantsExactlyOneRow()
	{
		Service("web", "1.0").insert(dbm);
		Service("web", "2.0").insert(dbm);

		ServiceData data = new ServiceData();
		dbm.QueueRequests(new SingleDataSelect(ServiceData.TABLE_NAME, new object[] { "Version", "2.0" }, data));
		dbm.ProcessQueue();
		Assert.Equal(2, data.ServiceID.ID);
		// Both no match (mail) and two matches (web) throw, because the select needs exactly one
		// row.
		foreach (string name in new string[] { "mail", "web" }) {
			dbm.QueueRequests(new SingleDataSelect(ServiceData.TABLE_NAME, new object[] { "Name", name }, new ServiceData()));
			Assert.Throws<InternalErrorException>(() => dbm.ProcessQueue());
		}
	}

	[Fact]
	public void PivotSelectGroupsByItsColumn()
	{
		Service("web", "1.0").insert(dbm);
		Service("mail", "1.0").insert(dbm);
		Service("web", "2.0").insert(dbm);

		// The result maps each value of the pivot column to the rows that have it, so web has two
		// rows and mail one. The null in the where pair matches rows whose DisplayName is null.
		PivotDataSelect select = new PivotDataSelect(ServiceData.TABLE_NAME, new object[] { "DisplayName", null }, typeof(ServiceData), "Name");
		dbm.QueueRequests(select);
		dbm.ProcessQueue();
		Assert.Equal(2, ((ServiceData[])select.result["web"]).Length);
		Assert.Single((ServiceData[])select.result["mail"]);

		select = new PivotDataSelect(ServiceData.TABLE_NAME, null, typeof(ServiceData), "Version");
		dbm.QueueRequests(select);
		dbm.ProcessQueue();
		Assert.Equal(2, ((ServiceData[])select.result["1.0"]).Length);
	}
}
