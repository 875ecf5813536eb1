/*
 * Holds one YbBlacklist row whose key is all three columns, blackName, userName and flag. Changes
 * are recorded as SqlMetaData while isMeta is on.
 */
using System;
using System.Data;
using garsavan.Utility;

namespace garsavan.Entity
{
    /// <summary>
    /// A row of the table YbBlacklist; the key columns are marked as keys.
    /// </summary>
    [Serializable]
    public class EntYbBlacklist : BaseEntity
    {
        protected SqlMetaData meta;
        private string blackName;
        private string userName;
        private int flag;

        public string BlackName
        {
            get { return blackName; }
            set
            {
                if (isMeta && this.blackName != value)
                {
                    // Every column passes true as the key flag, so changing any one of them
                    // changes the key the metadata describes.
                    meta = new SqlMetaData("blackName", value, DbType.AnsiString, true);
                    AddToChangeProperty(meta);
                }
                this.blackName = value;
            }
        }

        public string UserName
        {
            get { return userName; }
            set
            {
                if (isMeta && this.userName != value)
                {
                    meta = new SqlMetaData("userName", value, DbType.AnsiString, true);
                    AddToChangeProperty(meta);
                }
                this.userName = value;
            }
        }

        public int Flag
        {
            get { return flag; }
            set
            {
                if (isMeta && this.flag != value)
                {
                    // flag is an Int32 key. Its default 0 on a new object is not recorded until it
                    // is set to something else, e.g. 1.
                    meta = new SqlMetaData("flag", value, DbType.Int32, true);
                    AddToChangeProperty(meta);
                }
                this.flag = value;
            }
        }
    }
}
