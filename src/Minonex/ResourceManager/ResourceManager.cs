/*
 * Defines a field attribute that maps fields to database columns, and the serializable records
 * built on it for resource types, roles, pools, quota groups, quota types and resources. Each
 * record marks its stored fields with DBColumn and its SOAP encoding with SoapElement. Fields
 * without DBColumn carry only SOAP metadata, such as nested records and the parent and child names
 * on ResourceData. Value-type columns are held in object fields so they can be null, and nested
 * records start as empty instances. Every DBColumn constructor funnels into the six-argument one,
 * which rejects inconsistent key flags.
 */
using System;
using System.Web.Services.Protocols;

namespace Minonex.ResourceManager
{
    /// <summary>
    /// Only one DBColumn may be placed on a field, and only on fields. FieldType is a free-form
    /// type name string such as "int", "bool", "double" or "EDictionary". The constructors leave it
    /// null when none is given.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
    public class DBColumnAttribute : Attribute
    {
        public readonly string FieldName;
        public readonly bool IsNullable;
        public readonly bool IsDBGenerated;
        public readonly bool IsPrimaryKey;
        public readonly string FieldType;
        /// <summary>
        /// Shortest form: not generated, not a primary key, no type name and no default.
        /// </summary>
        public DBColumnAttribute(string fieldName, bool isNullable) : this(fieldName, isNullable, false, false, null)
        {
        }
        public DBColumnAttribute(string fieldName, bool isNullable, string fieldType) : this(fieldName, isNullable, false, false, fieldType)
        {
        }
        /// <summary>
        /// Passes isDBGenerated as both the generated flag and the primary-key flag, so a generated
        /// column is always a key and the six-argument checks pass. For example, ("Id", false,
        /// true, "int") on RoleTypeData sets both IsDBGenerated and IsPrimaryKey to true. A key
        /// that is not generated needs the five-argument form.
        /// </summary>
        public DBColumnAttribute(string fieldName, bool isNullable, bool isDBGenerated, string fieldType) : this(fieldName, isNullable, isDBGenerated, isDBGenerated, fieldType)
        {
        }
        public DBColumnAttribute(string fieldName, bool isNullable, bool isDBGenerated, bool isPrimaryKey, string fieldType) : this(fieldName, isNullable, isDBGenerated, isPrimaryKey, fieldType, null)
        {
        }

        /// <summary>
        /// Set only by the six-argument constructor; every shorter overload passes null for it.
        /// </summary>
        public readonly object DefaultValue = null;
        /// <summary>
        /// Enforces two rules before storing anything: a primary key cannot be nullable, and a
        /// generated column must be a primary key. For example, ("Id", true, false, true, ...)
        /// throws, and so does ("X", false, true, false, ...). Attribute constructors run when the
        /// attribute is read through reflection, so a bad combination surfaces there and not at
        /// compile time.
        /// </summary>
        public DBColumnAttribute(string fieldName, bool isNullable, bool isDBGenerated, bool isPrimaryKey, string fieldType, object defaultValue)
        {
            if (isNullable)
            {
                if (isPrimaryKey)
                {
                    throw new Exception("DB Column cant be Null as well as Primary Key");
                }
            }

            if (isDBGenerated)
            {
                if (!isPrimaryKey)
                {
                    throw new Exception("DB Column cant be DB Generated while not being Primary Key");
                }
            }

            FieldName = fieldName;
            IsNullable = isNullable;
            IsDBGenerated = isDBGenerated;
            IsPrimaryKey = isPrimaryKey;
            FieldType = fieldType;
            DefaultValue = defaultValue;
        }
    }

    /// <summary>
    /// Unlike RoleTypeData, its Id column is flagged neither as generated nor as a primary key. The
    /// int and string constructors each set one field and leave the rest null.
    /// </summary>
    [Serializable]
    public class ResourceTypeData
    {
        /// <summary>
        /// Declared as object so it can hold a boxed int or null. The SoapElement DataType makes
        /// the XML serializer write it as an xsd int, and IsNullable writes a nil element when it
        /// is null.
        /// </summary>
        [DBColumn("Id", false, "int")]
        [System.Xml.Serialization.SoapElement(DataType="int", IsNullable=true)]
        public object id;
        [DBColumn("Name", false)]
        [System.Xml.Serialization.SoapElement(IsNullable=true)]
        public string name;
        [DBColumn("IsDelegatable", false, "bool")]
        [System.Xml.Serialization.SoapElement(DataType="boolean", IsNullable=true)]
        public object isDelegatable;
        [DBColumn("IsSystem", false, "bool")]
        [System.Xml.Serialization.SoapElement(DataType="boolean", IsNullable=true)]
        public object isSystem;

        public ResourceTypeData()
        {
        }

        public ResourceTypeData(int id)
        {
          this.id = id;
        }

        public ResourceTypeData(string name)
        {
          this.name = name;
        }
    }

    [Serializable]
    public class RoleTypeData
    {
        /// <summary>
        /// The four-argument DBColumn form marks this Id as both database-generated and primary
        /// key.
        /// </summary>
        [DBColumn("Id", false, true, "int")]
        [System.Xml.Serialization.SoapElement(DataType="int", IsNullable=true)]
        public object id;
        [DBColumn("Name", false)]
        [System.Xml.Serialization.SoapElement(IsNullable=true)]
        public string name;
        [DBColumn("Description", true)]
        [System.Xml.Serialization.SoapElement(IsNullable=true)]
        public string description;
        [DBColumn("CanRegisterServers", false, "bool")]
        [System.Xml.Serialization.SoapElement(DataType="boolean", IsNullable=true)]
        public object canRegisterServers;
        [DBColumn("CanAllocateResources", false, "bool")]
        [System.Xml.Serialization.SoapElement(DataType="boolean", IsNullable=true)]
        public object canAllocateResources;
        [DBColumn("HasParent", false, "bool")]
        [System.Xml.Serialization.SoapElement(DataType="boolean", IsNullable=true)]
        public object hasParent;

        public RoleTypeData()
        {
        }

        public RoleTypeData(int id)
        {
          this.id = id;
        }

        public RoleTypeData(string name)
        {
          this.name = name;
        }
    }

    [Serializable]
    public class QuotaGroupData
    {
        /// <summary>
        /// A string primary key that is not generated, so the caller must supply it;
        /// QuotaGroupData(string) sets only this field.
        /// </summary>
        [DBColumn("Id", false, false, true, "string")]
        [System.Xml.Serialization.SoapElement(IsNullable=true)]
        public string id;
        [DBColumn("Name", false)]
        [System.Xml.Serialization.SoapElement(IsNullable=true)]
        public string name;
        [DBColumn("Description", true)]
        [System.Xml.Serialization.SoapElement(IsNullable=true)]
        public string description;
        [DBColumn("AllowOversell", false, "bool")]
        [System.Xml.Serialization.SoapElement(DataType="boolean", IsNullable=true)]
        public object allowOversell;

        public QuotaGroupData()
        {
        }

        public QuotaGroupData(string id)
        {
          this.id = id;
        }
    }

    /// <summary>
    /// Pairs a quota group with its quota types and has no DBColumn fields of its own.
    /// </summary>
    [Serializable]
    public class QuotaGroupDetails
    {
        [System.Xml.Serialization.SoapElement(IsNullable=true)]
        public QuotaGroupData quotaGroup;
        [System.Xml.Serialization.SoapElement(IsNullable=true)]
        public QuotaTypeData[] quotaTypes;

        public QuotaGroupDetails()
        {}

        /// <summary>
        /// Uses an empty array rather than null, so quotaTypes can be enumerated straight away.
        /// </summary>
        public QuotaGroupDetails(QuotaGroupData quotaGroup) : this(quotaGroup, new QuotaTypeData[0])
        {}

        public QuotaGroupDetails(QuotaGroupData quotaGroup, QuotaTypeData[] quotaTypes)
        {
            this.quotaGroup = quotaGroup;
            this.quotaTypes = quotaTypes;
        }

        /// <summary>
        /// Copies references only: the new instance shares the same QuotaGroupData and the same
        /// array, so changing an element through one is seen through the other. Passing null throws
        /// NullReferenceException.
        /// </summary>
        public QuotaGroupDetails(QuotaGroupDetails quotaGroup)
        {
            this.quotaGroup = quotaGroup.quotaGroup;
            this.quotaTypes = quotaGroup.quotaTypes;
        }
    }

    [Serializable]
    public class QuotaTypeData
    {
        [DBColumn("Id", false, false, true, "string")]
        [System.Xml.Serialization.SoapElement(IsNullable=true)]
        public string id;
        [DBColumn("Name", false)]
        [System.Xml.Serialization.SoapElement(IsNullable=true)]
        public string name;
        [DBColumn("Description", true)]
        [System.Xml.Serialization.SoapElement(IsNullable=true)]
        public string description;
        [DBColumn("Units", false)]
        [System.Xml.Serialization.SoapElement(IsNullable=true)]
        public string units;
        [DBColumn("UsageCollectionOnly", true, "bool")]
        [System.Xml.Serialization.SoapElement(DataType="boolean", IsNullable=true)]
        public object usageCollectionOnly;
        [DBColumn("L10nMsgId", true)]
        [System.Xml.Serialization.SoapElement(IsNullable=true)]
        public string msgid;
        [DBColumn("ResourceTypeId", false, "int")]
        [System.Xml.Serialization.SoapElement(DataType="int", IsNullable=true)]
        public object resourceTypeId;
        /// <summary>
        /// Starts as an empty ResourceTypeData rather than null. It is separate from
        /// resourceTypeId, and nothing here keeps the two in step.
        /// </summary>
        [System.Xml.Serialization.SoapElement(IsNullable=true)]
        public ResourceTypeData resourceTypeData = new ResourceTypeData();

        public QuotaTypeData()
        {
        }

        public QuotaTypeData(string id)
        {
          this.id = id;
        }
    }

    [Serializable]
    public class QuotaGroupQuotaTypeData
    {
        /// <summary>
        /// Both columns are flagged as primary key, giving this record a two-part key of quota
        /// group id and quota type id.
        /// </summary>
        [DBColumn("QuotaGroupId", false, false, true, "string")]
        [System.Xml.Serialization.SoapElement(IsNullable=true)]
        public string quotaGroupId;
        [DBColumn("QuotaTypeId", false, false, true, "string")]
        [System.Xml.Serialization.SoapElement(IsNullable=true)]
        public string quotaTypeId;

        public QuotaGroupQuotaTypeData()
        {
        }
    }

    [Serializable]
    public class RoleData
    {
        [DBColumn("Id", false, true, "int")]
        [System.Xml.Serialization.SoapElement(DataType="int", IsNullable=true)]
        public object id;
        [DBColumn("Name", false)]
        [System.Xml.Serialization.SoapElement(IsNullable=true)]
        public string name;
        [DBColumn("RoleData", true)]
        [System.Xml.Serialization.SoapElement(IsNullable=true)]
        public string roleData;
        [DBColumn("RoleTypeId", false, "int")]
        [System.Xml.Serialization.SoapElement(DataType="int", IsNullable=true)]
        public object roleTypeId;
        /// <summary>
        /// The column is named ParentId while the field is parentRoleId, so FieldName here differs
        /// from the C# field name.
        /// </summary>
        [DBColumn("ParentId", true, "int")]
        [System.Xml.Serialization.SoapElement(DataType="int", IsNullable=true)]
        public object parentRoleId;
        [System.Xml.Serialization.SoapElement(IsNullable=true)]
        public RoleTypeData roleTypeData = new RoleTypeData();

        public RoleData()
        {
        }

        public RoleData(int id)
        {
          this.id = id;
        }

        public RoleData(string name)
        {
          this.name = name;
        }
    }

    [Serializable]
    public class PoolData
    {
        [DBColumn("Id", false, true, "int")]
        [System.Xml.Serialization.SoapElement(DataType="int", IsNullable=true)]
        public object id;
        [DBColumn("Name", false)]
        [System.Xml.Serialization.SoapElement(IsNullable=true)]
        [Minonex.Lib.WVH.RequiredValidateAttribute]
        public string name;
        [DBColumn("RoleId", false, "int")]
        [System.Xml.Serialization.SoapElement(DataType="int", IsNullable=true)]
        public object roleId;
        [DBColumn("Description", true)]
        [System.Xml.Serialization.SoapElement(IsNullable=true)]
        public string description;
        [DBColumn("IsDefault", false, "bool")]
        [System.Xml.Serialization.SoapElement(DataType="boolean", IsNullable=true)]
        public object isDefault;
        /// <summary>
        /// The column type is given as "double" while SOAP writes it as xsd float. The object field
        /// holds whichever boxed value is assigned.
        /// </summary>
        [DBColumn("WarningLevel", true, "double")]
        [System.Xml.Serialization.SoapElement(DataType="float", IsNullable=true)]
        public object warningLevel;
        /// <summary>
        /// Starts as an empty RoleData, which in turn starts with an empty RoleTypeData.
        /// </summary>
        [System.Xml.Serialization.SoapElement(IsNullable=true)]
        public RoleData roleData = new RoleData();

        public PoolData()
        {
        }

        public PoolData(int id)
        {
            this.id = id;
        }

        /// <summary>
        /// Sets roleId and name but leaves id null.
        /// </summary>
        public PoolData(int roleId, string name)
        {
            this.roleId = roleId;
            this.name = name;
        }
    }

    /// <summary>
    /// totalCount is a separate field and is not derived from items.Length. The default constructor
    /// leaves items null and totalCount zero.
    /// </summary>
    [Serializable]
    public class PoolDataList
    {
        public PoolData[] items;
        public int totalCount;

        public PoolDataList()
        {}
    }

    [Serializable]
    public class ResourceData : ICloneable
    {
        [DBColumn("Id", false, true, "int")]
        [System.Xml.Serialization.SoapElement(DataType="int", IsNullable=true)]
        public object id;
        [DBColumn("Name", false)]
        [System.Xml.Serialization.SoapElement(IsNullable=true)]
        [Minonex.Lib.WVH.HostnameValidate]
        public string name;
        /// <summary>
        /// The only column typed EDictionary; it is nullable, and the same type name is used for
        /// its SOAP DataType.
        /// </summary>
        [DBColumn("Config", true, "EDictionary")]
        [System.Xml.Serialization.SoapElement(DataType="EDictionary", IsNullable=true)]
        public Minonex.Lib.WVH.EDictionary config;
        [DBColumn("ResourceTypeId", false, "int")]
        [System.Xml.Serialization.SoapElement(DataType="int", IsNullable=true)]
        public object resourceTypeId;
        /// <summary>
        /// Stored as a non-nullable string column, and carries both GUID and required validation in
        /// MULTIPLE mode.
        /// </summary>
        [DBColumn("QuotaGroupId", false)]
        [System.Xml.Serialization.SoapElement(IsNullable=true)]
        [Minonex.Lib.WVH.GUIDValidate(Minonex.Lib.WVH.Mode.MULTIPLE)]
        [Minonex.Lib.WVH.RequiredValidate(Minonex.Lib.WVH.Mode.MULTIPLE)]
        public string quotaGroupId;
        [DBColumn("PoolId", false, "int")]
        [System.Xml.Serialization.SoapElement(DataType="int", IsNullable=true)]
        public object poolId;
        [DBColumn("ParentId", true, "int")]
        [System.Xml.Serialization.SoapElement(DataType="int", IsNullable=true)]
        public object parentId;
        [DBColumn("RootId", true, "int")]
        [System.Xml.Serialization.SoapElement(DataType="int", IsNullable=true)]
        public object rootId;
        [DBColumn("WarningLevel", true, "double")]
        [System.Xml.Serialization.SoapElement(DataType="float", IsNullable=true)]
        public object warningLevel;
        /// <summary>
        /// No field from here down has a DBColumn, so these travel over SOAP only. The id fields
        /// are objects so that absent values stay null.
        /// </summary>
        [System.Xml.Serialization.SoapElement(DataType="int", IsNullable=true)]
        public object parentPoolId;
        [System.Xml.Serialization.SoapElement(IsNullable=true)]
        public string parentPoolName;
        [System.Xml.Serialization.SoapElement(DataType="int", IsNullable=true)]
        public object childId;
        [System.Xml.Serialization.SoapElement(IsNullable=true)]
        public string childName;
        [System.Xml.Serialization.SoapElement(DataType="int", IsNullable=true)]
        public object childPoolId;
        [System.Xml.Serialization.SoapElement(IsNullable=true)]
        public string childPoolName;
        [System.Xml.Serialization.SoapElement(DataType="int", IsNullable=true)]
        public object childRoleId;
        [System.Xml.Serialization.SoapElement(IsNullable=true)]
        public string childRoleName;
        [System.Xml.Serialization.SoapElement(DataType="int", IsNullable=true)]
        public object numAllocations;
        /// <summary>
        /// The three nested records start as empty instances, so they are non-null until assigned
        /// or deserialized otherwise.
        /// </summary>
        [System.Xml.Serialization.SoapElement(IsNullable=true)]
        public ResourceTypeData resourceTypeData = new ResourceTypeData();
        [System.Xml.Serialization.SoapElement(IsNullable=true)]
        public PoolData poolData = new PoolData();
        [System.Xml.Serialization.SoapElement(IsNullable=true)]
        public QuotaGroupData quotaGroupData = new QuotaGroupData();

        public ResourceData()
        {
        }

        public ResourceData(int id)
        {
            this.id = id;
        }

        /// <summary>
        /// MemberwiseClone gives a shallow copy, so config, resourceTypeData, poolData and
        /// quotaGroupData are shared between the clone and its source. Boxed ints cannot be
        /// mutated, so sharing them has no effect. Mutating config or a nested record through the
        /// clone does change the original.
        /// </summary>
        public Object Clone()
        {
            return this.MemberwiseClone();
        }

        /// <summary>
        /// Returns a ResourceData with only name set. id stays null, and the three nested records
        /// are still fresh empty instances.
        /// </summary>
        public static ResourceData NameKey(String name)
        {
            ResourceData item = new ResourceData();
            item.name = name;
            return item;
        }

        /// <summary>
        /// Same as NameKey, but sets only id, boxing the int.
        /// </summary>
        public static ResourceData IDKey(int id)
        {
            ResourceData item = new ResourceData();
            item.id = id;
            return item;
        }        
    }

    [Serializable]
    public class ResourceDataList
    {
        public ResourceData[] items;
        public int totalCount;

        public ResourceDataList()
        {}
    }
}
