/*
 * Carries a user's balance, a user name and an amount, as a serializable BaseEntity whose setters
 * record a SqlMetaData change only when isMeta is true and the value actually differs; UserName is
 * the property built with true as the last argument.
 */
using System;
using System.Data;
using System.Data.SqlClient; 
using garsavan.Utility;
namespace garsavan.Entity
{
	/// <summary>
	/// 类名：EntYbBalance
	/// </summary>
	[Serializable]
	public class EntYbBalance : BaseEntity
	{
		#region Model
		private string userName;
		private double money;
        protected SqlMetaData meta;
		/// <summary>
		/// 用户ID
		/// </summary>
		public string UserName
		{
			set
			{
				if(isMeta && this.userName!=value)
				{
					meta = new SqlMetaData("userName",value,DbType.AnsiString,true);
					AddToChangeProperty(meta);
				}
				this.userName=value;
			}
			get{return userName;}
		}
        /// <summary>
        /// 用户金额
        /// </summary>
        public double Money
        {
            set
            {
                // A new object starts with money 0, so setting 0.0 records nothing while setting
                // 12.5 records one change.
                if (isMeta && this.money != value)
                {
                    meta = new SqlMetaData("money", value, DbType.Double, false);
                    AddToChangeProperty(meta);
                }
                this.money = value;
            }
            get { return money; }
        }
		#endregion Model

		#region  构造函数
		public EntYbBalance()
		{
		}
		#endregion
	}
}
