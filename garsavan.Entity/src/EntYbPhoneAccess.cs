/*
 * Holds one phone-number row with the number, its province and city, two codes and a type string,
 * and records changed columns for persistence. The setters share one pattern. While the inherited
 * isMeta flag is on and the value differs, a SqlMetaData naming the column is built and passed to
 * AddToChangeProperty, and then the field is assigned.
 */
using System;

namespace garsavan.Entity
{
	/// <summary>
	/// EntYbPhoneAccess类，数据库实体
	/// 创建时间：2011/12/1 18:35:50
	/// </summary>
	[Serializable]
	public class EntYbPhoneAccess : BaseEntity
	{
		#region Model
		private long id;
		private string number;
		private string province;
		private string city;
		private string code;
		private string postNum;
		private string simtype;
		protected garsavan.Utility.SqlMetaData meta;
		
		
		/// <summary>
		/// id
		/// </summary>		
		public long Id
		{
			get {return id;}
			set
			{
				if(isMeta && id!=value)
				{
					// Only Id passes true as the last SqlMetaData argument; all six text columns
					// pass false.
					meta = new garsavan.Utility.SqlMetaData("id", value, System.Data.DbType.Int64, true);
					this.AddToChangeProperty(meta);
				}
				id= value;
			}
		}
		/// <summary>
		/// 手机号码
		/// </summary>		
		public string Number
		{
			get {return number;}
			set
			{
				if(isMeta && number!=value)
				{
					// Every text column in this class uses DbType.String (Unicode), including
					// Number, so the digits travel as a Unicode string and not as a numeric type.
					meta = new garsavan.Utility.SqlMetaData("number", value, System.Data.DbType.String, false);
					this.AddToChangeProperty(meta);
				}
				number= value;
			}
		}
		/// <summary>
		/// 手机号码归属省份
		/// </summary>		
		public string Province
		{
			get {return province;}
			set
			{
				if(isMeta && province!=value)
				{
					meta = new garsavan.Utility.SqlMetaData("province", value, System.Data.DbType.String, false);
					this.AddToChangeProperty(meta);
				}
				province= value;
			}
		}
		/// <summary>
		/// 手机号码归属市级
		/// </summary>		
		public string City
		{
			get {return city;}
			set
			{
				if(isMeta && city!=value)
				{
					meta = new garsavan.Utility.SqlMetaData("city", value, System.Data.DbType.String, false);
					this.AddToChangeProperty(meta);
				}
				city= value;
			}
		}
		/// <summary>
		/// 邮政编码
		/// </summary>		
		public string Code
		{
			get {return code;}
			set
			{
				if(isMeta && code!=value)
				{
					meta = new garsavan.Utility.SqlMetaData("code", value, System.Data.DbType.String, false);
					this.AddToChangeProperty(meta);
				}
				code= value;
			}
		}
		/// <summary>
		/// 区号
		/// </summary>		
		public string PostNum
		{
			get {return postNum;}
			set
			{
				// null != "" is true, so replacing an unset PostNum with "" records a postNum
				// entry even though both look empty.
				if(isMeta && postNum!=value)
				{
					meta = new garsavan.Utility.SqlMetaData("postNum", value, System.Data.DbType.String, false);
					this.AddToChangeProperty(meta);
				}
				postNum= value;
			}
		}
		/// <summary>
		/// 运营商类型
		/// </summary>		
		public string Simtype
		{
			get {return simtype;}
			set
			{
				if(isMeta && simtype!=value)
				{
					meta = new garsavan.Utility.SqlMetaData("simtype", value, System.Data.DbType.String, false);
					this.AddToChangeProperty(meta);
				}
				simtype= value;
			}
		}
		#endregion Model


	}
}
