/*
 * Stores and fetches named per-call values. It uses thread named data slots when
 * Constants.APPLIANCE_MODE is set and the remoting CallContext otherwise, so GetData only sees
 * values written under the same mode.
 */
using System.Threading;

using Minonex.WVH;

namespace Minonex.WVH
{
    public class ThreadStorage
    {
        public static object GetData(string name)
        {
            object o = null;
            if (Constants.APPLIANCE_MODE)
                o = Thread.GetData(Thread.GetNamedDataSlot(name));
            else
                o = System.Runtime.Remoting.Messaging.CallContext.GetData(name);
            return o;
        }

        public static void SetData(string name, object o)
        {
            if (Constants.APPLIANCE_MODE)
                Thread.SetData(Thread.GetNamedDataSlot(name), o);
            else
                System.Runtime.Remoting.Messaging.CallContext.SetData(name, o);
        }
    }
}
