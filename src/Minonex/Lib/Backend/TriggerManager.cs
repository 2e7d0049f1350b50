namespace Minonex.Lib.Backend {
	using System;
	using System.Threading;
	using System.Collections;
	using System.Collections.Specialized;

	public class TriggerEvent
	{
		private string name;

		public TriggerEvent()
		{
		}

		public TriggerEvent(string name)
		{
			this.name = name;
		}

		/// <summary>
		/// Events compare by name, so two instances with the same name share one subscriber list.
		/// Throws if this instance's name is null.
		/// </summary>
		public override bool Equals(Object obj)
		{
			TriggerEvent t = obj as TriggerEvent;
			if (t == null)
				return false;
			return this.name.Equals(t.name);
		}	

		public override int GetHashCode() 
		{
			// Must stay consistent with Equals, since events are used as Hashtable keys; throws
			// when name is null.
			return this.name.GetHashCode();
		}
	}

	public class TriggerEventArgs: EventArgs
	{
		/// <summary>
		/// Stored as passed, so delegates see and share the caller's array.
		/// </summary>
		public readonly Object[] parameters;
		
		public TriggerEventArgs(params Object[] parameters)
		{
			this.parameters = parameters;
		}
	}
	
	public class TriggerResponse
	{
		bool errorOccurred;
		string errorMsg;
		Object output;
		bool isReady;
		
		/// <summary>
		/// Defaults to ready so that a synchronous invoke never blocks in WaitUntilReady.
		/// </summary>
		public TriggerResponse() : this(true)
		{
		}
		public TriggerResponse(bool isReady)
		{
			this.isReady = isReady;
		}

		public bool ErrorOccurred
		{
			get
			{
				return errorOccurred;
			}
			set
			{
				errorOccurred=value;
			}
		}
		public bool IsReady
		{
			get
			{
				return isReady;
			}
			// Setting true wakes every thread in WaitUntilReady; setting false only marks the
			// response busy and wakes nobody.
			set
			{
				isReady=value;
				Monitor.Enter(this);
				if (isReady)
					Monitor.PulseAll(this);
				Monitor.Exit(this);
			}
		}
		public Object Output
		{
			get
			{
				return output;
			}
			set
			{
				output=value;
			}
		}
		public string ErrorMsg
		{
			get
			{
				return errorMsg;
			}
			set
			{
				errorMsg=value;
			}
		}

        /// <summary>
        /// The while loop re-checks isReady after each wakeup, which covers spurious wakeups and an
        /// IsReady set to false again.
        /// </summary>
        public void WaitUntilReady()
		{
			Monitor.Enter(this);
			while(!isReady)
				Monitor.Wait(this);
			Monitor.Exit(this);
		}
			

		/// <summary>
		/// A ready response with no error and no Output gives an empty string.
		/// </summary>
		public override string ToString()
		{

			if (!isReady)
				return "Trigger still running";

			if(errorOccurred)
				return "Error occurred: " + ErrorMsg;
			else
				return Convert.ToString(output);
		}
	}
	
	public class TriggerException : Exception {

		TriggerEvent triggerEvent;
		
        public TriggerException(TriggerEvent triggerEvent) 
		{
			this.triggerEvent=triggerEvent;
		}		
	}

	public class TriggerNotFoundException : TriggerException
	{
		public TriggerNotFoundException(TriggerEvent triggerEvent) : base(triggerEvent){}
	}

	public class DuplicateTriggerException : TriggerException
	{
		public DuplicateTriggerException(TriggerEvent triggerEvent) : base(triggerEvent){}
	}


	public class TriggerManager : ITriggerManager
	{
		static TriggerManager instance = null;
		static readonly object instanceLock = new object();
		IDictionary triggerMap;
		
		private TriggerManager()
		{
			triggerMap = new Hashtable();
		}

		/// <summary>
		/// Lazy creation under a lock, so threads calling this at the same moment share one manager.
		/// </summary>
		public static ITriggerManager getInstance()
		{
			lock (instanceLock)
			{
				if (instance == null)
					instance = new TriggerManager();
			}
			return instance;
		}

		/// <summary>
		/// A second subscribe with the same triggerId replaces the first delegate instead of
		/// raising DuplicateTriggerException.
		/// </summary>
		public void subscribe(TriggerEvent triggerEvent, object triggerId, TriggerDelegate triggerDelegate)
		{
			if(!triggerMap.Contains(triggerEvent))
				triggerMap[triggerEvent]=new ListDictionary();
			
			((IDictionary)triggerMap[triggerEvent])[triggerId]=triggerDelegate;

		}

		/// <summary>
		/// Throws TriggerNotFoundException both when the event is unknown and when the id is not
		/// subscribed to it.
		/// </summary>
		public void unsubscribe(TriggerEvent triggerEvent, object triggerId)
		{
			if(!triggerMap.Contains(triggerEvent))
				throw new TriggerNotFoundException(triggerEvent);
			
			IDictionary mp = (IDictionary)triggerMap[triggerEvent];
			
			if(!mp.Contains(triggerId))
				throw new TriggerNotFoundException(triggerEvent);	

			mp.Remove(triggerId);
		}

		/// <summary>
		/// An event with no subscribers returns an already ready, empty response instead of
		/// throwing, unlike invokeAsynch.
		/// </summary>
		public TriggerResponse invoke(TriggerEvent triggerEvent, object source, TriggerEventArgs args)
		{

			if(!triggerMap.Contains(triggerEvent))
				return new TriggerResponse();

			TriggerResponse res=new TriggerResponse();
			
			// Delegates run in the ListDictionary's insertion order, and all of them write to the
			// same response. They run from a copy, so a delegate may subscribe or unsubscribe.
			foreach(TriggerDelegate triggerDelegate in new ArrayList(((IDictionary)triggerMap[triggerEvent]).Values))
				triggerDelegate(source,args,res);
			return res;
		}

		/// <summary>
		/// The response starts not ready; a delegate may set IsReady, and the worker sets it once
		/// every delegate has run or one has thrown.
		/// </summary>
		public TriggerResponse invokeAsynch(TriggerEvent triggerEvent, object source, TriggerEventArgs args)
		{
			if(!triggerMap.Contains(triggerEvent))
				throw new TriggerNotFoundException(triggerEvent);
			
			TriggerResponse res=new TriggerResponse(false);


			// The worker receives a copy of the delegates, so a subscribe or unsubscribe during the
			// run leaves its enumeration intact.
			TriggerWorker work = new TriggerWorker(new ArrayList(((IDictionary)triggerMap[triggerEvent]).Values),source,args,res);
			Thread t = new Thread(new ThreadStart(work.doIt));
			// TriggerEvent does not override ToString, so every thread gets the type name rather
			// than the event name.
			t.Name = triggerEvent.ToString();
			t.Start();

			return res;
		}


	}

	class TriggerWorker {

		ICollection triggerDelegates;
		object source;
		TriggerEventArgs args;
		TriggerResponse response;

		public TriggerWorker(ICollection triggerDelegates,object source,TriggerEventArgs args,TriggerResponse response)
		{
			this.triggerDelegates=triggerDelegates;
			this.source=source;
			this.args=args;
			this.response=response;
		}
		
		/// <summary>
		/// An exception thrown by a delegate skips the rest and is recorded in the response, which
		/// is then marked ready.
		/// </summary>
		public void doIt()
		{
			try
			{
				foreach(TriggerDelegate triggerDelegate in triggerDelegates)
					triggerDelegate(source,args,response);
			}
			catch (Exception e)
			{
				response.ErrorMsg = e.Message;
				response.ErrorOccurred = true;
			}
			finally
			{
				response.IsReady = true;
			}
		}
	}
	
}
