/*
 * Holds one YbTrustUser row in six fields and, through its property setters, records which columns
 * change. Each setter works the same way: when the inherited isMeta flag is on and the new value
 * differs from the stored one, it builds a SqlMetaData from the column name, the new value, a
 * DbType and a boolean. It then hands that SqlMetaData to the inherited AddToChangeProperty before
 * storing the value. With isMeta off, values are stored and nothing is recorded, and assigning a
 * value equal to the current one never records a change.
 */
using System;
using System.Data;
using garsavan.Utility;

namespace garsavan.Entity
{
    /// <summary>
    /// A row of the table YbTrustUser; the key columns are marked as keys.
    /// </summary>
    [Serializable]
    public class EntYbTrustUser : BaseEntity
    {
        /// <summary>
        /// Scratch slot shared by every setter: it holds only the SqlMetaData from the most recent
        /// recorded change, because each earlier one has already been passed to AddToChangeProperty
        /// and then overwritten.
        /// </summary>
        protected SqlMetaData meta;
        private string userName;
        private DateTime startDate;
        private DateTime endDate;
        private int num;
        private int status;
        private int flag;

        public string UserName
        {
            get { return userName; }
            set
            {
                // The test compares against the old field value, so the assignment below must stay
                // after this block. String != compares contents, so setting "a" over "a" records
                // nothing, while setting null over "" records a change.
                if (isMeta && this.userName != value)
                {
                    meta = new SqlMetaData("userName", value, DbType.AnsiString, true);
                    AddToChangeProperty(meta);
                }
                this.userName = value;
            }
        }

        public DateTime StartDate
        {
            get { return startDate; }
            set
            {
                if (isMeta && this.startDate != value)
                {
                    // DateTime != compares ticks, so moving startDate by even one tick records a
                    // change, but two equal instants with different Kind do not.
                    meta = new SqlMetaData("startDate", value, DbType.DateTime, false);
                    AddToChangeProperty(meta);
                }
                this.startDate = value;
            }
        }

        public DateTime EndDate
        {
            get { return endDate; }
            set
            {
                if (isMeta && this.endDate != value)
                {
                    meta = new SqlMetaData("endDate", value, DbType.DateTime, false);
                    AddToChangeProperty(meta);
                }
                this.endDate = value;
            }
        }

        public int Num
        {
            get { return num; }
            set
            {
                if (isMeta && this.num != value)
                {
                    meta = new SqlMetaData("num", value, DbType.Int32, false);
                    AddToChangeProperty(meta);
                }
                this.num = value;
            }
        }

        public int Status
        {
            get { return status; }
            set
            {
                if (isMeta && this.status != value)
                {
                    meta = new SqlMetaData("status", value, DbType.Int32, false);
                    AddToChangeProperty(meta);
                }
                this.status = value;
            }
        }

        public int Flag
        {
            get { return flag; }
            set
            {
                if (isMeta && this.flag != value)
                {
                    // Of the six columns, only flag and userName are built with true as the last
                    // SqlMetaData argument; the other four pass false.
                    meta = new SqlMetaData("flag", value, DbType.Int32, true);
                    AddToChangeProperty(meta);
                }
                this.flag = value;
            }
        }
    }
}
