using System;
using System.Data;
using System.Windows.Forms;
using garsavan.Entity;
using garsavan.Utility;
using garsavan.WinBLL;
using Xunit;

namespace garsavan.Tests
{
    /// <summary>
    /// Members made through the code's own path: an activation code from the administrator,
    /// then registration with it.
    /// </summary>
    public static class Members
    {
        public static readonly CheckBox Unticked = new CheckBox();
        public static readonly CheckBox Ticked = new CheckBox { Checked = true };

        public static string NewCode(string creator)
        {
            ActivationManager activations = new ActivationManager();
            Assert.True(activations.TAdd(new EntYbActivation { CreateUserName = creator, CreateDate = DateTime.Now }, 1));
            DataTable codes = activations.GetDataSet("select ActivationName from YbActivation where State=0 and CreateUserName='" + creator + "'").Tables[0];
            return codes.Rows[codes.Rows.Count - 1][0].ToString();
        }

        public static EntYbUser Register(string name, string password = "secret", string mail = null)
        {
            EntYbUser user = new EntYbUser { UserName = name, Password = Encryption.md5(password), EMail = mail ?? name + "@mail.test", Status = 1, UserTypeID = 1 };
            Assert.Equal("true", new PublicManager().DoRegistUser(user, NewCode("admin")));
            return user;
        }

        /// <summary>
        /// Money reaches a member as the shop gives it: a recharge card the administrator makes
        /// (at no cost to itself), which the member uses.
        /// </summary>
        public static void Fund(string name, double money)
        {
            PublicManager pub = new PublicManager();
            Assert.Equal("true", pub.GetCzCard("admin", money, "127.0.0.1", 1, true));
            DataRow card = pub.GetDataSet("select CardNo, PassWord from GarsaVanCard where AddName='admin' and Flag=0 order by Id desc").Tables[0].Rows[0];
            Assert.Equal("true", pub.UseCzCard(name, card["CardNo"].ToString(), card["PassWord"].ToString(), "127.0.0.1"));
        }

        public static double Money(string name)
        {
            return new UserManager().GetUserByUsername(name).Money;
        }

        public static string Cipher(string text)
        {
            return Convert.ToBase64String(AESEncryption.AESEncrypt(text, ConstsUtil.AesKey));
        }
    }
}
