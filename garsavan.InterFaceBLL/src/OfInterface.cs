/*
 * Calls a remote card-sales HTTP service for catalogue data and orders, mapping each XML reply
 * onto entity lists or returning a single result string. DownBigProduct, DownSmallCard and
 * DownDetialSmallCard walk the card hierarchy from category to subcategory to priced card, each
 * taking the id and name of the level above as arguments. DownGameServer lists area and server
 * rows for one game. Requests are built as URL strings, sent with Util.GetPost and parsed with
 * XmlDocument and XPath. The account name and the MD5 of the configured key, computed when the
 * instance is created, go out as userid and userpws. The two order methods add an upper-case MD5
 * signature ending with the KeyStr setting.
 */
using System;
using System.Configuration;
using System.Collections.Generic;
using System.Xml;
using System.Text;
using System.Web;
using garsavan.Utility;
using garsavan.Entity;

namespace garsavan.InterFaceBLL
{
    public class OfInterface
    {
        private const string VERSION = "4.0";
        // 平台帐号
        private string OfUserName = ConfigurationManager.AppSettings["OfUserName"].ToString();
        // 平台密钥（请妥善保管密钥，切勿泄密。）
        private string OfPassWord = Encryption.md5(ConfigurationManager.AppSettings["OfKey"].ToString()).ToLower();
        

        /// <summary>
        /// 下载大类卡信息
        /// </summary>
        /// <returns></returns>
        public List<EntOfBigCard> DownBigProduct()
        {
            // The top-level category list is requested without userid or password.
            string poststr = "http://esales1.ofcard.com:8088/querybigcard.do";
            string getStr = Util.GetPost(poststr);

            XmlDocument stdXmlDoc = new XmlDocument();
            // LoadXml throws on any reply that is not well-formed XML, so such a reply surfaces as
            // an exception rather than an empty list.
            stdXmlDoc.LoadXml(getStr);
            List<EntOfBigCard> list = new List<EntOfBigCard>();
            // Each card element needs classid and cardname children; if one is missing,
            // SelectSingleNode returns null and reading InnerText throws, aborting the whole list.
            XmlNodeList xl = stdXmlDoc.SelectNodes("/cardinfo/ret_cardinfos/card");
            foreach (XmlNode nd in xl)
            {
                EntOfBigCard model = new EntOfBigCard();
                

                model.Classid = nd.SelectSingleNode("classid").InnerText;
                model.Cardname = nd.SelectSingleNode("cardname").InnerText; ;
                list.Add(model);
            }

            return list;
        }
        /// <summary>
        /// 下载小类卡信息
        /// </summary>
        /// <param name="cardid">大类编号</param>
        /// <param name="classname">大类名称</param>
        /// <returns></returns>
        public List<EntOfsmallcard> DownSmallCard(string cardid, string classname)
        {

            // cardid is concatenated without encoding, and userpws carries the hashed key computed
            // when the instance was created, not the raw setting.
            string url = "http://esales1.ofcard.com:8088/querylist.do?userid=" + OfUserName + "&userpws=" + OfPassWord +
                       "&cardid=" + cardid + "&version=4.0";

            string poststr = url;
            string getStr = Util.GetPost(poststr);

            XmlDocument stdXmlDoc = new XmlDocument();
            stdXmlDoc.LoadXml(getStr);
            List<EntOfsmallcard> list = new List<EntOfsmallcard>();
            XmlNodeList xl = stdXmlDoc.SelectNodes("/cardinfo/ret_cardinfos/card");
            foreach (XmlNode nd in xl)
            {
                EntOfsmallcard model = new EntOfsmallcard();
                model.Cardid = nd.SelectSingleNode("cardid").InnerText;
                model.Cardname = nd.SelectSingleNode("cardname").InnerText;
                model.Classid = nd.SelectSingleNode("classid").InnerText;
                // The free-text fields (compty, detail, serviceNum, usemethod) arrive GB2312
                // URL-encoded and are decoded; ids and names are stored as received.
                model.Compty = UrlDecode(nd.SelectSingleNode("compty").InnerText);
                model.DetailContent = UrlDecode(nd.SelectSingleNode("detail").InnerText);
                model.Fullcostsite = nd.SelectSingleNode("fullcostsite").InnerText;
                model.Proare = nd.SelectSingleNode("proare").InnerText;
                model.ServiceNum = UrlDecode(nd.SelectSingleNode("serviceNum").InnerText);
                model.Usecity = nd.SelectSingleNode("usecity").InnerText;
                model.Usemethod = UrlDecode(nd.SelectSingleNode("usemethod").InnerText);
                // The category name is not in the reply, so the caller's value is copied onto
                // every entity.
                model.Classname = classname;
                list.Add(model);
            }

            return list;
        }

        /// <summary>
        /// 下载子类卡信息
        /// </summary>
        /// <param name="cardid">子类编号</param>
        /// <param name="parentcardname">子类名称</param>
        /// <returns></returns>
        public List<EntOfDetileCardInfo> DownDetialSmallCard(string cardid, string parentcardname)
        {

            string url = "http://esales1.ofcard.com:8088/querycardinfo.do?userid=" + OfUserName + "&userpws=" + OfPassWord +
                       "&cardid=" + cardid + "&version=4.0";

            string poststr = url;
            string getStr = Util.GetPost(poststr);

            XmlDocument stdXmlDoc = new XmlDocument();
            stdXmlDoc.LoadXml(getStr);
            List<EntOfDetileCardInfo> list = new List<EntOfDetileCardInfo>();
            XmlNodeList xl = stdXmlDoc.SelectNodes("/cardinfo/ret_cardinfos/card");
            foreach (XmlNode nd in xl)
            {
                EntOfDetileCardInfo model = new EntOfDetileCardInfo();
                // Numeric fields are converted with the current culture; an empty or non-numeric
                // value throws FormatException, and none of the list is returned.
                model.Amounts = nd.SelectSingleNode("amounts").InnerText;
                model.Caption = UrlDecode(nd.SelectSingleNode("caption").InnerText);
                model.Cardid = nd.SelectSingleNode("cardid").InnerText;
                model.Cardname = nd.SelectSingleNode("cardname").InnerText;
                model.Classtype = Convert.ToInt32(nd.SelectSingleNode("classtype").InnerText);
                model.Fullcostsite = nd.SelectSingleNode("fullcostsite").InnerText;
                model.Innum = Convert.ToInt32(nd.SelectSingleNode("innum").InnerText);
                model.Inprice = Convert.ToDecimal(nd.SelectSingleNode("inprice").InnerText);
                model.Lastreftime = nd.SelectSingleNode("lastreftime").InnerText;
                model.Memberprice = Convert.ToDecimal(nd.SelectSingleNode("memberprice").InnerText);
                model.Othername = nd.SelectSingleNode("othername").InnerText;
                model.Pervalue = Convert.ToDecimal(nd.SelectSingleNode("pervalue").InnerText);
                model.Subclassid = nd.SelectSingleNode("subclassid").InnerText; ;
                model.Sysdd1price = Convert.ToDecimal(nd.SelectSingleNode("sysdd1price").InnerText);
                model.Sysdd2price = Convert.ToDecimal(nd.SelectSingleNode("sysdd2price").InnerText);
                model.Sysddprice = Convert.ToDecimal(nd.SelectSingleNode("sysddprice").InnerText);
                // Parent id and name come from the arguments and link each detail row to the
                // subcategory it was queried for.
                model.Parentcardid = cardid;
                model.Parentcardname = parentcardname;
                list.Add(model);
            }

            return list;

        }

        /// <summary>
        /// 获取游戏充值游戏区服务器
        /// </summary>
        /// <returns></returns>
        public List<EntGameServer> DownGameServer(string gameid, string gamename)
        {

            // gamename and gameid are placed in the URL without encoding.
            string url = "http://esales1.ofcard.com:8088/getareaserver.do?gamename=" + gamename + "&gameid=" + gameid;

            string poststr = url;

            string getStr = Util.GetPost(poststr);
            // An empty result is recognised only by an exact match with this empty ROWDATA
            // document, and that case returns null. An empty reply written any other way reaches
            // the loop and returns an empty list.
            if (getStr != "<?xml version='1.0' encoding='gb2312'?><ROWDATA></ROWDATA>")
            {
                XmlDocument stdXmlDoc = new XmlDocument();
                stdXmlDoc.LoadXml(getStr);
                List<EntGameServer> list = new List<EntGameServer>();
                XmlNodeList xl = stdXmlDoc.SelectNodes("/ROWDATA/ROW");
                foreach (XmlNode nd in xl)
                {
                    EntGameServer model = new EntGameServer();

                    model.AREA = nd.SelectSingleNode("AREA").InnerText;
                    model.GAMEID = nd.SelectSingleNode("GAMEID").InnerText;
                    model.GAMENAME = nd.SelectSingleNode("GAMENAME").InnerText;
                    model.SERVER = nd.SelectSingleNode("SERVER").InnerText;
                    model.SX = Convert.ToDouble(nd.SelectSingleNode("SX").InnerText);

                    list.Add(model);

                }
                return list;
            }
            else
            {
                return null;
            }

        }

        /// <summary>
        /// 游戏账号充值函数
        /// </summary>
        /// <param name="cardid">小类卡编号，查询小类卡接口返回的cardid，如果输入错误将无法匹配商品而导致充值失败</param>
        /// <param name="cardnum">充值数量</param>
        /// <param name="orderid">订单主编号</param>
        /// <param name="game_userid">游戏玩家的帐号，如果输入错误可能会导致充值成功后无法到账。</param>
        /// <returns></returns>
        public string SumbitGameOrder(string cardid, int cardnum, string orderid, string game_userid,
            string game_area, string game_server)
        {
           
            //“密钥明文”可以作为参数传进来
            string sporder_time = DateTime.Now.ToString("yyyyMMddHHmmss", System.Globalization.DateTimeFormatInfo.InvariantInfo);
            // The signature joins userid, hashed password, cardid, cardnum, order id, order time
            // and the trimmed account, area and server with no separators, then appends KeyStr and
            // upper-cases the MD5 hex. Example: with cardid C and cardnum 2, the text contains
            // 'C2' directly followed by the order id.
            string md5_str = Encryption.md5(OfUserName + OfPassWord + cardid + cardnum + orderid + sporder_time + game_userid.Trim()
                + game_area.Trim() + game_server.Trim()+ConfigurationManager.AppSettings["KeyStr"].ToString()).ToUpper();
            
            // Account, area and server are trimmed and GB2312-encoded here but signed in plain
            // trimmed form; sporder_time is the same value used in the signature.
            string url = "http://esales1.ofcard.com:8088/onlineorder.do?userid=" + OfUserName + "&userpws=" + OfPassWord + "&cardid=" + cardid + "&cardnum=" + cardnum +
                        "&sporder_id=" + orderid + "&sporder_time=" + sporder_time + "&game_userid=" + HttpUtility.UrlEncode(game_userid.Trim(), System.Text.Encoding.GetEncoding("GB2312")) + "&game_area=" + HttpUtility.UrlEncode(game_area.Trim(), System.Text.Encoding.GetEncoding("GB2312")) + "&game_srv=" + HttpUtility.UrlEncode(game_server.Trim(), System.Text.Encoding.GetEncoding("GB2312")) +
                        "&md5_str=" + md5_str + "&version=4.0";//客户发送包的URL地址，如果是系统卡的话，中间参数可以为空

            string poststr = url;
            string getStr = Util.GetPost(poststr);
             XmlDocument stdXmlDoc = new XmlDocument();
            // Only the retcode text is returned; a reply without /orderinfo/retcode makes
            // InnerText throw.
            stdXmlDoc.LoadXml(getStr);

            //返回0000000000 ,orderid | 返回1000000001 | 返回1000000002 | 返回1000000005 | 返回1000000006 | 返回1000000007 | 返回1000000008 | 返回1000000014
            return stdXmlDoc.SelectSingleNode("/orderinfo/retcode").InnerText;
             
            
        }

        /// <summary>
        /// 点卡订单查询
        /// </summary>
        public string FetchCardOrder(string cardid, int cardnum, string orderid)
        {
           
            //“密钥明文”可以作为参数传进来
            string sporder_time = DateTime.Now.ToString("yyyyMMddHHmmss", System.Globalization.DateTimeFormatInfo.InvariantInfo);
            // Uses the same signing recipe as SumbitGameOrder, without the account, area and
            // server fields.
            string md5_str = Encryption.md5(OfUserName + OfPassWord + cardid + cardnum + orderid + sporder_time + ConfigurationManager.AppSettings["KeyStr"].ToString()).ToUpper();

            string url = "http://esales1.ofcard.com:8088/onlineorder.do?userid=" + OfUserName + "&userpws=" + OfPassWord + "&cardid=" + cardid + "&cardnum=" + cardnum + "&sporder_id=" + orderid + "&sporder_time=" + sporder_time + "&md5_str=" + md5_str + "&version=4.0";//客户发送包的URL地址，如果是系统卡的话，中间参数可以为空

            string poststr = url;
            string getStr = Util.GetPost(poststr);
            //返回0000000000,1000000001,1000000002,1000000005,1000000006,1000000007,1000000008,1000000014
            XmlDocument stdXmlDoc = new XmlDocument();
            stdXmlDoc.LoadXml(getStr);
            // Builds 'cardno,cardpws,expiretime' triples joined by '|'. The separator is added
            // before cardno is checked, so cards A, empty, B give 'A,p,e||B,p,e', while empty
            // cards before the first real one add nothing. No cards gives an empty string.
            XmlNodeList xl = stdXmlDoc.SelectNodes("/cards/card");
            string cardno = "";
            foreach (XmlNode nd in xl)
            {
                if (cardno != "")
                {
                    cardno += "|";
                }

                if (nd.SelectSingleNode("cardno").InnerText != "")
                {
                    cardno += nd.SelectSingleNode("cardno").InnerText + "," + nd.SelectSingleNode("cardpws").InnerText + "," + nd.SelectSingleNode("expiretime").InnerText; ;
                }
               
            }
            return cardno;
          
        }    
        #region 编码转换
        /// <summary>
        /// 字符串解析编码
        /// </summary>
        /// <param name="str">字符串</param>
        /// <returns></returns>
        private string UrlDecode(string str)
        {
            // Decodes percent escapes as GB2312 bytes.
            return HttpUtility.UrlDecode(str, System.Text.Encoding.GetEncoding("GB2312"));

        }
        #endregion
    }

}
