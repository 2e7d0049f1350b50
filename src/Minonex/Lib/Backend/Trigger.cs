namespace Minonex.Lib.Backend {
    public interface ITrigger {
        string Name { get; }
    }

    /// <summary>
    ///  The triggers that might get called
    /// to notify others of changes
    /// </summary>
    public interface ITriggerManager {
        /// <summary>
        /// triggerId identifies the subscription so it can be removed by the same id.
        /// </summary>
        void subscribe(TriggerEvent triggerEvent, object triggerId, 
            TriggerDelegate triggerDelegate);
        
        void unsubscribe(TriggerEvent triggerEvent, object triggerId);
                
        /// <summary>
        /// invoke returns a response that the delegates fill in; invokeAsynch has the same shape
        /// for running without waiting.
        /// </summary>
        TriggerResponse invoke(TriggerEvent triggerEvent, 
            object source, TriggerEventArgs args);

        TriggerResponse invokeAsynch(TriggerEvent triggerEvent, 
            object source, TriggerEventArgs args);
    }

    /// <summary>
    /// Handlers write their result into response instead of returning a value.
    /// </summary>
    public delegate void TriggerDelegate(object source, TriggerEventArgs args,
        TriggerResponse response);
}  // end of namespace Minonex.Lib.Backend
