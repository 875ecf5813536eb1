/*
 * Holds the userName, paipaiName, paipaiPassword and dataType columns of one row and tracks which
 * ones change. While the inherited isMeta flag is on, a setter that gets a value different from
 * its field builds a SqlMetaData and passes it to AddToChangeProperty before assigning.
 */
using System;

namespace garsavan.Entity
{
	/// <summary>
	/// EntYbPaipai类，数据库实体
	/// 创建时间：2011/8/27 18:03:50
	/// </summary>
	[Serializable]
	public class EntYbPaipai : BaseEntity
	{
		#region Model
		private string userName;
		private string paipaiName;
		private string paipaiPassword;
		private int dataType;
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
					// True as the last argument sets this column apart from the other three, which
					// pass false.
					meta = new garsavan.Utility.SqlMetaData("userName", value, System.Data.DbType.AnsiString, true);
					this.AddToChangeProperty(meta);
				}
				userName= value;
			}
		}
		/// <summary>
		/// 拍拍账号
		/// </summary>		
		public string PaipaiName
		{
			get {return paipaiName;}
			set
			{
				if(isMeta && paipaiName!=value)
				{
					meta = new garsavan.Utility.SqlMetaData("paipaiName", value, System.Data.DbType.AnsiString, false);
					this.AddToChangeProperty(meta);
				}
				paipaiName= value;
			}
		}
		/// <summary>
		/// 拍拍密码
		/// </summary>		
		public string PaipaiPassword
		{
			get {return paipaiPassword;}
			set
			{
				// Like every setter here, an equal value is assigned but not recorded, so setting
				// the same text twice yields at most one record.
				if(isMeta && paipaiPassword!=value)
				{
					meta = new garsavan.Utility.SqlMetaData("paipaiPassword", value, System.Data.DbType.AnsiString, false);
					this.AddToChangeProperty(meta);
				}
				paipaiPassword= value;
			}
		}
		/// <summary>
		/// 数据类型
		/// 0.拍拍网
		/// 1.QQ空间
		/// 2.腾讯微薄
		/// 3.新浪微薄
		/// </summary>		
		public int DataType
		{
			get {return dataType;}
			set
			{
				// No range check here: any int is stored and tracked, not only the codes listed
				// above.
				if(isMeta && dataType!=value)
				{
					meta = new garsavan.Utility.SqlMetaData("dataType", value, System.Data.DbType.Int32, false);
					this.AddToChangeProperty(meta);
				}
				dataType= value;
			}
		}
		
		#endregion Model


	}
}
