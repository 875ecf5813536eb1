/*
 * Holds a product type with a string type id, a name, a memo and an interface name. Each setter
 * records a SqlMetaData through AddToChangeProperty when base.isMeta is true and the value
 * differs, then stores the value. TypeId passes true as the flag, and the other three pass false.
 */
using System;
using garsavan.Utility;
using System.Data;

namespace garsavan.Entity
{
    [Serializable]
    public class EntYbProductType : BaseEntity
    {
        /// <summary>
        /// Each recorded change replaces this reference, so it only shows the last SqlMetaData
        /// built.
        /// </summary>
        protected SqlMetaData meta;
        private string typeId;
        /// <summary>
        /// 类型表
        /// </summary>
        public string TypeId
        {
            get { return typeId; }
            set 
            {
                // TypeId is a string here, whereas EntYbBuyProduct stores its TypeId as a long.
                if (base.isMeta && typeId != value)
                {
                    meta = new SqlMetaData("typeId", value, DbType.AnsiString, true);
                    base.AddToChangeProperty(meta);
                }
                this.typeId = value; 
            }
        }
        private string typeName;
        /// <summary>
        /// 游戏名称
        /// </summary>
        public string TypeName
        {
            get { return typeName; }
            set 
            {
                if (base.isMeta && typeName != value)
                {
                    meta = new SqlMetaData("typeName", value, DbType.AnsiString, false);
                    base.AddToChangeProperty(meta);
                }
                this.typeName = value; 
            }
        }
        private string memo;
        /// <summary>
        /// 备注
        /// </summary>
        public string Memo
        {
            get { return memo; }
            set 
            {
                if (base.isMeta && memo != value)
                {
                    meta = new SqlMetaData("memo", value, DbType.AnsiString, false);
                    base.AddToChangeProperty(meta);
                }
                this.memo = value; 
            }
        }
        private string interfaceName;
        /// <summary>
        /// 接口名称
        /// </summary>
        public string InterfaceName
        {
            get { return interfaceName; }
            set
            {
                // String comparison is case-sensitive, so changing only the letter case of
                // InterfaceName still records a change.
                if (base.isMeta && interfaceName != value)
                {
                    meta = new SqlMetaData("interfaceName", value, DbType.AnsiString, false);
                    base.AddToChangeProperty(meta);
                }
                this.interfaceName = value;
            }
        }
    }
}
