/*
 * Carries one hot-card record: the card id, the class id and class name it belongs to, the card
 * name, a detail text, a service account and the text fields Compty, Usecity, Usemethod,
 * Fullcostsite and Proare. All eleven properties are strings described as DbType.AnsiString, and
 * Cardid alone passes true as the SqlMetaData flag. When base.isMeta is true and the new value
 * differs, a setter builds a SqlMetaData, keeps it in the shared meta field and calls
 * AddToChangeProperty. It then assigns the field in every case.
 */
using System;
using garsavan.Utility;
using System.Data;

namespace garsavan.Entity
{
    /// <summary>
    /// 热卡类
    /// </summary>
    [Serializable]
    public class EntOfsmallcard : BaseEntity
    {
        /// <summary>
        /// Holds the last SqlMetaData built by any setter; each recorded change replaces it.
        /// </summary>
        protected SqlMetaData meta;
        private string cardid;

        public string Cardid
        {
            get { return cardid; }
            set 
            {
                // With isMeta false no metadata is built at all, yet the field below still takes
                // the value.
                if (base.isMeta && cardid != value)
                {
                    meta = new SqlMetaData("cardid", value, DbType.AnsiString, true);
                    base.AddToChangeProperty(meta);
                }
                this.cardid = value; 
            }
        }
        private string classid;

        public string Classid
        {
            get { return classid; }
            set 
            {
                // Classid here passes false as the flag, whereas the same column name in
                // EntOfBigCard passes true.
                if (base.isMeta && classid != value)
                {
                    meta = new SqlMetaData("classid", value, DbType.AnsiString, false);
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
        private string detailContent;

        public string DetailContent
        {
            get { return detailContent; }
            set 
            {
                // AnsiString marks the value as non-Unicode text, unlike the DbType.String used
                // for the columns of EntSmallCardType.
                if (base.isMeta && detailContent != value)
                {
                    meta = new SqlMetaData("detailContent", value, DbType.AnsiString, false);
                    base.AddToChangeProperty(meta);
                }
                this.detailContent = value; 
            }
        }
        private string compty;

        public string Compty
        {
            get { return compty; }
            set 
            {
                if (base.isMeta && compty != value)
                {
                    meta = new SqlMetaData("compty", value, DbType.AnsiString, false);
                    base.AddToChangeProperty(meta);
                }
                this.compty = value; 
            }
        }
        private string usecity;

        public string Usecity
        {
            get { return usecity; }
            set 
            {
                if (base.isMeta && usecity != value)
                {
                    meta = new SqlMetaData("usecity", value, DbType.AnsiString, false);
                    base.AddToChangeProperty(meta);
                }
                this.usecity = value; 
            }
        }
        private string usemethod;

        public string Usemethod
        {
            get { return usemethod; }
            set 
            {
                if (base.isMeta && usemethod != value)
                {
                    meta = new SqlMetaData("usemethod", value, DbType.AnsiString, false);
                    base.AddToChangeProperty(meta);
                }
                this.usemethod = value; 
            }
        }
        private string fullcostsite;

        public string Fullcostsite
        {
            get { return fullcostsite; }
            set 
            {
                if (base.isMeta && fullcostsite != value)
                {
                    meta = new SqlMetaData("fullcostsite", value, DbType.AnsiString, false);
                    base.AddToChangeProperty(meta);
                }
                this.fullcostsite = value; 
            }
        }
        private string proare;

        public string Proare
        {
            get { return proare; }
            set 
            {
                if (base.isMeta && proare != value)
                {
                    meta = new SqlMetaData("proare", value, DbType.AnsiString, false);
                    base.AddToChangeProperty(meta);
                }
                this.proare = value; 
            }
        }
        private string serviceNum;

        /// <summary>
        /// 客服帐号
        /// </summary>
        public string ServiceNum
        {
            get { return serviceNum; }
            set 
            {
                if (base.isMeta && serviceNum != value)
                {
                    meta = new SqlMetaData("serviceNum", value, DbType.AnsiString, false);
                    base.AddToChangeProperty(meta);
                }
                this.serviceNum = value; 
            }
        }
        private string classname;

        public string Classname
        {
            get { return classname; }
            set 
            {
                // Classname is stored and recorded independently of Classid, so changing one
                // neither updates nor records the other.
                if (base.isMeta && classname != value)
                {
                    meta = new SqlMetaData("classname", value, DbType.AnsiString, false);
                    base.AddToChangeProperty(meta);
                }
                this.classname = value; 
            }
        }
    }
}
