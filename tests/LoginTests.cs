/*
 * Checks the codes UserManager.UserLogin gives for members that Members.Register makes, that a
 * ticked remember box still checks the password in both the client layer and ServerBLL, that
 * DoLogin and a good login save the settings, and that a member's profile reaches LoginInfo both
 * through LoginAllInfo and through DoLoginInfo.
 */
using garsavan.Entity;
using garsavan.Utility;
using garsavan.WinBLL;
using garsavan.WinBLL.XMLOperta;
using Newtonsoft.Json;
using Xunit;

namespace garsavan.Tests
{
    [Collection("server")]
    public class LoginTests
    {
        private readonly UserManager users = new UserManager();

        [Fact]
        public void LoginAnswersEachCaseAndSavesTheSettings()
        {
            Members.Register("loginOk", "pw");
            // A wrong password for a real member and an unknown name both give 1.
            Assert.Equal(1, users.UserLogin("loginOk", "wrong", Members.Unticked, Members.Unticked));
            Assert.Equal(1, users.UserLogin("loginNobody", "pw", Members.Unticked, Members.Unticked));
            Assert.Equal(0, users.UserLogin("loginOk", "pw", Members.Ticked, Members.Unticked));
            // After the ticked login, the saved settings hold the name and the MD5 of the
            // password, and UserConfigManager's copy names the same member.
            EntUserconfig saved = UserConfig.GetUserConfig();
            Assert.Equal("loginOk", saved.UserName);
            Assert.Equal(Encryption.md5("pw"), saved.PassWord);
            Assert.Equal("loginOk", JsonConvert.DeserializeObject<EntUserconfig>(new UserConfigManager().GetUserConfigByUid()).UserName);

            Members.Register("loginBound", "pw");
            users.Update(new EntYbUser { UserName = "loginBound", HardMessage = "0A0B0C0D0E0F" });
            // Codes 2 to 4 each come from one change to an otherwise good member: a HardMessage
            // set, "0" as Register's mail argument, and Status 2.
            Assert.Equal(2, users.UserLogin("loginBound", "pw", Members.Unticked, Members.Unticked));
            Members.Register("loginInactive", "pw", "0");
            Assert.Equal(3, users.UserLogin("loginInactive", "pw", Members.Unticked, Members.Unticked));
            Members.Register("loginLocked", "pw");
            users.Update(new EntYbUser { UserName = "loginLocked", Status = 2 });
            Assert.Equal(4, users.UserLogin("loginLocked", "pw", Members.Unticked, Members.Unticked));
        }

        [Fact]
        public void ARememberedLoginStillChecksThePasswordInBothTiers()
        {
            Members.Register("remembered", "right");
            Assert.Equal(0, users.UserLogin("remembered", "right", Members.Ticked, Members.Unticked));
            // The wrong password comes right after a remembered success, and ServerBLL's own
            // UserLogin must refuse it too.
            Assert.Equal(1, users.UserLogin("remembered", "wrong", Members.Ticked, Members.Unticked));
            Assert.Equal(1, ServerBLL.YbUserManager.UserLogin("remembered", "wrong", Members.Ticked, Members.Unticked));
            Assert.Equal(0, users.UserLogin("remembered", "right", Members.Ticked, Members.Unticked));
        }

        [Fact]
        public void DoLoginChecksAMemberTheCallerHolds()
        {
            Members.Register("doLogin", "pw");
            Assert.Equal(0, users.DoLogin(users.GetUserByUsername("doLogin"), Members.Unticked, Members.Ticked));
            // The ticked fourth argument shows up as Isautologin 1 in the saved settings.
            Assert.Equal(1, UserConfig.GetUserConfig().Isautologin);
        }

        [Fact]
        public void TheProfileLoadsFromTheServerAndFromTheWebSite()
        {
            Members.Register("profile", "pw");
            Assert.True(new TaoBaoManager().Add(new EntYbTaobao { UserName = "profile", TaobaoName = "tb", TaobaoPassword = Members.Cipher("tbpw") }));
            Assert.True(users.LoginAllInfo("profile", "127.0.0.1"));
            Assert.Equal("profile", LoginInfo.entYbUser.UserName);
            // Stored through Members.Cipher, the Taobao password is held as plain text in
            // LoginInfo after login.
            Assert.Equal("tbpw", LoginInfo.entYbTaobao.TaobaoPassword);
            Assert.Equal("会员", LoginInfo.entYbUsertype.TypeName);
            EntYbUser after = users.GetUserByUsername("profile");
            Assert.Equal(1, after.LoginTimes);
            Assert.Equal("127.0.0.1", after.LastIP);

            // Cleared first, so the asserts below pass only if DoLoginInfo fills LoginInfo again
            // from the name in the JSON it is given.
            LoginInfo.entYbTaobao = new EntYbTaobao();
            LoginInfo.entYbUser = new EntYbUser();
            users.DoLoginInfo(JsonConvert.SerializeObject(new EntYbUser { UserName = "profile" }));
            Assert.Equal("profile", LoginInfo.entYbUser.UserName);
            Assert.Equal("tbpw", LoginInfo.entYbTaobao.TaobaoPassword);
        }
    }
}
