/*
 * Records one balance top-up: a numeric id, a card password, a user name, the administrator who
 * added it, an amount and the time. A setter builds a SqlMetaData and passes it to
 * AddToChangeProperty only when base.isMeta is true and the value differs from the stored one. It
 * then assigns the field. Id is the single property that passes true as the flag.
 */
using System;
using garsavan.Utility;
using System.Data;

namespace garsavan.Entity
{
    /// <summary>
    /// 电视购物盘增加余额表
    /// </summary>
    [Serializable]
    public class EntYbAddMoney : BaseEntity
    {
        /// <summary>
        /// Replaced on each recorded change, so it only ever refers to the latest SqlMetaData
        /// built.
        /// </summary>
        protected SqlMetaData meta;
        private long id;
        /// <summary>
        /// 增加余额表id
        /// </summary>
        public long Id
        {
            get { return id; }
            set 
            {
                // Id starts at 0, so assigning 0 to a fresh entity records nothing, while any
                // other long is recorded as DbType.Int64.
                if (base.isMeta && id != value)
                {
                    meta = new SqlMetaData("id", value, DbType.Int64, true);
                    base.AddToChangeProperty(meta);
                }
                this.id = value; 
            }
        }
        private string cardPassword;
        /// <summary>
        /// 充值卡密码
        /// </summary>
        public string CardPassword
        {
            get { return cardPassword; }
            set 
            {
                if (base.isMeta && cardPassword != value)
                {
                    meta = new SqlMetaData("cardPassword", value, DbType.AnsiString, false);
                    base.AddToChangeProperty(meta);
                }
                this.cardPassword = value; 
            }
        }
        private string userName;
        /// <summary>
        /// 用户名
        /// </summary>
        public string UserName
        {
            get { return userName; }
            set 
            {
                if (base.isMeta && userName != value)
                {
                    meta = new SqlMetaData("userName", value, DbType.AnsiString, false);
                    base.AddToChangeProperty(meta);
                }
                this.userName = value; 
            }
        }
        private string addUser;
        /// <summary>
        /// 添加的管理员名称
        /// </summary>
        public string AddUser
        {
            get { return addUser; }
            set 
            {
                if (base.isMeta && addUser != value)
                {
                    meta = new SqlMetaData("addUser", value, DbType.AnsiString, false);
                    base.AddToChangeProperty(meta);
                }
                this.addUser = value; 
            }
        }
        private double money;
        /// <summary>
        /// 金额
        /// </summary>
        public double Money
        {
            get { return money; }
            set 
            {
                // Money is a double and is compared exactly. Adding 0.1 ten times gives
                // 0.9999999999999999, which differs from 1.0 and is recorded. NaN differs from
                // itself, so it is recorded on every assignment.
                if (base.isMeta && money != value)
                {
                    meta = new SqlMetaData("money", value, DbType.Double, false);
                    base.AddToChangeProperty(meta);
                }
                this.money = value; 
            }
        }
        private DateTime addDate;
        /// <summary>
        /// 添加时间
        /// </summary>
        public DateTime AddDate
        {
            get { return addDate; }
            set 
            {
                // AddDate defaults to DateTime.MinValue, so an entity never given a date keeps
                // that value and records nothing for it.
                if (base.isMeta && addDate != value)
                {
                    meta = new SqlMetaData("addDate", value, DbType.DateTime, false);
                    base.AddToChangeProperty(meta);
                }
                this.addDate = value; 
            }
        }
    }
}
