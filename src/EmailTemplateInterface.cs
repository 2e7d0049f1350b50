/*
 * Describes email templates as records: EmailTemplateKey selects rows of the EmailTemplate table,
 * EmailTemplateData carries a row's columns plus fields marked ViewAttribute, and
 * EmailTemplateList wraps an array of records with a count. The key gets its column and table name
 * by reading the data class's static fields, so both classes always agree on them. A key built
 * from an OUKey carries an OUID column-and-value pair in place of an ID.
 */
using System;
using System.Data;
using System.Collections;

using Minonex.Lib.WVH;

namespace Minonex.WVH
{
    /// <summary>
    /// EmailTemplate table's primary key
    /// </summary>
    [Serializable]
    public class EmailTemplateKey : Key
    {
        public EmailTemplateKey()
        {
        }

        public EmailTemplateKey(int id)
            : base(id)
        {
        }

        public EmailTemplateKey(Key key)
            : base(key)
        {
        }

        /// <summary>
        /// Selects by owning OU instead of by ID: whereClause gets the column name, then the value
        /// as text, so OU 42 gives { "OUID", "42" }; a null ouid throws when its ID is read.
        /// </summary>
        public EmailTemplateKey(OUKey ouid)
        {
            base.whereClause = new string[]
			{
				"OUID",
				ouid.ID.ToString()
			};
        }


        public override string getPrimaryKey()
        {
            return EmailTemplateData.PRIMARY_KEY;
        }

        public override string getTableName()
        {
            return EmailTemplateData.TABLE_NAME;
        }
    }

    ///<summary>
    ///Email Template Data in email notification
    ///</summary>
    [Serializable]
    public class EmailTemplateData : Data
    {
        public static string PRIMARY_KEY = "EmailTemplateID";
        public static string TABLE_NAME = "Minonex_WVH_Configuration.dbo.EmailTemplate";
        public static string VIEW_NAME = "Minonex_WVH_Configuration.dbo.EmailTemplateView";

        public EmailTemplateKey EmailTemplateID;
        public TemplateTypeKey TemplateTypeID;
        public OUKey OUID;
        public string Subject;
        public string FromAddress;
        public string Data;
        [ViewAttribute]
        public string Name;
        [ViewAttribute]
        public string DisplayName;
        [ViewAttribute]
        public string Description;
        [ViewAttribute]
        public string Type;
        [ViewAttribute]
        public string OUName;
        [ViewAttribute]
        public string OUDisplayName;
        [ViewAttribute]
        public string ContactName;
        [ViewAttribute]
        public string ContactEmail;

        public EmailTemplateData(IDictionary dict)
            : base(dict)
        {
        }

        public EmailTemplateData(IDataReader rdr)
            : base(rdr)
        {
        }

        public EmailTemplateData()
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
    } // end of class EmailTemplateData

    /// <summary>
    /// totalCount is a separate field, so nothing here makes it equal entries.Length.
    /// </summary>
    [Serializable]
    public class EmailTemplateList
    {
        public EmailTemplateData[] entries;
        public int totalCount;
    }
}
