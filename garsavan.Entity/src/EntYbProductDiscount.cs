/*
 * Holds a discount rule that links a product type id and a user type id to a discount rate,
 * together with the person who set it and a date. A setter records a SqlMetaData through
 * AddToChangeProperty only when base.isMeta is set and the value changes, then assigns the field.
 * ProductTypeId passes true as the flag, and the other four pass false.
 */
using System;
using garsavan.Utility;
using System.Data;

namespace garsavan.Entity
{
    /// <summary>
    /// 电视购物盘折扣表
    /// </summary>
    [Serializable]
    public class EntYbProductDiscount : BaseEntity
    {
        /// <summary>
        /// Each recorded change replaces this reference, leaving only the most recent SqlMetaData.
        /// </summary>
        protected SqlMetaData meta;
        private string productTypeId;
        public string ProductTypeId
        {
            get { return productTypeId; }
            set 
            {
                if (base.isMeta && productTypeId != value)
                {
                    meta = new SqlMetaData("productTypeId", value, DbType.AnsiString, true);
                    base.AddToChangeProperty(meta);
                }
                this.productTypeId = value; 
            }
        }
        private int userTypeId;
        public int UserTypeId
        {
            get { return userTypeId; }
            set 
            {
                if (base.isMeta && userTypeId != value)
                {
                    meta = new SqlMetaData("userTypeId", value, DbType.Int32, false);
                    base.AddToChangeProperty(meta);
                }
                this.userTypeId = value; 
            }
        }
        private double discount;
        public double Discount
        {
            get { return discount; }
            set 
            {
                // No range check is made on the discount, so any double, including 0 or values
                // above 1, is recorded when it differs from the stored one.
                if (base.isMeta && discount != value)
                {
                    meta = new SqlMetaData("discount", value, DbType.Double, false);
                    base.AddToChangeProperty(meta);
                }
                this.discount = value; 
            }
        }
        private string person;
        public string Person
        {
            get { return person; }
            set 
            {
                if (base.isMeta && person != value)
                {
                    meta = new SqlMetaData("person", value, DbType.AnsiString, false);
                    base.AddToChangeProperty(meta);
                }
                this.person = value; 
            }
        }
        private DateTime date;
        public DateTime Date
        {
            get { return date; }
            set 
            {
                // Date defaults to DateTime.MinValue, so an entity that never receives a date
                // records nothing for it.
                if (base.isMeta && date != value)
                {
                    meta = new SqlMetaData("date", value, DbType.DateTime, false);
                    base.AddToChangeProperty(meta);
                }
                this.date = value; 
            }
        }
    }
}
