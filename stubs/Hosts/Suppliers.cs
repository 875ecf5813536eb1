// Stand-in for the card suppliers (OfCard, Tencent, JunWang, TianYu, 19pay): one small HTTP server
// on this machine. JunWang and TianYu reach it through their URL settings; OfCard, Tencent and
// 19pay, whose hosts the code names, through the calling process's proxy setting, so it also takes
// absolute-form request lines. It checks each request's signature with the keys of its own config,
// serves a small catalogue, keeps the orders it takes and answers their queries from them. Query
// values are read as GB2312, the suppliers' own encoding.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Web;

namespace garsavan.Stubs
{
    public class Suppliers
    {
        private static readonly Encoding gb2312 = Encoding.GetEncoding("GB2312");
        private readonly NameValueCollection keys;
        /// <summary>
        /// Orders are held only in memory, keyed by the order id the caller sent; a repeated id
        /// overwrites the earlier entry, and every order is lost when the process ends.
        /// </summary>
        private readonly Dictionary<string, string> orders = new Dictionary<string, string>();
        /// <summary>
        /// One counter numbers the cards of both OfOrder and Cards and runs on across orders: an
        /// OfCard order of 2 gives OF00000001 and OF00000002, and a JunWang fetch after it starts
        /// at JW00000003.
        /// </summary>
        private int cardSerial;

        public Suppliers(NameValueCollection keys)
        {
            this.keys = keys;
        }

        public void Start(int port)
        {
            Host.Accept(port, Exchange);
        }

        private void Exchange(NetworkStream stream)
        {
            StreamReader reader = new StreamReader(stream, Encoding.ASCII);
            string target = reader.ReadLine().Split(' ')[1];
            // Headers are read only to find their end, so a request body, and any form posted in
            // it, is never read; only the fields of the target's query string are answered.
            while (reader.ReadLine().Length > 0)
            {
            }
            if (target.StartsWith("http://"))
                target = target.Substring(target.IndexOf('/', 7));
            int q = target.IndexOf('?');
            string path = q < 0 ? target : target.Substring(0, q), query = q < 0 ? "" : target.Substring(q + 1);
            string reply;
            lock (orders)
                reply = Answer(path, query);
            byte[] body = Encoding.UTF8.GetBytes(reply);
            // Every answer goes out as 200 with Connection: close, also for an unknown path, whose
            // body is empty, and for a failed signature, which shows only in the body.
            byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Type: text/plain; charset=utf-8\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n");
            stream.Write(head, 0, head.Length);
            stream.Write(body, 0, body.Length);
        }

        private string Answer(string path, string rawQuery)
        {
            NameValueCollection q = new NameValueCollection();
            foreach (string pair in rawQuery.Split('&'))
            {
                int eq = pair.IndexOf('=');
                if (eq > 0)
                    q[pair.Substring(0, eq)] = HttpUtility.UrlDecode(pair.Substring(eq + 1), gb2312);
            }
            string query = HttpUtility.UrlDecode(rawQuery, gb2312);
            switch (path)
            {
                case "/querybigcard.do": return OfBigCards();
                case "/querylist.do": return OfAuthorised(q) ? OfSmallCards(q["cardid"]) : OfCardList("");
                case "/querycardinfo.do": return OfAuthorised(q) ? OfCardInfo(q["cardid"]) : OfCardList("");
                case "/getareaserver.do": return OfAreaServers(q["gameid"], q["gamename"]);
                case "/onlineorder.do": return OfOrder(q);
                case "/cgi-bin/esales_sell_dir.cgi": return Tencent(q, "mch_id,tran_seq,tran_date,in_acct,in_acct_type,sell_type,sell_sub_type,num,ret_type,ret_url,time");
                case "/cgi-bin/sell_qd.cgi": return Tencent(q, "mch_id,tran_seq,tran_date,in_acct,in_acct_type,sell_type,sell_sub_type,count,num,ret_type,ret_url,time");
                case "/GameRegion.xml": return "<GameRegion><GameRegionInfo CategoryCode=\"WOW\" CategoryName=\"魔兽世界\"><Region RegionID=\"R1\" RegionName=\"一区\" RegionValue=\"1\" List_Order=\"1\"/><Region RegionID=\"R2\" RegionName=\"二区\" RegionValue=\"2\" List_Order=\"2\"/></GameRegionInfo></GameRegion>";
                case "/GameServer.xml": return "<GameServer><GameServerInfo RegionID=\"R1\"><Server ServerID=\"S1\" ServerName=\"风暴\" ServerValue=\"1\" List_Order=\"1\"/><Server ServerID=\"S2\" ServerName=\"烈焰\" ServerValue=\"2\" List_Order=\"2\"/></GameServerInfo></GameServer>";
                case "/Service/Common/ProductListService.aspx":
                    if (!JunWangSigned(query, keys["JunWangKey"])) return "<root><system><ret_code>sign_error</ret_code></system></root>";
                    return "<?xml version=\"1.0\" encoding=\"utf-8\"?><root><system><ret_code>0</ret_code></system>"
                        + "<product><product_code>A303058</product_code><product_name>魔兽世界点卡30元</product_name><par_price>30</par_price><purchase_price>27</purchase_price></product>"
                        + "<product><product_code>A303059</product_code><product_name>魔兽世界点卡60元</product_name><par_price>60</par_price><purchase_price>54</purchase_price></product></root>";
                case "/Service/Charge/Submit.aspx":
                    if (!JunWangSigned(query, keys["JunWangKey"])) return "ret_code=sign_error";
                    orders[q["bill_id"]] = "charged " + q["charge_account"];
                    return "ret_code=0&bill_id=" + q["bill_id"] + "&ext_param=";
                case "/Service/Fetch/Submit.aspx":
                    if (!JunWangSigned(query, keys["JunWangFetchKey"])) return "ret_code=sign_error&ext_param=";
                    orders[q["bill_id"]] = Cards(int.Parse(q["product_num"]));
                    return "ret_code=0&bill_id=" + q["bill_id"] + "&card_no_data=" + orders[q["bill_id"]] + "&ext_param=";
                case "/Service/Charge/Query.aspx":
                case "/Service/Fetch/Query.aspx":
                    if (!JunWangSigned(query, keys["JunWangKey"])) return "ret_code=sign_error";
                    return orders.ContainsKey(q["bill_id"]) ? "ret_code=0&bill_id=" + q["bill_id"] + "&state=" + orders[q["bill_id"]] : "ret_code=no_order";
                case "/webdownprod/": return TianYuSigned(q, "agentid") ? TianYuCatalogue() : "<allproducts/>";
                case "/webonlineorder/":
                    if (!TianYuSigned(q, "agentid,orderid,prodid,mobilenum")) return "001";
                    orders[q["orderid"]] = "008 " + q["prodid"] + " " + q["mobilenum"];
                    return "008";
                case "/webgetorder/":
                    if (!TianYuSigned(q, "agentid,orderid")) return "001";
                    return orders.ContainsKey(q["orderid"]) ? orders[q["orderid"]] : "007";
                case "/directProduct.do":
                    if (!Md5Signed(query)) return "<allproducts/>";
                    return "<allproducts>" + GaoYangProduct("GY100", "100", "99.2", "移动", "浙江", "移动电话") + GaoYangProduct("GY50", "50", "49.7", "联通", "全国", "移动电话") + "</allproducts>";
                case "/directFill.do":
                    if (!Md5Signed(query)) return Fill("3");
                    orders[q["orderid"]] = "2";
                    return Fill("2");
                case "/directSearch.do":
                    if (!Md5Signed(query)) return Fill("3");
                    return Fill(orders.ContainsKey(q["orderid"]) ? orders[q["orderid"]] : "1009");
                default:
                    return "";
            }
        }

        /// <summary>
        /// The named fields as "field=value" joined with "&amp;", in the order given.
        /// </summary>
        private static string Fields(NameValueCollection q, string fields)
        {
            StringBuilder text = new StringBuilder();
            foreach (string field in fields.Split(','))
                text.Append(text.Length > 0 ? "&" : "").Append(field).Append('=').Append(q[field]);
            return text.ToString();
        }

        private static string Md5(string text)
        {
            using (MD5 md5 = MD5.Create())
                return BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(text))).Replace("-", "").ToLowerInvariant();
        }

        // OfCard: the password is md5(key); an order is signed over its fields and the KeyStr.
        private bool OfAuthorised(NameValueCollection q)
        {
            return q["userid"] == keys["OfUserName"] && q["userpws"] == Md5(keys["OfKey"]);
        }

        private string OfOrder(NameValueCollection q)
        {
            bool game = q["game_userid"] != null;
            string signed = q["userid"] + q["userpws"] + q["cardid"] + q["cardnum"] + q["sporder_id"] + q["sporder_time"]
                + (game ? q["game_userid"] + q["game_area"] + q["game_srv"] : "") + keys["KeyStr"];
            bool ok = OfAuthorised(q) && string.Equals(q["md5_str"], Md5(signed), StringComparison.OrdinalIgnoreCase);
            if (game)
            {
                if (ok) orders[q["sporder_id"]] = "game " + q["game_userid"];
                return "<?xml version='1.0' encoding='gb2312'?><orderinfo><retcode>" + (ok ? "0000000000" : "1000000001") + "</retcode></orderinfo>";
            }
            StringBuilder cards = new StringBuilder("<?xml version='1.0' encoding='gb2312'?><cards>");
            for (int i = 0; ok && i < int.Parse(q["cardnum"]); i++)
                cards.Append("<card><cardno>OF" + (++cardSerial).ToString("d8") + "</cardno><cardpws>P" + cardSerial.ToString("d8") + "</cardpws><expiretime>2030-12-31</expiretime></card>");
            return cards.Append("</cards>").ToString();
        }

        private static string OfCardList(string cards)
        {
            return "<?xml version='1.0' encoding='gb2312'?><cardinfo><ret_cardinfos>" + cards + "</ret_cardinfos></cardinfo>";
        }

        private static string OfBigCards()
        {
            return OfCardList("<card><classid>1</classid><cardname>网络游戏</cardname></card><card><classid>2</classid><cardname>话费充值</cardname></card>");
        }

        private static string OfSmallCards(string classId)
        {
            return OfCardList("<card><cardid>" + classId + "01</cardid><cardname>魔兽世界</cardname><classid>" + classId + "</classid><compty>" + Gb("网易")
                + "</compty><detail>" + Gb("点卡") + "</detail><fullcostsite>www.wow.test</fullcostsite><proare>全国</proare><serviceNum>" + Gb("95163")
                + "</serviceNum><usecity>全国</usecity><usemethod>" + Gb("登录充值") + "</usemethod></card>");
        }

        private static string OfCardInfo(string cardId)
        {
            return OfCardList("<card><amounts>1,2,5</amounts><caption>" + Gb("魔兽世界30元") + "</caption><cardid>" + cardId + "30</cardid><cardname>魔兽世界30元</cardname>"
                + "<classtype>1</classtype><fullcostsite>www.wow.test</fullcostsite><innum>100</innum><inprice>27.5</inprice><lastreftime>20261201</lastreftime>"
                + "<memberprice>28</memberprice><othername>wow30</othername><pervalue>30</pervalue><subclassid>" + cardId + "</subclassid>"
                + "<sysdd1price>28.5</sysdd1price><sysdd2price>29</sysdd2price><sysddprice>28.2</sysddprice></card>");
        }

        private static string OfAreaServers(string gameId, string gameName)
        {
            if (gameId != "wow")
                return "<?xml version='1.0' encoding='gb2312'?><ROWDATA></ROWDATA>";
            return "<?xml version='1.0' encoding='gb2312'?><ROWDATA><ROW><AREA>一区</AREA><GAMEID>wow</GAMEID><GAMENAME>" + gameName
                + "</GAMENAME><SERVER>风暴</SERVER><SX>1</SX></ROW><ROW><AREA>一区</AREA><GAMEID>wow</GAMEID><GAMENAME>" + gameName + "</GAMENAME><SERVER>烈焰</SERVER><SX>2</SX></ROW></ROWDATA>";
        }

        private static string Gb(string text)
        {
            return HttpUtility.UrlEncode(text, gb2312);
        }

        // Tencent: the fields in a fixed order, then the key, hashed.
        private string Tencent(NameValueCollection q, string fields)
        {
            bool ok = q["sign"] == Md5(Fields(q, fields) + keys["TencentKey"]);
            if (ok)
                orders[q["tran_seq"]] = q["in_acct"] + " " + q["num"];
            return ok ? "ret=0&tran_seq=" + q["tran_seq"] : "ret=2&msg=sign";
        }

        // JunWang: everything before "&sign=", "|||", then the key.
        private static bool JunWangSigned(string query, string key)
        {
            int at = query.LastIndexOf("&sign=");
            return at > 0 && query.Substring(at + 6) == Md5(query.Substring(0, at) + "|||" + key);
        }

        private string Cards(int count)
        {
            List<string> cards = new List<string>();
            for (int i = 0; i < count; i++)
                cards.Add("JW" + (++cardSerial).ToString("d8") + "," + "P" + cardSerial.ToString("d8"));
            return string.Join("|", cards.ToArray());
        }

        // TianYu: the sent fields, then the ip and key that the agent registered, hashed.
        private bool TianYuSigned(NameValueCollection q, string fields)
        {
            string signed = Fields(q, fields) + "&ip=" + keys["LoginIp"] + "&merchantKey=" + keys["TianYuKey"];
            return q["agentid"] == keys["TianYuName"] && q["verifystring"] == Md5(signed);
        }

        private static string TianYuCatalogue()
        {
            string product = "<products><product name=\"prodId\" value=\"{0}\"/><product name=\"prodContent\" value=\"{1}\"/><product name=\"prodProvinceid\" value=\"{2}\"/><product name=\"prodIsptype\" value=\"{3}\"/></products>";
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?><allproducts>" + string.Format(product, "TY1", "50", "浙江", "移动")
                + string.Format(product, "TY2", "100", "北京", "电信") + string.Format(product, "TY3", "30", "北京", "联通") + "</allproducts>";
        }

        // 19pay: the whole query before "&verifystring=", key included, hashed.
        private bool Md5Signed(string query)
        {
            int at = query.LastIndexOf("&verifystring=");
            return at > 0 && query.Contains("agentid=" + keys["JieXunUserName"] + "&") && query.Contains("merchantKey=" + keys["JieXunKey"] + "&")
                && string.Equals(query.Substring(at + 14), Md5(query.Substring(0, at)), StringComparison.OrdinalIgnoreCase);
        }

        private static string GaoYangProduct(string id, string content, string price, string isp, string province, string type)
        {
            string item = "<product name=\"{0}\" value=\"{1}\"/>";
            return "<products>" + string.Format(item, "prodId", id) + string.Format(item, "prodContent", content) + string.Format(item, "prodPrice", price)
                + string.Format(item, "prodIsptype", HttpUtility.UrlEncode(isp)) + string.Format(item, "prodProvinceid", HttpUtility.UrlEncode(province))
                + string.Format(item, "prodType", HttpUtility.UrlEncode(type)) + "</products>";
        }

        private static string Fill(string result)
        {
            return "<fill><items><item name=\"resultno\" value=\"" + result + "\"/></items></fill>";
        }
    }
}
