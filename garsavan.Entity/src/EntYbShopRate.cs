/*
 * Logs one collected visit with a numeric id, the visitor IP, a creation time kept as text, the
 * referrer URL and one more text field. Each setter records a SqlMetaData via AddToChangeProperty
 * when base.isMeta is set and the value differs, and then assigns the field. Id alone passes true
 * as the flag.
 */
using System;
using garsavan.Utility;
using System.Data;

namespace garsavan.Entity
{
    /// <summary>
    /// 采集商品情况
    /// </summary>
    [Serializable]
    public class EntYbShopRate : BaseEntity
    {
        /// <summary>
        /// Reused by all five setters and replaced on every recorded change.
        /// </summary>
        protected SqlMetaData meta;
        private long id;
        public long Id
        {
            get { return id; }
            set 
            {
                if (base.isMeta && id != value)
                {
                    meta = new SqlMetaData("id", value, DbType.Int64, true);
                    base.AddToChangeProperty(meta);
                }
                this.id = value; 
            }
        }
        private string ip;
        public string Ip
        {
            get { return ip; }
            set 
            {
                // Ip is plain text, and no address format is checked before the value is recorded.
                if (base.isMeta && ip != value)
                {
                    meta = new SqlMetaData("ip", value, DbType.AnsiString, false);
                    base.AddToChangeProperty(meta);
                }
                this.ip = value; 
            }
        }
        private string created;
        public string Created
        {
            get { return created; }
            set 
            {
                // Created is a string rather than a DateTime, so any text is accepted and compared
                // as text. Two values that differ only in formatting count as a change.
                if (base.isMeta && created != value)
                {
                    meta = new SqlMetaData("created", value, DbType.AnsiString, false);
                    base.AddToChangeProperty(meta);
                }
                this.created = value; 
            }
        }
        private string urlReferrer;
        public string UrlReferrer
        {
            get { return urlReferrer; }
            set 
            {
                if (base.isMeta && urlReferrer != value)
                {
                    meta = new SqlMetaData("urlReferrer", value, DbType.AnsiString, false);
                    base.AddToChangeProperty(meta);
                }
                this.urlReferrer = value; 
            }
        }
        private string taobao;
        public string Taobao
        {
            get { return taobao; }
            set 
            {
                if (base.isMeta && taobao != value)
                {
                    meta = new SqlMetaData("taobao", value, DbType.AnsiString, false);
                    base.AddToChangeProperty(meta);
                }
                this.taobao = value; 
            }
        }
    }
}
