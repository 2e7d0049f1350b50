/*
 * Declares the exceptions for disabled sites, users, services, plans and components, for server
 * and plugin conflicts, for license failures and for a few other errors. Each class derives from
 * SDPException, except ServerDoesNotExistException, which derives from ADException. All follow one
 * pattern: a static message and description, each taken from SDPException._ with a message id or
 * left as an empty string. Two constructors then pass those strings and an argument array to the
 * base, and one of them also chains an inner exception. The argument arrays keep the order of the
 * constructor parameters.
 */
using System;
using System.Security;
using System.Security.Permissions;
using System.Resources;

using Minonex.WVH;

namespace Minonex.WVH
{
    //
    // The SiteDisabled exception is thrown when a site does not
    // have a password set or is disabled..
    //
    [Serializable]
    public class SiteDisabledException : SDPException
    {
        /// <summary>
        /// Static readonly, so SDPException._ runs once for this type, when its static fields are
        /// initialized, and every instance shares the result.
        /// </summary>
        public static readonly string message = SDPException._("MSGID_460");
        /// <summary>
        /// An empty string is passed to the base as the description.
        /// </summary>
        public static readonly string description = "";

        /// <summary>
        /// The single value goes into a one-element argument array.
        /// </summary>
        public SiteDisabledException(string value)
            : base(message, description, new object[] { value })
        { }

        /// <summary>
        /// Same message and arguments as the other constructor, with innerException chained through
        /// the base.
        /// </summary>
        public SiteDisabledException(string value, Exception innerException)
            : base(innerException, message, description, new object[] { value })
        { }
    }

    //
    // The UserDisabled exception is thrown when a user does not
    // have a password set or is disabled.
    //
    [Serializable]
    public class UserDisabledException : SDPException
    {
        /// <summary>
        /// Same pattern as SiteDisabledException but with its own message id; the value is the only
        /// argument.
        /// </summary>
        public static readonly string message = SDPException._("MSGID_299");
        public static readonly string description = "";

        public UserDisabledException(string value)
            : base(message, description, new object[] { value })
        { }

        public UserDisabledException(string value, Exception innerException)
            : base(innerException, message, description, new object[] { value })
        { }
    }

    //
    // The ServiceDisabled exception is thrown when a service is disabled.
    //
    [Serializable]
    public class ServiceDisabledException : SDPException
    {
        public static readonly string message = SDPException._("MSGID_278");
        public static readonly string description = "";

        /// <summary>
        /// The service name is the sole argument.
        /// </summary>
        public ServiceDisabledException(string name)
            : base(message, description, new object[] { name }) { }

        public ServiceDisabledException(string name, Exception innerException)
            : base(innerException, message, description, new object[] { name }) { }
    }


    //
    // The PlanExists exception is thrown when a plan already exists.
    //
    [Serializable]
    public class PlanExistsException : SDPException
    {
        public static readonly string message = SDPException._("MSGID_349");
        public static readonly string description = "";

        /// <summary>
        /// The plan name is the only argument, and the description is empty.
        /// </summary>
        public PlanExistsException(string name)
            : base(message, description, new object[] { name }) { }

        public PlanExistsException(string name, Exception innerException)
            : base(innerException, message, description, new object[] { name }) { }
    }

    //
    // The PlanDisabled exception is thrown when a plan is disabled.
    //
    [Serializable]
    public class PlanDisabledException : SDPException
    {
        public static readonly string message = SDPException._("MSGID_17954C70");
        public static readonly string description = "";

        /// <summary>
        /// Same shape as PlanExistsException, with its own message id.
        /// </summary>
        public PlanDisabledException(string name)
            : base(message, description, new object[] { name }) { }

        public PlanDisabledException(string name, Exception innerException)
            : base(innerException, message, description, new object[] { name }) { }
    }

    //
    // Used to indicate that the assembly for the specified plugin could not
    // be found
    //
    [Serializable]
    public class PluginAssemblyHandlerNotFoundException : SDPException
    {
        public static readonly string message = SDPException._("MSGID_670");
        public static readonly string description = "";

        /// <summary>
        /// The value becomes the only argument, passed through unchanged.
        /// </summary>
        public PluginAssemblyHandlerNotFoundException(string value)
            : base(message, description, new object[] { value }) { }

        public PluginAssemblyHandlerNotFoundException(string value, Exception innerException)
            : base(innerException, message, description, new object[] { value }) { }
    }


    //
    // This is thrown when you are trying to reboot a still enabled server.
    //
    [Serializable]
    public class UnableToRebootEnabledServerException : SDPException
    {
        public static readonly string message = SDPException._("MSGID_201");
        public static readonly string description = "";

        /// <summary>
        /// Takes the server name as the single argument.
        /// </summary>
        public UnableToRebootEnabledServerException(string server)
            : base(message, description, new object[] { server }) { }

        /// <summary>
        /// The parameters are split over two lines; the argument array matches the one-argument
        /// form.
        /// </summary>
        public UnableToRebootEnabledServerException(
                      string server, Exception innerException)
            : base(innerException, message, description, new object[] { server }) { }
    }

    //
    // This is thrown when you are trying to delete an enabled server.
    //
    [Serializable]
    public class UnableToDeleteEnabledServerException : SDPException
    {
        public static readonly string message = SDPException._("MSGID_342");
        public static readonly string description = "";

        /// <summary>
        /// Same shape as the reboot exception above, with a different message id.
        /// </summary>
        public UnableToDeleteEnabledServerException(string server)
            : base(message, description, new object[] { server }) { }

        public UnableToDeleteEnabledServerException(
                      string server, Exception innerException)
            : base(innerException, message, description, new object[] { server }) { }
    }

    //
    // This is thrown when you are trying to disable the last enabled server of
    // a given role.
    //
    [Serializable]
    public class UnableToDisableLastServerException : SDPException
    {
        public static readonly string message = SDPException._("MSGID_199");
        public static readonly string description = "";

        /// <summary>
        /// Two arguments, in order: server, then type.
        /// </summary>
        public UnableToDisableLastServerException(string server, string type)
            : base(message, description, new object[] { server, type }) { }

        public UnableToDisableLastServerException(string server, string type,
                                                  Exception innerException)
            : base(innerException, message, description, new object[] { server, type }) { }
    }

    //
    // This is thrown when a reseller service cannot be removed because an OU
    // still has allocations on the service's quota.
    //
    [Serializable]
    public class UnableToRemoveResellerServiceOUHasQuotaException : SDPException
    {
        public static readonly string message = SDPException._("MSGID_462");
        /// <summary>
        /// Unlike the classes above, this one also takes its description from SDPException._, so
        /// both strings go through the same call.
        /// </summary>
        public static readonly string description = SDPException._("MSGID_1137");

        public UnableToRemoveResellerServiceOUHasQuotaException(string serviceName)
            : base(message, description, new object[] { serviceName }) { }

        public UnableToRemoveResellerServiceOUHasQuotaException(string serviceName,
                                          Exception innerException)
            : base(innerException, message, description, new object[] { serviceName }) { }
    }

    //
    // This is thrown when a resource still has sites on it.
    //
    [Serializable]
    public class ResourceStillHasSitesException : SDPException
    {
        public static readonly string message = SDPException._("MSGID_478");
        public static readonly string description = SDPException._("MSGID_909");

        /// <summary>
        /// No arguments: an empty object array is passed, so the base always receives a non-null
        /// array.
        /// </summary>
        public ResourceStillHasSitesException()
            : base(message, description, new object[0]) { }

        public ResourceStillHasSitesException(Exception innerException)
            : base(innerException, message, description, new object[0]) { }
    }

    //
    // This is thrown when we are trying to call plugin method and the plugin
    // object does not have it.
    //
    [Serializable]
    public class PluginMethodNotFoundException : SDPException
    {
        public static readonly string message = SDPException._("MSGID_443");
        public static readonly string description = SDPException._("MSGID_915");

        /// <summary>
        /// The method name is the only argument.
        /// </summary>
        public PluginMethodNotFoundException(string methodName)
            : base(message, description, new object[] { methodName })
        { }

        public PluginMethodNotFoundException(string methodName,
                                             Exception innerException)
            : base(innerException, message, description, new object[] { methodName })
        { }
    }

    //
    // This exception is thrown when an execution timeout has expired.
    //
    [Serializable]
    public class ExecutionTimeoutExpiredException : SDPException
    {
        public static readonly string message = SDPException._("MSGID_473");
        public static readonly string description = SDPException._("MSGID_724");

        /// <summary>
        /// The int timeout is boxed into the argument array; its unit is whatever the caller
        /// passes.
        /// </summary>
        public ExecutionTimeoutExpiredException(int timeout)
            : base(message, description, new object[] { timeout })
        { }

        public ExecutionTimeoutExpiredException(int timeout, Exception innerException)
            : base(innerException, message, description, new object[] { timeout })
        { }
    }

    //
    // This exception is thrown when the service component is disabled.
    //
    [Serializable]
    public class ServiceComponentDisabledException : SDPException
    {
        public static readonly string message = SDPException._("MSGID_560");
        public static readonly string description = SDPException._("MSGID_1120");

        /// <summary>
        /// The component name is the only argument, and both strings come from message ids.
        /// </summary>
        public ServiceComponentDisabledException(String componentName)
            : base(message, description, new object[] { componentName })
        { }

        public ServiceComponentDisabledException(String componentName,
                                                 Exception innerException)
            : base(innerException, message, description, new object[] { componentName })
        { }
    }

    //
    // This is thrown when some operation can only take place if the same versions of the switchboards are running
    //
    [Serializable]
    public class IncompatibleSystemServerVersionException : SDPException
    {
        public static readonly string message = SDPException._("MSGID_978");
        public static readonly string description = SDPException._("MSGID_171");

        /// <summary>
        /// The two server names keep the order given, so swapping the parameters swaps them in the
        /// argument array.
        /// </summary>
        public IncompatibleSystemServerVersionException(string server1, string server2)
            : base(message, description, new object[] { server1, server2 })
        { }

        public IncompatibleSystemServerVersionException(string server1, string server2,
                                                 Exception innerException)
            : base(innerException, message, description, new object[] { server1, server2 })
        { }
    }

    //
    // This exception is thrown when the service plugin is missing.
    //
    [Serializable]
    public class PluginMissingException : SDPException
    {
        public static readonly string message = SDPException._("MSGID_239");
        public static readonly string description = SDPException._("MSGID_666");

        /// <summary>
        /// The plugin name is the sole argument.
        /// </summary>
        public PluginMissingException(String pluginName)
            : base(message, description, new object[] { pluginName })
        {}

        public PluginMissingException(String pluginName, Exception innerException)
            : base(innerException, message, description, new object[] { pluginName })
        {}
    }

    [Serializable]
    public class IncompatiblePluginVersionException : SDPException
    {
        public static readonly string message = SDPException._("MSGID_1116");
        public static readonly string description = SDPException._("MSGID_173");

        /// <summary>
        /// Three arguments, in order: plugin name, then the two servers.
        /// </summary>
        public IncompatiblePluginVersionException(string pluginName, string server1, string server2)
            : base(message, description, new object[] { pluginName, server1, server2 })
        { }

        public IncompatiblePluginVersionException(string pluginName, string server1, string server2,
                                              Exception innerException)
            : base(innerException, message, description, new object[] { pluginName, server1, server2 })
        { }
    }


    //
    // This is thrown if usage collection did not succeed for a site.
    //
    [Serializable]
    public class UsageCollectionForSiteFailedException : SDPException
    {
        public static readonly string message = SDPException._("MSGID_1154");
        public static readonly string description = "";

        /// <summary>
        /// The site name is the only argument, and the description is empty.
        /// </summary>
        public UsageCollectionForSiteFailedException(String sitename)
            : base(message, description, new object[] { sitename })
        { }

        public UsageCollectionForSiteFailedException(String sitename,
                                              Exception innerException)
            : base(innerException, message, description, new object[] { sitename })
        { }
    }


    //
    // Thrown when a resource needs to be cleaned up.
    //
    [Serializable]
    public class ResourceNeedsCleanupException : SDPException
    {
        public static readonly string message = SDPException._("MSGID_368");
        public static readonly string description = "";

        /// <summary>
        /// The server name is the only argument.
        /// </summary>
        public ResourceNeedsCleanupException(String server)
            : base(message, description, new object[] { server })
        { }

        public ResourceNeedsCleanupException(String server,
                                             Exception innerException)
            : base(innerException, message, description, new object[] { server })
        { }
    }

    //
    // Thrown when the license data is not available.
    //
    [Serializable]
    public class LicenseDataUnavailableException : SDPException
    {
        public static readonly string message = SDPException._("MSGID_256C0CB6");
        public static readonly string description = SDPException._("MSGID_31EFCCA0");

        /// <summary>
        /// new object[] { } is an empty array, the same as the new object[0] used by
        /// ResourceStillHasSitesException.
        /// </summary>
        public LicenseDataUnavailableException()
            : base(message, description, new object[] { })
        {}

        public LicenseDataUnavailableException(Exception innerException)
            : base(innerException, message, description, new object[] { })
        {}
    }

    //
    // This exception is thrown when the licence information is not valid.
    //
    [Serializable]
    public class LicenseInvalidException : SDPException
    {
        public static readonly string message = SDPException._("MSGID_C191CFC");
        public static readonly string description = "";

        /// <summary>
        /// The reason string is the only argument.
        /// </summary>
        public LicenseInvalidException(String reason)
            : base(message, description, new object[] { reason })
        { }

        public LicenseInvalidException(String reason,
                                       Exception innerException)
            : base(innerException, message, description, new object[] { reason })
        { }
    }

    //
    // Thrown when license validation failed
    //    
    [Serializable]
    public class LicenseValidationException : SDPException
    {
        public static readonly string message = SDPException._("MSGID_2E616E77");
        public static readonly string description = SDPException._("MSGID_E62EA45");

        /// <summary>
        /// Takes no arguments, so the base receives an empty array.
        /// </summary>
        public LicenseValidationException()
            : base(message, description, new object[] { })
        {}

        public LicenseValidationException(Exception innerException)
            : base(innerException, message, description, new object[] { })
        {}
    }

    //
    // Thrown when no statistic record is found
    //
    [Serializable]
    public class NoStatisticRecordFoundException : SDPException
    {
        public static readonly string message = SDPException._("MSGID_25F38E9E");
        /// <summary>
        /// The message and description use the same message id, so both strings hold the same
        /// lookup result.
        /// </summary>
        public static readonly string description = SDPException._("MSGID_25F38E9E");

        public NoStatisticRecordFoundException()
            : base(message, description, new object[] { })
        {}

        public NoStatisticRecordFoundException(Exception innerException)
            : base(innerException, message, description, new object[] { })
        {}
    }

    [Serializable]
    public class InvalidPasswordLengthException : SDPException
    {
        public static readonly string message = SDPException._("MSGID_13C27A83");
        public static readonly string description = "";

        /// <summary>
        /// The name is the only argument, and the description is empty.
        /// </summary>
        public InvalidPasswordLengthException(string name)
            : base(message, description, new object[] { name })
        {}

        public InvalidPasswordLengthException(string name,
                                 Exception innerException)
            : base(innerException, message, description, new object[] { name })
        {}
    }

    /// <summary>
    /// Derives from ADException rather than SDPException, yet still takes its message from
    /// SDPException._. It relies on ADException offering the same message, description and
    /// argument-array constructors, with and without an inner exception.
    /// </summary>
    [Serializable]
    public class ServerDoesNotExistException : ADException
    {
        public static readonly string message = SDPException._("MSGID_A012317");
        public static readonly string description = "";

        public ServerDoesNotExistException(string server)
            : base(message, description, new object[] { server })
        {}

        /// <summary>
        /// Chains innerException while keeping the server name as the only argument.
        /// </summary>
        public ServerDoesNotExistException(string server,
                                 Exception innerException)
            : base(innerException, message, description, new object[] { server })
        { }
    }


}
