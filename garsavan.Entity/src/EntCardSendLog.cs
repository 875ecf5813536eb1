/*
 * Records one prepaid-card delivery for an order: order number, card account and password, face
 * amount, send status, send and insert times, buyer account and quantity. Every setter follows the
 * same sequence. When base.isMeta is true and the new value differs from the stored one, it builds
 * a SqlMetaData from the column name, the value, a DbType matching the C# type and a flag, and
 * passes it to AddToChangeProperty. It then stores the value whatever the outcome. OrderId is the
 * one property whose flag argument is true; the rest pass false.
 */
using System;
using garsavan.Utility;
using System.Data;

namespace garsavan.Entity
{
    /// <summary>
    /// 充值卡发送信息记录表
    /// </summary>
    [Serializable]
    public class EntCardSendLog : BaseEntity
    {
        /// <summary>
        /// All nine setters reuse this field, so it ends up referring to the SqlMetaData built by
        /// the most recent recorded change.
        /// </summary>
        protected SqlMetaData meta;
        private string orderId;
        /// <summary>
        /// 订单号
        /// </summary>
        public string OrderId
        {
            get { return orderId; }
            set 
            {
                if (base.isMeta && orderId != value)
                {
                    meta = new SqlMetaData("orderId", value, DbType.AnsiString, true);
                    base.AddToChangeProperty(meta);
                }
                this.orderId = value; 
            }
        }
        private string cardId;
        /// <summary>
        /// 充值卡账户
        /// </summary>
        public string CardId
        {
            get { return cardId; }
            set 
            {
                if (base.isMeta && cardId != value)
                {
                    meta = new SqlMetaData("cardId", value, DbType.AnsiString, false);
                    base.AddToChangeProperty(meta);
                }
                this.cardId = value; 
            }
        }
        private string passWord;
        /// <summary>
        /// 充值卡密码
        /// </summary>
        public string PassWord
        {
            get { return passWord; }
            set 
            {
                if (base.isMeta && passWord != value)
                {
                    meta = new SqlMetaData("passWord", value, DbType.AnsiString, false);
                    base.AddToChangeProperty(meta);
                }
                this.passWord = value; 
            }
        }
        private decimal amount;
        /// <summary>
        /// 充值卡面额
        /// </summary>
        public decimal Amount
        {
            get { return amount; }
            set 
            {
                // Decimal equality ignores scale, so going from 10.0m to 10.00m records no change,
                // yet the field still takes the new scale on the line below.
                if (base.isMeta && amount != value)
                {
                    meta = new SqlMetaData("amount", value, DbType.Currency, false);
                    base.AddToChangeProperty(meta);
                }
                this.amount = value; 
            }
        }
        private int sendStatus;
        /// <summary>
        /// 发送状态 0暂无信息 1 点卡已经发送 -1点卡发送失败  2点卡为空
        /// </summary>
        public int SendStatus
        {
            get { return sendStatus; }
            set 
            {
                // The field starts at 0, so assigning 0 to a fresh entity records nothing. The
                // setter accepts any int, not just the status codes listed above, and repeating
                // the current code records nothing.
                if (base.isMeta && sendStatus != value)
                {
                    meta = new SqlMetaData("sendStatus", value, DbType.Int32, false);
                    base.AddToChangeProperty(meta);
                }
                this.sendStatus = value; 
            }
        }
        private DateTime sendTime;
        /// <summary>
        /// 发送时间
        /// </summary>
        public DateTime SendTime
        {
            get { return sendTime; }
            set 
            {
                // DateTime equality compares ticks only, so the same instant with a different
                // DateTimeKind is not seen as a change. The field starts as DateTime.MinValue, so
                // assigning that value first records nothing.
                if (base.isMeta && sendTime != value)
                {
                    meta = new SqlMetaData("sendTime", value, DbType.DateTime, false);
                    base.AddToChangeProperty(meta);
                }
                this.sendTime = value; 
            }
        }
        private DateTime writeTime;
        /// <summary>
        /// 插入时间
        /// </summary>
        public DateTime WriteTime
        {
            get { return writeTime; }
            set 
            {
                if (base.isMeta && writeTime != value)
                {
                    meta = new SqlMetaData("writeTime", value, DbType.DateTime, false);
                    base.AddToChangeProperty(meta);
                }
                this.writeTime = value; 
            }
        }
        private string buyName;
        /// <summary>
        /// 买家账户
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
        private int num;
        /// <summary>
        /// 购买数量
        /// </summary>
        public int Num
        {
            get { return num; }
            set 
            {
                // Num starts at 0, so setting 0 on a fresh entity records nothing, while any other
                // count, negative ones included, is recorded as DbType.Int32.
                if (base.isMeta && num != value)
                {
                    meta = new SqlMetaData("num", value, DbType.Int32, false);
                    base.AddToChangeProperty(meta);
                }
                this.num = value; 
            }
        }
    }
}
