/*
 * Describes one card type by id, name and memo as a serializable BaseEntity; each setter records a
 * change through AddToChangeProperty only when isMeta is true and the new value differs, then
 * stores the value regardless.
 */
using System;
using System.Data;
using System.Data.SqlClient; 
using garsavan.Utility;
namespace garsavan.Entity
{
	/// <summary>
	/// 类名：EntYbCardType
	/// </summary>
	[Serializable]
	public class EntYbCardType : BaseEntity
	{
		#region Model
		private string cardTypeId;
		private string cardName;
		private string memo;
        protected SqlMetaData meta;
		/// <summary>
		/// 卡类别ID
		/// </summary>
		public string CardTypeId
		{
			set
			{
				if(isMeta && this.cardTypeId!=value)
				{
					// CardTypeId is the only property here whose SqlMetaData gets true as its last
					// argument.
					meta = new SqlMetaData("cardTypeId",value,DbType.AnsiString,true);
					AddToChangeProperty(meta);
				}
				this.cardTypeId=value;
			}
			get{return cardTypeId;}
		}
        /// <summary>
        /// 卡类名称 
        /// </summary>
        public string CardName
        {
            set
            {
                if (isMeta && this.cardName != value)
                {
                    meta = new SqlMetaData("cardName", value, DbType.AnsiString, false);
                    AddToChangeProperty(meta);
                }
                this.cardName = value;
            }
            get { return cardName; }
        }
        /// <summary>
        /// 备注 
        /// </summary>
        public string Memo
        {
            set
            {
                // Null and empty differ under string inequality, so changing a null memo to ""
                // still records a change.
                if (isMeta && this.memo != value)
                {
                    meta = new SqlMetaData("memo", value, DbType.AnsiString, false);
                    AddToChangeProperty(meta);
                }
                this.memo = value;
            }
            get { return memo; }
        }
		#endregion Model

		#region  构造函数
		/// <summary>
		/// Leaves all three strings null until they are assigned.
		/// </summary>
		public EntYbCardType()
		{
		}
		#endregion
	}
}
