using System;
using System.Data;
using System.Linq;
using garsavan.Entity;
using garsavan.InterFaceBLL;
using garsavan.WinBLL;
using Xunit;

namespace garsavan.Tests
{
    /// <summary>
    /// The supplier interfaces against the supplier stand-in.
    /// </summary>
    [Collection("server")]
    public class SupplierTests
    {
        [Fact]
        public void OfCardCataloguesAreasOrdersAndCards()
        {
            OfInterface of = new OfInterface();
            Assert.Equal(new[] { "网络游戏", "话费充值" }, of.DownBigProduct().Select(c => c.Cardname));
            EntOfsmallcard small = of.DownSmallCard("1", "网络游戏").Single();
            Assert.Equal("网易", small.Compty);
            Assert.Equal("网络游戏", small.Classname);
            EntOfDetileCardInfo detail = of.DownDetialSmallCard("101", "魔兽世界").Single();
            Assert.Equal(27.5m, detail.Inprice);
            Assert.Equal("魔兽世界30元", detail.Caption);
            Assert.Equal(2, of.DownGameServer("wow", "魔兽世界").Count);
            // An unknown game gives null, not an empty list.
            Assert.Null(of.DownGameServer("none", "x"));
            Assert.Equal("0000000000", of.SumbitGameOrder("10130", 1, "OF-1", "player", "一区", "风暴"));
            // Fetching two cards answers with two parts split by '|'.
            Assert.Equal(2, of.FetchCardOrder("10130", 2, "OF-2").Split('|').Length);
        }

        [Fact]
        public void TencentTopsUpQCoinsAndQPoints()
        {
            QQInterface qq = new QQInterface();
            Assert.Equal("0", qq.QQBusiness("10001", 10, 2));
            // Both top-ups answer "0"; the two calls differ in amount and in the last argument, 2
            // and then 21.
            Assert.Equal("0", qq.QQBusiness("10001", 100, 21));
        }

        [Fact]
        public void JunWangRegionsServersProductsOrdersAndQueries()
        {
            JunWangInterface jw = new JunWangInterface();
            Assert.Equal(new[] { "一区", "二区" }, jw.DownGameRegion().Select(r => r.RegionName));
            Assert.Equal("烈焰", jw.DownGameServer()[1].ServerName);
            Assert.Equal("A303059", jw.DownProduct("0").Rows[1]["product_code"]);
            Assert.StartsWith("ret_code=0", jw.SumbitGameOrder("JW-1", 0, "1", "A303058", 1, "R1", "S1", "player", "30"));
            Assert.Contains("charged player", jw.QueryGameOrder("JW-1"));
            // Chinese region and server names and a player name with a space are sent here and are
            // still accepted.
            Assert.StartsWith("ret_code=0", jw.SumbitGameOrder("JW-3", 0, "1", "A303058", 1, "一区", "烈焰", "玩家 一号", "30"));
            // JW-2 was never submitted; the card fetch makes it, and the card order query then
            // finds it.
            Assert.Contains("card_no_data=JW", jw.FetchCardOrder("JW-2", 1, 1, "A303058", 1));
            Assert.Contains("state=JW", jw.QueryCardOrder("JW-2"));
        }

        [Fact]
        public void TianYuChargesFoundProductsAndFindsTheOrders()
        {
            TianYuInterface ty = new TianYuInterface();
            // Charges of 50 in 浙江 and 30 in 北京 answer "008", while 20 in 北京 answers "005"; each
            // order found echoes its number, the landline 01012345678 as 010-12345678.
            Assert.Equal("008", ty.ChargeOrder("TY-1", "50", "浙江", "13800000000", 0));
            Assert.Equal("008 TY1 13800000000", ty.FindOrder("TY-1"));
            Assert.Equal("008", ty.ChargeOrder("TY-2", "30", "北京", "01012345678", 2));
            Assert.Equal("008 TY3 010-12345678", ty.FindOrder("TY-2"));
            Assert.Equal("005", ty.ChargeOrder("TY-3", "20", "北京", "13800000000", 0));
        }

        [Fact]
        public void NineteenPayProductsTopUpAndState()
        {
            GaoYangInterface gy = new GaoYangInterface();
            EntYbProduct product = gy.GyProductDown().First();
            Assert.Equal("移动", product.OperatorName);
            Assert.Equal(99.2, product.BuyPrice);
            Assert.Equal("捷迅", product.InterfaceName);
            Assert.Equal("2", gy.GaoYangMobile("GY100", "GY-1", "13800000000"));
            Assert.Equal("该订单已成功", gy.GetGaoYangOrderState("GY-1"));
            Assert.Equal("该订单不存在!", gy.GetGaoYangOrderState("GY-none"));
        }

        [Fact]
        public void ARequestSignedWithAnotherKeyIsRefused()
        {
            TianYuInterface tianYu = new TianYuInterface();
            string[] names = { "JunWangKey", "KeyStr", "TencentKey", "TianYuKey", "JieXunKey" };
            foreach (string name in names)
                ServerFixture.SupplierKeys[name] = "changed";
            try
            {
                Assert.Equal("ret_code=sign_error", new JunWangInterface().QueryGameOrder("JW-1"));
                Assert.Equal("1000000001", new OfInterface().SumbitGameOrder("10130", 1, "OF-3", "player", "一区", "风暴"));
                Assert.Equal("2", new QQInterface().QQBusiness("10001", 10, 2));
                Assert.Equal("001", tianYu.ChargeOrder("TY-4", "50", "浙江", "13800000000", 0));
                Assert.Equal("3", new GaoYangInterface().GaoYangMobile("GY100", "GY-2", "13800000000"));
            }
            finally
            {
                // Runs even when an assert fails, putting each key back from the app settings so
                // later tests in the collection still match.
                foreach (string name in names)
                    ServerFixture.SupplierKeys[name] = System.Configuration.ConfigurationManager.AppSettings[name];
            }
        }

        [Fact]
        public void GameCardsAreBoughtFromJunWangThroughTheServer()
        {
            Members.Register("gamer");
            Members.Fund("gamer", 60);
            PublicManager pub = new PublicManager();
            EntYbOrder order = new EntYbOrder { UserName = "gamer", InterfaceType = 21, ProductId = "A303058", Product = "魔兽世界点卡", FullCost = 30, DisCountCost = 27, BuyMoney = 27, Title = "游戏卡密" };
            string cards = pub.GetGameCard(order, 1, "", true);
            Assert.StartsWith("JW", cards);
            // Funded with 60, one card costing 27 leaves 60 - 27 = 33.
            Assert.Equal(33, Members.Money("gamer"));
            Assert.Equal("4", pub.GetSingleValue("select Status from YbOrder where UserName='gamer'"));
            order.BuyMoney = 40;
            // With 33 left, a BuyMoney of 40 is refused as "notmoney".
            Assert.Equal("notmoney", pub.GetGameCard(order, 1, "", true));
        }
    }
}
