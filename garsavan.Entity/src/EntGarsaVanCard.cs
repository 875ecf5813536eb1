/*
 * Carries one GarsaVanCard row: a card with number, password, face value, use flag and the names
 * and times around it. Every setter follows one pattern. When isMeta is on and the new value
 * differs, it builds SqlMetaData from the camel-case column name, value, DbType and key flag,
 * hands it to AddToChangeProperty, and then stores the value. With isMeta off, values are stored
 * without any call. Only id is marked as a key.
 */
using System;
using System.Data;
using garsavan.Utility;

namespace garsavan.Entity
{
    /// <summary>
    /// A row of the table GarsaVanCard; the key columns are marked as keys.
    /// </summary>
    [Serializable]
    public class EntGarsaVanCard : BaseEntity
    {
        /// <summary>
        /// Shared scratch slot: each recorded set overwrites it, so it holds only the SqlMetaData
        /// built by the most recent one.
        /// </summary>
        protected SqlMetaData meta;
        private long id;
        private string userName;
        private string addName;
        private string cardNo;
        private string passWord;
        private DateTime addTime;
        private int flag;
        private DateTime updateTime;
        private string ip;
        private double parValue;
        private bool noMoney;

        public long Id
        {
            get { return id; }
            set
            {
                // Setting the same id again makes no call, because the check compares before the
                // assignment, which runs in every case.
                if (isMeta && this.id != value)
                {
                    // Int64 matches the long field. The column name is the lower-case id, not the
                    // property name Id.
                    meta = new SqlMetaData("id", value, DbType.Int64, true);
                    AddToChangeProperty(meta);
                }
                this.id = value;
            }
        }

        public string UserName
        {
            get { return userName; }
            set
            {
                if (isMeta && this.userName != value)
                {
                    // Setting null over null compares equal and records nothing, while null over a
                    // name records a change whose value is null.
                    meta = new SqlMetaData("userName", value, DbType.AnsiString, false);
                    AddToChangeProperty(meta);
                }
                this.userName = value;
            }
        }

        public string AddName
        {
            get { return addName; }
            set
            {
                if (isMeta && this.addName != value)
                {
                    meta = new SqlMetaData("addName", value, DbType.AnsiString, false);
                    AddToChangeProperty(meta);
                }
                this.addName = value;
            }
        }

        public string CardNo
        {
            get { return cardNo; }
            set
            {
                if (isMeta && this.cardNo != value)
                {
                    meta = new SqlMetaData("cardNo", value, DbType.AnsiString, false);
                    AddToChangeProperty(meta);
                }
                this.cardNo = value;
            }
        }

        public string PassWord
        {
            get { return passWord; }
            set
            {
                if (isMeta && this.passWord != value)
                {
                    meta = new SqlMetaData("passWord", value, DbType.AnsiString, false);
                    AddToChangeProperty(meta);
                }
                this.passWord = value;
            }
        }

        public DateTime AddTime
        {
            get { return addTime; }
            set
            {
                // DateTime inequality compares ticks, so a value differing only in Kind counts as
                // unchanged.
                if (isMeta && this.addTime != value)
                {
                    meta = new SqlMetaData("addTime", value, DbType.DateTime, false);
                    AddToChangeProperty(meta);
                }
                this.addTime = value;
            }
        }

        public int Flag
        {
            get { return flag; }
            set
            {
                if (isMeta && this.flag != value)
                {
                    // Flag=0 is the value the example program selects when it looks for a card not
                    // yet used.
                    meta = new SqlMetaData("flag", value, DbType.Int32, false);
                    AddToChangeProperty(meta);
                }
                this.flag = value;
            }
        }

        public DateTime UpdateTime
        {
            get { return updateTime; }
            set
            {
                if (isMeta && this.updateTime != value)
                {
                    meta = new SqlMetaData("updateTime", value, DbType.DateTime, false);
                    AddToChangeProperty(meta);
                }
                this.updateTime = value;
            }
        }

        public string Ip
        {
            get { return ip; }
            set
            {
                if (isMeta && this.ip != value)
                {
                    meta = new SqlMetaData("ip", value, DbType.AnsiString, false);
                    AddToChangeProperty(meta);
                }
                this.ip = value;
            }
        }

        public double ParValue
        {
            get { return parValue; }
            set
            {
                // With NaN stored, NaN != NaN is true, so each further NaN set is recorded again.
                if (isMeta && this.parValue != value)
                {
                    meta = new SqlMetaData("parValue", value, DbType.Double, false);
                    AddToChangeProperty(meta);
                }
                this.parValue = value;
            }
        }

        public bool NoMoney
        {
            get { return noMoney; }
            set
            {
                // false over the default false records nothing; only a switch to true makes a
                // call.
                if (isMeta && this.noMoney != value)
                {
                    meta = new SqlMetaData("noMoney", value, DbType.Boolean, false);
                    AddToChangeProperty(meta);
                }
                this.noMoney = value;
            }
        }
    }
}
