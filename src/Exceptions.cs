/*
 * Declares exception types that code elsewhere in the namespace throws, grouped by what failed,
 * each a thin subclass of SDPException or ADException. Every class follows one shape: a static
 * readonly message fetched once through SDPException._ with a fixed ID, a static readonly
 * description, and two constructors. One constructor forwards message, description and the
 * caller's values to the base; the other puts an inner exception in front of them. No class keeps
 * instance state of its own, so what is stored or formatted is decided entirely by the base
 * constructors.
 */
using System;
using System.Net;

namespace Minonex.WVH
{
	/// <summary>
	/// Derives from ADException but still gets its text through SDPException._; the msg string is
	/// the one extra value, so new UseConfigManagerMethodException("x") calls base(message,
	/// description, "x").
	/// </summary>
	[Serializable]
	public class UseConfigManagerMethodException : ADException
	{
		/// <summary>
		/// Reading the static message in the constructor initializer makes the runtime finish this
		/// type's static initializers first, so the ID lookup is complete before the base
		/// constructor receives the text.
		/// </summary>
		public UseConfigManagerMethodException(string msg) 
			: base(message, description, msg) {}

		/// <summary>
		/// The inner exception goes first, ahead of message and description, which is the argument
		/// order the base overload expects; reordering the arguments would not match the same base
		/// constructor.
		/// </summary>
		public UseConfigManagerMethodException(string msg, Exception innerException)
			: base(innerException, message, description, msg) {}

		/// <summary>
		/// Runs once, when the type is first used; if SDPException._ throws here, the runtime
		/// raises TypeInitializationException and every later use of this type fails the same way.
		/// </summary>
		public static readonly string message =  SDPException._("MSGID_709");
		/// <summary>
		/// An empty string rather than null, so the base always receives a non-null description
		/// argument.
		/// </summary>
		public static readonly string description = "";
	}

	/// <summary>
	/// Also ADException-based; the user string is forwarded unchanged as the only value after
	/// message and description.
	/// </summary>
	[Serializable]
	public class UnauthorizedOperationException : ADException
	{
		public UnauthorizedOperationException(string user) 
			: base(message, description, user) {}

		/// <summary>
		/// A null user is passed through as is, because nothing here checks the argument before
		/// handing it to the base.
		/// </summary>
		public UnauthorizedOperationException(string user, Exception innerException)
			: base(innerException, message, description, user) {}

		public static readonly string message = SDPException._("MSGID_633");
		public static readonly string description = "";
	}

	/// <summary>
	/// The entry string is forwarded unchanged as the single extra value, in the same position as
	/// the user string in the class above.
	/// </summary>
	[Serializable]
	public class ADEntryDoesNotExistException : ADException
	{
		public ADEntryDoesNotExistException(string entry) 
			: base(message, description, entry) {}

		public ADEntryDoesNotExistException(string entry, Exception innerException)
			: base(innerException, message, description, entry) {}

		public static readonly string message =  SDPException._("MSGID_198");
		public static readonly string description = "";
	}

	/// <summary>
	/// From this class to the end of the file every type derives from SDPException directly, and
	/// the same SDPException._ lookup supplies the message.
	/// </summary>
	[Serializable]
	public class ImportInProgressException : SDPException
	{
		/// <summary>
		/// new ImportInProgressException("u") becomes base(message, description, "u"); the caller
		/// decides which user name appears.
		/// </summary>
		public ImportInProgressException(string user)
			: base(message, description, user) {}

		public ImportInProgressException(string user, Exception innerException)
			: base(innerException, message, description, user) {}

		public static readonly string message = SDPException._("MSGID_848");
		public static readonly string description = "";
	}

	/// <summary>
	/// Unlike the other classes in this file, its description is looked up too, so both strings
	/// depend on SDPException._ succeeding when the type is initialized.
	/// </summary>
	[Serializable]
	public class CannotAddServiceToMainAdminException : SDPException
	{
		public CannotAddServiceToMainAdminException(string user)
			: base(message, description, user) {}

		public CannotAddServiceToMainAdminException(string user, Exception innerException)
			: base(innerException, message, description, user) {}

		public static readonly string message = SDPException._("MSGID_B8C0491");
		/// <summary>
		/// Initialized after message because static field initializers run in textual order; both
		/// are set before any constructor can read them.
		/// </summary>
		public static readonly string description = SDPException._("MSGID_36193B7B");
	}

	/// <summary>
	/// Takes no values of its own, so the base gets only message and description; the second
	/// overload adds nothing but the inner exception.
	/// </summary>
	[Serializable]
	public class UsersListEmptyException : SDPException
	{
		public UsersListEmptyException()
			: base(message, description) {}

		public UsersListEmptyException(Exception innerException)
			: base(innerException, message, description) {}

		public static readonly string message = SDPException._("MSGID_1061");
		public static readonly string description = "";
	}

	/// <summary>
	/// Same no-value shape: the exception carries no record text or position, so callers needing
	/// that detail must pass it as the inner exception.
	/// </summary>
	[Serializable]
	public class InvalidCSVRecordFormatException : SDPException
	{
		public InvalidCSVRecordFormatException()
			: base(message, description) {}

		public InvalidCSVRecordFormatException(Exception innerException)
			: base(innerException, message, description) {}	

		public static readonly string message =  SDPException._("MSGID_506");
		public static readonly string description = "";
	}

	/// <summary>
	/// The first of four classes that each take one service string and differ only in their message
	/// ID; the service name is forwarded unchanged.
	/// </summary>
	[Serializable]
	public class ComponentProvisionErrorException : SDPException
	{
		public ComponentProvisionErrorException(string service)
			: base(message, description, service) {}

		/// <summary>
		/// With an inner exception the call becomes base(inner, message, description, service),
		/// keeping the service value last.
		/// </summary>
		public ComponentProvisionErrorException(string service, Exception innerException)
			: base(innerException, message, description, service) {}

		public static readonly string message =  SDPException._("MSGID_459");
		public static readonly string description = "";
	}

	/// <summary>
	/// Same single service value as the class above, with its own message ID.
	/// </summary>
	[Serializable]
	public class ComponentValidationErrorException : SDPException
	{
		public ComponentValidationErrorException(string service)
			: base(message, description, service) {}

		public ComponentValidationErrorException(string service, Exception innerException)
			: base(innerException, message, description, service) {}

		public static readonly string message = SDPException._("MSGID_2755ECE2");
		public static readonly string description = "";
	}

	/// <summary>
	/// Same single service value, forwarded after message and description.
	/// </summary>
	[Serializable]
	public class ComponentUpdateErrorException : SDPException
	{
		public ComponentUpdateErrorException(string service)
			: base(message, description, service) {}

		public ComponentUpdateErrorException(string service, Exception innerException)
			: base(innerException, message, description, service) {}

		public static readonly string message = SDPException._("MSGID_923");
		public static readonly string description = "";
	}

	/// <summary>
	/// Same single service value; only the message ID sets it apart from the other three.
	/// </summary>
	[Serializable]
	public class ComponentDestroyErrorException : SDPException
	{
		public ComponentDestroyErrorException(string service)
			: base(message, description, service) {}

		public ComponentDestroyErrorException(string service, Exception innerException)
			: base(innerException, message, description, service) {}

		public static readonly string message =  SDPException._("MSGID_380");
		public static readonly string description = "";
	}

	/// <summary>
	/// Begins a second group of four that take one service string each, built exactly like the four
	/// before it but with separate message IDs.
	/// </summary>
	[Serializable]
	public class ServiceProvisionErrorException : SDPException
	{
		public ServiceProvisionErrorException(string service)
			: base(message, description, service) {}

		public ServiceProvisionErrorException(string service, Exception innerException)
			: base(innerException, message, description, service) {}

		public static readonly string message =  SDPException._("MSGID_734");
		public static readonly string description = "";
	}

	/// <summary>
	/// The service string is forwarded as is; the class holds no password data itself.
	/// </summary>
	[Serializable]
	public class ServiceChangePasswordException : SDPException
	{
		public ServiceChangePasswordException(string service)
			: base(message, description, service) {}

		public ServiceChangePasswordException(string service, Exception innerException)
			: base(innerException, message, description, service) {}

		public static readonly string message =  SDPException._("MSGID_13700E77");
		public static readonly string description = "";
	}

	/// <summary>
	/// Same one-value shape as its neighbours; the two overloads differ only by the leading inner
	/// exception.
	/// </summary>
	[Serializable]
	public class ServiceUpdateErrorException : SDPException
	{
		public ServiceUpdateErrorException(string service)
			: base(message, description, service) {}

		public ServiceUpdateErrorException(string service, Exception innerException)
			: base(innerException, message, description, service) {}

		public static readonly string message =  SDPException._("MSGID_672");
		public static readonly string description = "";
	}

	/// <summary>
	/// Same one-value shape; the service name is the only value the base receives besides message
	/// and description.
	/// </summary>
	[Serializable]
	public class ServiceDestroyErrorException : SDPException
	{
		public ServiceDestroyErrorException(string service)
			: base(message, description, service) {}

		public ServiceDestroyErrorException(string service, Exception innerException)
			: base(innerException, message, description, service) {}

		public static readonly string message =  SDPException._("MSGID_467");
		public static readonly string description = "";
	}

	/// <summary>
	/// No values are passed, so the base receives just message and description.
	/// </summary>
	[Serializable]
	public class CannotAccessServicesException : SDPException
	{
		public CannotAccessServicesException()
			: base(message, description) {}

		public CannotAccessServicesException(Exception innerException)
			: base(innerException, message, description) {}

		public static readonly string message =  SDPException._("MSGID_399");
		public static readonly string description = "";
	}

	/// <summary>
	/// No values are passed; the inner-exception overload is the only way to attach detail.
	/// </summary>
	[Serializable]
	public class DisableMoveOrgOperationException : SDPException
	{
		public DisableMoveOrgOperationException()
			: base(message, description) {}

		public DisableMoveOrgOperationException(Exception innerException)
			: base(innerException, message, description) {}

		public static readonly string message =  SDPException._("MSGID_165");
		public static readonly string description = "";
	}

	/// <summary>
	/// The orgName string is forwarded unchanged as the single extra value.
	/// </summary>
	[Serializable]
	public class UpdateOrgErrorException : SDPException
	{
		public UpdateOrgErrorException(string orgName)
			: base(message, description, orgName) {}

		public UpdateOrgErrorException(string orgName, Exception innerException)
			: base(innerException, message, description, orgName) {}

		public static readonly string message =  SDPException._("MSGID_369");
		public static readonly string description = "";
	}

	/// <summary>
	/// Same shape as the class above, with its own ID; orgName is the only value forwarded.
	/// </summary>
	[Serializable]
	public class AddOrgErrorException : SDPException
	{
		public AddOrgErrorException(string orgName)
			: base(message, description, orgName) {}

		public AddOrgErrorException(string orgName, Exception innerException)
			: base(innerException, message, description, orgName) {}

		public static readonly string message =  SDPException._("MSGID_1125");
		public static readonly string description = "";
	}

	/// <summary>
	/// The userName string is forwarded unchanged after message and description.
	/// </summary>
	[Serializable]
	public class UpdateUserErrorException : SDPException
	{
		public UpdateUserErrorException(string userName)
			: base(message, description, userName) {}

		public UpdateUserErrorException(string userName, Exception innerException)
			: base(innerException, message, description, userName) {}

		public static readonly string message =  SDPException._("MSGID_500");
		public static readonly string description = "";
	}

	/// <summary>
	/// Same shape as the class above, with a separate message ID.
	/// </summary>
	[Serializable]
	public class AddUserErrorException : SDPException
	{
		public AddUserErrorException(string userName)
			: base(message, description, userName) {}

		public AddUserErrorException(string userName, Exception innerException)
			: base(innerException, message, description, userName) {}

		public static readonly string message =  SDPException._("MSGID_787");
		public static readonly string description = "";
	}

	/// <summary>
	/// Takes no values, so it cannot name the service involved; the base gets only message and
	/// description.
	/// </summary>
	[Serializable]
	public class AddingServiceNotPermittedException : SDPException
	{
		public AddingServiceNotPermittedException()
			: base(message, description) {}

		public AddingServiceNotPermittedException(Exception innerException)
			: base(innerException, message, description) {}

		public static readonly string message =  SDPException._("MSGID_573");
		public static readonly string description = "";
	}

	/// <summary>
	/// The same no-value shape as the class above, with its own ID.
	/// </summary>
	[Serializable]
	public class DeletingServiceNotPermittedException : SDPException
	{
		public DeletingServiceNotPermittedException()
			: base(message, description) {}

		public DeletingServiceNotPermittedException(Exception innerException)
			: base(innerException, message, description) {}

		public static readonly string message =  SDPException._("MSGID_1144");
		public static readonly string description = "";
	}

	/// <summary>
	/// Forwards one service string; the check that the service already exists happens in the code
	/// that throws this, not here.
	/// </summary>
	[Serializable]
	public class ServiceAlreadyExistsException : SDPException
	{
		public ServiceAlreadyExistsException(string service)
			: base(message, description, service) {}

		public ServiceAlreadyExistsException(string service, Exception innerException)
			: base(innerException, message, description, service) {}

		public static readonly string message =  SDPException._("MSGID_949");
		public static readonly string description = "";
	}

	/// <summary>
	/// Forwards one service string, mirroring the class above with a different ID.
	/// </summary>
	[Serializable]
	public class ServiceDoesNotExistException : SDPException
	{
		public ServiceDoesNotExistException(string service)
			: base(message, description, service) {}

		public ServiceDoesNotExistException(string service, Exception innerException)
			: base(innerException, message, description, service) {}

		public static readonly string message =  SDPException._("MSGID_437");
		public static readonly string description = "";
	}

	/// <summary>
	/// No values; the base receives only message and description.
	/// </summary>
	[Serializable]
	public class MustHaveComponentsException : SDPException
	{
		public MustHaveComponentsException()
			: base(message, description) {}

		public MustHaveComponentsException(Exception innerException)
			: base(innerException, message, description) {}

		public static readonly string message =  SDPException._("MSGID_644");
		public static readonly string description = "";
	}

	/// <summary>
	/// Two values, forwarded in the order given: new ConflictingServiceException("a", "b") calls
	/// base(message, description, "a", "b"), so swapping the arguments swaps their places in
	/// whatever the base builds.
	/// </summary>
	[Serializable]
	public class ConflictingServiceException : SDPException
	{
		public ConflictingServiceException(string service1, string service2)
			: base(message, description, service1, service2) {}

		/// <summary>
		/// The inner exception still leads, and service1 and service2 keep their order after
		/// message and description.
		/// </summary>
		public ConflictingServiceException(string service1, string service2, Exception innerException)
			: base(innerException, message, description, service1, service2) {}

		public static readonly string message =  SDPException._("MSGID_958");
		public static readonly string description = "";
	}

	/// <summary>
	/// The service comes before the dependency, giving base(message, description, service,
	/// dependency); callers must keep that order.
	/// </summary>
	[Serializable]
	public class MissingDependencyException : SDPException
	{
		public MissingDependencyException(string service, string dependency)
			: base(message, description, service, dependency) {}

		public MissingDependencyException(string service, string dependency, Exception innerException)
			: base(innerException, message, description, service, dependency) {}

		public static readonly string message =  SDPException._("MSGID_205");
		public static readonly string description = "";
	}

	/// <summary>
	/// Forwards the Key object itself, not a string, so whatever the base does with it depends on
	/// that object.
	/// </summary>
	[Serializable]
	public class KeyNoMatchException : SDPException
	{
		public KeyNoMatchException(Key key)
			: base(message, description, key) {}

		public KeyNoMatchException(Key key, Exception innerException)
			: base(innerException, message, description, key) {}

		public static readonly string message =  SDPException._("MSGID_189");
		public static readonly string description = "";
	}

	/// <summary>
	/// Same shape as the class above: the Key object is passed through without conversion.
	/// </summary>
	[Serializable]
	public class KeyAmbiguousException : SDPException
	{
		public KeyAmbiguousException(Key key)
			: base(message, description, key) {}

		public KeyAmbiguousException(Key key, Exception innerException)
			: base(innerException, message, description, key) {}

		public static readonly string message =  SDPException._("MSGID_256");
		public static readonly string description = "";
	}

	/// <summary>
	/// The name string is forwarded as the single extra value.
	/// </summary>
	[Serializable]
	public class ConfigChangeForbiddenException : SDPException
	{
		public ConfigChangeForbiddenException(string name)
			: base(message, description, name) {}

		public ConfigChangeForbiddenException(string name, Exception innerException)
			: base(innerException, message, description, name) {}

		public static readonly string message =  SDPException._("MSGID_630");
		public static readonly string description = "";
	}

	/// <summary>
	/// Two strings, name then value, forwarded in that order after message and description.
	/// </summary>
	[Serializable]
	public class ConfigChangeViolatesAdminLimitException : SDPException
	{
		public ConfigChangeViolatesAdminLimitException(string name, string value)
			: base(message, description, name, value) {}

		public ConfigChangeViolatesAdminLimitException(string name, string value, Exception innerException)
			: base(innerException, message, description, name, value) {}

		public static readonly string message =  SDPException._("MSGID_559");
		public static readonly string description = "";
	}

	/// <summary>
	/// Same two-string shape and order as the class above, with a separate message ID.
	/// </summary>
	[Serializable]
	public class ConfigChangeViolatesLimitException : SDPException
	{
		public ConfigChangeViolatesLimitException(string name, string value)
			: base(message, description, name, value) {}

		public ConfigChangeViolatesLimitException(string name, string value, Exception innerException)
			: base(innerException, message, description, name, value) {}

		public static readonly string message =  SDPException._("MSGID_800");
		public static readonly string description = "";
	}

	/// <summary>
	/// The name string is the only value forwarded.
	/// </summary>
	[Serializable]
	public class ConfigItemUnknownException : SDPException
	{
		public ConfigItemUnknownException(string name)
			: base(message, description, name) {}

		public ConfigItemUnknownException(string name, Exception innerException)
			: base(innerException, message, description, name) {}

		public static readonly string message =  SDPException._("MSGID_187");
		public static readonly string description = "";
	}

	/// <summary>
	/// Same one-name shape as the class above, with its own ID.
	/// </summary>
	[Serializable]
	public class ConfigItemMissingException : SDPException
	{
		public ConfigItemMissingException(string name)
			: base(message, description, name) {}

		public ConfigItemMissingException(string name, Exception innerException)
			: base(innerException, message, description, name) {}

		public static readonly string message =  SDPException._("MSGID_1018");
		public static readonly string description = "";
	}

	/// <summary>
	/// The name and type strings are forwarded in that order.
	/// </summary>
	[Serializable]
	public class ConfigItemWrongTypeException : SDPException
	{
		public ConfigItemWrongTypeException(string name, string type)
			: base(message, description, name, type) {}

		public ConfigItemWrongTypeException(string name, string type, Exception innerException)
			: base(innerException, message, description, name, type) {}

		public static readonly string message =  SDPException._("MSGID_540");
		public static readonly string description = "";
	}

	/// <summary>
	/// Begins a run of no-value classes that each pass only message and description to the base,
	/// differing only in their IDs.
	/// </summary>
	[Serializable]
	public class OperationForbiddenException : SDPException
	{
		public OperationForbiddenException()
			: base(message, description) {}

		public OperationForbiddenException(Exception innerException)
			: base(innerException, message, description) {}

		public static readonly string message =  SDPException._("MSGID_621");
		public static readonly string description = "";
	}

	/// <summary>
	/// No values are forwarded, so the exception does not record which organization was involved.
	/// </summary>
	[Serializable]
	public class OrgAccessForbiddenException : SDPException
	{
		public OrgAccessForbiddenException()
			: base(message, description) {}

		public OrgAccessForbiddenException(Exception innerException)
			: base(innerException, message, description) {}

		public static readonly string message =  SDPException._("MSGID_147");
		public static readonly string description = "";
	}

	/// <summary>
	/// No values are forwarded, so the exception does not record which user was involved.
	/// </summary>
	[Serializable]
	public class UserAccessForbiddenException : SDPException
	{
		public UserAccessForbiddenException()
			: base(message, description) {}

		public UserAccessForbiddenException(Exception innerException)
			: base(innerException, message, description) {}

		public static readonly string message =  SDPException._("MSGID_435");
		public static readonly string description = "";
	}

	/// <summary>
	/// No values, same shape as the two classes above.
	/// </summary>
	[Serializable]
	public class UserSuspendResumeForbiddenException : SDPException
	{
		public UserSuspendResumeForbiddenException()
			: base(message, description) {}

		public UserSuspendResumeForbiddenException(Exception innerException)
			: base(innerException, message, description) {}

		public static readonly string message =  SDPException._("MSGID_176");
		public static readonly string description = "";
	}

	/// <summary>
	/// No values; an error raised during rollback can only be attached through the inner-exception
	/// overload.
	/// </summary>
	[Serializable]
	public class RollbackFailedException : SDPException
	{
		public RollbackFailedException()
			: base(message, description) {}

		public RollbackFailedException(Exception innerException)
			: base(innerException, message, description) {}

		public static readonly string message =  SDPException._("MSGID_791");
		public static readonly string description = "";
	}

	/// <summary>
	/// No values; the cause of the failed save is carried, if at all, by the inner exception.
	/// </summary>
	[Serializable]
	public class OrgSaveFailedException : SDPException
	{
		public OrgSaveFailedException()
			: base(message, description) {}

		public OrgSaveFailedException(Exception innerException)
			: base(innerException, message, description) {}

		public static readonly string message =  SDPException._("MSGID_211");
		public static readonly string description = "";
	}

	/// <summary>
	/// No values, same shape as the class above with a separate ID.
	/// </summary>
	[Serializable]
	public class UserSaveFailedException : SDPException
	{
		public UserSaveFailedException()
			: base(message, description) {}

		public UserSaveFailedException(Exception innerException)
			: base(innerException, message, description) {}

		public static readonly string message =  SDPException._("MSGID_721");
		public static readonly string description = "";
	}

	/// <summary>
	/// No values; only message and description reach the base.
	/// </summary>
	[Serializable]
	public class SubResellersForbiddenException : SDPException
	{
		public SubResellersForbiddenException()
			: base(message, description) {}

		public SubResellersForbiddenException(Exception innerException)
			: base(innerException, message, description) {}

		public static readonly string message =  SDPException._("MSGID_668");
		public static readonly string description = "";
	}

	/// <summary>
	/// The method string is forwarded unchanged as the single extra value.
	/// </summary>
	[Serializable]
	public class UnknownSvcMethodException : SDPException
	{
		public UnknownSvcMethodException(string method)
			: base(message, description, method) {}

		public UnknownSvcMethodException(string method, Exception innerException)
			: base(innerException, message, description, method) {}

		public static readonly string message =  SDPException._("MSGID_710");
		public static readonly string description = "";
	}

	/// <summary>
	/// Same one-method shape as the class above, with its own ID.
	/// </summary>
	[Serializable]
	public class SvcMethodForbiddenException : SDPException
	{
		public SvcMethodForbiddenException(string method)
			: base(message, description, method) {}

		public SvcMethodForbiddenException(string method, Exception innerException)
			: base(innerException, message, description, method) {}

		public static readonly string message =  SDPException._("MSGID_894");
		public static readonly string description = "";
	}
				

//
// Exception classes for DHCP Classes
//

	[Serializable]
	public class InvalidScopeException : SDPException
	{
		/// <summary>
		/// Starts the group marked for the DHCP classes; they follow the same pattern, and this one
		/// forwards the value string unchanged.
		/// </summary>
		public InvalidScopeException(string value) 
			: base(message, description, value) {}

		public InvalidScopeException(string value, Exception innerException)
			: base(innerException, message, description, value) {}

		public static readonly string message =  SDPException._("MSGID_555");
		public static readonly string description = "";
	}

	[Serializable]
	public class IPNotInUseException : SDPException
	{
		/// <summary>
		/// Takes no values, so the address in question is not recorded by this type.
		/// </summary>
		public IPNotInUseException() 
			: base(message, description) {}

		public IPNotInUseException(Exception innerException)
			: base(innerException, message, description) {}

		public static readonly string message =  SDPException._("MSGID_686");
		public static readonly string description = "";
	}

	[Serializable]
	public class GetScopeInfoListFailedException : SDPException
	{
		/// <summary>
		/// No values; a failure from the underlying call is kept only through the inner-exception
		/// overload.
		/// </summary>
		public GetScopeInfoListFailedException() 
			: base(message, description) {}

		public GetScopeInfoListFailedException(Exception innerException)
			: base(innerException, message, description) {}

		public static readonly string message =  SDPException._("MSGID_418");
		public static readonly string description = "";
	}

	[Serializable]
	public class ScopeOverlapsException : SDPException
	{
		/// <summary>
		/// The one class here that passes IPAddress objects, which is why the file imports
		/// System.Net; the order is value, start, end.
		/// </summary>
		public ScopeOverlapsException(string value, IPAddress start, IPAddress end) 
			: base(message, description, value, start, end) {}

		/// <summary>
		/// The inner exception leads, followed by message, description, value, start and end in
		/// that order.
		/// </summary>
		public ScopeOverlapsException(string value, IPAddress start, IPAddress end, Exception innerException)
			: base(innerException, message, description, value, start, end) {}

		public static readonly string message =  SDPException._("MSGID_741");
		public static readonly string description = "";
	}

	[Serializable]
	public class InvalidIPAddressFormatException : SDPException
	{
		/// <summary>
		/// The unparsed text is forwarded as a string, since it could not become an IPAddress.
		/// </summary>
		public InvalidIPAddressFormatException(string value) 
			: base(message, description, value) {}

		public InvalidIPAddressFormatException(string value, Exception innerException)
			: base(innerException, message, description, value) {}

		public static readonly string message =  SDPException._("MSGID_470");
		public static readonly string description = "";
	}

	[Serializable]
	public class AllocateIPFailedException : SDPException
	{
		/// <summary>
		/// Forwards one value string after message and description.
		/// </summary>
		public AllocateIPFailedException(string value) 
			: base(message, description, value) {}

		public AllocateIPFailedException(string value, Exception innerException)
			: base(innerException, message, description, value) {}

		public static readonly string message =  SDPException._("MSGID_1130");
		public static readonly string description = "";
	}

	[Serializable]
	public class AddScopeFailedException : SDPException
	{
		/// <summary>
		/// No values; only message and description reach the base.
		/// </summary>
		public AddScopeFailedException() 
			: base(message, description) {}

		public AddScopeFailedException(Exception innerException)
			: base(innerException, message, description) {}

		public static readonly string message =  SDPException._("MSGID_241");
		public static readonly string description = "";
	}

	[Serializable]
	public class DeleteScopeFailedException : SDPException
	{
		/// <summary>
		/// Forwards one value string, the same shape as the allocate and release classes around it.
		/// </summary>
		public DeleteScopeFailedException(string value) 
			: base(message, description, value) {}

		public DeleteScopeFailedException(string value, Exception innerException)
			: base(innerException, message, description, value) {}

		public static readonly string message =  SDPException._("MSGID_722");
		public static readonly string description = "";
	}

	[Serializable]
	public class ReleaseIPFailedException : SDPException
	{
		/// <summary>
		/// Forwards one value string unchanged.
		/// </summary>
		public ReleaseIPFailedException(string value) 
			: base(message, description, value) {}

		public ReleaseIPFailedException(string value, Exception innerException)
			: base(innerException, message, description, value) {}

		public static readonly string message =  SDPException._("MSGID_515");
		public static readonly string description = "";
	}

	[Serializable]
	public class ReserveIPFailedException : SDPException
	{
		/// <summary>
		/// Forwards one value string; each reserve and unreserve class has its own message ID.
		/// </summary>
		public ReserveIPFailedException(string value) 
			: base(message, description, value) {}

		public ReserveIPFailedException(string value, Exception innerException)
			: base(innerException, message, description, value) {}

		public static readonly string message =  SDPException._("MSGID_691");
		public static readonly string description = "";
	}

	[Serializable]
	public class UnReserveIPFailedException : SDPException
	{
		/// <summary>
		/// Forwards one value string, mirroring the class above.
		/// </summary>
		public UnReserveIPFailedException(string value) 
			: base(message, description, value) {}

		public UnReserveIPFailedException(string value, Exception innerException)
			: base(innerException, message, description, value) {}

		public static readonly string message =  SDPException._("MSGID_922");
		public static readonly string description = "";
	}

	[Serializable]
	public class UpdateScopeFailedException : SDPException
	{
		/// <summary>
		/// Forwards one value string after message and description.
		/// </summary>
		public UpdateScopeFailedException(string value) 
			: base(message, description, value) {}

		public UpdateScopeFailedException(string value, Exception innerException)
			: base(innerException, message, description, value) {}

		public static readonly string message =  SDPException._("MSGID_494");
		public static readonly string description = "";
	}

	[Serializable]
	public class InvalidMaskException : SDPException
	{
		/// <summary>
		/// The mask text is forwarded as a plain string, not parsed here.
		/// </summary>
		public InvalidMaskException(string value) 
			: base(message, description, value) {}

		public InvalidMaskException(string value, Exception innerException)
			: base(innerException, message, description, value) {}

		public static readonly string message =  SDPException._("MSGID_700");
		public static readonly string description = "";
	}

	[Serializable]
	public class InvalidSubnetException : SDPException
	{
		/// <summary>
		/// The parameter is named msg but is forwarded like any other value, after the fixed
		/// message and description.
		/// </summary>
		public InvalidSubnetException(string msg) 
			: base(message, description, msg) {}

		public InvalidSubnetException(string msg, Exception innerException)
			: base(innerException, message, description, msg) {}

		public static readonly string message =  SDPException._("MSGID_651");
		public static readonly string description = "";
	}

	[Serializable]
	public class ListScopesFailedException : SDPException
	{
		/// <summary>
		/// No values; only message and description reach the base.
		/// </summary>
		public ListScopesFailedException() 
			: base(message, description) {}

		public ListScopesFailedException(Exception innerException)
			: base(innerException, message, description) {}

		public static readonly string message =  SDPException._("MSGID_729");
		public static readonly string description = "";
	}

	[Serializable]
	public class DeleteIPFailedException : SDPException
	{
		/// <summary>
		/// Forwards one value string unchanged.
		/// </summary>
		public DeleteIPFailedException(string value) 
			: base(message, description, value) {}

		public DeleteIPFailedException(string value, Exception innerException)
			: base(innerException, message, description, value) {}

		public static readonly string message =  SDPException._("MSGID_835");
		public static readonly string description = "";
	}

	[Serializable]
	public class InvalidIPAddressRangeException : SDPException
	{
		/// <summary>
		/// The range is passed as a single string rather than as two addresses, unlike
		/// ScopeOverlapsException.
		/// </summary>
		public InvalidIPAddressRangeException(string value) 
			: base(message, description, value) {}

		public InvalidIPAddressRangeException(string value, Exception innerException)
			: base(innerException, message, description, value) {}

		public static readonly string message =  SDPException._("MSGID_972");
		public static readonly string description = "";
	}

	[Serializable]
	public class AddIPFailedException : SDPException
	{
		/// <summary>
		/// Forwards one value string after message and description.
		/// </summary>
		public AddIPFailedException(string value) 
			: base(message, description, value) {}

		public AddIPFailedException(string value, Exception innerException)
			: base(innerException, message, description, value) {}

		public static readonly string message =  SDPException._("MSGID_651");
		public static readonly string description = "";
	}

	[Serializable]
	public class IPAddressAlreadyExistsException : SDPException
	{
		/// <summary>
		/// No values, so the duplicate address is not recorded by this type; compare
		/// DuplicateIPAddressException below, which takes one.
		/// </summary>
		public IPAddressAlreadyExistsException() 
			: base(message, description) {}

		public IPAddressAlreadyExistsException(Exception innerException)
			: base(innerException, message, description) {}

		public static readonly string message =  SDPException._("MSGID_873");
		public static readonly string description = "";
	}

	[Serializable]
	public class GetScopeSummaryFailedException : SDPException
	{
		/// <summary>
		/// Forwards one value string unchanged.
		/// </summary>
		public GetScopeSummaryFailedException(string value) 
			: base(message, description, value) {}

		public GetScopeSummaryFailedException(string value, Exception innerException)
			: base(innerException, message, description, value) {}

		public static readonly string message =  SDPException._("MSGID_217");
		public static readonly string description = "";
	}

	[Serializable]
	public class ScopesDoNotExistException : SDPException
	{
		/// <summary>
		/// Forwards one value string unchanged.
		/// </summary>
		public ScopesDoNotExistException(string value) 
			: base(message, description, value) {}

		public ScopesDoNotExistException(string value, Exception innerException)
			: base(innerException, message, description, value) {}

		public static readonly string message =  SDPException._("MSGID_1043");
		public static readonly string description = "";
	}

	[Serializable]
	public class NoMoreFreeIPsException : SDPException
	{
		/// <summary>
		/// No values; only message and description reach the base.
		/// </summary>
		public NoMoreFreeIPsException() 
			: base(message, description) {}

		public NoMoreFreeIPsException(Exception innerException)
			: base(innerException, message, description) {}

		public static readonly string message =  SDPException._("MSGID_208");
		public static readonly string description = "";
	}

	[Serializable]
	public class NoRecordsSelectedException : SDPException
	{
		/// <summary>
		/// No values; only message and description reach the base.
		/// </summary>
		public NoRecordsSelectedException() 
			: base(message, description) {}

		public NoRecordsSelectedException(Exception innerException)
			: base(innerException, message, description) {}

		public static readonly string message =  SDPException._("MSGID_803");
		public static readonly string description = "";
	}

	[Serializable]
	public class InvalidSubnetMaskFormatException : SDPException
	{
		/// <summary>
		/// No values; the malformed text is not carried by this type.
		/// </summary>
		public InvalidSubnetMaskFormatException() 
			: base(message, description) {}

		public InvalidSubnetMaskFormatException(Exception innerException)
			: base(innerException, message, description) {}

		public static readonly string message =  SDPException._("MSGID_392");
		public static readonly string description = "";
	}

	[Serializable]
	public class IPAddressesAllocatedException : SDPException
	{
		/// <summary>
		/// Forwards one value string after message and description.
		/// </summary>
		public IPAddressesAllocatedException(string value) 
			: base(message, description, value) {}

		public IPAddressesAllocatedException(string value, Exception innerException)
			: base(innerException, message, description, value) {}

		public static readonly string message =  SDPException._("MSGID_952");
		public static readonly string description = "";
	}

	[Serializable]
	public class InvalidRangeException : SDPException
	{
		/// <summary>
		/// No values, and no bounds are recorded.
		/// </summary>
		public InvalidRangeException() 
			: base(message, description) {}

		public InvalidRangeException(Exception innerException)
			: base(innerException, message, description) {}

		public static readonly string message =  SDPException._("MSGID_570");
		public static readonly string description = "";
	}

	[Serializable]
	public class InvalidOrderException : SDPException
	{
		/// <summary>
		/// No values; only message and description reach the base.
		/// </summary>
		public InvalidOrderException() 
			: base(message, description) {}

		public InvalidOrderException(Exception innerException)
			: base(innerException, message, description) {}

		public static readonly string message =  SDPException._("MSGID_911");
		public static readonly string description = "";
	}

	[Serializable]
	public class GetScopeInfoForIPAddressFailedException : SDPException
	{
		/// <summary>
		/// Forwards the address as a string value.
		/// </summary>
		public GetScopeInfoForIPAddressFailedException(string value) 
			: base(message, description, value) {}

		public GetScopeInfoForIPAddressFailedException(string value, Exception innerException)
			: base(innerException, message, description, value) {}

		public static readonly string message =  SDPException._("MSGID_748");
		public static readonly string description = "";
	}

	[Serializable]
	public class RequestTruncatedToMaxException : SDPException
	{
		/// <summary>
		/// Forwards one value string; nothing in this class does any truncating itself.
		/// </summary>
		public RequestTruncatedToMaxException(string value) 
			: base(message, description, value) {}

		public RequestTruncatedToMaxException(string value, Exception innerException)
			: base(innerException, message, description, value) {}

		public static readonly string message =  SDPException._("MSGID_353");
		public static readonly string description = "";
	}

	[Serializable]
	public class DuplicateIPAddressException : SDPException
	{
		/// <summary>
		/// Forwards the address as one string value, unlike the no-value
		/// IPAddressAlreadyExistsException above.
		/// </summary>
		public DuplicateIPAddressException(string value) 
			: base(message, description, value) {}

		public DuplicateIPAddressException(string value, Exception innerException)
			: base(innerException, message, description, value) {}

		public static readonly string message =  SDPException._("MSGID_382");
		public static readonly string description = "";
	}

}
