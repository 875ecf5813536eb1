/*
 * Records one VIP points entry as a serializable BaseEntity: id, owner and user names, VIP type, a
 * creation amount and date, the points moved, the balances before and after, and a spare text
 * field. Every setter builds a SqlMetaData and passes it to AddToChangeProperty only when isMeta
 * is true and the new value differs from the stored field. It then assigns the field. Only Id uses
 * true as the last argument.
 */
using System;
using System.Data;
using System.Data.SqlClient; 
using garsavan.Utility;
namespace garsavan.Entity
{
	/// <summary>
	/// 类名：EntYbVipIntegral
	/// </summary>
	[Serializable]
	public class EntYbVipIntegral : BaseEntity
	{
		
		#region Model
		private long id;
		private string userName;
		private string vipType;
		private double createVip;
		private string useUserName;
		private DateTime createDate;
		private double vipIntegral;
		private double vipIntegralBefore;
		private double vipIntegralAfter;
		private string standby;
		
        /// <summary>
        /// Holds only the metadata of the most recent recorded change.
        /// </summary>
        protected SqlMetaData meta;
		public long Id
		{
			set
			{
				if(isMeta && this.id!=value)
				{
					// A new entry's id is 0; assigning 7 records one Int64 change, and assigning 0
					// records none.
					meta = new SqlMetaData("id",value,DbType.Int64,true);
					AddToChangeProperty(meta);
				}
				this.id=value;
			}
			get{return id;}
		}
        public string UserName
        {
            set
            {
                if (isMeta && this.userName != value)
                {
                    meta = new SqlMetaData("userName", value, DbType.AnsiString, false);
                    AddToChangeProperty(meta);
                }
                this.userName = value;
            }
            get { return userName; }
        }
        public string VipType
        {
            set
            {
                if (isMeta && this.vipType != value)
                {
                    meta = new SqlMetaData("vipType", value, DbType.AnsiString, false);
                    AddToChangeProperty(meta);
                }
                this.vipType = value;
            }
            get { return vipType; }
        }
        public double CreateVip
        {
            set
            {
                // CreateVip is a double, so a whole or fractional amount is compared exactly and
                // recorded only when it differs.
                if (isMeta && this.createVip != value)
                {
                    meta = new SqlMetaData("createVip", value, DbType.Double, false);
                    AddToChangeProperty(meta);
                }
                this.createVip = value;
            }
            get { return createVip; }
        }
        public string UseUserName
        {
            set
            {
                // UseUserName is a separate column from UserName and is recorded independently.
                if (isMeta && this.useUserName != value)
                {
                    meta = new SqlMetaData("useUserName", value, DbType.AnsiString, false);
                    AddToChangeProperty(meta);
                }
                this.useUserName = value;
            }
            get { return useUserName; }
        }
        public DateTime CreateDate
        {
            set
            {
                if (isMeta && this.createDate != value)
                {
                    // CreateDate starts at DateTime.MinValue, and only a change in ticks is
                    // recorded.
                    meta = new SqlMetaData("createDate", value, DbType.DateTime, false);
                    AddToChangeProperty(meta);
                }
                this.createDate = value;
            }
            get { return createDate; }
        }
        public double VipIntegral
        {
            set
            {
                // VipIntegral, VipIntegralBefore and VipIntegralAfter are independent doubles; the
                // class does not derive one from the others, so 100, 50 and 160 are stored as
                // given and record three changes.
                if (isMeta && this.vipIntegral != value)
                {
                    meta = new SqlMetaData("vipIntegral", value, DbType.Double, false);
                    AddToChangeProperty(meta);
                }
                this.vipIntegral = value;
            }
            get { return vipIntegral; }
        }
        public double VipIntegralBefore
        {
            set
            {
                if (isMeta && this.vipIntegralBefore != value)
                {
                    meta = new SqlMetaData("vipIntegralBefore", value, DbType.Double, false);
                    AddToChangeProperty(meta);
                }
                this.vipIntegralBefore = value;
            }
            get { return vipIntegralBefore; }
        }
        public double VipIntegralAfter
        {
            set
            {
                if (isMeta && this.vipIntegralAfter != value)
                {
                    meta = new SqlMetaData("vipIntegralAfter", value, DbType.Double, false);
                    AddToChangeProperty(meta);
                }
                this.vipIntegralAfter = value;
            }
            get { return vipIntegralAfter; }
        }
        public string Standby
        {
            set
            {
                if (isMeta && this.standby != value)
                {
                    // Standby is recorded like the other strings; it starts null, so assigning ""
                    // records a change.
                    meta = new SqlMetaData("standby", value, DbType.AnsiString, false);
                    AddToChangeProperty(meta);
                }
                this.standby = value;
            }
            get { return standby; }
        }
		#endregion Model
		

		#region  构造函数
		/// <summary>
		/// Leaves every field at its default: numbers 0, strings null and CreateDate
		/// DateTime.MinValue.
		/// </summary>
		public EntYbVipIntegral()
		{
		}

		#endregion 
	}
}
