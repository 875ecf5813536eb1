/*
 * Holds one YbUserFinance row in eleven fields: a long id, money amounts, a timestamp and several
 * text columns. Each setter records a change only when the inherited isMeta flag is on and the new
 * value differs from the stored one. It records the change by passing AddToChangeProperty a
 * SqlMetaData that carries the column name, the new value, a DbType and a boolean, and only then
 * stores the value. The shared meta field keeps just the last SqlMetaData built, and assigning an
 * equal value records nothing.
 */
using System;
using System.Data;
using garsavan.Utility;

namespace garsavan.Entity
{
    /// <summary>
    /// A row of the table YbUserFinance; the key columns are marked as keys.
    /// </summary>
    [Serializable]
    public class EntYbUserFinance : BaseEntity
    {
        protected SqlMetaData meta;
        /// <summary>
        /// Among these columns only id is built with true as the last SqlMetaData argument. In
        /// EntYbTrustUser and EntYbUserFavor that role falls on userName instead.
        /// </summary>
        private long id;
        private string userName;
        private string chargeType;
        private decimal cost;
        private DateTime addTime;
        private string orderId;
        private string chargeNum;
        private decimal chargeBefore;
        private decimal chargeAfter;
        private string memo;
        private string tableName;

        public long Id
        {
            get { return id; }
            set
            {
                // long != is a plain numeric comparison, so assigning 0 to a fresh entity records
                // nothing, because the field already defaults to 0.
                if (isMeta && this.id != value)
                {
                    meta = new SqlMetaData("id", value, DbType.Int64, true);
                    AddToChangeProperty(meta);
                }
                this.id = value;
            }
        }

        public string UserName
        {
            get { return userName; }
            set
            {
                if (isMeta && this.userName != value)
                {
                    // Unlike the other two entities, userName here passes false as the last
                    // argument, since id carries the true flag in this class.
                    meta = new SqlMetaData("userName", value, DbType.AnsiString, false);
                    AddToChangeProperty(meta);
                }
                this.userName = value;
            }
        }

        public string ChargeType
        {
            get { return chargeType; }
            set
            {
                if (isMeta && this.chargeType != value)
                {
                    meta = new SqlMetaData("chargeType", value, DbType.AnsiString, false);
                    AddToChangeProperty(meta);
                }
                this.chargeType = value;
            }
        }

        public decimal Cost
        {
            get { return cost; }
            set
            {
                // decimal equality ignores trailing zeros, so setting 1.50m over 1.5m counts as no
                // change and records nothing.
                if (isMeta && this.cost != value)
                {
                    // Cost, chargeBefore and chargeAfter are the three decimal columns, and all of
                    // them go out as DbType.Currency.
                    meta = new SqlMetaData("cost", value, DbType.Currency, false);
                    AddToChangeProperty(meta);
                }
                this.cost = value;
            }
        }

        public DateTime AddTime
        {
            get { return addTime; }
            set
            {
                if (isMeta && this.addTime != value)
                {
                    // As with any DateTime field, a new entity starts at DateTime.MinValue, so the
                    // first real assignment always counts as a change.
                    meta = new SqlMetaData("addTime", value, DbType.DateTime, false);
                    AddToChangeProperty(meta);
                }
                this.addTime = value;
            }
        }

        public string OrderId
        {
            get { return orderId; }
            set
            {
                if (isMeta && this.orderId != value)
                {
                    meta = new SqlMetaData("orderId", value, DbType.AnsiString, false);
                    AddToChangeProperty(meta);
                }
                this.orderId = value;
            }
        }

        public string ChargeNum
        {
            get { return chargeNum; }
            set
            {
                if (isMeta && this.chargeNum != value)
                {
                    meta = new SqlMetaData("chargeNum", value, DbType.AnsiString, false);
                    AddToChangeProperty(meta);
                }
                this.chargeNum = value;
            }
        }

        public decimal ChargeBefore
        {
            get { return chargeBefore; }
            set
            {
                if (isMeta && this.chargeBefore != value)
                {
                    meta = new SqlMetaData("chargeBefore", value, DbType.Currency, false);
                    AddToChangeProperty(meta);
                }
                this.chargeBefore = value;
            }
        }

        public decimal ChargeAfter
        {
            get { return chargeAfter; }
            set
            {
                if (isMeta && this.chargeAfter != value)
                {
                    meta = new SqlMetaData("chargeAfter", value, DbType.Currency, false);
                    AddToChangeProperty(meta);
                }
                this.chargeAfter = value;
            }
        }

        public string Memo
        {
            get { return memo; }
            set
            {
                if (isMeta && this.memo != value)
                {
                    // memo alone is sent as DbType.String, the Unicode type; every other text
                    // column here uses DbType.AnsiString.
                    meta = new SqlMetaData("memo", value, DbType.String, false);
                    AddToChangeProperty(meta);
                }
                this.memo = value;
            }
        }

        public string TableName
        {
            get { return tableName; }
            set
            {
                if (isMeta && this.tableName != value)
                {
                    // The last of the eleven setters; like the rest, it records through
                    // AddToChangeProperty before it assigns the field.
                    meta = new SqlMetaData("tableName", value, DbType.AnsiString, false);
                    AddToChangeProperty(meta);
                }
                this.tableName = value;
            }
        }
    }
}
