/*
 * Represents one JProduct row, keyed jointly on categoryCode and productCode, with a full name,
 * use type, supplier and two prices. Each setter makes an AddToChangeProperty call only while
 * isMeta is true and the value actually differs, then stores the value either way.
 */
using System;
using System.Data;
using garsavan.Utility;

namespace garsavan.Entity
{
    /// <summary>
    /// A row of the table JProduct; the key columns are marked as keys.
    /// </summary>
    [Serializable]
    public class EntJProduct : BaseEntity
    {
        protected SqlMetaData meta;
        private string categoryCode;
        private string productCode;
        private string productFullName;
        private string useType;
        private long supplierID;
        private double parPrice;
        private double purchasePrice;

        public string CategoryCode
        {
            get { return categoryCode; }
            set
            {
                if (isMeta && this.categoryCode != value)
                {
                    // First of two key columns. Both pass true as the last SqlMetaData argument,
                    // so the row is identified by the pair.
                    meta = new SqlMetaData("categoryCode", value, DbType.AnsiString, true);
                    AddToChangeProperty(meta);
                }
                this.categoryCode = value;
            }
        }

        public string ProductCode
        {
            get { return productCode; }
            set
            {
                if (isMeta && this.productCode != value)
                {
                    meta = new SqlMetaData("productCode", value, DbType.AnsiString, true);
                    AddToChangeProperty(meta);
                }
                this.productCode = value;
            }
        }

        public string ProductFullName
        {
            get { return productFullName; }
            set
            {
                if (isMeta && this.productFullName != value)
                {
                    // The full name is sent as Unicode String, while the codes and useType go as
                    // AnsiString.
                    meta = new SqlMetaData("productFullName", value, DbType.String, false);
                    AddToChangeProperty(meta);
                }
                this.productFullName = value;
            }
        }

        public string UseType
        {
            get { return useType; }
            set
            {
                if (isMeta && this.useType != value)
                {
                    meta = new SqlMetaData("useType", value, DbType.AnsiString, false);
                    AddToChangeProperty(meta);
                }
                this.useType = value;
            }
        }

        public long SupplierID
        {
            get { return supplierID; }
            set
            {
                if (isMeta && this.supplierID != value)
                {
                    // A new object's supplierID is 0, so setting 0 compares equal and records
                    // nothing.
                    meta = new SqlMetaData("supplierID", value, DbType.Int64, false);
                    AddToChangeProperty(meta);
                }
                this.supplierID = value;
            }
        }

        public double ParPrice
        {
            get { return parPrice; }
            set
            {
                if (isMeta && this.parPrice != value)
                {
                    // Doubles are compared exactly: setting 10.0 and then 10.0 records once, but
                    // 0.1+0.2 and then 0.3 differ and record twice.
                    meta = new SqlMetaData("parPrice", value, DbType.Double, false);
                    AddToChangeProperty(meta);
                }
                this.parPrice = value;
            }
        }

        public double PurchasePrice
        {
            get { return purchasePrice; }
            set
            {
                if (isMeta && this.purchasePrice != value)
                {
                    // Setting purchasePrice to 0 on a new entity makes no call, so that zero is
                    // never reported as a change.
                    meta = new SqlMetaData("purchasePrice", value, DbType.Double, false);
                    AddToChangeProperty(meta);
                }
                this.purchasePrice = value;
            }
        }
    }
}
