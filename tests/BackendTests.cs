/*
 * Exercises the shared trigger manager, the rollback lists that undo multi-step work, the
 * exception types' messages and sub-errors, and EDictionary's text round trip. Every trigger test
 * uses the one manager from TriggerManager.getInstance, so each test uses event names of its own.
 * Separate TriggerEvent objects with the same name act as the same event.
 */
using System;
using System.Collections;
using Minonex.Lib.Backend;
using Minonex.Lib.WVH;
using Minonex.WVH;
using Minonex.WVH.ServiceBackendPlugin;
using Xunit;

// Triggers, rollback lists, the product exceptions and the configuration dictionary.
public class BackendTests
{
	[Fact]
	public void TriggersAreSubscribedReplacedAndInvoked()
	{
		ITriggerManager triggers = TriggerManager.getInstance();
		TriggerEvent added = new TriggerEvent("site-added");
		triggers.subscribe(added, "log", (source, args, response) => response.Output = "first");
		// Subscribing again under the same event and subscriber name replaces the first delegate,
		// so only the second one sets Output.
		triggers.subscribe(new TriggerEvent("site-added"), "log", (source, args, response) => response.Output = args.parameters[0]);

		Assert.Equal("example.com", triggers.invoke(added, this, new TriggerEventArgs("example.com")).Output);
		// A synchronous invoke of an event nobody listens to returns a response whose Output stays
		// null, while invokeAsynch on such an event throws.
		Assert.Null(triggers.invoke(new TriggerEvent("nobody-listens"), this, new TriggerEventArgs()).Output);
		Assert.Throws<TriggerNotFoundException>(() => triggers.unsubscribe(added, "other"));
		triggers.unsubscribe(added, "log");
		Assert.Null(triggers.invoke(added, this, new TriggerEventArgs()).Output);
		Assert.Throws<TriggerNotFoundException>(() => triggers.invokeAsynch(new TriggerEvent("nobody-listens"), this, new TriggerEventArgs()));
	}

	[Fact]
	public void AsynchronousTriggerIsReadyWhenItsDelegateSaysSo()
	{
		ITriggerManager triggers = TriggerManager.getInstance();
		TriggerEvent backup = new TriggerEvent("backup-done");
		triggers.subscribe(backup, "notify", (source, args, response) => {
			response.Output = "sent";
			response.IsReady = true;
		});

		TriggerResponse result = triggers.invokeAsynch(backup, this, new TriggerEventArgs());
		result.WaitUntilReady();
		Assert.Equal("sent", result.ToString());

		// A delegate that unsubscribes itself leaves the next one to run; one that throws makes
		// the response ready with the error.
		TriggerEvent restore = new TriggerEvent("restore-done");
		triggers.subscribe(restore, "once", (source, args, response) => triggers.unsubscribe(restore, "once"));
		triggers.subscribe(restore, "check", (source, args, response) => { throw new InvalidOperationException("disk full"); });
		result = triggers.invokeAsynch(restore, this, new TriggerEventArgs());
		// The wait runs on a background thread with a timeout, so a response that never becomes
		// ready fails the test instead of hanging it.
		System.Threading.Thread waiter = new System.Threading.Thread(result.WaitUntilReady);
		waiter.IsBackground = true;
		waiter.Start();
		Assert.True(waiter.Join(5000));
		Assert.True(result.ErrorOccurred);
		Assert.Equal("Error occurred: disk full", result.ToString());
	}

	[Fact]
	public void RollbackRunsInReverseAndTurnsFailuresIntoWarnings()
	{
		ArrayList done = new ArrayList();
		RollbackFailedException exn = new RollbackFailedException();
		RollbackList list = new RollbackList(exn, "add site");
		// Actions run newest first. The nested list counts as one step at the place where it was
		// added, so its action runs between last and first.
		list.Add(() => done.Add("first"));
		list.Add(() => { throw new InvalidOperationException(); });
		RollbackList nested = RollbackList.New(list, exn, "add services");
		nested.Add(() => done.Add("nested"));
		list.Add(() => done.Add("last"));

		// The throwing action does not stop the others: its exception goes into exn.Warnings, and
		// exn itself is thrown after every action has run.
		Assert.Same(exn, Assert.Throws<RollbackFailedException>(() => list.Rollback()));
		Assert.Equal(new string[] { "last", "nested", "first" }, done.ToArray());
		Assert.IsType<InvalidOperationException>(Assert.Single(exn.Warnings));
		Assert.Null(RollbackList.New(null, exn, "none"));
	}

	[Fact]
	public void OuterRollbackKeepsTheFirstError()
	{
		SiteDisabledException cause = new SiteDisabledException("example.com");
		OuterRollbackList list = new OuterRollbackList("add site");
		list.Add(() => { throw new InvalidOperationException(); });
		RollbackFailedException stop = new RollbackFailedException();
		list.Add(new RollbackExnAction(() => { throw new ArgumentException(); }, stop));

		// Rollback(cause) does not throw; all failures are gathered into one
		// RollbackFailedException on cause's warnings. Newest first means stop, which wraps the
		// ArgumentException as a sub-error, comes before the InvalidOperationException.
		list.Rollback(cause);
		RollbackFailedException failed = Assert.IsType<RollbackFailedException>(Assert.Single(cause.Warnings));
		Assert.Same(stop, failed.Warnings[0]);
		Assert.IsType<InvalidOperationException>(failed.Warnings[1]);
		Assert.IsType<ArgumentException>(Assert.Single(stop.SubErrors));
	}

	[Fact]
	public void ExceptionMessagesCarryTheirArguments()
	{
		KeyNoMatchException noMatch = new KeyNoMatchException(new ServiceKey("web", "1.0"));
		// The key's ToString form is appended to the fixed message after a colon.
		Assert.Equal(KeyNoMatchException.message + ": [Name:web, Version:1.0]", noMatch.Message);
		Assert.Equal("limit 5 of 3", new SDPException("limit {0} of {1}", "about limits", 5, 3).Message);
		Assert.Equal("about limits", new SDPException("limit {0}", "about limits", 5).Description);

		SDPMultipleException all = new SDPMultipleException();
		Assert.False(all.HasSubExns());
		all.AddSuberror(new InternalErrorException("one"));
		all.AddSuberror(new InternalErrorException("two"));
		Assert.True(all.HasSubExns());
		// With sub-errors, the message is theirs joined by a semicolon and a space.
		Assert.Equal("one; two", all.Message);
	}

	[Fact]
	public void ConfigDictionaryKeepsTypesThroughItsText()
	{
		EDictionary config = new EDictionary();
		config["name"] = "a <b> & 'c'";
		config["port"] = 80;
		config["size"] = 5000000000L;
		config["ratio"] = 0.1;
		config["on"] = true;
		config["hosts"] = new ArrayList { "a", 2, new ArrayList { false } };
		config["none"] = null;
		Assert.True(config.IsDirty);

		// Parsing the text form restores every value with its type (int, long, double, bool,
		// nested list, null), and the parsed dictionary starts clean.
		EDictionary read = new EDictionary(config.ToString());
		Assert.False(read.IsDirty);
		foreach (DictionaryEntry e in config) {
			Assert.Equal(e.Value, read[e.Key]);
		}
		Assert.Equal(config.Count, read.Count);
		read.MarkClean();
		read.Remove("port");
		Assert.True(read.IsDirty);
		read.MarkClean();
		// Clone copies nested lists too, so adding to the copy's hosts leaves the original with
		// three items.
		EDictionary copy = read.Clone();
		((ArrayList)copy["hosts"]).Add("c");
		Assert.Equal(3, ((ArrayList)read["hosts"]).Count);
	}
}
