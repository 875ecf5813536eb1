/*
 * Holds one auto-order row as six string properties: order id, product title, buyer name, two URLs
 * and a creation date. Each setter first compares the incoming value with its backing field. It
 * records a change only when the base class's isMeta flag is true and the values differ: it builds
 * a SqlMetaData from the column name, the value, DbType.AnsiString and false, and passes it to
 * AddToChangeProperty. The field is then assigned in every case, so with isMeta off the entity
 * simply holds data.
 */
using System;
using garsavan.Utility;
using System.Data;

namespace garsavan.Entity
{
    /// <summary>
    /// 游戏自动发送
    /// </summary>
    [Serializable]
    public class EntAutoOrder : BaseEntity
    {
        /// <summary>
        /// Every setter writes to this one field, and each recorded change overwrites it, so after
        /// several assignments it refers only to the latest SqlMetaData built.
        /// </summary>
        protected SqlMetaData meta;
        private string orderId;
        /// <summary>
        /// 订单表
        /// </summary>
        public string OrderId
        {
            get { return orderId; }
            set 
            {
                // The check has to run before the assignment below, because once the field holds
                // the new value the two always match and nothing would be recorded. String !=
                // compares contents, so assigning "A" twice records once, while going from null to
                // "" counts as a change.
                if (base.isMeta && orderId != value)
                {
                    meta = new SqlMetaData("orderId", value, DbType.AnsiString, false);
                    base.AddToChangeProperty(meta);
                }
                this.orderId = value; 
            }
        }
        private string title;
        /// <summary>
        /// 产品标题 
        /// </summary>
        public string Title
        {
            get { return title; }
            set 
            {
                if (base.isMeta && title != value)
                {
                    meta = new SqlMetaData("title", value, DbType.AnsiString, false);
                    base.AddToChangeProperty(meta);
                }
                this.title = value; 
            }
        }
        private string buyName;
        /// <summary>
        /// 买家姓名
        /// </summary>
        public string BuyName
        {
            get { return buyName; }
            set 
            {
                if (base.isMeta && buyName != value)
                {
                    meta = new SqlMetaData("buyName", value, DbType.AnsiString, false);
                    base.AddToChangeProperty(meta);
                }
                this.buyName = value; 
            }
        }
        private string confirmUrl;
        /// <summary>
        /// 确认接收url
        /// </summary>
        public string ConfirmUrl
        {
            get { return confirmUrl; }
            set 
            {
                if (base.isMeta && confirmUrl != value)
                {
                    meta = new SqlMetaData("confirmUrl", value, DbType.AnsiString, false);
                    base.AddToChangeProperty(meta);
                }
                this.confirmUrl = value; 
            }
        }
        private string wuLiuUrl;
        /// <summary>
        /// 物流信息url
        /// </summary>
        public string WuLiuUrl
        {
            get { return wuLiuUrl; }
            set 
            {
                if (base.isMeta && wuLiuUrl != value)
                {
                    meta = new SqlMetaData("wuLiuUrl", value, DbType.AnsiString, false);
                    base.AddToChangeProperty(meta);
                }
                this.wuLiuUrl = value; 
            }
        }
        private string createDate;
        /// <summary>
        /// 创建时间
        /// </summary>
        public string CreateDate
        {
            get { return createDate; }
            set 
            {
                if (base.isMeta && createDate != value)
                {
                    // The creation date is kept as AnsiString text rather than a DateTime, so
                    // whatever string is assigned is recorded without any date check.
                    meta = new SqlMetaData("createDate", value, DbType.AnsiString, false);
                    base.AddToChangeProperty(meta);
                }
                this.createDate = value; 
            }
        }
    }
}
