/*
 * Keeps one login record with a user name, an IP and a login time. Each setter records a
 * SqlMetaData through AddToChangeProperty when base.isMeta is set and the value changes. UserName
 * passes true as the flag, while Ip and LoginDate pass false.
 */
using System;
using garsavan.Utility;
using System.Data;

namespace garsavan.Entity
{
    /// <summary>
    /// 登录用户参数记录表
    /// </summary>
    [Serializable]
    public class EntYbLonginInfo : BaseEntity
    {
        protected SqlMetaData meta;
        private string userName;
        public string UserName
        {
            get { return userName; }
            set 
            {
                if (base.isMeta && userName != value)
                {
                    meta = new SqlMetaData("userName", value, DbType.AnsiString, true);
                    base.AddToChangeProperty(meta);
                }
                this.userName = value; 
            }
        }
        private string ip;
        public string Ip
        {
            get { return ip; }
            set 
            {
                if (base.isMeta && ip != value)
                {
                    meta = new SqlMetaData("ip", value, DbType.AnsiString, false);
                    base.AddToChangeProperty(meta);
                }
                this.ip = value; 
            }
        }
        private DateTime loginDate;
        public DateTime LoginDate
        {
            get { return loginDate; }
            set 
            {
                // DateTime comparison uses ticks only, so the same clock time with a different
                // Kind is not treated as a change. An unset date stays at DateTime.MinValue.
                if (base.isMeta && loginDate != value)
                {
                    meta = new SqlMetaData("loginDate", value, DbType.DateTime, false);
                    base.AddToChangeProperty(meta);
                }
                this.loginDate = value; 
            }
        }
    }
}
