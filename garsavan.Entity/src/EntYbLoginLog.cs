/*
 * Holds one YbLoginLog entry: an id key with IP address, city, login date and user name. While
 * isMeta is true, each setter that receives a different value passes SqlMetaData to
 * AddToChangeProperty before storing it.
 */
using System;
using System.Data;
using garsavan.Utility;

namespace garsavan.Entity
{
    /// <summary>
    /// A row of the table YbLoginLog; the key columns are marked as keys.
    /// </summary>
    [Serializable]
    public class EntYbLoginLog : BaseEntity
    {
        protected SqlMetaData meta;
        private long id;
        private string iPAddress;
        private string city;
        private DateTime loginDate;
        private string userName;

        public long Id
        {
            get { return id; }
            set
            {
                if (isMeta && this.id != value)
                {
                    // id is the only key, an Int64 matching the long field.
                    meta = new SqlMetaData("id", value, DbType.Int64, true);
                    AddToChangeProperty(meta);
                }
                this.id = value;
            }
        }

        public string IPAddress
        {
            get { return iPAddress; }
            set
            {
                if (isMeta && this.iPAddress != value)
                {
                    // The column name is the property name with only its first letter lowered, so
                    // IPAddress becomes iPAddress.
                    meta = new SqlMetaData("iPAddress", value, DbType.AnsiString, false);
                    AddToChangeProperty(meta);
                }
                this.iPAddress = value;
            }
        }

        public string City
        {
            get { return city; }
            set
            {
                if (isMeta && this.city != value)
                {
                    // city is Unicode String; the address and user name are AnsiString.
                    meta = new SqlMetaData("city", value, DbType.String, false);
                    AddToChangeProperty(meta);
                }
                this.city = value;
            }
        }

        public DateTime LoginDate
        {
            get { return loginDate; }
            set
            {
                if (isMeta && this.loginDate != value)
                {
                    // loginDate is compared by ticks, so two sets to the same DateTime record
                    // once.
                    meta = new SqlMetaData("loginDate", value, DbType.DateTime, false);
                    AddToChangeProperty(meta);
                }
                this.loginDate = value;
            }
        }

        public string UserName
        {
            get { return userName; }
            set
            {
                if (isMeta && this.userName != value)
                {
                    // userName is not a key here, unlike in the blacklist, day-remark and
                    // friend-list rows.
                    meta = new SqlMetaData("userName", value, DbType.AnsiString, false);
                    AddToChangeProperty(meta);
                }
                this.userName = value;
            }
        }
    }
}
