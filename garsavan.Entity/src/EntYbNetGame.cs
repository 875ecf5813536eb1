/*
 * Represents a game product with a numeric id, text game, area and server names, and a remark.
 * Each setter compares the new value against the stored one. When base.isMeta is true and they
 * differ, it records a SqlMetaData through AddToChangeProperty before storing the value. NetGameId
 * is the only property passing true as the flag.
 */
using System;
using garsavan.Utility;
using System.Data;

namespace garsavan.Entity
{
    /// <summary>
    /// 游戏产品表
    /// </summary>
    [Serializable ]
    public class EntYbNetGame : BaseEntity
    {
        /// <summary>
        /// Overwritten by each recorded change, so it reflects just the latest property set.
        /// </summary>
        protected SqlMetaData meta;
        private long netGameId;
        public long NetGameId
        {
            get { return netGameId; }
            set 
            {
                // NetGameId starts at 0. Assigning 0 first records nothing, assigning 5 records
                // one change, and assigning 5 again records no second one.
                if (base.isMeta && netGameId != value)
                {
                    meta = new SqlMetaData("netGameId", value, DbType.Int64, true);
                    base.AddToChangeProperty(meta);
                }
                this.netGameId = value; 
            }
        }
        private string gameName;
        public string GameName
        {
            get { return gameName; }
            set 
            {
                if (base.isMeta && gameName != value)
                {
                    meta = new SqlMetaData("gameName", value, DbType.AnsiString, false);
                    base.AddToChangeProperty(meta);
                }
                this.gameName = value; 
            }
        }
        private string areaName;
        public string AreaName
        {
            get { return areaName; }
            set
            {
                if (base.isMeta && areaName != value)
                {
                    meta = new SqlMetaData("areaName", value, DbType.AnsiString, false);
                    base.AddToChangeProperty(meta);
                }
                this.areaName = value;
            }
        }
        private string serverName;
        public string ServerName
        {
            get { return serverName; }
            set 
            {
                if (base.isMeta && serverName != value)
                {
                    meta = new SqlMetaData("serverName", value, DbType.AnsiString, false);
                    base.AddToChangeProperty(meta);
                }
                this.serverName = value; 
            }
        }
        private string remark;
        public string Remark
        {
            get { return remark; }
            set 
            {
                if (base.isMeta && remark != value)
                {
                    meta = new SqlMetaData("remark", value, DbType.AnsiString, false);
                    base.AddToChangeProperty(meta);
                }
                this.remark = value; 
            }
        }
    }
}
