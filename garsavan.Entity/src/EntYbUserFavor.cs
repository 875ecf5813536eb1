/*
 * Holds one YbUserFavor row, a user name and a sysNames string, and records column changes the
 * same way as the other entities: with isMeta on and a differing value, each setter passes a
 * SqlMetaData for its column to AddToChangeProperty and then stores the value.
 */
using System;
using System.Data;
using garsavan.Utility;

namespace garsavan.Entity
{
    /// <summary>
    /// A row of the table YbUserFavor; the key columns are marked as keys.
    /// </summary>
    [Serializable]
    public class EntYbUserFavor : BaseEntity
    {
        protected SqlMetaData meta;
        private string userName;
        private string sysNames;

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

        public string SysNames
        {
            get { return sysNames; }
            set
            {
                if (isMeta && this.sysNames != value)
                {
                    // sysNames passes false as the last SqlMetaData argument, while userName
                    // passes true.
                    meta = new SqlMetaData("sysNames", value, DbType.AnsiString, false);
                    AddToChangeProperty(meta);
                }
                this.sysNames = value;
            }
        }
    }
}
