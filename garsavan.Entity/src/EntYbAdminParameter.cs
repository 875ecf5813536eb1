/*
 * Stores one YbAdminParameter key and value pair, keyed by keyName, and reports changes to
 * AddToChangeProperty while isMeta is set.
 */
using System;
using System.Data;
using garsavan.Utility;

namespace garsavan.Entity
{
    /// <summary>
    /// A row of the table YbAdminParameter; the key columns are marked as keys.
    /// </summary>
    [Serializable]
    public class EntYbAdminParameter : BaseEntity
    {
        protected SqlMetaData meta;
        private string keyName;
        private string value;

        public string KeyName
        {
            get { return keyName; }
            set
            {
                if (isMeta && this.keyName != value)
                {
                    meta = new SqlMetaData("keyName", value, DbType.AnsiString, true);
                    AddToChangeProperty(meta);
                }
                this.keyName = value;
            }
        }

        public string Value
        {
            // Here value means the field, since a getter has no value parameter.
            get { return value; }
            set
            {
                // Inside the setter the bare value is the incoming parameter, so this. is needed
                // to reach the field. Without it the parameter would be compared with itself and
                // nothing would be recorded.
                if (isMeta && this.value != value)
                {
                    meta = new SqlMetaData("value", value, DbType.String, false);
                    AddToChangeProperty(meta);
                }
                this.value = value;
            }
        }
    }
}
