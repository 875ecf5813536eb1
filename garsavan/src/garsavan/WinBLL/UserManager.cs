/*
 * Handles client-side user work: logging in, filling the static LoginInfo fields with the user's
 * linked accounts and settings, and querying or updating user rows through a YbUserObject remoting
 * proxy. UserLogin, or DoLogin for an already-fetched user, checks the password hash, machine
 * binding, activation and lock status. It then records the name in UserCache and saves the
 * remember or auto-login choice through UserConfig and UserConfigManager. LoginAllInfo (from the
 * database) and DoLoginInfo (from the web shop handler) load LoginInfo and decrypt stored
 * marketplace passwords with AES. Most queries are SQL text built here, with single quotes
 * doubled.
 */
using System;
using System.Data;
using System.Text;
using garsavan.RemoteObject;
using garsavan.Entity;
using garsavan.Utility;
using System.Windows.Forms;
using WinBLL.WebSite;
using Newtonsoft.Json;
using garsavan.WinBLL.XMLOperta;
using WinBLL.CacheStatic;
using System.Text.RegularExpressions;
using System.Web.Security;

namespace garsavan.WinBLL
{
    /// <summary>
    /// 用户管理模块
    /// </summary>
    public class UserManager
    {
        /// <summary>
        /// 用户管理模块
        /// </summary>
        YbUserObject userObject = (YbUserObject)Activator.GetObject(typeof(YbUserObject), ConstsUtil.LoginUrl + "ybUserMessage");
        /// <summary>
        /// 远程服务处理连接字符串
        /// </summary>
        String str = ConstsUtil.LoginUrl;

        /// <summary>
        /// 用户登录校验，并保存登录配置
        /// </summary>
        /// <param name="entYbUser"></param>
        /// <param name="chb"></param>
        /// <param name="chbauto"></param>
        /// <returns>0登录成功,2提示唯一卡硬件码,3需激活,4用户被锁定</returns>
        public int DoLogin(EntYbUser entYbUser, CheckBox chb, CheckBox chbauto)
        {
            // Returns 2 when the account is bound to another machine, 3 when it is not activated,
            // 4 when it is locked, and 0 on success. No path returns the initial 1.
            int result = 1;
            UserConfigManager userconfigmanager = new UserConfigManager();
            EntUserconfig userconfig = UserConfig.GetUserConfig();
            if (userconfig == null) { userconfig = new EntUserconfig(); }
            // A non-empty HardMessage binds the account to one machine, and login passes only when
            // it equals the local MAC address from Util.GetMacAddress. An empty value skips this
            // check.
            if (!string.IsNullOrEmpty(entYbUser.HardMessage) && entYbUser.HardMessage != Util.GetMacAddress())
            {
                return result = 2;
            }
            // An e-mail that is null, empty or "0" marks an account that still needs activation.
            if (entYbUser.EMail == "0" || entYbUser.EMail == "" || entYbUser.EMail == null) { return result = 3; }
            if (entYbUser.Status == 2) { return result = 4; }//用户被锁定
            result = 0;
            // UserCache.UserName is set only after every check above has passed.
            UserCache.UserName = entYbUser.UserName;

            userconfig = UserConfig.GetUserConfig();
            // Auto-login takes precedence over remember-password. Both store the name and
            // password, but only this branch sets Isautologin to 1.
            if (chbauto.Checked == true)
            {
                userconfig.UserName = entYbUser.UserName;
                userconfig.PassWord = entYbUser.Password;
                userconfig.Isautologin = 1;
                UserConfig.InnerUserConfig(userconfig);
            }
            else if (chb.Checked == true)
            {
                userconfig.UserName = entYbUser.UserName;
                userconfig.PassWord = entYbUser.Password;
                userconfig.Isautologin = 0;
                if (chbauto.Checked == true) { userconfig.Isautologin = 1; }
                UserConfig.InnerUserConfig(userconfig);
            }
            else
            {
                // With neither box checked, the name is kept for the login form and the saved
                // password is cleared.
                userconfig.UserName = entYbUser.UserName;
                userconfig.PassWord = "";
                userconfig.Isautologin = 0;
                UserConfig.InnerUserConfig(userconfig);
            }

            // Every branch above sets UserName from the login, so AddUserConfig runs only when
            // that name was null or empty; otherwise the stored config is updated.
            if (userconfig.UserName == null || userconfig.UserName == "")
            {
                userconfigmanager.AddUserConfig(userconfig);
            }
            else
            {
                userconfigmanager.UpdateUserConfig(userconfig);
            }
            return result;
        }

        /// <summary>
        /// 得到用户列表
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public DataSet GetDataSet(string sql)
        {
            // Any remote or SQL failure is shown in a message box and becomes a null result, so
            // callers must check for null.
            try
            {
                return userObject.GetDataSet(sql);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return null;
            }
            
        }

        /// <summary>
        /// 得到用户列表分页
        /// </summary>
        /// <param name="startIndex">开始记录</param>
        /// <param name="pageSize">每页记录数</param>
        /// <param name="sortExpress">排序</param>
        /// <returns>每页显示记录的SQL语法</returns>
        public DataSet GetUserPaged(int startIndex, int pageSize, string sortExpress,string  strWhere)
        {
            // The remote object does the paging, sorting and filtering; sortExpress and strWhere
            // are passed as given.
            return userObject.GetUserPaged(startIndex, pageSize, sortExpress, strWhere);
        }

        /// <summary>
        /// 得到用户列表
        /// </summary>
        /// <returns></returns>
        public DataSet get(string sql)
        {
            sql = "select * from ybUser";
            return userObject.GetDataSet(sql);
        }

        /// <summary>
        /// 更改用户信息
        /// </summary>
        /// <param name="ybuser"></param>
        /// <returns></returns>
        public bool Update(EntYbUser ybuser)
        {
            // Returns the remote success flag. LoginAllInfo calls this with an entity that holds
            // only the login fields.
            return userObject.Update(ybuser);
        }

        /// <summary>
        /// 登录后，保存登录信息并更新登录记录
        /// </summary>
        /// <param name="username"></param>
        /// <param name="strip"></param>
        /// <returns></returns>
        public bool LoginAllInfo(string username, string strip)
        {
            // Returns false only when the query yields no table. A table with zero rows still
            // leads to true.
            Boolean flag = false;
       
            string sql; 
            // The joins give one row holding the user, the Taobao, Paipai and YouA accounts, the
            // user type, and the shop and system parameters. Single quotes in the name are
            // doubled, and a null name becomes empty.
            sql = "select * from YbUser as A left join YbTaobao as B on \r\n                        A.UserName=B.UserName left join YbPaipai as C on A.UserName=C.UserName\r\n                        left join YbYouA as D on A.UserName=D.UserName \r\n                        left join YbUserType as E on A.UserTypeID=E.TypeID \r\n                        left join YbShopParameter as F on A.UserName=f.UserName \r\n                        left join YbSysParameter as G on A.UserName=G.UserName \r\n                        where A.UserName='" + (username ?? "").Replace("'", "''") + "'";
            DataSet ds = userObject.GetDataSet(sql);
            if (ds.Tables.Count == 0)
            {
                return flag;
            }            

            // Each row overwrites the same static LoginInfo objects, so if several rows come back,
            // the last one wins.
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                LoginInfo.entYbUser.LoadDataRow(dr);

                LoginInfo.entYbTaobao.LoadDataRow(dr);             
                // A stored password is decoded in order: Base64, then AES decrypt with
                // ConstsUtil.AesKey, then UTF-8, then cut at the first '\0', then trimmed. The
                // decrypted text must contain a '\0'; otherwise IndexOf returns -1 and Substring
                // throws.
                if (dr["TaobaoPassword"].ToString() != "")
                {
                    string password = dr["TaobaoPassword"].ToString();

                    byte[] passwordbyte = Convert.FromBase64String(password);
                    byte[] passwordmdfbyte = AESEncryption.AESDecrypt(passwordbyte, ConstsUtil.AesKey);
                    string passwordmdf = Encoding.UTF8.GetString(passwordmdfbyte);
                    passwordmdf = passwordmdf.Substring(0, passwordmdf.IndexOf('\0'));

                    LoginInfo.entYbTaobao.TaobaoPassword = passwordmdf.Trim();

                }
                // With SELECT * over joined tables, some columns are read by position. Position 23
                // supplies the Taobao UserName. All these positions shift if any joined table
                // gains or loses a column.
                LoginInfo.entYbTaobao.UserName = dr[23].ToString();

                LoginInfo.entYbPaipai.LoadDataRow(dr);
                if (dr["PaipaiPassword"].ToString() != "")
                {
                    byte[] passwordbyte = Convert.FromBase64String(dr["PaipaiPassword"].ToString());
                    byte[] passwordmdfbyte = AESEncryption.AESDecrypt(passwordbyte, ConstsUtil.AesKey);
                    string passwordmdf = Encoding.UTF8.GetString(passwordmdfbyte);
                    passwordmdf = passwordmdf.Substring(0, passwordmdf.IndexOf('\0'));

                    LoginInfo.entYbPaipai.PaipaiPassword = passwordmdf.Trim();
                }
                // The Paipai password is decoded the same way, and its UserName comes from
                // position 27, four columns after Taobao's.
                LoginInfo.entYbPaipai.UserName = dr[27].ToString();

                LoginInfo.entYbYouA.LoadDataRow(dr);
                if (dr["YouAPassword"].ToString() != "")
                {
                    byte[] passwordbyte = Convert.FromBase64String(dr["YouAPassword"].ToString());
                    byte[] passwordmdfbyte = AESEncryption.AESDecrypt(passwordbyte, ConstsUtil.AesKey);
                    string passwordmdf = Encoding.UTF8.GetString(passwordmdfbyte);
                    passwordmdf = passwordmdf.Substring(0, passwordmdf.IndexOf('\0'));

                    LoginInfo.entYbYouA.YouAPassword = passwordmdf.Trim();
                }
                // The YouA account follows the same pattern, with its UserName at position 31.
                LoginInfo.entYbYouA.UserName = dr[31].ToString();

                LoginInfo.entYbUsertype.LoadDataRow(dr);

                LoginInfo.entYbShopParameter.LoadDataRow(dr);

                LoginInfo.entYbShopParameter.UserName = dr[41].ToString();
                LoginInfo.entYbSysParameter.LoadDataRow(dr);
                if (dr[61].ToString() == "" || dr[61].ToString() == null)
                {
                    LoginInfo.entYbShopParameter.Money = 0;
                }
                else
                {
                    LoginInfo.entYbShopParameter.Money = Convert.ToDouble(dr[61].ToString());
                }

                LoginInfo.entYbSysParameter.UserName = dr[74].ToString();
                 // The system parameter money at position 80 follows the same rule.
                 if(dr[80].ToString()=="")
                {
                    LoginInfo.entYbSysParameter.Money = 0;
                }
                 else
                 {
                     LoginInfo.entYbSysParameter.Money = Convert.ToDouble(dr[80].ToString());
                 }
            }
            // Success is fixed before the login counters are written, so a failed Update below
            // does not change the result.
            flag = true;

            // The stored LoginTimes is read back from the server so it can be incremented; for
            // example, a stored 5 is written as 6.
            EntYbUser userold = this.GetUserByUsername(username);

            // A fresh entity carries only the name, last IP, last login time and count for the
            // update.
            EntYbUser user = new EntYbUser();
            user.UserName = username;
            user.LastIP = strip;
            user.LastTime = DateTime.Now;
            user.LoginTimes = userold.LoginTimes + 1;
            try
            {
                this.Update(user);//更新用户登录日期
            }
            catch (Exception ex)
            {
                // A failed update is only written to the console.
                Console.WriteLine(ex.Message);
            }

            return flag;
        }
        
        /// <summary>
        /// Reads the database server's clock by selecting GetDate() with the first YbUser row and
        /// parsing column 1. If the query, the row or the parse fails, a fixed fallback time is
        /// returned.
        /// </summary>
        private DateTime GetServierTime()
        {
            string strSql = "select top 1 UserName, GetDate() as TodayTime from YbUser";
            DataSet ds = new DataSet();
            ds = userObject.GetDataSet(strSql);

            DateTime dtNow = DateTime.Now;
            string strTime = dtNow.ToShortTimeString();
            DateTime dtServierTime = new DateTime();
            try
            {
                dtServierTime = Convert.ToDateTime(ds.Tables[0].Rows[0][1].ToString());
            }
            catch
            {
              dtServierTime=Convert.ToDateTime("2010-12-26 12: 12: 12");
            }


            return dtServierTime;
        }

        /// <summary>
        /// 得到用户的绑定信息
        /// </summary>
        /// <param name="username"></param>
        /// <returns></returns>
        public DataSet GetBind(string username)
        {
            string sql;
            // Uses the LoginAllInfo join limited to the user and the Taobao, Paipai and YouA
            // tables, with the name escaped the same way.
            sql = "select * from YbUser A left join YbTaobao B on A.UserName=B.UserName \r\n                        left join YbPaipai C on A.UserName=C.UserName \r\n                        left join YbYouA D on A.UserName=D.UserName \r\n                            where A.UserName='" + (username ?? "").Replace("'", "''") + "'";
            return userObject.GetDataSet(sql);
        }

        /// <summary>
        /// 得到登录信息
        /// </summary>
        /// <param name="username"></param>
        /// <returns></returns>
        public DataSet GetUserInfo(string username)
        {
            // Returns the user row joined with its user type; an unknown name yields an empty
            // table.
            String sql = "select * from YbUser  A left join YbUserType B on A.UserTypeID=B.TypeID where A.UserName='" + (username ?? "").Replace("'", "''") + "'";
            return userObject.GetDataSet(sql);
        }

        /// <summary>
        /// 添加用户
        /// </summary>
        /// <param name="ybuser"></param>
        /// <returns></returns>
        public bool Add(EntYbUser ybuser)
        {
            return userObject.Add(ybuser);
        }

        /// <summary>
        /// 验证邮箱是否未被使用
        /// </summary>
        /// <param name="email">邮箱地址</param>
        /// <returns>不存在，返回True，否则返回假</returns>
        public bool ValidateEmail(string email)
        {
            bool result = false;
            // Returns true only when no user row has exactly this e-mail.
            String sql = "select * from YbUser where EMail='" + (email ?? "").Replace("'", "''") + "'";
            DataSet ds = userObject.GetDataSet(sql);
            if (ds.Tables[0].Rows.Count == 0)
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// 判断是否总代理
        /// </summary>
        /// <param name="username"></param>
        /// <returns></returns>
        public int ValidateSuperAgent(string username)
        {
            // Returns -1 when the user does not exist; otherwise it returns the Level of the
            // user's type. A null Level becomes empty text, and Convert.ToInt32 then throws
            // FormatException.
            int result = 0;
            DataSet ds = userObject.GetDataSet("select * from YbUser  A left join YbUserType B on A.UserTypeID=B.TypeID where A.UserName='" + (username ?? "").Replace("'", "''") + "'");
            
            if (ds.Tables[0].Rows.Count == 0)
            {
                result = -1;
            }
            else
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    result = Convert.ToInt32(dr["Level"].ToString());
                }

            }
            return result;
        }

        /// <summary>
        /// 判断是否用户名是否存在
        /// </summary>
        /// <param name="username">用户名</param>
        /// <returns></returns>
        public bool Exists(string username)
        {
            return userObject.Exists(username);
        }

        /// <summary>
        /// 根据用户名取得用户信息
        /// </summary>
        /// <param name="username">用户名</param>
        /// <returns></returns>
        public EntYbUser GetUserByUsername(string username)
        {
            // Returns whatever the remote GetEntity gives; UserLogin treats null as an unknown
            // user.
            return userObject.GetEntity(username);
        }

        

        /// <summary>
        /// 用户登陆
        /// </summary>
        /// <param name="username"></param>
        /// <param name="password"></param>
        /// <returns>1登陆失败，0登录成功,2提示唯一卡硬件码,3需激活,4用户被锁定</returns>
        public int UserLogin(string username, string password, CheckBox chb, CheckBox chbauto)
        {
            // Uses the same result codes as DoLogin, plus 1 for an unknown user, a failed JSON
            // round-trip or a wrong password.
            UserConfigManager userconfigmanager = new UserConfigManager();
            int result = 1;
            EntYbUser entUser = new EntYbUser();
            entUser.UserName = username;
            // The database stores an MD5 hash, so the typed password is hashed before the
            // comparison below.
            entUser.Password = Encryption.md5(password);
            EntUserconfig userconfig = UserConfig.GetUserConfig();
            if (userconfig == null) { userconfig = new EntUserconfig(); }
            string str;
            // Remember and auto-login save the server's hash as PassWord. When the saved name and
            // password both equal the arguments, the password passed in is that hash and is used
            // as-is. For example, saved "abc" with hash H: calling with ("abc", H) compares H,
            // while ("abc", "secret") compares md5("secret").
            if (userconfig.UserName != "" && userconfig.PassWord != "")
            {
                if (userconfig.UserName != username || userconfig.PassWord != password)
                {
                    str = JsonConvert.SerializeObject(entUser);

                }
                else
                {
                    entUser.UserName = userconfig.UserName;
                    entUser.Password = userconfig.PassWord;
                    str = JsonConvert.SerializeObject(entUser);
                }
            }
            else
            {
                str = JsonConvert.SerializeObject(entUser);
            }
            // The entity makes a JSON round-trip. Before it is deserialized back to EntYbUser,
            // this regex drops any "Timetamp" member whose value is a JSON array, together with
            // its trailing comma.
            Regex psotDateRegex = new Regex("\"Timetamp\":\\[.+\\],");
            str = psotDateRegex.Replace(str, "");
            EntYbUser user = JsonConvert.DeserializeObject(str, typeof(EntYbUser)) as EntYbUser;
            // A null from deserialization is reported as code 1.
            if (user == null)
            {
                result = 1;
                return result;
            }
            // Only the name is used from the round-trip; the server record is loaded and its hash
            // is compared with entUser.Password.
            user = GetUserByUsername(user.UserName);
            if (user == null || user.Password != entUser.Password) { return result = 1; }
            if (!string.IsNullOrEmpty(user.HardMessage) && user.HardMessage !=Util.GetMacAddress())
            {
                 return result=2;
            }
            if (user.EMail == "0" || user.EMail == "" || user.EMail == null) { return result = 3; }
            if (user.Status == 2 ) { return result = 4; }//用户被锁定
            result = 0;
            UserCache.UserName = user.UserName;

            userconfig = UserConfig.GetUserConfig();
            // Auto-login and remember both save the server's password hash, which the matching
            // branch above expects on the next call. Only auto-login sets Isautologin to 1.
            if (chbauto.Checked == true)
            {
                userconfig.UserName = username;
                userconfig.PassWord = user.Password; ;
                userconfig.Isautologin = 1; ;
                UserConfig.InnerUserConfig(userconfig);
            }
            else
            {
                if (chb.Checked == true)
                {

                    userconfig.UserName = username;
                    userconfig.PassWord = user.Password;


                    userconfig.Isautologin = 0;
                    if (chbauto.Checked == true) { userconfig.Isautologin = 1; }
                    UserConfig.InnerUserConfig(userconfig);
                }
                else if (chb.Checked == false && chbauto.Checked == false)
                {
                    // With neither box checked, the name is kept and the saved password is
                    // cleared.
                    userconfig.UserName = username;
                    userconfig.PassWord = "";
                    userconfig.Isautologin = 0;
                    UserConfig.InnerUserConfig(userconfig);
                }
            }
               
            // As in DoLogin, the config is added only when no name was set; otherwise it is
            // updated.
            if (userconfig.UserName == null || userconfig.UserName == "")
            {
                userconfigmanager.AddUserConfig(userconfig);
            }
            else
            {
                userconfigmanager.UpdateUserConfig(userconfig);
            }
            return result;
        }

        /// <summary>
        /// 从网店取得客户基础信息
        /// </summary>
        /// <param name="strentYbUser"></param>
        public void DoLoginInfo(string strentYbUser)
        {
            string content = strentYbUser;
            // Posts the given text with action "getalldata" to WebServices/UserManage.ashx under
            // ConstsUtil.WebUrl. An empty reply or "0" leaves LoginInfo untouched.
            string url = ConstsUtil.WebUrl + "WebServices/UserManage.ashx";
            string strret = AjaxHelper.GetContent("getalldata", content, url);

            if (strret != "" && strret != "0")
            {
                // The reply is a JSON-serialized DataSet, and a reply with no tables returns
                // early.
                DataSet gb2312ds = JsonConvert.DeserializeObject(strret, typeof(DataSet)) as DataSet;

                if (gb2312ds.Tables.Count == 0) { return; }
                foreach (DataRow dr in gb2312ds.Tables[0].Rows)
                {
                    //用户信息           
                    LoginInfo.entYbUser.LoadDataRow(dr);
                    //淘宝
                    LoginInfo.entYbTaobao.LoadDataRow(dr);                    
                    // The Taobao password is decoded as in LoginAllInfo, which again needs a '\0'
                    // in the decrypted text.
                    if (dr["TaobaoPassword"].ToString() != "")
                    {
                        string password = dr["TaobaoPassword"].ToString();

                        byte[] passwordbyte = Convert.FromBase64String(password);
                        byte[] passwordmdfbyte = AESEncryption.AESDecrypt(passwordbyte, ConstsUtil.AesKey);
                        string passwordmdf = Encoding.UTF8.GetString(passwordmdfbyte);
                        passwordmdf = passwordmdf.Substring(0, passwordmdf.IndexOf('\0'));

                        LoginInfo.entYbTaobao.TaobaoPassword = passwordmdf.Trim();
                    }
                    LoginInfo.entYbTaobao.UserName = dr[23].ToString();

                    LoginInfo.entYbUsertype.LoadDataRow(dr);

                    LoginInfo.entYbShopParameter.LoadDataRow(dr);

                    // Taobao's UserName stays at 23, but the shop and system parameter positions
                    // are 8 lower than in LoginAllInfo (33 vs 41, 53 vs 61, 66 vs 74, 72 vs 80).
                    // So this row layout must differ by exactly that many columns before the shop
                    // parameters.
                    LoginInfo.entYbShopParameter.UserName = dr[33].ToString();
                    // An empty shop money column gives 0; otherwise the text is parsed as a
                    // double.
                    if (dr[53].ToString() == "" || dr[53].ToString() == null)
                    {
                        LoginInfo.entYbShopParameter.Money = 0;
                    }
                    else
                    {
                        LoginInfo.entYbShopParameter.Money = Convert.ToDouble(dr[53].ToString());
                    }

                    LoginInfo.entYbSysParameter.LoadDataRow(dr);

                    LoginInfo.entYbSysParameter.UserName = dr[66].ToString();
                    // An empty system parameter money column gives 0; otherwise the text is parsed
                    // as a double.
                    if (dr[72].ToString() == "")
                    {
                        LoginInfo.entYbSysParameter.Money = 0;
                    }
                    else
                    {
                        LoginInfo.entYbSysParameter.Money = Convert.ToDouble(dr[72].ToString());
                    }
                }

                
            }
        }
    }
}
