/*
 * Holds a supplier record: an int id, a name, a FlatRoof text field and an address. Each setter
 * records a SqlMetaData via AddToChangeProperty only when base.isMeta is true and the value
 * differs from the stored one. It always assigns the field afterwards.
 */
using System;
using garsavan.Utility;
using System.Data;

namespace garsavan.Entity
{
    /// <summary>
    /// 供应商信息表
    /// </summary>
    [Serializable]
    public class EntYbVictualer : BaseEntity
    {
        /// <summary>
        /// Overwritten by each recorded change; it holds only the last SqlMetaData built.
        /// </summary>
        protected SqlMetaData meta;
        private int victualerId;
        public int VictualerId
        {
            get { return victualerId; }
            set 
            {
                // VictualerId passes true as the flag with DbType.Int32. It starts at 0, so
                // setting 0 on a new entity records nothing.
                if (base.isMeta && victualerId != value)
                {
                    meta = new SqlMetaData("victualerId", value, DbType.Int32, true);
                    base.AddToChangeProperty(meta);
                }
                this.victualerId = value; 
            }
        }
        private string victualerName;
        public string VictualerName
        {
            get { return victualerName; }
            set 
            {
                if (base.isMeta && victualerName != value)
                {
                    meta = new SqlMetaData("victualerName", value, DbType.AnsiString, false);
                    base.AddToChangeProperty(meta);
                }
                this.victualerName = value; 
            }
        }
        private string flatRoof;
        public string FlatRoof
        {
            get { return flatRoof; }
            set 
            {
                if (base.isMeta && flatRoof != value)
                {
                    meta = new SqlMetaData("flatRoof", value, DbType.AnsiString, false);
                    base.AddToChangeProperty(meta);
                }
                this.flatRoof = value; 
            }
        }
        private string address;
        public string Address
        {
            get { return address; }
            set 
            {
                if (base.isMeta && address != value)
                {
                    meta = new SqlMetaData("address", value, DbType.AnsiString, false);
                    base.AddToChangeProperty(meta);
                }
                this.address = value; 
            }
        }
    }
}
