/*
 * Holds one account's system settings, keyed by UserName, and records changed columns through the
 * inherited isMeta flag and AddToChangeProperty. IsLanguage, IsMoney and PayPwd are ints sent as
 * Int32, while IsAutoOrder is a bool sent as Boolean. Any int value is accepted and tracked, not
 * only 0 and 1.
 */
using System;

namespace garsavan.Entity
{
	/// <summary>
	/// EntYbSysParameter类，数据库实体
	/// 创建时间：2011/8/25 20:45:35
	/// </summary>
	[Serializable]
	public class EntYbSysParameter : BaseEntity
	{
		#region Model
		private string userName;
		private int isLanguage;
		private string language;
		private string tel;
		private int failed;
		private int isMoney;
		private double money;
		private string franchiser;
		private int payPwd;
		private bool isAutoOrder;
		private string autoOrderContent;
		protected garsavan.Utility.SqlMetaData meta;


		/// <summary>
		/// 账户，主键
		/// </summary>		
		public string UserName
		{
			get {return userName;}
			set
			{
				if(isMeta && userName!=value)
				{
					// True as the last argument appears only on this column; the other ten pass
					// false.
					meta = new garsavan.Utility.SqlMetaData("userName", value, System.Data.DbType.AnsiString, true);
					this.AddToChangeProperty(meta);
				}
				userName= value;
			}
		}
		/// <summary>
		/// IsLanguage and Language are separate fields; the setter stores either one without
		/// looking at the other.
		/// </summary>
		public int IsLanguage
		{
			get {return isLanguage;}
			set
			{
				if(isMeta && isLanguage!=value)
				{
					meta = new garsavan.Utility.SqlMetaData("isLanguage", value, System.Data.DbType.Int32, false);
					this.AddToChangeProperty(meta);
				}
				isLanguage= value;
			}
		}
		public string Language
		{
			get {return language;}
			set
			{
				if(isMeta && language!=value)
				{
					meta = new garsavan.Utility.SqlMetaData("language", value, System.Data.DbType.AnsiString, false);
					this.AddToChangeProperty(meta);
				}
				language= value;
			}
		}
		/// <summary>
		/// 联系电话
		/// </summary>		
		public string Tel
		{
			get {return tel;}
			set
			{
				if(isMeta && tel!=value)
				{
					meta = new garsavan.Utility.SqlMetaData("tel", value, System.Data.DbType.AnsiString, false);
					this.AddToChangeProperty(meta);
				}
				tel= value;
			}
		}
		/// <summary>
		/// Failed is stored exactly as given; no increment or bound happens here, only change
		/// tracking.
		/// </summary>
		public int Failed
		{
			get {return failed;}
			set
			{
				if(isMeta && failed!=value)
				{
					meta = new garsavan.Utility.SqlMetaData("failed", value, System.Data.DbType.Int32, false);
					this.AddToChangeProperty(meta);
				}
				failed= value;
			}
		}
		public int IsMoney
		{
			get {return isMoney;}
			set
			{
				if(isMeta && isMoney!=value)
				{
					meta = new garsavan.Utility.SqlMetaData("isMoney", value, System.Data.DbType.Int32, false);
					this.AddToChangeProperty(meta);
				}
				isMoney= value;
			}
		}
		/// <summary>
		/// 系统扣款系数
		/// </summary>		
		public double Money
		{
			get {return money;}
			set
			{
				// double comparison: a coefficient of 1.0 set again as 1.0 records nothing, but
				// 0.1*3 set over 0.3 differs in the last bit and is recorded.
				if(isMeta && money!=value)
				{
					meta = new garsavan.Utility.SqlMetaData("money", value, System.Data.DbType.Double, false);
					this.AddToChangeProperty(meta);
				}
				money= value;
			}
		}
		/// <summary>
		/// 代理商
		/// </summary>		
		public string Franchiser
		{
			get {return franchiser;}
			set
			{
				if(isMeta && franchiser!=value)
				{
					meta = new garsavan.Utility.SqlMetaData("franchiser", value, System.Data.DbType.AnsiString, false);
					this.AddToChangeProperty(meta);
				}
				franchiser= value;
			}
		}
		/// <summary>
		/// 是否开启全局支付密码
		/// </summary>		
		public int PayPwd
		{
			get {return payPwd;}
			set
			{
				if(isMeta && payPwd!=value)
				{
					meta = new garsavan.Utility.SqlMetaData("payPwd", value, System.Data.DbType.Int32, false);
					this.AddToChangeProperty(meta);
				}
				payPwd= value;
			}
		}
		/// <summary>
		/// 是否开启自动下单功能
		/// </summary>		
		public bool IsAutoOrder
		{
			get {return isAutoOrder;}
			set
			{
				// IsAutoOrder and AutoOrderContent are tracked separately, so switching the flag
				// alone leaves the content column unrecorded.
				if(isMeta && isAutoOrder!=value)
				{
					meta = new garsavan.Utility.SqlMetaData("isAutoOrder", value, System.Data.DbType.Boolean, false);
					this.AddToChangeProperty(meta);
				}
				isAutoOrder= value;
			}
		}
		/// <summary>
		/// 自动下单内容
		/// </summary>		
		public string AutoOrderContent
		{
			get {return autoOrderContent;}
			set
			{
				// AutoOrderContent uses DbType.String, the Unicode type, while Language, Tel and
				// Franchiser use AnsiString.
				if(isMeta && autoOrderContent!=value)
				{
					meta = new garsavan.Utility.SqlMetaData("autoOrderContent", value, System.Data.DbType.String, false);
					this.AddToChangeProperty(meta);
				}
				autoOrderContent= value;
			}
		}


		#endregion Model


	}
}
