/*
 * Tests the static manager classes that read and write the database directly, without the remoting
 * proxies. One test registers a member and checks the desktop login result codes, the cached login
 * user, the login by hashed password and the recording of a visit. The other adds, changes, reads
 * and deletes rows through each manager, relying on the ids its add methods return.
 */
using System;
using System.Linq;
using garsavan.Entity;
using garsavan.Utility;
using ServerBLL;
using Xunit;

namespace garsavan.Tests
{
    /// <summary>
    /// The older two-tier layer: its static managers straight on the database.
    /// </summary>
    [Collection("server")]
    public class TwoTierTests
    {
        [Fact]
        public void DesktopLoginChecksThePasswordAndRecordsTheVisit()
        {
            // Registers the member that the login calls below look up.
            Members.Register("oldLogin", "pw");
            // UserLogin returns 1 for a wrong password and 0 on success.
            Assert.Equal(1, YbUserManager.UserLogin("oldLogin", "wrong", Members.Unticked, Members.Unticked));
            Assert.Equal(0, YbUserManager.UserLogin("oldLogin", "pw", Members.Unticked, Members.Unticked));
            // A successful login fills the static user cache but leaves the name in the saved XML
            // user config empty.
            Assert.Equal("", garsavan.WinBLL.XMLOperta.UserConfig.GetUserConfig().UserName);
            Assert.Equal("oldLogin", global::WinBLL.CacheStatic.UserCache.UserName);
            // Login is given the MD5 hash of the password and returns null when it doesn't match.
            Assert.Null(YbUserManager.Login("oldLogin", Encryption.md5("wrong")));
            EntityYbUser user = YbUserManager.Login("oldLogin", Encryption.md5("pw"));
            user.LoginTimes = 5;
            user.LastIP = "127.0.0.1";
            user.LastTime = DateTime.Now;
            // ModifyLogin is expected to return 1; the login count set here is then read back.
            Assert.Equal(1, YbUserManager.ModifyLogin(user));
            Assert.Equal(5, YbUserManager.GetYbUserByUserName("oldLogin").LoginTimes);
        }

        [Fact]
        public void TheEightManagersKeepTheirRecords()
        {
            EntityYbUser user = new EntityYbUser { UserName = "oldUser", Password = "p", RegeditDate = DateTime.Now, LastTime = DateTime.Now, BuyDate = DateTime.Now };
            // The same object is changed and written back, so the modify finds the row by the user
            // name it was added under.
            YbUserManager.AddYbUser(user);
            user.Tel = "123";
            YbUserManager.ModifyYbUser(user);
            Assert.Equal("123", YbUserManager.GetYbUserByUserName("oldUser").Tel);
            Assert.Contains(YbUserManager.GetAllYbUsers(), u => u.UserName == "oldUser");

            // Add methods for these tables return the new row's id, which the reads below use.
            int typeId = YbUserTypeManager.AddYbUserType(new EntYbUserType { TypeName = "银牌", Level = 2 });
            Assert.True(typeId > 3);
            Assert.Equal("银牌", YbUserTypeManager.GetYbUserTypeByTypeID(typeId).TypeName);

            int agentId = YbAgentManager.AddYbAgent(new EntYbAgent { AddUser = "admin", UserName = "oldUser", UserTypeID = 2, Money = 5, AddDate = DateTime.Now });
            Assert.Equal(5, YbAgentManager.GetYbAgentById(agentId).Money);
            int moneyId = YbAddMoneyManager.AddYbAddMoney(new EntYbAddMoney { UserName = "oldUser", AddUser = "admin", Money = 10, AddDate = DateTime.Now });
            Assert.Equal("admin", YbAddMoneyManager.GetYbAddMoneyById(moneyId).AddUser);
            int rechargeId = GarsaVanManager.AddGarsaVan(new EntGarsaVan { Mobile = "13800000000", Money = 50, CzDate = DateTime.Now, RealDate = DateTime.Now, CradNum = "C1", UserName = "oldUser" });
            Assert.Equal("C1", GarsaVanManager.GetGarsaVanById(rechargeId).CradNum);
            int logId = YbLoginLogManager.AddYbLoginLog(new EntYbLoginLog { IPAddress = "127.0.0.1", City = "杭州", LoginDate = DateTime.Now });
            Assert.Equal("杭州", YbLoginLogManager.GetYbLoginLogById(logId).City);

            // These three tables are read back by user name rather than by an id.
            YbTaobaoManager.AddYbTaobao(new EntYbTaobao { UserName = "oldUser", TaobaoName = "t1" });
            YbPaipaiManager.AddYbPaipai(new EntYbPaipai { UserName = "oldUser", PaipaiName = "p1" });
            YbYouAManager.AddYbYouA(new EntYbYouA { UserName = "oldUser", YouAName = "y1" });
            EntYbTaobao taobao = YbTaobaoManager.GetYbTaobaoByUserName("oldUser");
            taobao.TaobaoName = "t2";
            YbTaobaoManager.ModifyYbTaobao(taobao);
            Assert.Equal("t2", YbTaobaoManager.GetYbTaobaoByUserName("oldUser").TaobaoName);
            Assert.Equal("p1", YbPaipaiManager.GetYbPaipaiByUserName("oldUser").PaipaiName);
            Assert.Equal("y1", YbYouAManager.GetAllYbYouAs().Single(y => y.UserName == "oldUser").YouAName);

            // This delete is passed the user name, and the row is gone afterwards.
            YbTaobaoManager.DeleteYbTaobaoById("oldUser");
            Assert.Null(YbTaobaoManager.GetYbTaobaoByUserName("oldUser"));
            // Deleted rows read back as null, both by id and by user name.
            GarsaVanManager.DeleteGarsaVanById(rechargeId);
            Assert.Null(GarsaVanManager.GetGarsaVanById(rechargeId));
            YbUserManager.DeleteYbUserById("oldUser");
            Assert.Null(YbUserManager.GetYbUserByUserName("oldUser"));
        }
    }
}
