/*
 * Holds a user record with credentials, contact fields, a balance, login counters, dates, flags
 * and a points value, and reports field changes to the base class. While the inherited isMeta flag
 * is set, a setter whose new value differs from the stored one builds a SqlMetaData from the field
 * name, new value, a DbType and a flag. It gives the descriptor to AddToChangeProperty and then
 * stores the value; with isMeta off, or an equal value, it only stores. Only userName is described
 * with the flag argument true. EntityYbUser carries a similar set of fields but tracks changes
 * with a single dirty flag instead.
 */
using System;
using System.Data;
using garsavan.Utility;

namespace garsavan.Entity
{
    /// <summary>
	/// 实体类EntYbUser 。(属性说明自动提取数据库字段的描述信息)
 
	/// <summary>
    [Serializable]
	public class EntYbUser :BaseEntity
	{
		#region Model

		/// <summary>
		/// userName starts null. String != compares contents, so null and "" are different values,
		/// and assigning "" to a new object records a change.
		/// </summary>
		private string userName;
		/// <summary>
		/// password and payPassWord are separate AnsiString fields; the class stores whatever text
		/// it is given and never transforms either one.
		/// </summary>
		private string password;
		private string userCode;
		/// <summary>
		/// userTypeID starts at 0, which is the first code in its property comment, so a new object
		/// reads as that type until set; any int is accepted.
		/// </summary>
		private int userTypeID;
		private string eMail;
		/// <summary>
		/// loginTimes is only stored; nothing here increments it, so each change comes through the
		/// setter and records one descriptor when isMeta is on.
		/// </summary>
		private int loginTimes;
		/// <summary>
		/// lastTime, buyDate and regeditDate start at DateTime.MinValue, so assigning that same
		/// value to a new object records nothing.
		/// </summary>
		private DateTime lastTime;
		private string lastIP;
		/// <summary>
		/// money is a double compared with exact !=, and NaN never equals itself, so assigning
		/// double.NaN records a descriptor every time while isMeta is on.
		/// </summary>
		private double money;
		private string tel;
		private string qQ;
		private string address;
		private string person;
		private DateTime buyDate;
		private DateTime regeditDate;
		/// <summary>
		/// lockForm is a bool even though its property comment lists 0 and 1, so the setter only
		/// ever sees true or false and describes it as DbType.Boolean.
		/// </summary>
		private bool netWorkBind;
		private string hardMessage;
		/// <summary>
		/// status starts at 0, the first code in its property comment, so a freshly built object
		/// reads that way until set.
		/// </summary>
		private int status;
		private string superAgent;
		private bool lockForm;
		private string city;
		private string payPassWord;
        /// <summary>
        /// vipIntegral is the one field of this class that EntityYbUser lacks; it is a double
        /// described as DbType.Double.
        /// </summary>
        private double vipIntegral;          

		public string UserName
		{
				set{ 
                    if( isMeta && userName != value )
                    {
                        // Example: null to "u1" records one descriptor with the flag true, while
                        // "u1" over "u1" records none.
                        meta = new SqlMetaData( "userName",value , DbType.AnsiString ,true );
                        AddToChangeProperty(meta);
                    }
                    userName=value;               
                    
                }
			get{return userName;}
		}
		/// <summary>
		/// 用户密码
		/// </summary>
		public string Password
		{
			set{ 
                    // The check must read password before the assignment below. Reversing the two
                    // statements would make every comparison equal, and nothing would ever be
                    // recorded.
                    if( isMeta && password != value )
                    {
                        meta = new SqlMetaData( "password",value , DbType.AnsiString ,false );
                        AddToChangeProperty(meta);
                    }
                    password=value;               
                    
                }
			get{return password;}
		}
		/// <summary>
		/// 用户身份证
		/// </summary>
		public string UserCode
		{
			set{ 
                    if( isMeta && userCode != value )
                    {
                        // userCode is kept as text, so leading zeros and letters are stored
                        // unchanged.
                        meta = new SqlMetaData( "userCode",value , DbType.AnsiString ,false );
                        AddToChangeProperty(meta);
                    }
                    userCode=value;               
                    
                }
			get{return userCode;}
		}
		/// <summary>
		/// 用户类型：0管理员，1推广员，2用户
		/// </summary>
		public int UserTypeID
		{
			set{ 
                    if( isMeta && userTypeID != value )
                    {
                        meta = new SqlMetaData( "userTypeID",value , DbType.Int32 ,false );
                        AddToChangeProperty(meta);
                    }
                    userTypeID=value;               
                    
                }
			get{return userTypeID;}
		}
		/// <summary>
		/// 用户邮箱
		/// </summary>
		public string EMail
		{
			set{ 
                    if( isMeta && eMail != value )
                    {
                        // eMail is stored as given, with no format check.
                        meta = new SqlMetaData( "eMail",value , DbType.AnsiString ,false );
                        AddToChangeProperty(meta);
                    }
                    eMail=value;               
                    
                }
			get{return eMail;}
		}
		/// <summary>
		/// 用户登录次数
		/// </summary>
		public int LoginTimes
		{
			set{ 
                    if( isMeta && loginTimes != value )
                    {
                        meta = new SqlMetaData( "loginTimes",value , DbType.Int32 ,false );
                        AddToChangeProperty(meta);
                    }
                    loginTimes=value;               
                    
                }
			get{return loginTimes;}
		}
		/// <summary>
		/// 用户最后登录时间
		/// </summary>
		public DateTime LastTime
		{
			set{ 
                    if( isMeta && lastTime != value )
                    {
                        meta = new SqlMetaData( "lastTime",value , DbType.DateTime ,false );
                        AddToChangeProperty(meta);
                    }
                    lastTime=value;               
                    
                }
			get{return lastTime;}
		}
		/// <summary>
		/// 用户最后登录IP
		/// </summary>
		public string LastIP
		{
			set{ 
                    if( isMeta && lastIP != value )
                    {
                        meta = new SqlMetaData( "lastIP",value , DbType.AnsiString ,false );
                        AddToChangeProperty(meta);
                    }
                    lastIP=value;               
                    
                }
			get{return lastIP;}
		}
		/// <summary>
		/// 用户余额
		/// </summary>
		public double Money
		{
			set{ 
                    if( isMeta && money != value )
                    {
                        meta = new SqlMetaData( "money",value , DbType.Double ,false );
                        AddToChangeProperty(meta);
                    }
                    money=value;               
                    
                }
			get{return money;}
		}
		/// <summary>
		/// 电话
		/// </summary>
		public string Tel
		{
			set{ 
                    if( isMeta && tel != value )
                    {
                        meta = new SqlMetaData( "tel",value , DbType.AnsiString ,false );
                        AddToChangeProperty(meta);
                    }
                    tel=value;               
                    
                }
			get{return tel;}
		}
		/// <summary>
		/// Q Q
		/// </summary>
		public string QQ
		{
			set{ 
                    if( isMeta && qQ != value )
                    {
                        // The name passed is "qQ", spelled like the private field rather than the
                        // property QQ.
                        meta = new SqlMetaData( "qQ",value , DbType.AnsiString ,false );
                        AddToChangeProperty(meta);
                    }
                    qQ=value;               
                    
                }
			get{return qQ;}
		}
		/// <summary>
		/// 地址
		/// </summary>
		public string Address
		{
			set{ 
                    if( isMeta && address != value )
                    {
                        meta = new SqlMetaData( "address",value , DbType.AnsiString ,false );
                        AddToChangeProperty(meta);
                    }
                    address=value;               
                    
                }
			get{return address;}
		}
		/// <summary>
        /// 姓名
		/// </summary>
		public string Person
		{
			set{ 
                    if( isMeta && person != value )
                    {
                        meta = new SqlMetaData( "person",value , DbType.AnsiString ,false );
                        AddToChangeProperty(meta);
                    }
                    person=value;               
                    
                }
			get{return person;}
		}
		public DateTime BuyDate
		{
			set{ 
                    if( isMeta && buyDate != value )
                    {
                        // The DateTime setters compare ticks only, so a value that differs just in
                        // Kind records no change.
                        meta = new SqlMetaData( "buyDate",value , DbType.DateTime ,false );
                        AddToChangeProperty(meta);
                    }
                    buyDate=value;               
                    
                }
			get{return buyDate;}
		}
		public DateTime RegeditDate
		{
			set{ 
                    if( isMeta && regeditDate != value )
                    {
                        meta = new SqlMetaData( "regeditDate",value , DbType.DateTime ,false );
                        AddToChangeProperty(meta);
                    }
                    regeditDate=value;               
                    
                }
			get{return regeditDate;}
		}
		/// <summary>
		/// 是否绑定
		/// </summary>
		public bool NetWorkBind
		{
			set{ 
                    if( isMeta && netWorkBind != value )
                    {
                        meta = new SqlMetaData( "netWorkBind",value , DbType.Boolean ,false );
                        // Toggling netWorkBind to true and then back to false with isMeta on
                        // records two descriptors, one per real change.
                        AddToChangeProperty(meta);
                    }
                    netWorkBind=value;               
                    
                }
			get{return netWorkBind;}
		}
		public string HardMessage
		{
			set{ 
                    if( isMeta && hardMessage != value )
                    {
                        // hardMessage is stored as AnsiString text of any length, and the setter
                        // does no trimming or checking.
                        meta = new SqlMetaData( "hardMessage",value , DbType.AnsiString ,false );
                        AddToChangeProperty(meta);
                    }
                    hardMessage=value;               
                    
                }
			get{return hardMessage;}
		}
		/// <summary>
		/// 用户状态：0代表删除,1代表正常
		/// </summary>
		public int Status
		{
			set{ 
                    if( isMeta && status != value )
                    {
                        meta = new SqlMetaData( "status",value , DbType.Int32 ,false );
                        AddToChangeProperty(meta);
                    }
                    status=value;               
                    
                }
			get{return status;}
		}
		/// <summary>
		/// 此会员的推荐人
		/// </summary>
		public string SuperAgent
		{
			set{ 
                    if( isMeta && superAgent != value )
                    {
                        // superAgent holds a name as plain text; nothing here checks it against
                        // any other record.
                        meta = new SqlMetaData( "superAgent",value , DbType.AnsiString ,false );
                        AddToChangeProperty(meta);
                    }
                    superAgent=value;               
                    
                }
			get{return superAgent;}
		}
		/// <summary>
		/// 是否锁定赠送：0不锁定，1锁定
		/// </summary>
		public bool LockForm
		{
			set{ 
                    if( isMeta && lockForm != value )
                    {
                        meta = new SqlMetaData( "lockForm",value , DbType.Boolean ,false );
                        AddToChangeProperty(meta);
                    }
                    lockForm=value;               
                    
                }
			get{return lockForm;}
		}
		/// <summary>
		/// 用户城市
		/// </summary>
		public string City
		{
			set{ 
                    if( isMeta && city != value )
                    {
                        meta = new SqlMetaData( "city",value , DbType.AnsiString ,false );
                        AddToChangeProperty(meta);
                    }
                    city=value;               
                    
                }
			get{return city;}
		}
		public string PayPassWord
		{
			set{ 
                    if( isMeta && payPassWord != value )
                    {
                        meta = new SqlMetaData( "payPassWord",value , DbType.AnsiString ,false );
                        AddToChangeProperty(meta);
                    }
                    payPassWord=value;               
                    
                }
			get{return payPassWord;}
		}
        public double VipIntegral
        {
            set
            {
                // Example: with isMeta on and vipIntegral at 0, assigning 15 records a
                // DbType.Double descriptor and stores 15, and assigning 15 again records nothing.
                if (isMeta && vipIntegral != value)
                {
                    meta = new SqlMetaData("vipIntegral", value, DbType.Double, false);
                    AddToChangeProperty(meta);
                }
                vipIntegral = value;

            }
            get { return vipIntegral; }
        }
		#endregion Model
        public EntYbUser()
		{ }


        /// <summary>
        /// Shared by all setters and overwritten on each recorded change, so after several changes
        /// it holds only the last descriptor.
        /// </summary>
        protected SqlMetaData meta;
    }
}
