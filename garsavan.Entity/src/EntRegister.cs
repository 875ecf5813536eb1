/*
 * Carries one card record that mixes string, decimal, int and DateTime fields, with change
 * reporting gated by the inherited isMeta flag. Each setter checks the flag and whether the value
 * differs from the stored one. If both hold, it wraps the field name, new value, a DbType and a
 * flag in SqlMetaData and hands it to AddToChangeProperty, then stores the value. The flag
 * argument is true for cardId, passWord and cardNum and false for the rest.
 */
using System;
using System.Data;
using garsavan.Utility;

namespace garsavan.Entity
{
    /// <summary>
	/// 实体类EntRegister 。(属性说明自动提取数据库字段的描述信息)
 
	/// <summary>
    [Serializable]
	public class EntRegister :BaseEntity
	{
		#region Model

		private string cardId;
		private string cardName;
		private string passWord;
		private string cardNum;
		/// <summary>
		/// The decimal is described as DbType.Currency. The comparison in its setter is decimal
		/// equality, which ignores scale, so assigning 5.00m over a stored 5.0m records nothing.
		/// </summary>
		private decimal amount;
		/// <summary>
		/// cardStatus starts at 0, so assigning 0 to a new instance records no change even with
		/// isMeta on; any other int is accepted as given.
		/// </summary>
		private int cardStatus;
		/// <summary>
		/// The DateTime fields start at DateTime.MinValue. Their != test compares ticks only, so
		/// two values that differ just in Kind count as equal and no change is recorded.
		/// </summary>
		private DateTime sendTime;
		private DateTime writeTime;
		private string buyName;
		private DateTime endTime;

		public string CardId
		{
				set{ 
                    if( isMeta && cardId != value )
                    {
                        meta = new SqlMetaData( "cardId",value , DbType.AnsiString ,true );
                        AddToChangeProperty(meta);
                    }
                    cardId=value;               
                    
                }
			get{return cardId;}
        }
        public string CardName {
            set {
                if (isMeta && cardName != value) {
                    meta = new SqlMetaData("cardName", value, DbType.AnsiString, false);
                    AddToChangeProperty(meta);
                }
                cardName = value;

            }
            get { return cardName; }
        }
        public string PassWord {
            set {
                if (isMeta && passWord != value) {
                    meta = new SqlMetaData("passWord", value, DbType.AnsiString, true);
                    AddToChangeProperty(meta);
                }
                passWord = value;

            }
            get { return passWord; }
        }
        public string CardNum {
            set {
                if (isMeta && cardNum != value) {
                    meta = new SqlMetaData("cardNum", value, DbType.AnsiString, true);
                    AddToChangeProperty(meta);
                }
                cardNum = value;

            }
            get { return cardNum; }
        }
        public decimal Amount {
            set {
                if (isMeta && amount != value) {
                    meta = new SqlMetaData("amount", value, DbType.Currency, false);
                    AddToChangeProperty(meta);
                }
                // The store sits outside the if, so the value is kept even when isMeta is off or
                // the value is unchanged; only the recording depends on the test.
                amount = value;

            }
            get { return amount; }
        }
        public int CardStatus {
            set {
                if (isMeta && cardStatus != value) {
                    meta = new SqlMetaData("cardStatus", value, DbType.Int32, false);
                    AddToChangeProperty(meta);
                }
                cardStatus = value;

            }
            get { return cardStatus; }
        }
        public DateTime SendTime {
            set {
                if (isMeta && sendTime != value) {
                    meta = new SqlMetaData("sendTime", value, DbType.DateTime, false);
                    AddToChangeProperty(meta);
                }
                sendTime = value;

            }
            get { return sendTime; }
        }
        public DateTime WriteTime {
            set {
                if (isMeta && writeTime != value) {
                    meta = new SqlMetaData("writeTime", value, DbType.DateTime, false);
                    AddToChangeProperty(meta);
                }
                writeTime = value;

            }
            get { return writeTime; }
        }
        public string BuyName {
            set {
                if (isMeta && buyName != value) {
                    meta = new SqlMetaData("buyName", value, DbType.AnsiString, false);
                    AddToChangeProperty(meta);
                }
                buyName = value;

            }
            get { return buyName; }
        }
        public DateTime EndTime {
            set {
                if (isMeta && endTime != value) {
                    meta = new SqlMetaData("endTime", value, DbType.DateTime, false);
                    AddToChangeProperty(meta);
                }
                endTime = value;

            }
            get { return endTime; }
        }
        #endregion Model
        public EntRegister() { }


        /// <summary>
        /// Holds the descriptor from the most recent recorded change; each tracked assignment
        /// replaces it.
        /// </summary>
        protected SqlMetaData meta;
    }

}
