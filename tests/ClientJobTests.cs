/*
 * Drives the client-layer manager classes end to end against the server shared by the "server"
 * xUnit collection, and checks each return value and what reads back afterwards. Each test uses
 * user names with its own prefix (reg, act, agent, bind, set, list, friend, note, hist), so tests
 * that share one database do not touch each other's rows. Most tests follow the same cycle: add,
 * exists, update, read back, delete. The Members helper registers and funds members, reads
 * balances and makes activation codes. Where no manager adds a needed row, the data-access classes
 * seed it directly.
 */
using System;
using System.Data;
using System.Linq;
using garsavan.Entity;
using garsavan.SqlServerDAL;
using garsavan.Utility;
using garsavan.WinBLL;
using Xunit;

namespace garsavan.Tests
{
    /// <summary>
    /// The client layer's jobs, through its managers against the registered server.
    /// </summary>
    [Collection("server")]
    public class ClientJobTests
    {
        [Fact]
        public void MembersRegisterAndAreLookedUp()
        {
            PublicManager pub = new PublicManager();
            UserManager users = new UserManager();
            // regAnna is registered so that the paged query below finds at least three
            // reg-prefixed users: regAnna, regBert and regDora.
            Members.Register("regAnna");
            // The code is created by admin, and registering with it makes admin the new member's
            // SuperAgent, as checked below.
            string code = Members.NewCode("admin");
            // A code that does not exist makes registration answer "noActivation".
            Assert.Equal("noActivation", pub.DoRegistUser(new EntYbUser { UserName = "regBert" }, "no-such-code"));
            Assert.Equal("true", pub.DoRegistUser(new EntYbUser { UserName = "regBert", EMail = "bert@mail.test", UserTypeID = 1 }, code));
            // The code was already used by regBert, so this answers "hasuse": one activation code
            // registers one member.
            Assert.Equal("hasuse", pub.DoRegistUser(new EntYbUser { UserName = "regCarl" }, code));

            Assert.True(users.Exists("regBert"));
            Assert.Equal("admin", users.GetUserByUsername("regBert").SuperAgent);
            // ValidateEmail is true only while no member has the address, so regBert's address now
            // fails it.
            Assert.False(users.ValidateEmail("bert@mail.test"));
            Assert.True(users.ValidateEmail("unused@mail.test"));
            // ValidateSuperAgent gives 1 for an ordinary member and -1 for a name with no account;
            // AgentsAreOpened shows 2 for an opened agent.
            Assert.Equal(1, users.ValidateSuperAgent("regBert"));
            Assert.Equal(-1, users.ValidateSuperAgent("regNobody"));
            // Add refuses a second row with the same UserName by returning false.
            Assert.True(users.Add(new EntYbUser { UserName = "regDora", RegeditDate = DateTime.Now }));
            Assert.False(users.Add(new EntYbUser { UserName = "regDora" }));
            // Update is keyed by UserName; only Tel is set here, and it is read back below.
            Assert.True(users.Update(new EntYbUser { UserName = "regDora", Tel = "123" }));
            Assert.Equal("123", users.GetUserByUsername("regDora").Tel);
            Assert.Equal(1, users.GetBind("regBert").Tables[0].Rows.Count);
            // GetUserInfo adds the TypeName of the member's user type to the row; regBert was
            // registered with UserTypeID 1.
            Assert.Equal("会员", users.GetUserInfo("regBert").Tables[0].Rows[0]["TypeName"]);
            // GetUserPaged takes the where clause as raw SQL text, using the alias A, with start 0
            // and size 50; ">= 3" allows for more reg-prefixed users.
            Assert.True(users.GetUserPaged(0, 50, "", " where A.UserName like 'reg%'").Tables[0].Rows.Count >= 3);
            Assert.Contains(new UserTypeManager().getAllUserType().Tables[0].Rows.Cast<DataRow>(), r => (string)r["TypeName"] == "分销商");

            UserInfoManager infos = new UserInfoManager();
            // Member info lives in YbUserInfo apart from YbUser and is keyed by UserName.
            Assert.True(infos.Add(new EntYbUserInfo { UserName = "regBert", NickName = "B", Flag = true }));
            Assert.True(infos.Exists("regBert"));
            Assert.True(infos.Update(new EntYbUserInfo { UserName = "regBert", NickName = "Bee" }));
            // GetDataSet runs the given SQL text as is; the tests use it to read columns the
            // managers do not expose.
            Assert.Equal("Bee", infos.GetDataSet("select NickName from YbUserInfo where UserName='regBert'").Tables[0].Rows[0][0]);
            Assert.True(infos.Delete(new EntYbUserInfo { UserName = "regBert" }));
        }

        [Fact]
        public void ActivationCodesAreMadeReadChangedAndDeleted()
        {
            ActivationManager activations = new ActivationManager();
            // TAdd makes the given number of codes, here 3, all carrying the template's creator
            // and date; the code names are generated, so the first one is read back from the
            // table.
            Assert.True(activations.TAdd(new EntYbActivation { CreateUserName = "actMaker", CreateDate = DateTime.Now }, 3));
            DataTable codes = activations.GetDataSet("select * from YbActivation where CreateUserName='actMaker'").Tables[0];
            Assert.Equal(3, codes.Rows.Count);
            string name = codes.Rows[0]["ActivationName"].ToString();
            // New codes start at State 0, and GetEntity needs both the code name and its creator.
            Assert.Equal(0, activations.GetEntity(name, "actMaker").State);
            Assert.True(activations.Update(new EntYbActivation { ActivationName = name, CreateUserName = "actMaker", State = 1 }));
            Assert.Equal(1, activations.GetEntity(name, "actMaker").State);
            Assert.True(activations.Delete(new EntYbActivation { ActivationName = name, CreateUserName = "actMaker" }));
            // After Delete, GetEntity returns null rather than an empty entity.
            Assert.Null(activations.GetEntity(name, "actMaker"));
        }

        [Fact]
        public void AgentsAreOpened()
        {
            AgentManager agents = new AgentManager();
            // DoAgent opens agentDist under admin and returns the generated plain password; the
            // account stores only its MD5.
            string password = new PublicManager().DoAgent("agentDist", "admin", "");
            Assert.Equal(Encryption.md5(password), new UserManager().GetUserByUsername("agentDist").Password);
            // A second opening returns a different password, so the password is not fixed.
            Assert.NotEqual(password, new PublicManager().DoAgent("agentDist3", "admin", ""));
            // GeyAgentByAddUser is true once an agent record exists for the opened account.
            Assert.True(agents.GeyAgentByAddUser("agentDist"));
            Assert.Equal(2, new UserManager().ValidateSuperAgent("agentDist"));
            Members.Register("agentPoor");
            // agentPoor was just registered with no funds, so opening an agent under it answers
            // "notmoney" and writes no agent record.
            Assert.Equal("notmoney", new PublicManager().DoAgent("agentDist2", "agentPoor", ""));
            Assert.False(agents.GeyAgentByAddUser("agentDist2"));
            Members.Register("agentDist4");
            // The code row names agentPoor as creator and agentCode as its user, the same pair
            // passed to ActivationAgent below.
            new ActivationManager().Add(new EntYbActivation { ActivationName = "AGENT-CODE", CreateUserName = "agentPoor", UseUserName = "agentCode", CreateDate = DateTime.Now });
            // With no funds, ActivationAgent answers "notmoney" just as DoAgent did.
            Assert.Equal("notmoney", new YbOrdersDAL().ActivationAgent("agentDist4", "agentPoor", "agentCode"));
            Members.Fund("agentPoor", 100);
            Assert.Equal("true", new YbOrdersDAL().ActivationAgent("agentDist4", "agentPoor", "agentCode"));
            // agentPoor was funded 100 and has 0 left, so opening agentDist4 this way cost it 100.
            Assert.Equal(0, Members.Money("agentPoor"));
            Assert.NotEqual(Encryption.md5("secret"), new UserManager().GetUserByUsername("agentDist4").Password);
            // GetBind finds this directly added record by its UserName; GetAgentPaged takes a raw
            // order clause that uses the alias a.
            Assert.True(agents.Add(new EntYbAgent { AddUser = "agentX", UserName = "agentPoor", Money = 2, AddDate = DateTime.Now }));
            Assert.Equal(1, agents.GetBind("agentPoor").Tables[0].Rows.Count);
            Assert.True(agents.GetAgentPaged(0, 10, "a.Id desc", "").Tables[0].Rows.Count >= 2);
        }

        [Fact]
        public void ShopAccountsAreBound()
        {
            TaoBaoManager taobao = new TaoBaoManager();
            // Shop passwords are stored after going through Members.Cipher.
            Assert.True(taobao.Add(new EntYbTaobao { UserName = "bindA", TaobaoName = "ta", TaobaoPassword = Members.Cipher("p") }));
            // Each user gets one Taobao binding, so a second Add for bindA returns false.
            Assert.False(taobao.Add(new EntYbTaobao { UserName = "bindA", TaobaoName = "again", TaobaoPassword = Members.Cipher("q") }));
            Assert.True(taobao.Exists("bindA"));
            Assert.True(taobao.Update(new EntYbTaobao { UserName = "bindA", TaobaoName = "tb", TaobaoPassword = Members.Cipher("p2") }));
            // GetList takes a row count, a raw filter and an order clause; Single proves the
            // update replaced the row rather than adding one.
            Assert.Equal("tb", taobao.GetList(1, "UserName='bindA'", "").Single().TaobaoName);
            Assert.True(taobao.Delete(new EntYbTaobao { UserName = "bindA" }));
            // After Delete, Exists turns false again.
            Assert.False(taobao.Exists("bindA"));

            // PaiPai and YouA bindings follow the same add, update, exists and delete flow, keyed
            // by UserName.
            PaiPaiManager paipai = new PaiPaiManager();
            Assert.True(paipai.Add(new EntYbPaipai { UserName = "bindA", PaipaiName = "pa" }));
            Assert.True(paipai.Update(new EntYbPaipai { UserName = "bindA", PaipaiName = "pb" }));
            Assert.True(paipai.Exists("bindA"));
            Assert.True(paipai.Delete(new EntYbPaipai { UserName = "bindA" }));
            YouAManager youa = new YouAManager();
            Assert.True(youa.Add(new EntYbYouA { UserName = "bindA", YouAName = "ya" }));
            Assert.True(youa.Update(new EntYbYouA { UserName = "bindA", YouAName = "yb" }));
            Assert.True(youa.Exists("bindA"));
            Assert.True(youa.Delete(new EntYbYouA { UserName = "bindA" }));
        }

        [Fact]
        public void SettingsAndFavouritesAreKept()
        {
            ShopParameterManager shop = new ShopParameterManager();
            // No row exists yet, so the Add below creates it.
            Assert.False(shop.Exists("setA"));
            Assert.True(shop.Add(new EntYbShopParameter { UserName = "setA", IsDiqu = true, TbKeyword = "k" }));
            // This update sets only Money, yet the read back still shows IsDiqu true from the Add,
            // so Update leaves IsDiqu as it was.
            Assert.True(shop.Update(new EntYbShopParameter { UserName = "setA", Money = 3 }));
            EntYbShopParameter read = shop.GetEntity("setA");
            Assert.True(read.IsDiqu);
            Assert.Equal(3, read.Money);
            // System parameters and favourites are separate tables, each keyed by UserName.
            SysParameterManager sys = new SysParameterManager();
            Assert.True(sys.Add(new EntYbSysParameter { UserName = "setA", Tel = "1" }));
            Assert.True(sys.Exists("setA"));
            Assert.True(sys.Update(new EntYbSysParameter { UserName = "setA", Tel = "2" }));
            Assert.Equal("2", sys.GetEntity("setA").Tel);
            UserFavorManager favor = new UserFavorManager();
            Assert.True(favor.Add(new EntYbUserFavor { UserName = "setA", SysNames = "a" }));
            // SysNames holds a comma-joined list stored as one string.
            Assert.True(favor.Update(new EntYbUserFavor { UserName = "setA", SysNames = "a,b" }));
            Assert.Equal("a,b", favor.GetEntity("setA").SysNames);
            Assert.True(favor.Exists("setA"));
            // PublicManager.GetDataSet() with no argument returns a table of KeyName/Value
            // settings, filtered here with DataTable.Select. ClickDiscount is 0.5, the ratio in
            // OrderTests where a click priced 2 credits the clicker 1.
            Assert.Equal("0.5", new PublicManager().GetDataSet().Select("KeyName='ClickDiscount'")[0]["Value"]);
        }

        [Fact]
        public void BlackAndWhiteListsAreKept()
        {
            BlacklistManager lists = new BlacklistManager();
            // Flag 0 lists a buyer name and Flag 1 a phone number, and the same number is listed
            // under two owners.
            Assert.True(lists.Add(new EntYbBlacklist { UserName = "listA", BlackName = "buyer", Flag = 0 }));
            Assert.True(lists.Add(new EntYbBlacklist { UserName = "listA", BlackName = "13800000000", Flag = 1 }));
            Assert.True(lists.Add(new EntYbBlacklist { UserName = "listB", BlackName = "13800000000", Flag = 1 }));
            // Exists matches only the name and the flag, not the owner: buyer is found under flag
            // 0 but not under flag 1.
            Assert.True(lists.Exists("buyer", 0));
            Assert.False(lists.Exists("buyer", 1));
            Assert.Equal("buyer", lists.GetDataSet("listA", 0).Tables[0].Rows.Cast<DataRow>().Single()["BlackName"]);
            // Flag 5 gives a DataSet with no tables at all, not an empty table, so callers must
            // check Tables.Count.
            Assert.Equal(0, lists.GetDataSet("listA", 5).Tables.Count);
            // Delete matches owner, name and flag, so listB's entry for the same number stays.
            Assert.True(lists.Delete(new EntYbBlacklist { UserName = "listA", BlackName = "13800000000", Flag = 1 }));
            Assert.Empty(lists.GetDataSet("listA", 1).Tables[0].Rows);
            Assert.Single(lists.GetDataSet("listB", 1).Tables[0].Rows);
        }

        [Fact]
        public void FriendsAreListed()
        {
            FriendListManager friends = new FriendListManager();
            Assert.True(friends.Add(new EntYbFriendList { UserName = "friendA", FriendUserName = "friendB", FriendNickName = "B" }));
            // This update carries no FriendUserName; friendB is friendA's only friend at this
            // point, and the memo lands on that row.
            Assert.True(friends.Update(new EntYbFriendList { UserName = "friendA", Memo = "school" }));
            Assert.Equal("school", friends.GetDataSet("select Memo from YbFriendList where UserName='friendA'").Tables[0].Rows[0][0]);
            Assert.True(friends.Add(new EntYbFriendList { UserName = "friendA", FriendUserName = "friendC", FriendNickName = "C" }));
            // With FriendUserName set, the update renames only friendB and leaves friendC's
            // nickname as C, as the ordered read shows.
            Assert.True(friends.Update(new EntYbFriendList { UserName = "friendA", FriendUserName = "friendB", FriendNickName = "Bee" }));
            Assert.Equal(new object[] { "Bee", "C" }, friends.GetDataSet("select FriendNickName from YbFriendList where UserName='friendA' order by FriendUserName").Tables[0].Rows.Cast<DataRow>().Select(r => r[0]));
        }

        [Fact]
        public void NoticesAndInformationAreKept()
        {
            AfficheManager affiches = new AfficheManager();
            // AddAffiche returns the new row's identity, and the later steps are keyed on it.
            int id = affiches.AddAffiche(new EntYbAffiche { Message = "通知", UserName = "noteA", MessageTime = DateTime.Now });
            Assert.True(id > 0);
            Assert.True(affiches.Exists(id));
            Assert.True(affiches.Update(new EntYbAffiche { Id = id, Message = "changed" }));
            AfficheInfoManager infos = new AfficheInfoManager();
            // A delivery row links a recipient to the notice id; Exists takes the id as a string.
            Assert.True(infos.Add(new EntYbAfficheInfo { ToUserName = "noteB", AfficheId = id }));
            Assert.True(infos.Exists("noteB", id.ToString()));
            Assert.True(infos.Update(new EntYbAfficheInfo { ToUserName = "noteB", AfficheId = id, MessageState = true }));
            // The delivery row is deleted before its notice.
            Assert.True(infos.Delete(new EntYbAfficheInfo { ToUserName = "noteB", AfficheId = id }));
            Assert.True(affiches.Delete(new EntYbAffiche { Id = id }));
            Assert.False(affiches.Exists(id));

            InformationManager information = new InformationManager();
            Assert.True(information.Add(new EntYbInformation { FromUserName = "noteA", ToUserName = "noteB", Message = "hi", MessageTime = DateTime.Now }));
            // Add returns only a bool, so the new Id is looked up by sender.
            long infoId = Convert.ToInt64(information.GetDataSet().Tables[0].Select("FromUserName='noteA'")[0]["Id"]);
            Assert.True(information.Update(new EntYbInformation { Id = infoId, MessageState = true }));
            Assert.True(information.Delete(new EntYbInformation { Id = infoId }));
            Assert.False(information.Exists(infoId));
        }

        [Fact]
        public void LoginHistoryAndAddressAreKept()
        {
            LoginLogManager logs = new LoginLogManager();
            Assert.True(logs.Add(new EntYbLoginLog { UserName = "histA", IPAddress = "127.0.0.1", City = "杭州", LoginDate = DateTime.Now.AddHours(-1) }));
            Assert.True(logs.Add(new EntYbLoginLog { UserName = "histA", IPAddress = "127.0.0.2", LoginDate = DateTime.Now.AddDays(-30) }));
            // GetDataSet(user) returns only the login from an hour ago and leaves out the one from
            // 30 days ago, so it covers a recent window.
            Assert.Equal("127.0.0.1", logs.GetDataSet("histA").Tables[0].Rows.Cast<DataRow>().Single()["IPAddress"]);
            // The paged overload with start 0 and size 10 applies the same window.
            Assert.Single(logs.GetDataSet("histA", 0, 10).Tables[0].Rows.Cast<DataRow>());
            LonginInfoManager where = new LonginInfoManager();
            // The LonginInfo row is created through the DAL first, because Update only changes an
            // existing row; the histNobody case below returns false.
            new YbLonginInfoDAL().Add(new EntYbLonginInfo { UserName = "histA" });
            Assert.True(where.Update(new EntYbLonginInfo { UserName = "histA", Ip = "127.0.0.1", LoginDate = DateTime.Now }));
            Assert.Equal("127.0.0.1", where.GetEntity("histA").Ip);
            Assert.False(where.Update(new EntYbLonginInfo { UserName = "histNobody", Ip = "127.0.0.1" }));
        }

        [Fact]
        public void ProductsRatesAndPhoneAreasAreLookedUp()
        {
            // A mobile 50 product is seeded directly; the lookups below find it by operator, by
            // face value plus operator, and by raw filter.
            new YbProductDAL().Add(new EntYbProduct { ProductId = "M50", ProductName = "移动50", Cost = 50, OperatorName = "移动", OnLine = 1, InterfaceName = "欧飞", UpdateDate = DateTime.Now });
            ProductManager products = new ProductManager();
            Assert.Equal(50.0, Convert.ToDouble(products.GetProductMoney("移动").Tables[0].Rows[0]["Cost"]));
            // GetProductInterface returns the interface name for face value "50" and the operator.
            Assert.Equal("欧飞", products.GetProductInterface("50", "移动").Tables[0].Rows[0][0]);
            Assert.Equal("M50", products.GetProductEnt("ProductName='移动50'").ProductId);
            Assert.True(products.GetProductPaged(0, 10, "", "").Tables[0].Rows.Count >= 1);
            new YbShopRateDAL().Add(new EntYbShopRate { Ip = "127.0.0.9", Taobao = "shop" });
            // ShopRate rows are seeded through the DAL, and paging by "Id desc" puts the highest
            // Id first.
            Assert.Equal("127.0.0.9", new ShopRateManager().GetShopRatePaged(0, 10, "Id desc", "").Tables[0].Rows[0]["Ip"]);

            YbPhoneAccessDAL areas = new YbPhoneAccessDAL();
            // An area is keyed both by a 7-digit number prefix and by an area code.
            areas.Add(new EntYbPhoneAccess { Number = "1380571", Province = "浙江", City = "杭州", Code = "0571", Simtype = "中国移动" });
            PhoneAccessManager phones = new PhoneAccessManager();
            // 13805710000 matches the seeded area on its first seven digits, 1380571.
            Assert.Equal("杭州", phones.GetPhoneAccessByNumber("13805710000").City);
            // 057188880000 matches on its leading area code 0571.
            Assert.Equal("浙江", phones.GetPhoneAccessByCode("057188880000").Province);
            // A number with no seeded prefix gives null.
            Assert.Null(phones.GetPhoneAccessByNumber("19900000000"));
        }

        [Fact]
        public void GamesAndTheirProductsAreKept()
        {
            GameTypeManager types = new GameTypeManager();
            Assert.True(types.Add(new EntYbGameType { GameName = "魔兽世界" }));
            // Add returns only a bool, so the generated GameTypeId is read back by name.
            long typeId = Convert.ToInt64(types.GetDataSet("select GameTypeId from YbGameType where GameName='魔兽世界'").Tables[0].Rows[0][0]);
            Assert.True(types.Exists(typeId));
            GameProductManager products = new GameProductManager();
            // GameTypeId ties the product to its type, and the product is deleted before the type.
            Assert.True(products.Add(new EntYbGameProduct { GameTypeId = typeId, ProductName = "点卡30", BuyPrice = 28, OnLine = 1 }));
            EntYbGameProduct product = products.GetEntityByFilter("ProductName='点卡30'");
            // This Update is keyed by ProductId and sets only BuyPrice, changing it to 27.
            Assert.True(products.Update(new EntYbGameProduct { ProductId = product.ProductId, BuyPrice = 27 }));
            Assert.Equal(27, products.GetEntityByFilter("ProductName='点卡30'").BuyPrice);
            Assert.True(products.Delete(new EntYbGameProduct { ProductId = product.ProductId }));
            Assert.False(products.Exists(product.ProductId));
            Assert.True(types.Delete(new EntYbGameType { GameTypeId = typeId }));

            NetGameManager games = new NetGameManager();
            Assert.True(games.Add(new EntYbNetGame { GameName = "传奇", AreaName = "一区" }));
            // The generated NetGameId is found by name in the full table.
            long gameId = Convert.ToInt64(games.GetDataSet().Tables[0].Select("GameName='传奇'")[0]["NetGameId"]);
            Assert.True(games.Update(new EntYbNetGame { NetGameId = gameId, ServerName = "s1" }));
            NetGameProductManager gameProducts = new NetGameProductManager();
            Assert.True(gameProducts.Add(new EntYbNetGameProduct { NetGameId = gameId, ProductName = "元宝" }));
            long productId = Convert.ToInt64(gameProducts.GetDataSet("select ProductId from YbNetGameProduct where ProductName='元宝'").Tables[0].Rows[0][0]);
            Assert.True(gameProducts.Exists(productId));
            Assert.True(gameProducts.Update(new EntYbNetGameProduct { ProductId = productId, Amount = 5 }));
            Assert.True(gameProducts.Delete(new EntYbNetGameProduct { ProductId = productId }));
            // The game product is removed before its game.
            Assert.True(games.Delete(new EntYbNetGame { NetGameId = gameId }));
            Assert.False(games.Exists(gameId));
        }

        [Fact]
        public void WebSiteManagersReadTheDatabaseInProcess()
        {
            Members.Register("siteA");
            // The WebSite managers share class names with the WinBLL ones, so they are fully
            // qualified.
            Assert.Equal(1, new garsavan.WinBLL.WebSite.UserManager().GetDataSet("select * from YbUser where UserName='siteA'").Tables[0].Rows.Count);
            new YbBuyProductDAL().Add(new EntYbBuyProduct { ProductName = "广告位", UserName = "siteA", BuyPrice = 9 });
            garsavan.WinBLL.WebSite.BuyProductManager buy = new garsavan.WinBLL.WebSite.BuyProductManager();
            long id = Convert.ToInt64(buy.GetDataSet("select ProductId from YbBuyProduct where UserName='siteA'").Tables[0].Rows[0][0]);
            Assert.Equal("广告位", buy.GetEntity(id).ProductName);
            // An id with no row gives null.
            Assert.Null(buy.GetEntity(-1));
        }
    }
}
