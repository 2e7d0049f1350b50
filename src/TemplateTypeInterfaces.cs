/*
 * Defines the key, record and list for the TemplateType table; EmailTemplateData points at a row
 * here through its TemplateTypeID. The key reads its column and table name from TemplateTypeData's
 * static fields, so both classes agree.
 */
using System;
using System.Data;
using System.Collections;

namespace Minonex.WVH
{
    /// <summary>
    /// TemplateType table's primary key
    /// </summary>
    [Serializable]
    public class TemplateTypeKey : Key
    {
        public TemplateTypeKey()
        {
        }

        public TemplateTypeKey(int id)
            : base(id)
        {
        }

        public TemplateTypeKey(Key key)
            : base(key)
        {
        }

        public override string getPrimaryKey()
        {
            return TemplateTypeData.PRIMARY_KEY;
        }

        public override string getTableName()
        {
            return TemplateTypeData.TABLE_NAME;
        }
    }

    ///<summary>
    ///Template Type Data in email notification
    ///</summary>
    [Serializable]
    public class TemplateTypeData : Data
    {
        public static string PRIMARY_KEY = "TemplateTypeID";
        public static string TABLE_NAME = "Minonex_WVH_Configuration.dbo.TemplateType";
        /// <summary>
        /// Same string as TABLE_NAME, so getViewName and getTableName return the same name.
        /// </summary>
        public static string VIEW_NAME = "Minonex_WVH_Configuration.dbo.TemplateType";

        public TemplateTypeKey TemplateTypeID;
        public string Name;
        public string DisplayName;
        public string Description;
        public string Type;
        /// <summary>
        /// Subject and Data share their names with fields of EmailTemplateData; nothing here copies
        /// one into the other.
        /// </summary>
        public string Subject;
        public string Data;

        public TemplateTypeData(IDictionary dict)
            : base(dict)
        {
        }

        public TemplateTypeData(IDataReader rdr)
            : base(rdr)
        {
        }

        public TemplateTypeData()
        {
        }

        public override string getPrimaryKey()
        {
            return PRIMARY_KEY;
        }

        public override string getTableName()
        {
            return TABLE_NAME;
        }

        public override string getViewName()
        {
            return VIEW_NAME;
        }
    } // end of class TemplateTypeData

    /// <summary>
    /// The TemplateTypeDataList that capsules TemplateTypeData[] and totalCount
    /// </summary>
    [Serializable]
    public class TemplateTypeDataList
    {
        /// <summary>
        /// Named template_types rather than entries as in EmailTemplateList, so callers must use
        /// this name; totalCount is separate from its length.
        /// </summary>
        public TemplateTypeData[] template_types;
        public int totalCount;
    }
}
