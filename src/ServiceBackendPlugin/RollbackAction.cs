using System;
using System.Diagnostics;

namespace Minonex.WVH.ServiceBackendPlugin
{

    /// <summary>
    ///
    /// Rolls back an action. If the rollback fails, the error is
    /// added as a suberror to the given exception, which is then
    /// thrown.
    /// </summary>
    public class RollbackExnAction
    {
        private RollbackAction action;
        private SDPException exn;

        public RollbackExnAction(RollbackAction action, SDPException exn)
        {
            this.action = action;
            this.exn = exn;
        }

        /// <summary>
        /// Lets a RollbackExnAction be added to a RollbackList, which stores RollbackAction
        /// delegates.
        /// </summary>
        public static implicit operator RollbackAction(RollbackExnAction action)
        {
            return new RollbackAction(action.Rollback);
        }

        /// <summary>
        /// Unlike RollbackList, a failure here stops the rollback at once by throwing the shared
        /// exception.
        /// </summary>
        private void Rollback()
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                exn.AddSuberror(e);
                throw exn;
            }
        }
    }

    /// <summary>
    ///
    /// Represents a list of actions that need to be rolled back to undo
    /// the state of the system.
    ///
    /// This list is only processed when an error condition occurs. It
    /// is guaranteed to be rolled back in the reverse order in which
    /// the items were added.
    ///
    /// </summary>
    public class RollbackList
    {
        /// <summary>
        /// This one exception collects the warnings from every failed step in this list.
        /// </summary>
        private SDPException exn;
        private string operation;
        private System.Collections.ArrayList list = new System.Collections.ArrayList();

        /// <summary>
        ///
        /// Provides a mechanism for providing and error and an
        /// operation name during a rollback. When an error occurs
        /// the exn is augmented with any error that occur during a
        /// rollback operation.
        ///
        /// The operation definition should be sufficient to
        /// allow you to determine what action the failure occured
        /// during.
        /// 
        /// </summary>
        /// <param name="exn"></param>
        /// <param name="operation"></param>
        public RollbackList(SDPException exn, string operation)
        {
            this.exn = exn;
            this.operation = operation;
        }

        public void Add(RollbackAction action)
        {
            list.Add(action);
        }
        /// <summary>
        /// The implicit conversion lets a list be nested as one step of a parent list.
        /// </summary>
        public static implicit operator RollbackAction(RollbackList list)
        {
            return new RollbackAction(list.Rollback);
        }

        /// <summary>
        /// With no parent this returns null, so callers must handle a null child.
        /// </summary>
        public static RollbackList New(RollbackList parent, SDPException exn, string operation)
        {
            if (parent == null) {
                return null;
            }

            RollbackList child = new RollbackList(exn, operation);
            // The child is added to the parent, so it is undone when the parent rolls back, in
            // reverse order with the parent's other steps.
            parent.Add(child);
            return child;
        }

        /*
         * Performs the rollback.
         */
        public virtual void Rollback()
        {
            Trace.WriteLine("Rolling back " + operation);
            // Works on a reversed copy, so the stored order is kept and actions added during the
            // rollback do not disturb the loop.
            System.Collections.ArrayList clone = (System.Collections.ArrayList) list.Clone();
            clone.Reverse();

            //
            // If any of the rollback actions fail we treat them as warnings
            // (subexns) and continue processing the rest of the list. This
            // way we have a chance to clean up as much as we can.
            //
            foreach (RollbackAction action in clone)
            {
                try
                {
                    action();
                }
                catch (Exception e)
                {
                    exn.AddWarning(e);
                }
            }

            // It throws if the exception has any sub-exceptions, including ones recorded before
            // this rollback, not only failures from this run.
            if (exn.HasSubExns())
            {
                throw exn;
            }
        }
    }

    /// <summary>
    /// Top-level list that never lets a rollback failure replace the error that caused the
    /// rollback.
    /// </summary>
    public class OuterRollbackList : RollbackList
    {
        public OuterRollbackList(string operation)
            : base(new RollbackFailedException(), operation)
        {
        }

        /// <summary>
        /// Any rollback failure is recorded as a warning on the outer exception and never thrown
        /// from here.
        /// </summary>
        public void Rollback(SDPException outerExn)
        {
            try
            {
                Rollback();
            }
            catch (Exception e)
            {
                outerExn.AddWarning(e);
            }
        }
    }
}
