/*
 * Holds one account's shop settings, keyed by UserName. The settings are three parallel groups of
 * switches and texts prefixed Tb, Pp and Ya, a block of counter and money fields, display flags
 * and card-related settings. Each property uses the same setter. While the inherited isMeta flag
 * is on and the new value differs from the field, it builds a SqlMetaData with the column name,
 * value and DbType, passes it to AddToChangeProperty, and then stores the value. With isMeta off,
 * setters only assign. The meta field is reused by all setters and keeps only the last record
 * built.
 */
using System;

namespace garsavan.Entity
{
	/// <summary>
	/// EntYbShopParameter类，数据库实体
	/// 创建时间：2011/8/27 17:15:50
	/// </summary>
	[Serializable]
	public class EntYbShopParameter : BaseEntity
	{
		#region Model
		/// <summary>
		/// UserName is the only column built with true as the last SqlMetaData argument; all other
		/// columns here pass false.
		/// </summary>
		private string userName;
		/// <summary>
		/// Each Is* switch is a plain bool and each text beside it a separate field; nothing here
		/// ties a switch to its text, so a keyword or appraise text can be set while its switch is
		/// false.
		/// </summary>
		private bool isTbAuto;
		private string tbKeyword;
		private bool isTbBuyAppraise;
		private string tbBuyAppraise;
		private bool isTbSaleAppraise;
		private string tbSaleAppraise;
		private bool isPpAuto;
		private string ppKeyword;
		private bool isPpBuyAppraise;
		private string ppBuyAppraise;
		private bool isPpSaleAppraise;
		private string ppSaleAppraise;
		private bool isYaAuto;
		private string yaKeyword;
		private bool isYaBuyAppraise;
		private string yaBuyAppraise;
		private bool isYaSaleAppraise;
		private string yaSaleAppraise;
		private bool isGain;
		private double money;
		private bool isCount;
		private long amount;
		private long refurbishDate;
		private string franchiser;
		private string leaveWord;
		private bool isDiqu;
		private bool isYunyingshang;
		private bool isQipao;
		private bool isCardSend;
		private string cardKeyword;
		private string cardLeaveWord;
		private bool isQudao;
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
					meta = new garsavan.Utility.SqlMetaData("userName", value, System.Data.DbType.AnsiString, true);
					this.AddToChangeProperty(meta);
				}
				userName= value;
			}
		}
		/// <summary>
		/// 是否启动淘宝接单
		/// </summary>		
		public bool IsTbAuto
		{
			get {return isTbAuto;}
			set
			{
				// bool fields start false, so on a fresh instance setting IsTbAuto to false
				// records nothing and only setting true produces an isTbAuto entry.
				if(isMeta && isTbAuto!=value)
				{
					meta = new garsavan.Utility.SqlMetaData("isTbAuto", value, System.Data.DbType.Boolean, false);
					this.AddToChangeProperty(meta);
				}
				isTbAuto= value;
			}
		}
		/// <summary>
		/// 淘宝监听关键词
		/// </summary>		
		public string TbKeyword
		{
			get {return tbKeyword;}
			set
			{
				if(isMeta && tbKeyword!=value)
				{
					// Keywords use AnsiString while the appraise texts use DbType.String; the same
					// split holds in the Pp and Ya groups.
					meta = new garsavan.Utility.SqlMetaData("tbKeyword", value, System.Data.DbType.AnsiString, false);
					this.AddToChangeProperty(meta);
				}
				tbKeyword= value;
			}
		}
		/// <summary>
		/// 是否启动淘宝买家自动好评
		/// </summary>		
		public bool IsTbBuyAppraise
		{
			get {return isTbBuyAppraise;}
			set
			{
				if(isMeta && isTbBuyAppraise!=value)
				{
					meta = new garsavan.Utility.SqlMetaData("isTbBuyAppraise", value, System.Data.DbType.Boolean, false);
					this.AddToChangeProperty(meta);
				}
				isTbBuyAppraise= value;
			}
		}
		/// <summary>
		/// 淘宝买家自动好评
		/// </summary>		
		public string TbBuyAppraise
		{
			get {return tbBuyAppraise;}
			set
			{
				if(isMeta && tbBuyAppraise!=value)
				{
					meta = new garsavan.Utility.SqlMetaData("tbBuyAppraise", value, System.Data.DbType.String, false);
					this.AddToChangeProperty(meta);
				}
				tbBuyAppraise= value;
			}
		}
		/// <summary>
		/// 是否淘宝启动卖家自动好评
		/// </summary>		
		public bool IsTbSaleAppraise
		{
			get {return isTbSaleAppraise;}
			set
			{
				if(isMeta && isTbSaleAppraise!=value)
				{
					meta = new garsavan.Utility.SqlMetaData("isTbSaleAppraise", value, System.Data.DbType.Boolean, false);
					this.AddToChangeProperty(meta);
				}
				isTbSaleAppraise= value;
			}
		}
		/// <summary>
		/// 淘宝卖家自动好评
		/// </summary>		
		public string TbSaleAppraise
		{
			get {return tbSaleAppraise;}
			set
			{
				if(isMeta && tbSaleAppraise!=value)
				{
					// Setting the same appraise text twice yields at most one record: the second
					// call finds the field equal and only reassigns it.
					meta = new garsavan.Utility.SqlMetaData("tbSaleAppraise", value, System.Data.DbType.String, false);
					this.AddToChangeProperty(meta);
				}
				tbSaleAppraise= value;
			}
		}
		/// <summary>
		/// 是否自动接拍拍单
		/// </summary>		
		public bool IsPpAuto
		{
			get {return isPpAuto;}
			set
			{
				if(isMeta && isPpAuto!=value)
				{
					// Setting true and then false calls AddToChangeProperty twice, each time with
					// the value of that moment, while the field ends at false.
					meta = new garsavan.Utility.SqlMetaData("isPpAuto", value, System.Data.DbType.Boolean, false);
					this.AddToChangeProperty(meta);
				}
				isPpAuto= value;
			}
		}
		/// <summary>
		/// 拍拍监听关键词
		/// </summary>		
		public string PpKeyword
		{
			get {return ppKeyword;}
			set
			{
				if(isMeta && ppKeyword!=value)
				{
					// Column names are camelCase literals matching the field names, such as
					// ppKeyword, so renaming the property keeps writing the same column name.
					meta = new garsavan.Utility.SqlMetaData("ppKeyword", value, System.Data.DbType.AnsiString, false);
					this.AddToChangeProperty(meta);
				}
				ppKeyword= value;
			}
		}
		/// <summary>
		/// 是否启用拍拍买家自动好评
		/// </summary>		
		public bool IsPpBuyAppraise
		{
			get {return isPpBuyAppraise;}
			set
			{
				if(isMeta && isPpBuyAppraise!=value)
				{
					meta = new garsavan.Utility.SqlMetaData("isPpBuyAppraise", value, System.Data.DbType.Boolean, false);
					this.AddToChangeProperty(meta);
				}
				isPpBuyAppraise= value;
			}
		}
		/// <summary>
		/// 拍拍买家自动好评
		/// </summary>		
		public string PpBuyAppraise
		{
			get {return ppBuyAppraise;}
			set
			{
				if(isMeta && ppBuyAppraise!=value)
				{
					// A null assigned over a non-null text counts as a change and reaches
					// AddToChangeProperty with a null value.
					meta = new garsavan.Utility.SqlMetaData("ppBuyAppraise", value, System.Data.DbType.String, false);
					this.AddToChangeProperty(meta);
				}
				ppBuyAppraise= value;
			}
		}
		/// <summary>
		/// 是否启拍拍卖家自动好评
		/// </summary>		
		public bool IsPpSaleAppraise
		{
			get {return isPpSaleAppraise;}
			set
			{
				if(isMeta && isPpSaleAppraise!=value)
				{
					meta = new garsavan.Utility.SqlMetaData("isPpSaleAppraise", value, System.Data.DbType.Boolean, false);
					this.AddToChangeProperty(meta);
				}
				isPpSaleAppraise= value;
			}
		}
		/// <summary>
		/// 拍拍卖家自动好评
		/// </summary>		
		public string PpSaleAppraise
		{
			get {return ppSaleAppraise;}
			set
			{
				if(isMeta && ppSaleAppraise!=value)
				{
					meta = new garsavan.Utility.SqlMetaData("ppSaleAppraise", value, System.Data.DbType.String, false);
					this.AddToChangeProperty(meta);
				}
				ppSaleAppraise= value;
			}
		}
		/// <summary>
		/// 是否自动接游A单
		/// </summary>		
		public bool IsYaAuto
		{
			get {return isYaAuto;}
			set
			{
				if(isMeta && isYaAuto!=value)
				{
					// As in the Tb and Pp groups, the switch and its keyword are tracked as
					// separate columns, so toggling IsYaAuto alone records only isYaAuto.
					meta = new garsavan.Utility.SqlMetaData("isYaAuto", value, System.Data.DbType.Boolean, false);
					this.AddToChangeProperty(meta);
				}
				isYaAuto= value;
			}
		}
		/// <summary>
		/// 游啊监听关键词
		/// </summary>		
		public string YaKeyword
		{
			get {return yaKeyword;}
			set
			{
				if(isMeta && yaKeyword!=value)
				{
					meta = new garsavan.Utility.SqlMetaData("yaKeyword", value, System.Data.DbType.AnsiString, false);
					this.AddToChangeProperty(meta);
				}
				yaKeyword= value;
			}
		}
		/// <summary>
		/// 是否启用游啊买家自动好评
		/// </summary>		
		public bool IsYaBuyAppraise
		{
			get {return isYaBuyAppraise;}
			set
			{
				if(isMeta && isYaBuyAppraise!=value)
				{
					meta = new garsavan.Utility.SqlMetaData("isYaBuyAppraise", value, System.Data.DbType.Boolean, false);
					this.AddToChangeProperty(meta);
				}
				isYaBuyAppraise= value;
			}
		}
		/// <summary>
		/// 游啊买家自动好评
		/// </summary>		
		public string YaBuyAppraise
		{
			get {return yaBuyAppraise;}
			set
			{
				if(isMeta && yaBuyAppraise!=value)
				{
					meta = new garsavan.Utility.SqlMetaData("yaBuyAppraise", value, System.Data.DbType.String, false);
					this.AddToChangeProperty(meta);
				}
				yaBuyAppraise= value;
			}
		}
		/// <summary>
		/// 是否启用游啊卖家自动好评
		/// </summary>		
		public bool IsYaSaleAppraise
		{
			get {return isYaSaleAppraise;}
			set
			{
				if(isMeta && isYaSaleAppraise!=value)
				{
					meta = new garsavan.Utility.SqlMetaData("isYaSaleAppraise", value, System.Data.DbType.Boolean, false);
					this.AddToChangeProperty(meta);
				}
				isYaSaleAppraise= value;
			}
		}
		/// <summary>
		/// 游啊卖家自动好评
		/// </summary>		
		public string YaSaleAppraise
		{
			get {return yaSaleAppraise;}
			set
			{
				if(isMeta && yaSaleAppraise!=value)
				{
					meta = new garsavan.Utility.SqlMetaData("yaSaleAppraise", value, System.Data.DbType.String, false);
					this.AddToChangeProperty(meta);
				}
				yaSaleAppraise= value;
			}
		}
		/// <summary>
		/// 是否系统赠送包月功能
		/// </summary>		
		public bool IsGain
		{
			get {return isGain;}
			set
			{
				if(isMeta && isGain!=value)
				{
					// IsGain follows the bool rule above: only a value differing from the stored
					// flag is recorded.
					meta = new garsavan.Utility.SqlMetaData("isGain", value, System.Data.DbType.Boolean, false);
					this.AddToChangeProperty(meta);
				}
				isGain= value;
			}
		}
		/// <summary>
		/// 消耗金额
		/// </summary>		
		public double Money
		{
			get {return money;}
			set
			{
				// money is a double compared with !=, so NaN never equals itself and assigning
				// double.NaN again records a new money entry each time; 0.1*3 against a stored 0.3
				// also differs in the last bit and is recorded.
				if(isMeta && money!=value)
				{
					meta = new garsavan.Utility.SqlMetaData("money", value, System.Data.DbType.Double, false);
					this.AddToChangeProperty(meta);
				}
				money= value;
			}
		}
		/// <summary>
		/// 是否启定扣费器
		/// </summary>		
		public bool IsCount
		{
			get {return isCount;}
			set
			{
				if(isMeta && isCount!=value)
				{
					meta = new garsavan.Utility.SqlMetaData("isCount", value, System.Data.DbType.Boolean, false);
					this.AddToChangeProperty(meta);
				}
				isCount= value;
			}
		}
		/// <summary>
		/// 余量独立商品数
		/// </summary>		
		public long Amount
		{
			get {return amount;}
			set
			{
				// amount is a long sent as Int64; negative values are accepted, since the setter
				// checks only for a difference.
				if(isMeta && amount!=value)
				{
					meta = new garsavan.Utility.SqlMetaData("amount", value, System.Data.DbType.Int64, false);
					this.AddToChangeProperty(meta);
				}
				amount= value;
			}
		}
		/// <summary>
		/// 刷新商品时间
		/// </summary>		
		public long RefurbishDate
		{
			get {return refurbishDate;}
			set
			{
				// RefurbishDate is a long, not a DateTime, so whatever time encoding callers use
				// is stored as a plain number with no conversion here.
				if(isMeta && refurbishDate!=value)
				{
					meta = new garsavan.Utility.SqlMetaData("refurbishDate", value, System.Data.DbType.Int64, false);
					this.AddToChangeProperty(meta);
				}
				refurbishDate= value;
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
					// Franchiser uses AnsiString while LeaveWord uses String, so the two free-text
					// columns are described with different DbTypes.
					meta = new garsavan.Utility.SqlMetaData("franchiser", value, System.Data.DbType.AnsiString, false);
					this.AddToChangeProperty(meta);
				}
				franchiser= value;
			}
		}
		/// <summary>
		/// 留言
		/// </summary>		
		public string LeaveWord
		{
			get {return leaveWord;}
			set
			{
				if(isMeta && leaveWord!=value)
				{
					meta = new garsavan.Utility.SqlMetaData("leaveWord", value, System.Data.DbType.String, false);
					this.AddToChangeProperty(meta);
				}
				leaveWord= value;
			}
		}
		/// <summary>
		/// 是否显示地区关键词区域
		/// </summary>		
		public bool IsDiqu
		{
			get {return isDiqu;}
			set
			{
				if(isMeta && isDiqu!=value)
				{
					// IsDiqu, IsYunyingshang and IsQipao are independent flags; setting one never
					// touches another's field or record.
					meta = new garsavan.Utility.SqlMetaData("isDiqu", value, System.Data.DbType.Boolean, false);
					this.AddToChangeProperty(meta);
				}
				isDiqu= value;
			}
		}
		/// <summary>
		/// 是否显示运营商区域
		/// </summary>		
		public bool IsYunyingshang
		{
			get {return isYunyingshang;}
			set
			{
				if(isMeta && isYunyingshang!=value)
				{
					meta = new garsavan.Utility.SqlMetaData("isYunyingshang", value, System.Data.DbType.Boolean, false);
					this.AddToChangeProperty(meta);
				}
				isYunyingshang= value;
			}
		}
		/// <summary>
		/// 是否显示气泡提醒
		/// </summary>		
		public bool IsQipao
		{
			get {return isQipao;}
			set
			{
				if(isMeta && isQipao!=value)
				{
					meta = new garsavan.Utility.SqlMetaData("isQipao", value, System.Data.DbType.Boolean, false);
					this.AddToChangeProperty(meta);
				}
				isQipao= value;
			}
		}
		/// <summary>
		/// 开启卡密发货
		/// </summary>		
		public bool IsCardSend
		{
			get {return isCardSend;}
			set
			{
				if(isMeta && isCardSend!=value)
				{
					// IsCardSend, CardKeyword and CardLeaveWord form a group like the Tb, Pp and
					// Ya ones, with the keyword as AnsiString and the buyer text as String.
					meta = new garsavan.Utility.SqlMetaData("isCardSend", value, System.Data.DbType.Boolean, false);
					this.AddToChangeProperty(meta);
				}
				isCardSend= value;
			}
		}
		/// <summary>
		/// 监听卡密关键词
		/// </summary>		
		public string CardKeyword
		{
			get {return cardKeyword;}
			set
			{
				if(isMeta && cardKeyword!=value)
				{
					meta = new garsavan.Utility.SqlMetaData("cardKeyword", value, System.Data.DbType.AnsiString, false);
					this.AddToChangeProperty(meta);
				}
				cardKeyword= value;
			}
		}
		/// <summary>
		/// 卡密买家留言
		/// </summary>		
		public string CardLeaveWord
		{
			get {return cardLeaveWord;}
			set
			{
				if(isMeta && cardLeaveWord!=value)
				{
					meta = new garsavan.Utility.SqlMetaData("cardLeaveWord", value, System.Data.DbType.String, false);
					this.AddToChangeProperty(meta);
				}
				cardLeaveWord= value;
			}
		}
		/// <summary>
		/// 是否开启区域特价功能
		/// </summary>		
		public bool IsQudao
		{
			get {return isQudao;}
			set
			{
				if(isMeta && isQudao!=value)
				{
					// Once a tracked change is made here, meta refers to the isQudao record until
					// another setter replaces it.
					meta = new garsavan.Utility.SqlMetaData("isQudao", value, System.Data.DbType.Boolean, false);
					this.AddToChangeProperty(meta);
				}
				isQudao= value;
			}
		}
		#endregion Model


	}
}
