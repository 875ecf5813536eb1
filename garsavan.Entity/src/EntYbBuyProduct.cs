/*
 * Describes a product published for sale: ids for the product and its type, the owning user, buy
 * and click prices, an upload date, a day count, begin and end dates, images, a link and a
 * submit-or-review flag. Every property goes through the same setter. When base.isMeta is true and
 * the value differs from the backing field, it builds a SqlMetaData from the column name, the
 * value, a DbType matching the C# type and a flag, and hands it to AddToChangeProperty. It then
 * stores the value. ProductId alone passes true as the flag. ProDays, BeginDate and EndDate sit
 * side by side, and none is derived from the others.
 */
using System;
using garsavan.Utility;
using System.Data;

namespace garsavan.Entity
{
    /// <summary>
    /// 电视购物盘发布的产品表
    /// </summary>
    [Serializable]
    public class EntYbBuyProduct : BaseEntity
    {
        /// <summary>
        /// Shared across all thirteen setters; each recorded change overwrites it.
        /// </summary>
        protected SqlMetaData meta;
        private long productId;

        public long ProductId
        {
            get { return productId; }
            set 
            {
                // ProductId starts at 0, so setting 0 records nothing, while any other long,
                // negative values included, is recorded with DbType.Int64.
                if (base.isMeta && productId != value)
                {
                    meta = new SqlMetaData("productId", value, DbType.Int64, true);
                    base.AddToChangeProperty(meta);
                }
                this.productId = value; 
            }
        }
        private string productName;

        public string ProductName
        {
            get { return productName; }
            set 
            {
                if (base.isMeta && productName != value)
                {
                    meta = new SqlMetaData("productName", value, DbType.AnsiString, false);
                    base.AddToChangeProperty(meta);
                }
                this.productName = value; 
            }
        }
        private long typeId;

        public long TypeId
        {
            get { return typeId; }
            set 
            {
                if (base.isMeta && typeId != value)
                {
                    // TypeId is a long here, whereas EntYbProductType keeps its TypeId as a
                    // string, so one cannot be assigned directly to the other.
                    meta = new SqlMetaData("typeId", value, DbType.Int64, false);
                    base.AddToChangeProperty(meta);
                }
                this.typeId = value; 
            }
        }
        private string userName;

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
        private double buyPrice;

        public double BuyPrice
        {
            get { return buyPrice; }
            set 
            {
                // Prices compare as exact doubles. Setting -0.0 after 0.0 records nothing, because
                // the two compare equal.
                if (base.isMeta && buyPrice != value)
                {
                    meta = new SqlMetaData("buyPrice", value, DbType.Double, false);
                    base.AddToChangeProperty(meta);
                }
                this.buyPrice = value; 
            }
        }
        private DateTime proUpDate;

        public DateTime ProUpDate
        {
            get { return proUpDate; }
            set 
            {
                if (base.isMeta && proUpDate != value)
                {
                    meta = new SqlMetaData("proUpDate", value, DbType.DateTime, false);
                    base.AddToChangeProperty(meta);
                }
                this.proUpDate = value; 
            }
        }
        private int proDays;

        public int ProDays
        {
            get { return proDays; }
            set 
            {
                // No check ties ProDays to BeginDate and EndDate, and each is recorded on its own
                // when it changes. For example, setting ProDays to 30 leaves EndDate untouched.
                if (base.isMeta && proDays != value)
                {
                    meta = new SqlMetaData("proDays", value, DbType.Int32, false);
                    base.AddToChangeProperty(meta);
                }
                this.proDays = value; 
            }
        }
        private DateTime beginDate;

        public DateTime BeginDate
        {
            get { return beginDate; }
            set 
            {
                if (base.isMeta && beginDate != value)
                {
                    meta = new SqlMetaData("beginDate", value, DbType.DateTime, false);
                    base.AddToChangeProperty(meta);
                }
                this.beginDate = value; 
            }
        }
        private DateTime endDate;

        public DateTime EndDate
        {
            get { return endDate; }
            set 
            {
                if (base.isMeta && endDate != value)
                {
                    meta = new SqlMetaData("endDate", value, DbType.DateTime, false);
                    base.AddToChangeProperty(meta);
                }
                this.endDate = value; 
            }
        }
        private double clickPrice;

        public double ClickPrice
        {
            get { return clickPrice; }
            set 
            {
                if (base.isMeta && clickPrice != value)
                {
                    meta = new SqlMetaData("clickPrice", value, DbType.Double, false);
                    base.AddToChangeProperty(meta);
                }
                this.clickPrice = value; 
            }
        }
        private string images;

        public string Images
        {
            get { return images; }
            set 
            {
                // Images and LinkAddress are free text. The setter records any string, including
                // an empty one when the previous value was null.
                if (base.isMeta && images != value)
                {
                    meta = new SqlMetaData("images", value, DbType.AnsiString, false);
                    base.AddToChangeProperty(meta);
                }
                this.images = value; 
            }
        }
        private string linkAddress;

        public string LinkAddress
        {
            get { return linkAddress; }
            set 
            {
                if (base.isMeta && linkAddress != value)
                {
                    meta = new SqlMetaData("linkAddress", value, DbType.AnsiString, false);
                    base.AddToChangeProperty(meta);
                }
                this.linkAddress = value; 
            }
        }
        private int flag;
        /// <summary>
        /// 0未提交表示 1已提交  0- 没有审核    -1审核不过  1 -审核通过 
        /// </summary>
        public int Flag
        {
            get { return flag; }
            set 
            {
                // Flag starts at 0, the value the summary uses both for not submitted and not
                // reviewed. The setter accepts any int, and re-assigning the current value records
                // nothing.
                if (base.isMeta && flag != value)
                {
                    meta = new SqlMetaData("flag", value, DbType.Int32, false);
                    base.AddToChangeProperty(meta);
                }
                this.flag = value; 
            }
        }


    }
}
