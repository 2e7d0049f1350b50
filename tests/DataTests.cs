/*
 * Checks data classes and keys without a database: building objects from a row or an XML reply,
 * UpdateFrom's copying by mode, key WHERE clauses and IDs, dependency ordering, conversions, deep
 * cloning and the counted suspend flag. The helper methods build partly filled objects, so each
 * test sets only the fields it checks.
 */
using System;
using System.Collections;
using Minonex.Lib.DataBase;
using Minonex.Lib.WVH;
using Minonex.WVH;
using Minonex.WVH.ServicePlugin;
using Xunit;

// Data objects and keys as the back end's callers use them, without a database.
public class DataTests
{
	[Fact]
	public void PopulateFromADictionary()
	{
		EDictionary config = new EDictionary();
		config["port"] = 80;
		Hashtable row = new Hashtable();
		// The row looks like a database row: the list is comma-separated text, config is
		// EDictionary text, a null column is DBNull, and an unknown column must be ignored.
		row["ServiceID"] = 5;
		row["DependingList"] = "dns,mail";
		row["config"] = config.ToString();
		row["Name"] = DBNull.Value;
		row["NoSuchField"] = "ignored";

		ServiceData service = new ServiceData(row);
		Assert.Equal(5, service.ServiceID.ID);
		Assert.Equal(new string[] { "dns", "mail" }, service.DependingList);
		Assert.Equal(80, service.config["port"]);
		Assert.False(service.config.IsDirty);
		Assert.Null(service.Name);
	}

	[Fact]
	public void PopulateFromAnXmlReply()
	{
		// Values come from property elements by their name attribute, converted to each field's
		// type, so both 1 and True read as true. An element with another tag, such as the one
		// naming Email, is skipped.
		EXMLNode root = new EXMLNode("<user><property name=\"UserName\">bob</property><property name=\"UserID\">7</property>"
			+ "<property name=\"IsAdmin\">1</property><property name=\"Enabled\">True</property><property name=\"Role\">2</property>"
			+ "<property name=\"FullName\">Bob Smith</property><property name=\"Nothing\">x</property><other name=\"Email\">e</other></user>");

		UserData user = new UserData(root);
		Assert.Equal("bob", user.UserName);
		Assert.Equal(7, user.UserID.ID);
		Assert.True(user.IsAdmin);
		Assert.True(user.Enabled);
		Assert.Equal(2, user.Role);
		Assert.Equal("Bob Smith", user.FullName);
		Assert.Null(user.Email);
	}

	UserData User(string first, bool admin)
	{
		UserData user = new UserData();
		user.FirstName = first;
		user.IsAdmin = admin;
		return user;
	}

	[Fact]
	public void UpdateFromCopiesOnlyWhatTheModeMayChange()
	{
		UserData user = User("Bob", false);
		// User mode may not copy the admin flag, so only FirstName changes. The result holds one
		// ConfigChange, keyed by class and field name, with the old and new values.
		IDictionary changes = user.UpdateFrom(User("Robert", true), UpdateMode.User);

		Assert.Equal("Robert", user.FirstName);
		Assert.False(user.IsAdmin);
		Assert.Single(changes);
		ConfigChange change = (ConfigChange)changes["UserData.FirstName"];
		Assert.Equal("Bob", change.oldVal);
		Assert.Equal("Robert", change.newVal);

		Assert.NotNull(user.UpdateFrom(User("Robert", true), UpdateMode.ISP));
		Assert.True(user.IsAdmin);
		// When nothing differs, the result is null rather than empty. A source of another class,
		// or Initial mode, throws.
		Assert.Null(user.UpdateFrom(User("Robert", true), UpdateMode.User));
		Assert.Throws<InternalErrorException>(() => user.UpdateFrom(new ServiceData(), UpdateMode.User));
		Assert.Throws<InternalErrorException>(() => user.UpdateFrom(User("Bob", true), UpdateMode.Initial));
	}

	[Fact]
	public void TimestampDataTakesTheOthersTimestamp()
	{
		OUData ou = new OUData();
		OUData edited = new OUData();
		edited.ObjectTimestamp = new byte[] { 4, 2 };

		ou.UpdateFrom(edited, UpdateMode.OU);
		Assert.Equal(new byte[] { 4, 2 }, ou.ObjectTimestamp);
	}

	[Fact]
	public void KeyWhereClausesAndID()
	{
		ServiceComponentKey byName = new ServiceComponentKey("vhost", "1.0", 3);
		// Pairs are a column followed by its value; the ServiceID given as 3 is stored as the
		// string "3".
		Assert.Equal(new object[] { "Name", "vhost", "Version", "1.0", "ServiceID", "3" }, byName.WhereClause);
		Assert.False(byName.isIDSet());
		// A key built from names has no ID until it is resolved, so reading ID throws, and GetSql
		// gives a SubSelect instead of a number.
		Assert.Throws<InternalErrorException>(() => byName.ID);
		Assert.IsType<DBManager.SubSelect>(byName.GetSql());

		// Constrain replaces the value of a column already in the clause and appends a pair
		// otherwise.
		byName.Constrain("Version", "2.0");
		byName.Constrain("Status", "1");
		Assert.Equal(new object[] { "Name", "vhost", "Version", "2.0", "ServiceID", "3", "Status", "1" }, byName.WhereClause);

		ServiceKey key = new ServiceKey();
		key.WhereClause = new object[] { "ServiceID", 11 };
		key.Constrain("ServiceID", 12);
		Assert.True(key.isIDSet());
		Assert.Equal(12, key.ID);
		// With ServiceID in the clause, the key counts as resolved and GetSql yields the ID
		// itself.
		Assert.Equal(12, key.GetSql());
		Assert.Equal(new object[] { "ResellerServiceID", "4", "ServiceComponentID", "9" }, new ResellerServiceComponentKey(4, 9).WhereClause);
		Assert.Equal("[Name:web, Version:1.0]", new ServiceKey("web", "1.0").ToString());
	}

	[Fact]
	public void KeyOnAQueuedVariableTakesItsID()
	{
		DBManager.DBVar var = new DBManager.DBVar();
		ServiceKey key = new ServiceKey(new DBVarKey(var));
		// Until the variable is updated, the key's SQL is the variable itself; after Update(42),
		// ID follows it.
		Assert.Same(var, key.GetSql());
		Assert.Throws<InternalErrorException>(() => key.ID);

		var.Update(42);
		Assert.Equal(42, key.ID);
	}

	ServiceComponentData Component(string name, params string[] depends)
	{
		ServiceComponentData component = new ServiceComponentData();
		component.Name = name;
		component.DependingList = depends;
		return component;
	}

	[Fact]
	public void DependencySortPutsDependenciesFirst()
	{
		// mail names web? and absent. The expected order still puts it after web, and absent,
		// which is not in the list, does not block the sort.
		ServiceComponentData[] data = { Component("web", "dns"), Component("mail", "web?", "absent"), Component("dns") };
		object[] names = { "web", "mail", "dns" };

		Assert.Equal(new string[] { "dns", "web", "mail" }, ServiceComponentData.DependencySort(data, names, typeof(string)));
		ServiceComponentData[] cycle = { Component("web", "dns"), Component("mail", "web"), Component("dns", "mail") };
		// These three dependencies form a cycle, which the sort reports as an internal error.
		Assert.Throws<InternalErrorException>(() => ServiceComponentData.DependencySort(cycle, names, typeof(string)));
	}

	[Fact]
	public void UpdatesAreCopiedFromTheirDescriptions()
	{
		UpdatesDataDesc desc = new UpdatesDataDesc();
		desc.UpdateID = 3;
		desc.LongDescription = "<p>Fixes</p>";
		desc.LongDescriptionType = "html";

		UpdatesData update = UpdatesData.ConvertToUpdatesData(new object[] { desc })[0];
		Assert.Equal(3, update.UpdateID);
		Assert.Equal("html", update.LongDescriptionType);
	}

	VirtualServiceComponentUserData UserComponent(string name)
	{
		VirtualServiceComponentUserData component = new VirtualServiceComponentUserData();
		component.Name = name;
		return component;
	}

	[Fact]
	public void BundleCloneIsDeep()
	{
		VirtualServiceComponentData component = new VirtualServiceComponentData();
		component.config["a"] = 1;
		VirtualServiceInfo info = new VirtualServiceInfo(new VirtualServiceData(), new VirtualServiceComponentData[] { component });

		// Clone copies the service and each component together with its config, so edits to the
		// copy leave the original unchanged.
		VirtualServiceInfo copy = (VirtualServiceInfo)info.Clone();
		copy.VirtualServiceComponents[0].config["a"] = 2;
		copy.VirtualService.Status = false;
		Assert.Equal(1, component.config["a"]);
		Assert.True(info.VirtualService.Status);
		Assert.Empty(new VirtualServiceInfo().ComponentList);
		Assert.Empty(new ResellerServiceInfo().Clone().ComponentList);
		Assert.Empty(((VirtualServiceUserInfo)new VirtualServiceUserInfo().Clone()).Components);
	}

	[Fact]
	public void UserInfoServiceOptionsListsEveryComponent()
	{
		VirtualServiceUserInfo first = new VirtualServiceUserInfo(new VirtualServiceUserData(),
			new VirtualServiceComponentUserData[] { UserComponent("a"), UserComponent("b") });
		VirtualServiceUserInfo second = new VirtualServiceUserInfo(new VirtualServiceUserData(),
			new VirtualServiceComponentUserData[] { UserComponent("c") });
		UserInfo info = new UserInfo(new UserData(), new VirtualServiceUserInfo[] { first, second });

		Assert.Equal(new string[] { "a", "b", "c" }, Array.ConvertAll(info.ServiceOptions, c => c.Name));
		UserInfo copy = (UserInfo)info.Clone();
		copy.ServiceOptions[0].Name = "z";
		Assert.Equal("a", info.ServiceOptions[0].Name);
	}

	[Fact]
	public void SuspendCountsNestedSuspensions()
	{
		OUData ou = new OUData();
		// Each true adds one to the count and each false removes one, but never below zero. The
		// flag reads true while the count is above zero.
		ou.IsSuspended = true;
		ou.IsSuspended = true;
		ou.IsSuspended = false;
		Assert.True(ou.IsSuspended);
		ou.IsSuspended = false;
		ou.IsSuspended = false;
		Assert.False(ou.IsSuspended);
		Assert.Equal(0, ou.SuspendCount);
	}

	[Fact]
	public void CurrentStatusFollowsTheEnabledFlags()
	{
		VirtualServiceData service = new VirtualServiceData();
		// With services disabled, CurrentStatus reads false while Status stays true. A component's
		// Status and CurrentServiceStatus are false when either its own status or ServiceStatus is
		// off.
		service.EnableServices = false;
		service.CurrentStatus = false;
		Assert.True(service.Status);
		Assert.False(service.CurrentStatus);

		VirtualServiceComponentData component = new VirtualServiceComponentData();
		component.CurrentStatus = false;
		Assert.False(component.Status);
		component.ServiceStatus = false;
		component.CurrentStatus = true;
		Assert.False(component.Status);
		Assert.False(component.CurrentServiceStatus);
	}
}
