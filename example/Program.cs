/*
 * Creates the service table, saves two services through DBManager, and then queues a key lookup
 * and a whole-table select so that one ProcessQueue call runs both. The key gets its ID only in
 * that batch, so key.ID is read after ProcessQueue. The select's result then holds each saved
 * ServiceData with its ID, its dependencies and its config entries.
 */
using System;
using System.Collections;
using System.Data;
using Minonex.Lib.DataBase;
using Minonex.WVH;
using SqlServerStandIn;

// Saves two services, resolves one by name and version, and prints what the table holds.
class Program
{
	static void Main()
	{
		SqlServerConnection connection = new SqlServerConnection();
		connection.Open();
		IDbCommand create = connection.CreateCommand();
		create.CommandText = "CREATE TABLE Minonex_WVH_Configuration.dbo.ServiceType (ServiceID int IDENTITY PRIMARY KEY, "
			+ "Name nvarchar(64), DisplayName nvarchar(64), Version nvarchar(16), DisplayVersion nvarchar(16), "
			+ "ServiceStatus bit, ConflictingList nvarchar(256), DependingList nvarchar(256), config ntext)";
		// The table must exist before the first insert below runs.
		create.ExecuteNonQuery();
		DBManager dbm = new DBManager(connection);

		ServiceData web = new ServiceData();
		web.Name = "web";
		web.Version = "1.0";
		web.ServiceStatus = true;
		web.config["port"] = 80;
		web.insert(dbm);

		ServiceData mail = new ServiceData();
		mail.Name = "mail";
		mail.Version = "2.1";
		mail.DependingList = new string[] { "web" };
		mail.config["mailboxes"] = 25;
		mail.config["spamfilter"] = true;
		mail.insert(dbm);

		ServiceKey key = new ServiceKey("mail", "2.1");
		DataSelect select = new DataSelect(ServiceData.TABLE_NAME, null, typeof(ServiceData));
		dbm.QueueRequests(new KeyResolveSelect(key, false), select);
		dbm.ProcessQueue();
		Console.WriteLine("mail 2.1 is service " + key.ID);

		foreach (ServiceData service in select.result) {
			// DependingList stays null when it was never set, as for web, so it prints as an empty
			// list.
			Console.WriteLine("{0} {1} {2}: depends on [{3}]", service.ServiceID.ID, service.Name, service.Version,
				service.DependingList == null ? "" : string.Join(",", service.DependingList));
			foreach (DictionaryEntry entry in service.config) {
				Console.WriteLine("  {0} = {1}", entry.Key, entry.Value);
			}
		}
	}
}
