/*
 * Holds one BigCardType row. While isMeta is set, each changed property is handed to
 * AddToChangeProperty as SqlMetaData carrying the column name, new value, DbType and key flag.
 * Only cardId is marked as a key.
 */
using System;
using System.Data;
using garsavan.Utility;

namespace garsavan.Entity
{
    /// <summary>
    /// A row of the table BigCardType; the key columns are marked as keys.
    /// </summary>
    [Serializable]
    public class EntBigCardType : BaseEntity
    {
        protected SqlMetaData meta;
        private string cardId;
        private string cardName;

        public string CardId
        {
            get { return cardId; }
            set
            {
                if (isMeta && this.cardId != value)
                {
                    // AnsiString sends the id as non-Unicode text, while CardName below uses
                    // String, which keeps Unicode.
                    meta = new SqlMetaData("cardId", value, DbType.AnsiString, true);
                    AddToChangeProperty(meta);
                }
                this.cardId = value;
            }
        }

        public string CardName
        {
            get { return cardName; }
            set
            {
                if (isMeta && this.cardName != value)
                {
                    meta = new SqlMetaData("cardName", value, DbType.String, false);
                    AddToChangeProperty(meta);
                }
                this.cardName = value;
            }
        }
    }
}
