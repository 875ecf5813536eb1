/*
 * Holds one YbProduct row, keyed on id: a product with its codes, names, prices, online flag and
 * update date. A setter records a change only when isMeta is true and the value differs. It does
 * so by passing SqlMetaData of column name, value, DbType and key flag to AddToChangeProperty. The
 * value is stored either way.
 */
using System;
using System.Data;
using garsavan.Utility;

namespace garsavan.Entity
{
    /// <summary>
    /// A row of the table YbProduct; the key columns are marked as keys.
    /// </summary>
    [Serializable]
    public class EntYbProduct : BaseEntity
    {
        /// <summary>
        /// Each recorded set replaces meta, so after setting cost and then area it holds the area
        /// entry.
        /// </summary>
        protected SqlMetaData meta;
        private long id;
        private string productId;
        private string productName;
        private double cost;
        private string area;
        private string operatorName;
        private int onLine;
        private double buyPrice;
        private string interfaceName;
        private string typeName;
        private double diamondDisCountCost;
        private double populaceDisCountCost;
        private DateTime updateDate;

        public long Id
        {
            get { return id; }
            set
            {
                if (isMeta && this.id != value)
                {
                    // id, an Int64, is the only key; productId below is separate AnsiString text.
                    meta = new SqlMetaData("id", value, DbType.Int64, true);
                    AddToChangeProperty(meta);
                }
                this.id = value;
            }
        }

        public string ProductId
        {
            get { return productId; }
            set
            {
                if (isMeta && this.productId != value)
                {
                    // productId is not a key here, while EntYbDayRemark keys on a long productId.
                    meta = new SqlMetaData("productId", value, DbType.AnsiString, false);
                    AddToChangeProperty(meta);
                }
                this.productId = value;
            }
        }

        public string ProductName
        {
            get { return productName; }
            set
            {
                if (isMeta && this.productName != value)
                {
                    // productName is AnsiString, so non-Unicode, unlike Unicode name columns
                    // elsewhere such as the friend nickname.
                    meta = new SqlMetaData("productName", value, DbType.AnsiString, false);
                    AddToChangeProperty(meta);
                }
                this.productName = value;
            }
        }

        public double Cost
        {
            get { return cost; }
            set
            {
                if (isMeta && this.cost != value)
                {
                    // cost uses exact double inequality: 27 then 27.0 is one change, but 27 then
                    // 27.000001 is two.
                    meta = new SqlMetaData("cost", value, DbType.Double, false);
                    AddToChangeProperty(meta);
                }
                this.cost = value;
            }
        }

        public string Area
        {
            get { return area; }
            set
            {
                if (isMeta && this.area != value)
                {
                    meta = new SqlMetaData("area", value, DbType.AnsiString, false);
                    AddToChangeProperty(meta);
                }
                this.area = value;
            }
        }

        public string OperatorName
        {
            get { return operatorName; }
            set
            {
                if (isMeta && this.operatorName != value)
                {
                    // operatorName, like area, is AnsiString.
                    meta = new SqlMetaData("operatorName", value, DbType.AnsiString, false);
                    AddToChangeProperty(meta);
                }
                this.operatorName = value;
            }
        }

        public int OnLine
        {
            get { return onLine; }
            set
            {
                if (isMeta && this.onLine != value)
                {
                    // onLine is an int, and the example lists products with OnLine=1. The default
                    // 0 is not recorded until changed.
                    meta = new SqlMetaData("onLine", value, DbType.Int32, false);
                    AddToChangeProperty(meta);
                }
                this.onLine = value;
            }
        }

        public double BuyPrice
        {
            get { return buyPrice; }
            set
            {
                if (isMeta && this.buyPrice != value)
                {
                    // buyPrice is the column the example prints beside the name for online
                    // products.
                    meta = new SqlMetaData("buyPrice", value, DbType.Double, false);
                    AddToChangeProperty(meta);
                }
                this.buyPrice = value;
            }
        }

        public string InterfaceName
        {
            get { return interfaceName; }
            set
            {
                if (isMeta && this.interfaceName != value)
                {
                    // interfaceName and typeName are both AnsiString, non-key text.
                    meta = new SqlMetaData("interfaceName", value, DbType.AnsiString, false);
                    AddToChangeProperty(meta);
                }
                this.interfaceName = value;
            }
        }

        public string TypeName
        {
            get { return typeName; }
            set
            {
                if (isMeta && this.typeName != value)
                {
                    meta = new SqlMetaData("typeName", value, DbType.AnsiString, false);
                    AddToChangeProperty(meta);
                }
                this.typeName = value;
            }
        }

        public double DiamondDisCountCost
        {
            get { return diamondDisCountCost; }
            set
            {
                if (isMeta && this.diamondDisCountCost != value)
                {
                    // The two discount prices are separate double columns. Setting both, when both
                    // differ, makes two AddToChangeProperty calls, one per column.
                    meta = new SqlMetaData("diamondDisCountCost", value, DbType.Double, false);
                    AddToChangeProperty(meta);
                }
                this.diamondDisCountCost = value;
            }
        }

        public double PopulaceDisCountCost
        {
            get { return populaceDisCountCost; }
            set
            {
                if (isMeta && this.populaceDisCountCost != value)
                {
                    // A NaN populaceDisCountCost never compares equal to itself, so each NaN set
                    // is recorded again.
                    meta = new SqlMetaData("populaceDisCountCost", value, DbType.Double, false);
                    AddToChangeProperty(meta);
                }
                this.populaceDisCountCost = value;
            }
        }

        public DateTime UpdateDate
        {
            get { return updateDate; }
            set
            {
                if (isMeta && this.updateDate != value)
                {
                    // updateDate changes only when assigned; nothing stamps it. Assigning
                    // DateTime.MinValue to a new object records nothing.
                    meta = new SqlMetaData("updateDate", value, DbType.DateTime, false);
                    AddToChangeProperty(meta);
                }
                this.updateDate = value;
            }
        }
    }
}
