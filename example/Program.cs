/*
 * Runs one scripted session against the client layer. It registers a new member with an activation
 * code, logs in, binds a shop and loads the profile, then adds a friend, a notice and a game.
 * After that it moves money through a recharge card, an order, a card purchase and two transfers,
 * and ends with a password lookup by mail. Each step prints a label and the returned value. Later
 * steps read what earlier ones wrote (the activation code, the card row, the LoginInfo statics),
 * so the steps must keep their order.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Serialization.Formatters;
using System.Windows.Forms;
using garsavan.Entity;
using garsavan.Utility;
using garsavan.WinBLL;
using Newtonsoft.Json;

namespace garsavan.Example
{
    /// <summary>
    /// Plays the WinForms program: calls the client layer's managers against the running server
    /// and stand-ins, and prints what comes back.
    /// </summary>
    public class Program
    {
        public static void Main(string[] args)
        {
            IDictionary props = new Hashtable();
            props["port"] = 0;
            // Port 0 has the system choose a free port for this TCP channel. TypeFilterLevel.Full
            // on the server sink lets it deserialize every serializable type that arrives.
            ChannelServices.RegisterChannel(new TcpChannel(props, new BinaryClientFormatterSinkProvider(),
                new BinaryServerFormatterSinkProvider { TypeFilterLevel = TypeFilterLevel.Full }), false);
            // CreateDirectory does nothing when the folder already exists, so repeated runs need
            // no check first.
            Directory.CreateDirectory(Path.Combine(Application.StartupPath, "Config"));
            // Without an argument the name is built from the clock, e.g. 14:05:09 gives
            // member140509. Two runs at the same second of any day get the same name.
            string name = args.Length > 0 ? args[0] : "member" + DateTime.Now.ToString("HHmmss");

            ActivationManager activations = new ActivationManager();
            Print("activation codes made by admin", activations.TAdd(new EntYbActivation { CreateUserName = "admin", CreateDate = DateTime.Now }, 1));
            // The code is read back from the table rather than taken from TAdd's result. Only
            // codes with State=0 made by admin are selected.
            DataTable codes = activations.GetDataSet("select ActivationName from YbActivation where State=0 and CreateUserName='admin'").Tables[0];
            // Takes the last row returned. With no matching row the index is -1 and the lookup
            // throws.
            string code = codes.Rows[codes.Rows.Count - 1][0].ToString();
            PublicManager pub = new PublicManager();
            // The password stored is the Encryption.md5 output of secret, while UserLogin below is
            // given the plain word.
            EntYbUser user = new EntYbUser { UserName = name, Password = Encryption.md5("secret"), EMail = name + "@mail.test", UserTypeID = 1, Status = 1 };
            Print("register " + name + " with code " + code, pub.DoRegistUser(user, code));
            // A second member with the code already given to the first registration shows what
            // DoRegistUser returns in that case.
            Print("register again with the same code", pub.DoRegistUser(new EntYbUser { UserName = name + "x" }, code));

            UserManager users = new UserManager();
            // remember is checked and auto is not. The wrong-password attempt below gets a fresh
            // unchecked box instead of remember.
            CheckBox remember = new CheckBox { Checked = true }, auto = new CheckBox();
            Print("log in with a wrong password", users.UserLogin(name, "wrong", new CheckBox(), auto));
            Print("log in", users.UserLogin(name, "secret", remember, auto));
            Print("settings kept by the web site", new UserConfigManager().GetUserConfigByUid());

            // The bytes from AESEncrypt under ConstsUtil.AesKey are turned into Base64 text, the
            // form TaobaoPassword receives here.
            Print("bind a Taobao shop", new TaoBaoManager().Add(new EntYbTaobao { UserName = name, TaobaoName = name + "_shop",
                TaobaoPassword = Convert.ToBase64String(AESEncryption.AESEncrypt("shop-password", ConstsUtil.AesKey)) }));
            Print("load the profile", users.LoginAllInfo(name, "127.0.0.1"));
            // The LoginInfo statics are read straight after LoginAllInfo. If either field is null
            // this line throws NullReferenceException.
            Print("profile: type, Taobao shop, logins", LoginInfo.entYbUsertype.TypeName + ", " + LoginInfo.entYbTaobao.TaobaoName + ", " + users.GetUserByUsername(name).LoginTimes);
            // Clearing the shop entity first means any password printed below can only have come
            // from DoLoginInfo, not from the earlier load.
            LoginInfo.entYbTaobao = new EntYbTaobao();
            users.DoLoginInfo(JsonConvert.SerializeObject(new EntYbUser { UserName = name }));
            Print("profile from the web site: Taobao password", LoginInfo.entYbTaobao.TaobaoPassword);

            Print("add a friend", new FriendListManager().Add(new EntYbFriendList { UserName = name, FriendUserName = "admin", FriendNickName = "管理员" }));
            int notice = new AfficheManager().AddAffiche(new EntYbAffiche { UserName = name, Message = "今日特价", MessageTime = DateTime.Now });
            Print("add a notice, id", notice);
            Print("Q coin products online", Rows(new ProductManager().GetDataSet("select ProductName, BuyPrice from YbProduct where OnLine=1")));
            GameTypeManager games = new GameTypeManager();
            games.Add(new EntYbGameType { GameName = "魔兽世界", Remark = name });
            Print("games", Rows(games.GetDataSet("select GameTypeId, GameName from YbGameType")));

            // Money comes as the shop gives it: a recharge card from the administrator, used by the member.
            Print("administrator makes a 100 yuan recharge card", pub.GetCzCard("admin", 100, "127.0.0.1", 1, true));
            // Picks the newest card admin added that still has Flag=0. Rows[0] throws if there is
            // none.
            DataRow card = pub.GetDataSet("select CardNo, PassWord from GarsaVanCard where AddName='admin' and Flag=0 order by Id desc").Tables[0].Rows[0];
            Print("use the card", pub.UseCzCard(name, card["CardNo"].ToString(), card["PassWord"].ToString(), "127.0.0.1"));
            // Same number and password a second time, to print what UseCzCard returns for a card
            // already used above.
            Print("use it again", pub.UseCzCard(name, card["CardNo"].ToString(), card["PassWord"].ToString(), "127.0.0.1"));
            // LogisticeId is the time to the millisecond, e.g. 14:05:09.123 gives 140509123.
            Print("order 10 Q coins", pub.AddOrder(new EntYbOrder { UserName = name, Title = "Q币直充10个", ChargeNum = "10001", ChargeAmount = 1,
                LogisticeId = DateTime.Now.ToString("HHmmssfff"), BuyUserName = "buyer", Ip = "127.0.0.1" }));
            Print("orders", Rows(pub.GetDataSet("select OrderId, Title, DisCountCost, InterfaceType from YbOrder where UserName='" + name + "'")));
            Print("buy a game card from JunWang", pub.GetGameCard(new EntYbOrder { UserName = name, InterfaceType = 21, ProductId = "A303058",
                Product = "魔兽世界点卡", FullCost = 30, DisCountCost = 27, BuyMoney = 27, Title = "游戏卡密" }, 1, "", true));
            // Order matters: the balance and the account log below reflect both transfers.
            Print("transfer 20 to admin", pub.DoTranMoney(name, "admin", 20, 0));
            Print("transfer 1000 to admin", pub.DoTranMoney(name, "admin", 1000, 0));
            Print("balance", users.GetUserByUsername(name).Money);
            Print("account log", Rows(pub.GetDataSet("select ChargeType, Cost, ChargeBefore, ChargeAfter from YbUserFinance where UserName='" + name + "' order by Id")));
            Print("find the lost password by mail (see the mail stand-in's folder)", pub.FindPassword(name, name + "@mail.test", 0));
        }

        /// <summary>
        /// Concatenation turns a null result into an empty string and a bool into True or False.
        /// </summary>
        private static void Print(string what, object result)
        {
            Console.WriteLine(what + ": " + result);
        }

        /// <summary>
        /// Reads the first table only. Each row becomes [a, b] followed by a space, DBNull cells
        /// print empty, and an empty table gives an empty string.
        /// </summary>
        private static string Rows(DataSet ds)
        {
            string text = "";
            foreach (DataRow row in ds.Tables[0].Rows)
                text += "[" + string.Join(", ", row.ItemArray) + "] ";
            return text;
        }
    }
}
