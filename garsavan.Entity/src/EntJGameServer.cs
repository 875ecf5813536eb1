/*
 * Holds one server-name row for the coin-type game list: region id, server id, server name, a
 * server value and a list order, all strings described as AnsiString. RegionID and ServerID both
 * pass true as the SqlMetaData flag, while ServerName, ServerValue and List_Order pass false. Each
 * setter records a change through AddToChangeProperty only when base.isMeta is true and the value
 * differs, then stores the value.
 */
using System;
using garsavan.Utility;
using System.Data;

namespace garsavan.Entity
{
    /// <summary>
    /// 金币类游戏服务器名称列表
    /// </summary>
    [Serializable]
    public class EntJGameServer : BaseEntity
    {
        /// <summary>
        /// Shared by all five setters and replaced on each recorded change.
        /// </summary>
        protected SqlMetaData meta;
        private string regionID;

        public string RegionID
        {
            get { return regionID; }
            set 
            {
                // Comparing before assigning is what detects a change, so re-setting the same
                // region id records nothing.
                if (base.isMeta && regionID != value)
                {
                    meta = new SqlMetaData("regionID", value, DbType.AnsiString, true);
                    base.AddToChangeProperty(meta);
                }
                this.regionID = value; 
            }
        }
        private string serverID;

        public string ServerID
        {
            get { return serverID; }
            set 
            {
                if (base.isMeta && serverID != value)
                {
                    meta = new SqlMetaData("serverID", value, DbType.AnsiString, true);
                    base.AddToChangeProperty(meta);
                }
                this.serverID = value; 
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
        private string serverValue;

        public string ServerValue
        {
            get { return serverValue; }
            set 
            {
                if (base.isMeta && serverValue != value)
                {
                    meta = new SqlMetaData("serverValue", value, DbType.AnsiString, false);
                    base.AddToChangeProperty(meta);
                }
                this.serverValue = value; 
            }
        }
        /// <summary>
        /// The list order is stored as a string rather than a number, and as text "10" compares
        /// lower than "9".
        /// </summary>
        private string list_Order;

        public string List_Order
        {
            get { return list_Order; }
            set 
            {
                if (base.isMeta && list_Order != value)
                {
                    meta = new SqlMetaData("list_Order", value, DbType.AnsiString, false);
                    base.AddToChangeProperty(meta);
                }
                this.list_Order = value; 
            }
        }
    }
}
