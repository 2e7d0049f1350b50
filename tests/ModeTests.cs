/*
 * Switches the installed product name in the registry and clears Constants' cached _APPMODE by
 * reflection, so each assertion reads the mode afresh. The mode decides whether OU keys match on
 * ShortName or on Name. It also decides whether ThreadStorage keeps data in thread slots or in the
 * call context.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Threading;
using Microsoft.Win32;
using Minonex.WVH;
using Xunit;

// The product mode, read from Mono's registry in a folder of the test's own.
public class ModeTests
{
	static ModeTests()
	{
		// Setting MONO_REGISTRY_PATH in the static constructor, before any test touches the
		// registry, sends all writes to a fresh temporary folder.
		string folder = Path.Combine(Path.GetTempPath(), "backend-registry-" + Guid.NewGuid());
		Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", folder);
	}

	static void Product(string name)
	{
		RegistryKey root = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Minonex");
		foreach (string old in root.GetSubKeyNames()) {
			root.DeleteSubKeyTree(old);
		}
		if (name != null) {
			root.CreateSubKey(name);
		}
		typeof(Constants).GetField("_APPMODE", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, 0);
	}

	[Fact]
	public void ModeDecidesLookupsAndStorage()
	{
		Product("WEBppliance");
		Assert.True(Constants.APPLIANCE_MODE);
		Assert.Equal(new object[] { "ShortName", "web1" }, new OUKey("web1").WhereClause);
		ThreadStorage.SetData("login", "ann");
		Assert.Equal("ann", ThreadStorage.GetData("login"));
		Assert.Equal("ann", Thread.GetData(Thread.GetNamedDataSlot("login")));
		Assert.Null(CallContext.GetData("login"));

		Product("Minonex Unify");
		Assert.True(Constants.UNIFY_MODE);
		Assert.Equal(@"SOFTWARE\Minonex\Minonex Unify", Constants.SDPKEY);
		Assert.Equal(new object[] { "Name", "web1" }, new OUKey("web1").WhereClause);
		ThreadStorage.SetData("login", "bob");
		Assert.Equal("bob", ThreadStorage.GetData("login"));
		Assert.Equal("bob", CallContext.GetData("login"));

		Product(null);
		// With no product subkey, reading the mode throws.
		Assert.Throws<InternalErrorException>(() => Constants.APPLIANCE_MODE);
	}
}
