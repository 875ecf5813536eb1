/*
 * Holds one YbDayRemark row: productId and userName, which together form the key. Changed values
 * are recorded as SqlMetaData while isMeta is set.
 */
using System;
using System.Data;
using garsavan.Utility;

namespace garsavan.Entity
{
    /// <summary>
    /// A row of the table YbDayRemark; the key columns are marked as keys.
    /// </summary>
    [Serializable]
    public class EntYbDayRemark : BaseEntity
    {
        protected SqlMetaData meta;
        private long productId;
        private string userName;

        public long ProductId
        {
            get { return productId; }
            set
            {
                if (isMeta && this.productId != value)
                {
                    // productId is Int64 here, whereas EntYbProduct's productId is AnsiString and
                    // its Int64 key is id.
                    meta = new SqlMetaData("productId", value, DbType.Int64, true);
                    AddToChangeProperty(meta);
                }
                this.productId = value;
            }
        }

        public string UserName
        {
            get { return userName; }
            set
            {
                if (isMeta && this.userName != value)
                {
                    // userName is the second half of the key.
                    meta = new SqlMetaData("userName", value, DbType.AnsiString, true);
                    AddToChangeProperty(meta);
                }
                this.userName = value;
            }
        }
    }
}
