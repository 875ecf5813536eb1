/*
 * Holds a first-level hot-card category as two strings, Classid and Cardname. Each setter records
 * a SqlMetaData through AddToChangeProperty when base.isMeta is set and the value changes, then
 * stores the value.
 */
using System;
using garsavan.Utility;
using System.Data;

namespace garsavan.Entity
{
    /// <summary>
    /// 热卡一级类型
    /// </summary>
    [Serializable]
    public class EntOfBigCard : BaseEntity
    {
        protected SqlMetaData meta;
        private string classid;
        public string Classid
        {
            get { return classid; }
            set 
            {
                if (base.isMeta && classid != value)
                {
                    // Classid passes true as the flag, while Cardname passes false.
                    meta = new SqlMetaData("classid", value, DbType.AnsiString, true);
                    base.AddToChangeProperty(meta);
                }
                this.classid = value; 
            }
        }
        private string cardname;
        public string Cardname
        {
            get { return cardname; }
            set 
            {
                if (base.isMeta && cardname != value)
                {
                    meta = new SqlMetaData("cardname", value, DbType.AnsiString, false);
                    base.AddToChangeProperty(meta);
                }
                this.cardname = value; 
            }
        }
    }
}
