/*
 * Declares a plugin configuration interface whose attributes set who may change each item, its
 * limits and default, and its quota mapping, plus a PluginConfig subclass that keeps its values in
 * map. The tests run Update in Initial and partial modes and collect the errors gathered into
 * SDPMultipleException. They also turn the settings into quota records with MapQuota.
 */
using System;
using Minonex.Lib.WVH;
using Minonex.ResourceManager;
using Minonex.WVH;
using Minonex.WVH.ServicePlugin;
using Xunit;

// A plugin's configuration interface and class, as a plugin hands them to the back end.
[QuotaGroup("web-group"), InstanceQuota("web-instances")]
public interface IWebConfig
{
	[ISPModifiable, MaxLimit(100), ParentLimited, Quota("disk", units = 1024)]
	int Disk { get; set; }

	[UserModifiable, OULimited, Default(5), MaxLimit(50)]
	int Mailboxes { get; set; }

	[Optional, UserModifiable, Quota("traffic", "traffic-group")]
	string Title { get; set; }

	bool Enabled { get; set; }
}

public class WebConfig : PluginConfig, IWebConfig
{
	public int Disk { get; set; }
	public int Mailboxes { get; set; }
	public string Title { get; set; }
	public bool Enabled { get; set; }

	public WebConfig(EDictionary values)
	{
		// map holds the raw values; Update reads them into the properties and writes limit entries
		// back into it.
		map = values;
	}
}

public class PluginConfigTests
{
	static EDictionary Values(params object[] pairs)
	{
		EDictionary values = new EDictionary();
		for (int i = 0; i < pairs.Length; i += 2) {
			values[pairs[i]] = pairs[i + 1];
		}
		return values;
	}

	static Type[] Errors(WebConfig config, UpdateMode mode, EDictionary updates)
	{
		SDPMultipleException e = Assert.Throws<SDPMultipleException>(() => config.Update(mode, updates));
		return Array.ConvertAll(e.SubErrors, x => x.GetType());
	}

	[Fact]
	public void InitialUpdateReadsTheValuesAndDefaults()
	{
		WebConfig config = new WebConfig(Values("Disk", 20, "Enabled", "True"));

		// Initial mode reads every item from the map and converts text such as True. It fills
		// Mailboxes from its default, leaves the optional Title null and stores Disk as its own
		// parent limit.
		Assert.Empty(config.Update(UpdateMode.Initial, null));
		Assert.Equal(20, config.Disk);
		Assert.Equal(5, config.Mailboxes);
		Assert.True(config.Enabled);
		Assert.Null(config.Title);
		Assert.Equal(20, config.map["Disk__parentlimit"]);
	}

	[Fact]
	public void InitialUpdateReportsEveryBadValue()
	{
		// Errors are collected rather than thrown one at a time. The missing Disk and Enabled give
		// two errors; 200 over the limit of 100, an unparsable bool and an unknown key give three.
		Assert.Equal(new Type[] { typeof(ConfigItemMissingException), typeof(ConfigItemMissingException) },
			Errors(new WebConfig(Values()), UpdateMode.Initial, null));
		Assert.Equal(new Type[] { typeof(ConfigChangeViolatesLimitException), typeof(ConfigItemWrongTypeException), typeof(ConfigItemUnknownException) },
			Errors(new WebConfig(Values("Disk", 200, "Enabled", "maybe", "Colour", "red")), UpdateMode.Initial, null));
	}

	[Fact]
	public void PartialUpdateChecksTheModeAndTheLimits()
	{
		WebConfig config = new WebConfig(Values("Disk", 20, "Mailboxes", 2, "Enabled", true, "Title", "old"));
		config.Update(UpdateMode.Initial, null);
		// An OU update of an OULimited item records the value as the OU limit, which then caps
		// user changes, so 11 is refused.
		config.Update(UpdateMode.OU, Values("Mailboxes", 10));
		Assert.Equal(10, config.map["Mailboxes__oulimit"]);

		Assert.Equal(new Type[] { typeof(ConfigChangeForbiddenException) }, Errors(config, UpdateMode.User, Values("Disk", 30)));
		Assert.Equal(new Type[] { typeof(ConfigChangeViolatesAdminLimitException) }, Errors(config, UpdateMode.User, Values("Mailboxes", 11)));
		Assert.Equal(new Type[] { typeof(ConfigItemUnknownException) }, Errors(config, UpdateMode.User, Values("Colour", "red")));

		ConfigChange change = (ConfigChange)config.Update(UpdateMode.User | UpdateMode.ValidateOnly, Values("Mailboxes", 8))["Mailboxes"];
		Assert.Equal(2, change.oldVal);
		Assert.Equal(8, change.newVal);
		Assert.Equal(8, config.Mailboxes);
		// Setting an optional item to null removes its key from the config.
		Assert.Null(((ConfigChange)config.Update(UpdateMode.User, Values("Title", null))["Title"]).newVal);
		Assert.False(config.ContainsKey("Title"));
		Assert.Empty(config.Update(UpdateMode.User, null));
	}

	[Fact]
	public void MapQuotaTurnsSettingsIntoQuotas()
	{
		// Disk 5 times 1024 units gives a limit of 5120 in the interface's quota group. Title -1
		// gives an unlimited quota in its own group, and the instance quota adds a third record
		// with limit 1.
		WebConfig config = new WebConfig(Values("Disk", 5, "Title", -1));
		ResourceQuotaData[] quotas = config.MapQuota(true);

		Assert.Equal(3, quotas.Length);
		Assert.Equal("disk", quotas[0].quotaTypeId);
		Assert.Equal("web-group", quotas[0].quotaGroupId);
		Assert.Equal(5120.0, quotas[0].limit);
		Assert.Equal("traffic-group", quotas[1].quotaGroupId);
		Assert.Equal(false, quotas[1].isFinite);
		Assert.Equal("web-instances", quotas[2].quotaTypeId);
		Assert.Equal(1, quotas[2].limit);
	}
}
