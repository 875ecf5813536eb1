/*
 * Business layer for user accounts: UserLogin runs a full sign-in for a WinForms screen, and the
 * remaining methods forward unchanged to YbUserService. UserLogin builds a user entity from the
 * typed credentials and may swap in saved credentials from the local XML user config. It then
 * strips a Timetamp array through a JSON round trip and calls YbUserService.Login. On success it
 * records the user name in WinBLL.CacheStatic.UserCache and writes the remember and auto-login
 * choices both through XmlOpera.UserConfig and through WinBLL.UserConfigManager.
 */
namespace ServerBLL
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using SqlServerDAL;
    using garsavan.Entity;
    
    public static class YbUserManager
    {
        /// <summary>
        /// Returns 0 when YbUserService.Login yields a user and 1 otherwise. The two checkboxes are
        /// read only after a successful login: chb checked keeps the credentials saved, and chbauto
        /// checked saves them with Isautologin set to 1.
        /// </summary>
        public static int UserLogin(string username, string password,
            System.Windows.Forms.CheckBox chb, System.Windows.Forms.CheckBox chbauto)
        {
            // Created up front but used only at the end, to add or update the saved config after a
            // successful login.
            WinBLL.UserConfigManager _flagUserConf = new WinBLL.UserConfigManager();
            #region 声明
            // Starts as failure; only a non-null result from the service sets it to 0.
            int flag=1;
            EntityYbUser yu = new EntityYbUser();
            yu.UserName = username;
            // Only this typed password goes through StringSecurity.GetString; the
            // matching-saved-credentials branch below replaces it with the untransformed text.
            yu.Password = garsavan.Utility.StringSecurity.GetString(password);
            EntUserconfig userconf = WinBLL.XmlOpera.UserConfig.GetUserConfig();
            // A missing config is treated as empty, so the saved-credential check below compares
            // against a fresh EntUserconfig.
            if (userconf == null)
            {
                userconf = new EntUserconfig();
            }
            string json = "";
            // Saved credentials replace the entered ones only when both the saved name and the
            // saved password match what was typed.
            if (userconf.UserName != "" && userconf.PassWord != "")
            {
                if (userconf.UserName != username || userconf.PassWord != password)
                {
                    //第三
                    json = Newtonsoft.Json.JsonConvert.SerializeObject(yu);
                }
                else
                {
                    //第二
                    yu.UserName = userconf.UserName;
                    // Here the saved password equals the typed text, which is sent without
                    // GetString; the saved value is written from u.Password after a successful
                    // login.
                    yu.Password = userconf.PassWord;
                    json = Newtonsoft.Json.JsonConvert.SerializeObject(yu);
                }
            }
            else
            {
                //第一
                json = Newtonsoft.Json.JsonConvert.SerializeObject(yu);
            }
            // Removes a "Timetamp" property with an array value and its trailing comma, for
            // example turning {"UserName":"a","Timetamp":[1,2],"Password":"p"} into
            // {"UserName":"a","Password":"p"}, so that property takes its default value when
            // deserialized.
            System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex("\"Timetamp\":\\[.+\\],");
            json = reg.Replace(json, "");
            EntityYbUser u = (EntityYbUser)Newtonsoft.Json.JsonConvert.DeserializeObject(json, typeof(EntityYbUser));
            if (u != null)
            {
                // The deserialized copy supplies only the name and password; the entity returned
                // by the service replaces it, and that entity's Password is what gets saved below.
                u = YbUserService.Login(u.UserName, u.Password);
            }
            #endregion
            if (u == null)
            {
                //登陆失败
                flag = 1;
            }
            else
            {
                //登陆成功
                flag = 0;
                WinBLL.CacheStatic.UserCache.UserName = u.UserName;
                // The config is read again instead of reusing the earlier copy, so the save below
                // starts from what is stored now.
                userconf = WinBLL.XmlOpera.UserConfig.GetUserConfig();
                if (userconf == null)
                {
                    userconf = new EntUserconfig();
                }
                // Auto-login takes precedence over the remember box: checking it alone saves the
                // name and password with Isautologin 1.
                if (chbauto.Checked == true)
                {
                    userconf.UserName = username;
                    userconf.PassWord = u.Password;
                    userconf.Isautologin = 1;
                    WinBLL.XmlOpera.UserConfig.InnerUserConfig(userconf);
                }
                else
                {
                    if (chb.Checked == true)
                    {
                        userconf.UserName = username;
                        userconf.PassWord = u.Password;
                        userconf.Isautologin = 0;
                        if (chbauto.Checked == true)
                        {
                            userconf.Isautologin = 1;
                        }
                        WinBLL.XmlOpera.UserConfig.InnerUserConfig(userconf);
                    }
                    else
                    {
                        // With neither box checked, the saved credentials are cleared, so the next
                        // login takes the typed-credential path.
                        userconf.UserName = "";
                        userconf.PassWord = "";
                        userconf.Isautologin = 0;
                        WinBLL.XmlOpera.UserConfig.InnerUserConfig(userconf);
                    }
                }
                // Chooses add or update by whether a user name is now saved: after clearing, the
                // name is empty and AddUserConfig runs; after saving a non-empty name,
                // UpdateUserConfig runs.
                if (userconf.UserName == null || userconf.UserName == "")
                {
                    _flagUserConf.AddUserConfig(userconf);
                }
                else
                {
                    _flagUserConf.UpdateUserConfig(userconf);
                }
            }
            return flag;
        }
        /// <summary>
        ///更改密码
        ///</summary>
        /// <param name="ybUser">数据实体</param>
        public static int ModifyLogin(EntityYbUser ybUser)
        {
            return YbUserService.ModifyLogin(ybUser);
        }
        /// <summary>
        ///登录
        ///</summary>
        /// <param name="userName">用户名</param>
        /// <param name="passWord">密码</param>
        public static EntityYbUser Login(string userName,string passWord)
        {
            // Takes the password exactly as given; UserLogin applies StringSecurity.GetString
            // before its own call, but this method does not.
            return YbUserService.Login(userName,passWord);
        }
        /// <summary>
        ///增加数据
        ///</summary>
        /// <param name="ybUser">数据实体</param>
        public static int AddYbUser(EntityYbUser ybUser)
        {
            return YbUserService.AddYbUser(ybUser);
        }
        
        /// <summary>
        ///删除数据
        ///</summary>
        /// <param name="ybUser">数据实体</param>
        public static void DeleteYbUser(EntityYbUser ybUser)
        {
            YbUserService.DeleteYbUser(ybUser);
        }
        
        /// <summary>
        ///删除数据
        ///</summary>
        /// <param name="userName">数据id</param>
        public static void DeleteYbUserById(string userName)
        {
            // The key is a user name string passed to the by-user-name delete, not a numeric ID.
            YbUserService.DeleteYbUserByUserName(userName);
        }
        
        /// <summary>
        ///修改数据
        ///</summary>
        /// <param name="ybUser">数据实体</param>
        public static void ModifyYbUser(EntityYbUser ybUser)
        {
            YbUserService.ModifyYbUser(ybUser);
        }

         /// <summary>
        ///获取所有信息
        ///</summary>
        /// <returns>数据实体集合</returns>
        public static IList<EntityYbUser> GetAllYbUsers()
        {
            return YbUserService.GetAllYbUsers();
        }
        
        /// <summary>
        ///获取单条信息
        ///</summary>
        /// <param name="userName">数据id</param>
        /// <returns>数据实体</returns>
        public static EntityYbUser GetYbUserByUserName(string userName)
        {
            return YbUserService.GetYbUserByUserName(userName);
        }
    }
}
