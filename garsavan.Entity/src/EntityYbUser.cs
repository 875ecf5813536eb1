/*
 * Holds a user's fields and tracks edits with one private dirty flag, in place of the per-field
 * reporting that EntYbUser does through the base class. Every property setter stores the value and
 * sets isDirty to true without comparing, so any assignment marks the object dirty, even one that
 * repeats the current value. The full constructor writes the backing fields directly and skips the
 * setters, so an object built either way starts with IsDirty false. IsDirty is read-only, and
 * nothing in the class sets the flag back to false.
 */
using System;
using garsavan.Utility;
namespace garsavan.Entity
{
    [Serializable]
    public class EntityYbUser : BaseEntity
    {
        
        /// <summary>
        /// This field is private, so only the setters here change it. As a field of a
        /// [Serializable] class it is included in formatter-based serialization, so a dirty object
        /// stays dirty after a round trip.
        /// </summary>
        private bool isDirty;

        /// <summary>
        /// Copies each argument straight into its field. Because the setters are bypassed, IsDirty
        /// stays false. The string field initializers run first and are then overwritten, so a null
        /// argument leaves that field null rather than "". userType is not a parameter and stays
        /// null.
        /// </summary>
        public EntityYbUser(string userName, string password, string userCode, int userTypeID, string eMail, int loginTimes, DateTime lastTime, string lastIP, double money, string tel, string qQ, string address, string person, DateTime buyDate, DateTime regeditDate, bool netWorkBind, string hardMessage, int status, string superAgent, bool lockForm, string city, string payPassWord)
		{
            this.userName = userName;
            this.password = password;
            this.userCode = userCode;
            this.userTypeID = userTypeID;
            this.eMail = eMail;
            this.loginTimes = loginTimes;
            this.lastTime = lastTime;
            this.lastIP = lastIP;
            this.money = money;
            this.tel = tel;
            this.qQ = qQ;
            this.address = address;
            this.person = person;
            this.buyDate = buyDate;
            this.regeditDate = regeditDate;
            this.netWorkBind = netWorkBind;
            this.hardMessage = hardMessage;
            this.status = status;
            this.superAgent = superAgent;
            this.lockForm = lockForm;
            this.city = city;
            this.payPassWord = payPassWord;
		}

        /// <summary>
        /// Leaves every field at its initializer: most strings "", userName null, numbers 0, dates
        /// DateTime.MinValue, bools false, userType null and IsDirty false.
        /// </summary>
        public EntityYbUser()
		{}

        #region 属性
        /// <summary>
        /// userName has no initializer, unlike the other strings, so it is null after a
        /// parameterless build.
        /// </summary>
        private string userName;
        public string UserName
        {
            get { return userName; }
            set { 
                userName = value;
                // The flag is set unconditionally, so assigning "u1" over "u1" still marks the
                // object dirty.
                isDirty = true;
            }
        }

        /// <summary>
        /// userType holds a SqlMetaData object, but no other member of this class reads it or ties
        /// it to userTypeID; the two are set separately.
        /// </summary>
        private SqlMetaData userType;
        public SqlMetaData UserType {
            get { return userType; }
            set { 
                // Assigning null here also marks the object dirty, because the setter never
                // inspects the value.
                userType = value;
                isDirty = true; } }
        private int userTypeID;
        public int UserTypeID
        {
            get { return userTypeID; }
            // Changing userTypeID leaves userType untouched, and the reverse holds too; both raise
            // the same single dirty flag.
            set { 
                userTypeID = value;
                isDirty = true;
            }
        }

        /// <summary>
        /// Initialized to "" so a parameterless build reads empty text rather than null; the full
        /// constructor replaces it with its argument.
        /// </summary>
        private string password ="";

        /// <summary>
        /// 用户密码
        /// </summary>
        public string Password {
            get { return password; }
            set { 
                password = value;
                isDirty = true;
            }
        }
        private string userCode ="";
        /// <summary>
        /// 用户身份证
        /// </summary>
        public string UserCode {
            get { return userCode; }
            set { 
                userCode = value;
                isDirty = true;
            }
        }

        private string eMail="";
        /// <summary>
        /// 用户邮箱
        /// </summary>
        public string EMail {
            get { return eMail; }
            set { 
                eMail = value;
                isDirty = true;
            }
        }

        private int loginTimes;
        /// <summary>
        /// 用户登录次数
        /// </summary>
        public int LoginTimes {
            get { return loginTimes; }
            set { 
                loginTimes = value;
                isDirty = true;
            }
        }

        /// <summary>
        /// No initializer, so the field defaults to DateTime.MinValue.
        /// </summary>
        private DateTime lastTime;
        /// <summary>
        /// 用户最后登录时间
        /// </summary>
        public DateTime LastTime {
            get
            {
                return lastTime;
            }
            set
            {
                lastTime = value;
                isDirty = true;
            }
        }

        private string lastIP="";
        /// <summary>
        /// 用户最后登录IP
        /// </summary>
        public string LastIP {
            get { return lastIP; }
            set { 
                lastIP = value;
                isDirty = true;
            }
        }

        /// <summary>
        /// money is a double stored as given, and any write, including 0 over 0, sets isDirty.
        /// </summary>
        private double money;
        /// <summary>
        /// 用户余额
        /// </summary>
        public double Money {
            get { return money; }
            set { 
                money = value;
                isDirty = true;
            }
        }

        private string tel="";
        /// <summary>
        /// 电话
        /// </summary>
        public string Tel {
            get { return tel; }
            set { 
                tel = value;
                isDirty = true;
            }
        }

        private string qQ="";
        /// <summary>
        /// Q Q
        /// </summary>
        public string QQ {
            get { return qQ; }
            set { 
                qQ = value;
                isDirty = true;
            }
        }

        private string address="";
        /// <summary>
        /// 地址
        /// </summary>
        public string Address {
            get { return address; }
            set { 
                address = value;
                isDirty = true;
            }
        }

        private string person="";
        /// <summary>
        /// 姓名
        /// </summary>
        public string Person {
            get { return person; }
            set { 
                person = value;
                isDirty = true;
            }
        }
       
        private DateTime buyDate;
        
        public DateTime BuyDate {
            get { return buyDate; }
            set { 
                buyDate = value;
                isDirty = true;
            }
        }
        private DateTime regeditDate;
        
        public DateTime RegeditDate {
            get { return regeditDate; }
            set { 
                regeditDate = value;
                isDirty = true;
            }
        }
        
        private bool netWorkBind;
        /// <summary>
        /// 是否绑定
        /// </summary>
        public bool NetWorkBind {
            get { return netWorkBind; }
            set { 
                netWorkBind = value;
                isDirty = true;
            }
        }

        private string hardMessage="";
        
        public string HardMessage {
            get {

                return hardMessage; 
            }
            set { 
                hardMessage = value;
                isDirty = true;
            }
        }

        private int status;
        /// <summary>
        /// 用户状态：0代表删除,1代表正常
        /// </summary>
        public int Status {
            get { return status; }
            set { 
                status = value;
                isDirty = true;
            }
        }

        private string superAgent="";
        /// <summary>
        /// 此会员的推荐人
        /// </summary>
        public string SuperAgent {
            get { return superAgent; }
            set { 
                superAgent = value;
                isDirty = true;
            }
        }

        private bool lockForm;
        /// <summary>
        /// 是否锁定赠送：0不锁定，1锁定
        /// </summary>
        public bool LockForm {
            get { return lockForm; }
            set { 
                lockForm = value;
                isDirty = true;
            }
        }

        private string city="";
        /// <summary>
        /// 用户城市
        /// </summary>
        public string City {
            get { return city; }
            set { 
                city = value;
                isDirty = true;
            }
        }

        private string payPassWord="";
        
        public string PayPassWord {
            get {  
                return payPassWord; 
            }
            set { 
                payPassWord = value;
                isDirty = true;
            }
        }
        
        /// <summary>
        /// Only reports the flag. Once any setter has run it stays true for the life of the object:
        /// set Tel, then set Tel again, and it reads true.
        /// </summary>
        public bool IsDirty {
            get { return isDirty; }
        }
        #endregion

       
    }
}
