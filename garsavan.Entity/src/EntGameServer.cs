/*
 * Describes one game server entry: an id, a game id and name, an area, a server and an exchange
 * rate. Each setter checks base.isMeta and whether the value actually changed. If both hold, it
 * passes a SqlMetaData with the column name, value, DbType and flag to AddToChangeProperty, and in
 * every case it then assigns the backing field. ID is the only property passing true as the flag;
 * the four other strings pass false as AnsiString, and SX passes false as Double.
 */
using System;
using garsavan.Utility;
using System.Data;

namespace garsavan.Entity
{
    /// <summary>
    /// YB_GAME_SERVER
    /// </summary>
    [Serializable]
    public class EntGameServer : BaseEntity
    {
        /// <summary>
        /// Overwritten by every recorded change, so it holds only the last SqlMetaData built by any
        /// of the six setters.
        /// </summary>
        protected SqlMetaData meta;
        private string iD;
        /// <summary>
        /// 编号
        /// </summary>
        public string ID
        {
            get { return iD; }
            set 
            {
                if (base.isMeta && iD != value)
                {
                    // The column name passed is the backing field's name, "iD", spelled with its
                    // case exactly as written, and the same holds for every other property in this
                    // class.
                    meta = new SqlMetaData("iD", value, DbType.AnsiString, true);
                    base.AddToChangeProperty(meta);
                }
                this.iD = value; 
            }
        }
        private string gAMEID;
        /// <summary>
        /// 游戏ID
        /// </summary>
        public string GAMEID
        {
            get { return gAMEID; }
            set 
            {
                if (base.isMeta && gAMEID != value)
                {
                    meta = new SqlMetaData("gAMEID", value, DbType.AnsiString, false);
                    base.AddToChangeProperty(meta);
                }
                this.gAMEID = value; 
            }
        }
        private string gAMENAME;
        /// <summary>
        /// 游戏名称
        /// </summary>
        public string GAMENAME
        {
            get { return gAMENAME; }
            set 
            {
                if (base.isMeta && gAMENAME != value)
                {
                    meta = new SqlMetaData("gAMENAME", value, DbType.AnsiString, false);
                    base.AddToChangeProperty(meta);
                }
                this.gAMENAME = value; 
            }
        }
        private string aREA;
        /// <summary>
        /// 区域
        /// </summary>
        public string AREA
        {
            get { return aREA; }
            set 
            {
                if (base.isMeta && aREA != value)
                {
                    meta = new SqlMetaData("aREA", value, DbType.AnsiString, false);
                    base.AddToChangeProperty(meta);
                }
                this.aREA = value; 
            }
        }
        private string sERVER;
        /// <summary>
        /// 服务器
        /// </summary>
        public string SERVER
        {
            get { return sERVER; }
            set 
            {
                if (base.isMeta && sERVER != value)
                {
                    meta = new SqlMetaData("sERVER", value, DbType.AnsiString, false);
                    base.AddToChangeProperty(meta);
                }
                this.sERVER = value; 
            }
        }
        private double sX;
        /// <summary>
        /// 兑换率
        /// </summary>
        public double SX
        {
            get { return sX; }
            set 
            {
                // Double inequality is exact, so 0.1 + 0.2 differs from 0.3 and is recorded. A NaN
                // never equals itself, so assigning NaN records a change on every assignment.
                if (base.isMeta && sX != value)
                {
                    meta = new SqlMetaData("sX", value, DbType.Double, false);
                    base.AddToChangeProperty(meta);
                }
                this.sX = value; 
            }
        }
    }
}
