/*
 * Places orders and moves money through PublicManager and related managers against the shared
 * server, then checks each member's balance and the rows written. A static constructor seeds a
 * Zhejiang mobile product, a phone-number area and a game card, which the order titles and numbers
 * resolve to. The Shop helper registers a member with shop settings and a starting balance, so
 * each test starts from a known sum. For example, one 50-unit top-up charged at 49.5 leaves 50.5
 * of 100. Further tests cover manual orders, transfers, recharge cards, card stock, bidding
 * clicks, trusteeship and password reset, reading results back with raw SQL.
 */
using System;
using System.Data;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using garsavan.Entity;
using garsavan.RemoteObject;
using garsavan.SqlServerDAL;
using garsavan.Utility;
using garsavan.WinBLL;
using Xunit;

namespace garsavan.Tests
{
    /// <summary>
    /// Orders, money, cards, trusteeship and the lost-password mail, through PublicManager and its
    /// neighbours against the registered server.
    /// </summary>
    [Collection("server")]
    public class OrderTests
    {
        private readonly PublicManager pub = new PublicManager();

        /// <summary>
        /// Registers the member, adds shop parameters with IsDiqu true and funds the balance.
        /// </summary>
        private static string Shop(string name, double money)
        {
            Members.Register(name);
            new ShopParameterManager().Add(new EntYbShopParameter { UserName = name, IsDiqu = true });
            Members.Fund(name, money);
            return name;
        }

        private static EntYbOrder Order(string user, string title, string chargeNum, string logisticeId)
        {
            return new EntYbOrder { UserName = user, Title = title, ChargeNum = chargeNum, ChargeAmount = 1, LogisticeId = logisticeId, BuyUserName = "buyer", Ip = "127.0.0.1" };
        }

        /// <summary>
        /// The member name is concatenated into the SQL text, and rows come back ordered by Id.
        /// </summary>
        private static DataRowCollection Orders(string user)
        {
            return new PublicManager().GetDataSet("select * from YbOrder where UserName='" + user + "' order by Id").Tables[0].Rows;
        }

        /// <summary>
        /// Runs once before the class is first used. The order numbers 13805720000 and onward fall
        /// under the seeded prefix 1380572, ZJ50 is charged at its DiamondDisCountCost of 49.5, and
        /// card A303058 at its PurchasePrice of 27.
        /// </summary>
        static OrderTests()
        {
            new YbProductDAL().Add(new EntYbProduct { ProductId = "ZJ50", ProductName = "浙江移动50", Area = "浙江", OperatorName = "移动", TypeName = "移动电话", Cost = 50, OnLine = 1, DiamondDisCountCost = 49.5, InterfaceName = "欧飞" });
            new YbPhoneAccessDAL().Add(new EntYbPhoneAccess { Number = "1380572", Province = "浙江", City = "湖州", Code = "0572", Simtype = "中国移动" });
            new JProductDAL().Add(new EntJProduct { CategoryCode = "WOW", ProductCode = "A303058", ProductFullName = "魔兽世界点卡", ParPrice = 30, PurchasePrice = 27 });
        }

        [Fact]
        public void PhoneQqAndGameOrdersAreChargedAndLogged()
        {
            Shop("orderA", 100);
            // The member was funded 100, and one 50 top-up charged at 49.5 leaves 50.5.
            Assert.True(pub.AddOrder(Order("orderA", "中国移动全国通用充话费50元", "13805720000", "2001")));
            Assert.Equal(50.5, Members.Money("orderA"), 6);
            // Ten Q coins cost 9.7, leaving 40.8.
            Assert.True(pub.AddOrder(Order("orderA", "Q币直充10个", "10001", "2002")));
            Assert.Equal(50.5 - 9.7, Members.Money("orderA"), 6);
            // The code A303058 in the title matches the seeded card at PurchasePrice 27, leaving
            // 13.8.
            Assert.True(pub.AddOrder(Order("orderA", "游戏直充魔兽世界A303058", "wowplayer", "2003")));
            Assert.Equal(50.5 - 9.7 - 27, Members.Money("orderA"), 6);
            DataRowCollection orders = Orders("orderA");
            // By Id, the phone, Q coin and game orders record InterfaceType 20, 23, 21 and
            // OperatorId 0, 3, 5.
            Assert.Equal(new[] { 20, 23, 21 }, orders.Cast<DataRow>().Select(r => Convert.ToInt32(r["InterfaceType"])));
            Assert.Equal(new[] { 0, 3, 5 }, orders.Cast<DataRow>().Select(r => Convert.ToInt32(r["OperatorId"])));
            // Each charge writes a finance row holding the balance before and after, e.g. 100 and
            // 50.5 for the first.
            DataTable log = pub.GetDataSet("select * from YbUserFinance where UserName='orderA' and ChargeType='充值支出' order by Id").Tables[0];
            Assert.Equal(3, log.Rows.Count);
            Assert.Equal(100m, log.Rows[0]["ChargeBefore"]);
            Assert.Equal(50.5m, log.Rows[0]["ChargeAfter"]);

            // With 13.8 left, below the 49.5 price, both attempts (repeated and new LogisticeId)
            // return false, and the count stays 3.
            Assert.False(pub.AddOrder(Order("orderA", "中国移动全国通用充话费50元", "13805720001", "2001")));
            Assert.False(pub.AddOrder(Order("orderA", "中国移动全国通用充话费50元", "13805720001", "2004")));
            Assert.Equal(3, Orders("orderA").Count);
        }

        [Fact]
        public void APhoneOrderForTwoTopUpsRecordsTheUnitPriceOnEachRow()
        {
            Shop("orderPair", 100);
            EntYbOrder pair = Order("orderPair", "中国移动全国通用充话费50元", "13805720000", "5001");
            // Two units at 49.5 take 99 of the 100, leaving 1, and each of the two rows records
            // 49.5 rather than 99.
            pair.ChargeAmount = 2;
            Assert.True(pub.AddOrder(pair));
            Assert.Equal(1, Members.Money("orderPair"), 6);
            Assert.Equal(new[] { 49.5, 49.5 }, Orders("orderPair").Cast<DataRow>().Select(r => Convert.ToDouble(r["DisCountCost"])));
        }

        [Fact]
        public void AQqMembershipOrderIsChargedItsPrice()
        {
            // The price is FullcostPrice 10 times DiamondDisCountCost 0.9, so 9 is taken from 20,
            // leaving 11.
            Assert.True(new GameProductManager().Add(new EntYbGameProduct { ProductName = "QQ会员", FullcostPrice = 10, DiamondDisCountCost = 0.9, OnLine = 1 }));
            Shop("orderQq", 20);
            Assert.True(pub.AddOrder(Order("orderQq", "QQ会员包月", "10001", "5002")));
            Assert.Equal(11, Members.Money("orderQq"), 6);

            // The second product sets InterfaceName and InterfaceProName to a JProduct's full
            // name, and the order row's ProductId becomes that JProduct's code, J-GREEN.
            new JProductDAL().Add(new EntJProduct { CategoryCode = "QQ", ProductCode = "J-GREEN", ProductFullName = "JunWang QQ green" });
            Assert.True(new GameProductManager().Add(new EntYbGameProduct { ProductName = "QQ绿钻", InterfaceName = "骏网", InterfaceProName = "JunWang QQ green", FullcostPrice = 10, DiamondDisCountCost = 0.9, OnLine = 1 }));
            Assert.True(pub.AddOrder(Order("orderQq", "QQ绿钻包月", "10001", "5012")));
            Assert.Equal("J-GREEN", Orders("orderQq").Cast<DataRow>().Last()["ProductId"]);
        }

        [Fact]
        public void AGameCardOrderIsChargedItsPrice()
        {
            Shop("orderCard", 50);
            // A card order for A303058 also costs the PurchasePrice 27: 50 - 27 = 23.
            Assert.True(pub.AddOrder(Order("orderCard", "游戏卡密魔兽世界A303058", "wowplayer", "5003")));
            Assert.Equal(23, Members.Money("orderCard"), 6);
        }

        [Fact]
        public void ABlacklistedBuyerOrNumberIsNotCharged()
        {
            Shop("orderBlack", 100);
            BlacklistManager lists = new BlacklistManager();
            lists.Add(new EntYbBlacklist { UserName = "orderBlack", BlackName = "badbuyer", Flag = 0 });
            lists.Add(new EntYbBlacklist { UserName = "orderBlack", BlackName = "13805729999", Flag = 1 });
            // The buyer name matched under flag 0 and the number matched under flag 1 both make
            // AddOrder return false; the balance stays 100 and no order row is written.
            EntYbOrder byBuyer = Order("orderBlack", "中国移动全国通用充话费50元", "13805720000", "3001");
            byBuyer.BuyUserName = "badbuyer";
            Assert.False(pub.AddOrder(byBuyer));
            Assert.False(pub.AddOrder(Order("orderBlack", "中国移动全国通用充话费50元", "13805729999", "3002")));
            Assert.Equal(100, Members.Money("orderBlack"));
            Assert.Equal(0, Orders("orderBlack").Count);
        }

        [Fact]
        public void AnOrderWithNoProductIsHeldAndTheMemberIsTold()
        {
            Shop("orderHeld", 10);
            // The member's login Ip is set to loopback, and the listener below on
            // ConstsUtil.TcpErrorPort receives the notice.
            new LonginInfoManager().Update(new EntYbLonginInfo { UserName = "orderHeld", Ip = "127.0.0.1", LoginDate = DateTime.Now });
            // The listener must be running before AddOrder so the notice can connect, and finally
            // stops it even when an assert fails.
            TcpListener client = new TcpListener(IPAddress.Loopback, ConstsUtil.TcpErrorPort);
            client.Start();
            try
            {
                // No 30 product is seeded, so the order returns false.
                Assert.False(pub.AddOrder(Order("orderHeld", "中国移动全国通用充话费30元", "13805720000", "4001")));
                using (TcpClient notice = client.AcceptTcpClient())
                {
                    byte[] buffer = new byte[256];
                    int read = notice.GetStream().Read(buffer, 0, buffer.Length);
                    // The notice arrives as one UTF-8 read and carries the member name orderHeld.
                    Assert.Equal("garlalinorderHeld订单失败dianxun", Encoding.UTF8.GetString(buffer, 0, read));
                }
            }
            finally
            {
                client.Stop();
            }
            // The order is still saved, with Status 5, and nothing is charged.
            Assert.Equal(5, Convert.ToInt32(Orders("orderHeld")[0]["Status"]));
            Assert.Equal(10, Members.Money("orderHeld"));
        }

        [Fact]
        public void ManualOrdersAreChargedWhileMoneyLasts()
        {
            Shop("manual", 30);
            // Manual orders charge BuyMoney directly: 30 - 20 = 10. A second 20 exceeds the 10
            // left, answers "notmoney" and adds no row.
            Assert.Equal("true", pub.SumbitManualOrder(new EntYbOrder { UserName = "manual", ChargeNum = "13800000001", BuyMoney = 20, Title = "人工充值" }));
            Assert.Equal(10, Members.Money("manual"));
            Assert.Equal("notmoney", pub.SumbitManualOrder(new EntYbOrder { UserName = "manual", ChargeNum = "13800000001", BuyMoney = 20 }));
            Assert.Equal(1, Orders("manual").Count);
        }

        [Fact]
        public void MoneyMovesBetweenMembersCardsAndTheBiddingAccount()
        {
            Shop("payer", 50);
            Members.Register("payee");
            // Transferring 20 leaves 30 and 20; 31 then exceeds payer's 30.
            Assert.Equal("true", pub.DoTranMoney("payer", "payee", 20, 0));
            Assert.Equal(30, Members.Money("payer"));
            Assert.Equal(20, Members.Money("payee"));
            Assert.Equal("notmoney", pub.DoTranMoney("payer", "payee", 31, 0));

            // Making a 10 card leaves payer at 30; the 10 moves from payer to payee only when
            // payee uses the card.
            Assert.Equal("true", pub.GetCzCard("payer", 10, "127.0.0.1", 2, false));
            DataRow card = pub.GetDataSet("select CardNo, PassWord from GarsaVanCard where AddName='payer'").Tables[0].Rows[0];
            Assert.Equal(30, Members.Money("payer"));
            Assert.Equal("true", pub.UseCzCard("payee", card["CardNo"].ToString(), card["PassWord"].ToString(), "127.0.0.1"));
            Assert.Equal(20, Members.Money("payer"));
            Assert.Equal(30, Members.Money("payee"));
            // A used card answers "hasuse" and an unknown number answers "nocard".
            Assert.Equal("hasuse", pub.UseCzCard("payee", card["CardNo"].ToString(), card["PassWord"].ToString(), "127.0.0.1"));
            Assert.Equal("nocard", pub.UseCzCard("payee", "none", "none", "127.0.0.1"));

            // true moves 12 into the bidding account (30 - 12 = 18), false moves 2 back (20), and
            // 50 is more than the 10 left there.
            Assert.Equal("true", pub.DoTranBuyProduct("payee", 12, true));
            Assert.Equal(18, Members.Money("payee"));
            Assert.Equal("true", pub.DoTranBuyProduct("payee", 2, false));
            Assert.Equal(20, Members.Money("payee"));
            Assert.Equal("notmoney", pub.DoTranBuyProduct("payee", 50, false));

            // DoMoneyAndVipIntegral writes a VIP-integral row whose after-value equals the
            // member's VipIntegral.
            Assert.True(new YbOrdersDAL().DoMoneyAndVipIntegral("payee", 0, 5));
            Assert.Equal(new UserManager().GetUserByUsername("payee").VipIntegral, Convert.ToDouble(pub.GetSingleValue("select VipIntegralAfter from YbVipIntegral where UserName='payee' and VipType='积分划账'")));
        }

        [Fact]
        public void CardsAreSoldFromStockAndMailed()
        {
            Shop("cardBuyer", 150);
            MoneyCardManager stock = new MoneyCardManager();
            for (int i = 0; i < 3; i++)
                Assert.True(stock.Add(new EntYbMoneyCard { CardNo = Members.Cipher("CARD" + i), Password = Members.Cipher("PW" + i), Area = "全国", OperatorId = 0, Cost = 30, Flag = 1, AddTime = DateTime.Now }));
            EntYbMoneyCard wanted = new EntYbMoneyCard { BuyPerson = "cardBuyer", DiamondDisConntCost = 29, Area = "全国", OperatorId = 0, Cost = 30, Flag = 1 };
            DataSet cards;
            // Two cards at DiamondDisConntCost 29 cost 58, so 150 - 58 = 92; the cards come back
            // in the out DataSet and are mailed to the given address.
            Assert.Equal("true", pub.GetManualCard(wanted, 2, "buyer@mail.test", true, out cards));
            Assert.Equal(2, cards.Tables[0].Rows.Count);
            Assert.Equal(92, Members.Money("cardBuyer"));
            Assert.Contains(ServerFixture.Mail.Messages, m => m.Contains("buyer@mail.test") && m.Contains("卡号： CARD0"));
            // Asking for 2 with only one card left in stock answers "NumLeft 1" and charges
            // nothing.
            Assert.Equal("NumLeft 1", pub.GetManualCard(wanted, 2, "", false, out cards));
            Assert.Equal(92, Members.Money("cardBuyer"));
            // Sold cards are marked status 1 against the buyer.
            Assert.Equal(2, stock.GetDataSet("select * from YbMoneyCard where BuyPerson='cardBuyer' and status=1").Tables[0].Rows.Count);
        }

        [Fact]
        public void ABiddingClickPaysTheClickerOnce()
        {
            Shop("seller", 20);
            Members.Register("clicker");
            // Seller moves 10 of 20 into bidding; a click priced 2 leaves 8 there and credits the
            // clicker 1, which is 2 × 0.5.
            Assert.Equal("true", pub.DoTranBuyProduct("seller", 10, true));
            new YbBuyProductDAL().Add(new EntYbBuyProduct { ProductName = "竞价位", UserName = "seller", ClickPrice = 2 });
            long id = Convert.ToInt64(pub.GetSingleValue("select ProductId from YbBuyProduct where UserName='seller'"));
            // The remote object is reached by .NET Remoting at ConstsUtil.LoginUrl plus the object
            // name.
            YbPublicObject remote = (YbPublicObject)Activator.GetObject(typeof(YbPublicObject), ConstsUtil.LoginUrl + "ybPublicMessage");
            Assert.Equal("true", remote.DoBuyProduct(id, "clicker", 0));
            // A second click by the same clicker on the same product answers "" and pays nothing.
            Assert.Equal("", remote.DoBuyProduct(id, "clicker", 0));
            Assert.Equal("8", pub.GetSingleValue("select Money from YbBalance where UserName='seller'"));
            Assert.Equal("1", pub.GetSingleValue("select Money from YbBalance where UserName='clicker'"));
        }

        [Fact]
        public void TrusteeshipIsSignedAndRenewed()
        {
            Shop("truster", 25);
            TrustServeManager serves = new TrustServeManager();
            Assert.True(serves.Add(new EntYbTrustServe { Num = 1, Note = "一个月", Price = 10 }));
            TrustUserManager trust = new TrustUserManager();
            // Mode 0 signs service 1, priced 10, taking 25 to 15 and logging ChargeAfter 15, with
            // an end date 31 days ahead.
            Assert.Equal("true", trust.DoTrust(new EntYbTrustUser { UserName = "truster", Num = 1, Flag = 1 }, 0));
            Assert.Equal(15, Members.Money("truster"));
            Assert.Equal("15", pub.GetSingleValue("select ChargeAfter from YbUserFinance where UserName='truster' and ChargeType='开通托管扣款'"));
            EntYbTrustUser signed = trust.GetEntity("truster", 1);
            Assert.Equal(DateTime.Now.AddDays(31).Date, signed.EndDate.Date);
            // Mode 1 renews from the given EndDate, adding 31 more days (62 from today) and taking
            // 10, which leaves 5.
            Assert.Equal("true", pub.DoTrust(new EntYbTrustUser { UserName = "truster", Num = 1, Flag = 1, EndDate = signed.EndDate }, 1));
            Assert.Equal(DateTime.Now.AddDays(62).Date, trust.GetEntity("truster", 1).EndDate.Date);
            // With 5 left, a further renewal priced 10 answers "notmoney".
            Assert.Equal("notmoney", pub.DoTrust(new EntYbTrustUser { UserName = "truster", Num = 1, Flag = 1 }, 1));
            // Update and Delete for a user with no trust row return false.
            Assert.False(trust.Update(new EntYbTrustUser { UserName = "nobody", Flag = 1, Num = 2 }));
            Assert.False(trust.Delete(new EntYbTrustUser { UserName = "nobody", Flag = 1 }));
        }

        [Fact]
        public void ALostPasswordIsReplacedAndMailed()
        {
            Members.Register("forgetful", "old");
            Assert.False(pub.FindPassword("forgetful", "thief@mail.test", 0));
            Assert.True(pub.FindPassword("forgetful", "forgetful@mail.test", 0));
            string mail = ServerFixture.Mail.Messages.Last(m => m.Contains("forgetful@mail.test"));
            // The new password is the 6 characters that follow ConstsUtil.LoginPassword and the
            // five characters after it in the mail.
            string password = mail.Substring(mail.IndexOf(ConstsUtil.LoginPassword + "已重置为：") + ConstsUtil.LoginPassword.Length + 5, 6);
            // Login gives 0 with the mailed password and 1 with the old one, showing the reset
            // took effect.
            Assert.Equal(0, new UserManager().UserLogin("forgetful", password, Members.Unticked, Members.Unticked));
            Assert.Equal(1, new UserManager().UserLogin("forgetful", "old", Members.Unticked, Members.Unticked));
        }
    }
}
