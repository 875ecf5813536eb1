/*
 * Holds a second-level hot-card type with an id, a card name and a card id. Each setter records a
 * SqlMetaData through AddToChangeProperty when base.isMeta is set and the value changes, then
 * stores the value.
 */
using System;
using garsavan.Utility;
using System.Data;

namespace garsavan.Entity
{
    /// <summary>
    /// 热卡二级类型
    /// </summary>
    [Serializable]
    public class EntSmallCardType : BaseEntity
    {
        protected SqlMetaData meta;
        private string id;
        public string Id
        {
            get { return id; }
            set 
            {
                if (base.isMeta && id != value)
                {
                    // These columns are described as DbType.String, the Unicode string type, while
                    // the other entities here use DbType.AnsiString for text. Id is the only one
                    // of the three that passes true as the flag.
                    meta = new SqlMetaData("id", value, DbType.String, true);
                    base.AddToChangeProperty(meta);
                }
                this.id = value; 
            }
        }
        private string cardName;
        public string CardName
        {
            get { return cardName; }
            set 
            {
                if (base.isMeta && cardName != value)
                {
                    meta = new SqlMetaData("cardName", value, DbType.String, false);
                    base.AddToChangeProperty(meta);
                }
                this.cardName = value; 
            }
        }
        private string cardId;
        public string CardId
        {
            get { return cardId; }
            set 
            {
                if (base.isMeta && cardId != value)
                {
                    meta = new SqlMetaData("cardId", value, DbType.String, false);
                    base.AddToChangeProperty(meta);
                }
                this.cardId = value; 
            }
        }
    }
}
