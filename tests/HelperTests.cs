/*
 * Checks small helpers: IP addresses between byte orders and dotted text, conversion from decimal
 * row types, login roles, StatisticMap's paired arrays, ServiceComponentID equality and the column
 * attribute's argument checks.
 */
using System;
using Minonex.ResourceManager;
using Minonex.WVH;
using Xunit;

// IP address helpers, login roles, statistic maps, component IDs and column attributes.
public class HelperTests
{
	[Fact]
	public void IPAddressesConvertBetweenOrders()
	{
		Assert.Equal(0x0100000AL, IPConvert.DBToRealOrder(0x0A000001L));
		Assert.Equal(0x0A000001L, IPConvert.RealToDBOrder(IPConvert.DBToRealOrder(0x1230A000001L)));
		Assert.Equal(0x0100000AL, IPConvert.StringToLong("10.0.0.1"));
	}

	[Fact]
	public void ScopeAddressesReadAsStringsAndLongs()
	{
		ScopeData scope = new ScopeData();
		scope.StartIPAddress = "192.168.1.10";
		scope.SubnetMaskIPAddress = "255.255.255.0";
		Assert.Equal(IPConvert.StringToLong("192.168.1.10"), scope.StartIP);
		Assert.Equal("192.168.1.10", scope.StartIPAddress);
		// The address properties parse and format through the long fields, so setting text that is
		// not an address throws FormatException.
		Assert.Throws<FormatException>(() => scope.EndIPAddress = "not an address");

		scope.RealToDBOrder();
		Assert.Equal(0xC0A8010AL, scope.StartIP);
		scope.DBToRealOrder();
		Assert.Equal("192.168.1.10", scope.StartIPAddress);
	}

	[Fact]
	public void DecimalRowsConvertToLongs()
	{
		ScopeDataDec scope = new ScopeDataDec();
		scope.Name = "office";
		scope.StartIP = 167772161m;
		// Decimal fields are narrowed to long, and 4294967295 still fits. A null array gives null,
		// and an element of the wrong row type throws InvalidCastException.
		ScopeData converted = ScopeData.ConvertToScopeData(new object[] { scope })[0];
		Assert.Equal("office", converted.Name);
		Assert.Equal(167772161L, converted.StartIP);

		IPAddressDataDec address = new IPAddressDataDec();
		address.IPAddress = 4294967295m;
		Assert.Equal(4294967295L, IPAddressData.ConvertToIPAddressData(new object[] { address })[0].IPAddress);
		Assert.Null(ScopeData.ConvertToScopeData(null));
		Assert.Throws<InvalidCastException>(() => IPAddressData.ConvertToIPAddressData(new object[] { scope }));
	}

	[Fact]
	public void SystemsLoginHoldsEverySecondaryRole()
	{
		LoginInfo systems = new LoginInfo();
		systems.secrole = SecondaryLoginRole.Systems;
		// Systems counts as holding every secondary role; Marketing holds only its own.
		Assert.True(systems.IsOperations && systems.IsMarketing && systems.HasRole(SecondaryLoginRole.Marketing));

		LoginInfo marketing = new LoginInfo();
		marketing.secrole = SecondaryLoginRole.Marketing;
		marketing.role = LoginRole.ResellerAdmin;
		Assert.False(marketing.IsSystems || marketing.IsOperations || marketing.HasRole(SecondaryLoginRole.Operations));
		Assert.True(marketing.IsMarketing && marketing.IsResAdmin);
	}

	[Fact]
	public void StatisticMapKeepsNamesAndValuesInStep()
	{
		StatisticMap map = new StatisticMap();
		Assert.Empty(map.KeysArray());
		map.Add("hits", 10);
		map.Add("bytes", 2048);
		// Keys must be unique. Values are read at the index of their key because both arrays share
		// one order.
		Assert.Throws<ArgumentException>(() => map.Add("hits", 1));

		string[] keys = map.KeysArray();
		long[] values = map.ValueArray();
		Assert.Equal(2048, values[Array.IndexOf(keys, "bytes")]);
		Assert.Equal(10, values[Array.IndexOf(keys, "hits")]);
	}

	[Fact]
	public void ComponentIDsCompareByNameAndVersion()
	{
		ServiceComponentID id = new ServiceComponentID("user_provision", "1.2.3");
		// == compares name and version and accepts null on either side; ToString joins the two
		// with a hyphen.
		Assert.True(id == new ServiceComponentID("user_provision", "1.2.3"));
		Assert.True(id != new ServiceComponentID("user_provision", "1.2.4"));
		Assert.False(id == null);
		Assert.True((ServiceComponentID)null == null);
		Assert.Equal("user_provision-1.2.3", id.ToString());

		ServiceComponentIDCollection ids = new ServiceComponentIDCollection();
		ids.Add(id);
		// The collection keeps duplicates.
		ids.Add(id);
		Assert.Equal(2, System.Linq.Enumerable.Count(System.Linq.Enumerable.Cast<object>(ids)));
	}

	[Fact]
	public void ColumnAttributeRefusesImpossibleKeys()
	{
		Assert.ThrowsAny<Exception>(() => new DBColumnAttribute("Id", true, true, true, "int"));
		Assert.ThrowsAny<Exception>(() => new DBColumnAttribute("Id", false, true, false, "int"));
		Assert.True(new DBColumnAttribute("Id", false, true, "int").IsPrimaryKey);
	}
}
