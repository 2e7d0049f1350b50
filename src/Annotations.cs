using System;

namespace Minonex.WVH
{
	/// <summary>
	/// Every attribute in this file derives from ConfigAttribute, so a single
	/// GetCustomAttributes(typeof(ConfigAttribute), true) call finds all of them.
	/// </summary>
	public abstract class ConfigAttribute : Attribute 
	{
		/*
		 * Regardless how complicated the hierarchy becomes, all
		 * Attributes should derive from this class.  This makes
		 * type safety guarenteed.
		 */
	}

	/// <summary>Marks a field as Optional</summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class OptionalAttribute : ConfigAttribute {}

	/// <summary>
	/// 'NoValidateAttribute' should be specified if there is no Validator
	/// associated with 'Attribute'.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
	public class NoValidateAttribute : ConfigAttribute 
	{
	}


	/// <summary>
	/// 'SystemGenerated' fields can only be filled in by the backend.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
	public class SystemGeneratedAttribute : ConfigAttribute 
	{
	}


	/// <summary>
	/// Attribute that specifies whether a field is modifiable by an ISP administrator
	/// </summary>
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
	public class ISPModifiableAttribute : ConfigAttribute
	{
	}


	/// <summary>ParentModifiableAttribute -- modifiable by reseller or ISP</summary>
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
	public class ParentModifiableAttribute : ISPModifiableAttribute
	{
	}


	/// <summary>OUModifiableAttribute -- same as applicable Administrator type</summary>
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
	public class OUModifiableAttribute : ParentModifiableAttribute
	{
	}


	/// <summary>UserModifiableAttribute -- modifiable by user</summary>
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
	public class UserModifiableAttribute : OUModifiableAttribute
	{
	}


	/// <summary>
	/// DefaultAttribute specifies the default value of a property should that property
	/// not be defined in the input to the configuration action.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
	public class DefaultAttribute : ConfigAttribute
	{
		/// <summary>
		/// Default value for the field. It is stored as a plain object, so it must be a type that
		/// attribute arguments accept.
		/// </summary>
		public object val;

		public DefaultAttribute(object defval)
		{
			val = defval;
		}
	}


	/// <summary>
	/// QuotaAttribute indicates that this property contributes to the quota of 'type'
	/// </summary>
	[AttributeUsageAttribute(AttributeTargets.Property | AttributeTargets.Field)]
	public class QuotaAttribute : ConfigAttribute
	{
		public string type;
		public string group;
		/// <summary>
		/// Number of quota units each counted instance uses; it is 1 unless set as a named
		/// argument.
		/// </summary>
		public int units = 1;

		public QuotaAttribute(string type)
		{
			this.type = type;
		}

		/// <summary>
		/// group names the quota group that this entry is counted under, as QuotaGroupAttribute
		/// does for an interface.
		/// </summary>
		public QuotaAttribute(string type, string group)
		{
			this.type = type;
			this.group = group;
		}


	}

	/// <summary>
	/// QuotaGroupAttribute  indicates that this field belongs to the specified quota group.
	/// </summary>
	[AttributeUsageAttribute(AttributeTargets.Interface)]
	public class QuotaGroupAttribute : ConfigAttribute
	{
		public string group;
		
		public QuotaGroupAttribute(string group)
		{
			this.group = group;
		}
	}

	/// <summary>
	/// InstanceQuotaAttribute indicates that this property contributes to the instance quota of 'type',
	/// (rather than the total quota)
	/// </summary>
	[AttributeUsageAttribute(AttributeTargets.Interface)]
	public class InstanceQuotaAttribute : QuotaAttribute
	{
		/// <summary>
		/// Restricted to interfaces, unlike its base, which targets properties and fields.
		/// </summary>
		public InstanceQuotaAttribute(string type) : base(type) {}
	}

	/// <summary>
	/// LimitAttribute specifies a hard limit for a given property.
	/// </summary>
	public class LimitAttribute : ConfigAttribute
	{
		public object limit;
		public bool max;
		/// <summary>
		/// Null unless set as a named argument on the attribute.
		/// </summary>
		public SDPException exception = null;

		/// <summary>
		/// Protected so that only MaxLimit and MinLimit can create it. max is true for a ceiling
		/// and false for a floor.
		/// </summary>
		protected LimitAttribute(object limit, bool max)
		{
			this.limit = limit;
			this.max = max;
		}
	}

	/// <summary>
	/// MaxLimitAttribute specifies a maximum limit for a given property.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class MaxLimitAttribute : LimitAttribute
	{
		public MaxLimitAttribute(object limit) : base(limit, true) {}
	}

	/// <summary>
	/// MinLimitAttribute specifies a minimum limit for a given property.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class MinLimitAttribute : LimitAttribute
	{
		public MinLimitAttribute(object limit) : base(limit, false) {}
	}

	/// <summary>
	/// LimitedAttribute sets a ceiling on a given value based on another node.
	/// </summary>
	public class LimitedAttribute : ConfigAttribute
	{
		public bool max;
		/// <summary>
		/// type is "ou", "parent" or "isp". It names the node whose value bounds this one.
		/// </summary>
		public string type;

		protected LimitedAttribute(bool max, string type)
		{
			this.max = max;
			this.type = type;
		}
	}

	/// <summary>
	/// OULimitedAttribute sets a ceiling or floor on a given value based on an OU node.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
	public class OULimitedAttribute : LimitedAttribute
	{
		public OULimitedAttribute(bool max) : base(max, "ou") {}
		/// <summary>
		/// With no argument, the bound is a ceiling (max = true).
		/// </summary>
		public OULimitedAttribute() : this(true) {}
	}

	/// <summary>
	/// ParentLimitedAttribute sets a ceiling or floor on a given value based on the
	/// parent node.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
	public class ParentLimitedAttribute : LimitedAttribute
	{
		public ParentLimitedAttribute(bool max) : base(max, "parent") {}
		/// <summary>
		/// With no argument, the bound is a ceiling (max = true).
		/// </summary>
		public ParentLimitedAttribute() : this(true) {}
	}

	/// <summary>
	/// ISPLimitedAttribute sets a ceiling or floor on a given value based on an ISP
	/// node.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
	public class ISPLimitedAttribute : LimitedAttribute
	{
		public ISPLimitedAttribute(bool max) : base(max, "isp") {}
		/// <summary>
		/// With no argument, the bound is a ceiling (max = true).
		/// </summary>
		public ISPLimitedAttribute() : this(true) {}
	}
	 
	/// <summary>
	/// DescriptionAttribute sets the description of the field that may be displayed
	/// to the user for help/warning purposes.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class DescriptionAttribute : ConfigAttribute
	{
		public string desc;

		public DescriptionAttribute(string desc)
		{
			this.desc = desc;
		}
	}

}
