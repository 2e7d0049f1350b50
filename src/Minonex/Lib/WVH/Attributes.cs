using System;

namespace Minonex.Lib.WVH
{
	/// <summary>Marks a field that comes from the view and is never written to the table.</summary>
	[AttributeUsage(AttributeTargets.Field)]
	public class ViewAttribute : Attribute {}

	/// <summary>Marks a field held in the directory rather than in a database column.</summary>
	[AttributeUsage(AttributeTargets.Field)]
	public class ADAttribute : Attribute
	{
		public string directoryName;

		public ADAttribute() {}
		public ADAttribute(string directoryName)
		{
			this.directoryName = directoryName;
		}
	}

	/// <summary>A directory field that is also cached in a database column.</summary>
	[AttributeUsage(AttributeTargets.Field)]
	public class AD_DBCachedAttribute : ADAttribute
	{
		public AD_DBCachedAttribute() {}
		public AD_DBCachedAttribute(string directoryName) : base(directoryName) {}
	}

	/// <summary>Leaves the field out of inserts and updates while it is null.</summary>
	[AttributeUsage(AttributeTargets.Field)]
	public class DB_DoNotSaveIfNullAttribute : Attribute {}

	[AttributeUsage(AttributeTargets.Field)]
	public class ADCountryAttribute : Attribute
	{
		public string directoryName;

		public ADCountryAttribute(string directoryName)
		{
			this.directoryName = directoryName;
		}
	}

	public enum Mode
	{
		MULTIPLE = 1,
	}

	/// <summary>Base of the validation markers; the arguments are kept for the validators.</summary>
	public abstract class ValidateAttribute : Attribute
	{
		public int level;
		public Mode mode;

		protected ValidateAttribute() {}
		protected ValidateAttribute(int level)
		{
			this.level = level;
		}
		protected ValidateAttribute(Mode mode)
		{
			this.mode = mode;
		}
	}

	public class RecurseValidateAttribute : ValidateAttribute {}

	public class RequiredValidateAttribute : ValidateAttribute
	{
		public RequiredValidateAttribute() {}
		public RequiredValidateAttribute(int level) : base(level) {}
		public RequiredValidateAttribute(Mode mode) : base(mode) {}
	}

	public class RequiredIntIDValidateAttribute : ValidateAttribute {}

	public class ValidStringLengthAttribute : ValidateAttribute
	{
		public int min;
		public int max;

		public ValidStringLengthAttribute(int min, int max) : this(min, max, 0) {}
		public ValidStringLengthAttribute(int min, int max, int level) : base(level)
		{
			this.min = min;
			this.max = max;
		}
	}

	public class UsernameValidateAttribute : ValidateAttribute
	{
		public UsernameValidateAttribute() {}
		public UsernameValidateAttribute(int level) : base(level) {}
	}

	public class UserRoleValidateAttribute : ValidateAttribute
	{
		public UserRoleValidateAttribute() {}
		public UserRoleValidateAttribute(int level) : base(level) {}
	}

	public class EmailValidateAttribute : ValidateAttribute {}

	public class DomainValidateAttribute : ValidateAttribute {}

	public class HostnameValidateAttribute : ValidateAttribute {}

	public class GUIDValidateAttribute : ValidateAttribute
	{
		public GUIDValidateAttribute() {}
		public GUIDValidateAttribute(Mode mode) : base(mode) {}
	}
}
