/*
 * Talks to one remote partner service over HTTP using settings read from appSettings.
 * DownGameRegion and DownGameServer refresh a local XML file, then read it twice and flatten both
 * levels into one entity list. The first read goes through XPath to count each parent's children,
 * and the second goes through a DataSet to get the values. These two methods share the instance's
 * XPath fields, so concurrent calls on one instance overwrite each other's navigator. The other
 * methods build a query string with agent_id and a yyyyMMddHHmmss timestamp, sign it as the
 * lower-case MD5 of the query, '|||' and a key, and send it through Util.GetPost. A missing
 * setting makes field initialisation throw when the class is constructed.
 */
using System;
using System.Text;
using System.Web;
using System.Xml;
using System.Configuration;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Web.Security;
using System.Data;
using garsavan.Utility;
using garsavan.Entity;

namespace garsavan.InterFaceBLL
{
    public class JunWangInterface
    {
        private const string VERSION = "3.5";
        // 平台帐号
        private string UserName = ConfigurationManager.AppSettings["JunWangUserName"].ToString();
        // 平台密钥（请妥善保管密钥，切勿泄密。）
        private string PassWord = ConfigurationManager.AppSettings["JunWangKey"].ToString();
        //游戏区库XML地址
        private string GameRegionURL = ConfigurationManager.AppSettings["JunWangGameRegion"].ToString();
        //游戏服务器XML地址
        private string GameServerURL = ConfigurationManager.AppSettings["JunWangGameServer"].ToString();
        //军网接口请求地址
        private string JunWangURL = ConfigurationManager.AppSettings["JunWangURL"].ToString();
        //军网下载同步文件路径
        private string DownPath = ConfigurationManager.AppSettings["JunWangDownPath"].ToString();
        private XmlDocument XmlDoc = new XmlDocument();
        //XPath文档
        private XPathDocument XPathDoc;
        /// <summary>
        /// Created from the document node, so the absolute XPath strings built in the download
        /// methods resolve from the top of the file.
        /// </summary>
        private XPathNavigator nav;
        private XPathExpression expr;
        /// <summary>
        ///获取查询数据库游戏区接口
        /// </summary>
        public List<EntJGameRegion> DownGameRegion()
        {
            // DownPath is joined to the file name by plain concatenation, so it must end with a
            // path separator for XMLFile to name the file inside that folder.
            string XMLFile = this.DownPath + "GameRegion.xml";
            // The local copy is refreshed before anything is parsed, and both reads below use the
            // refreshed file.
            Util.DownAutoUpdateFile(GameRegionURL, this.DownPath, "GameRegion.xml");
               

            List<EntJGameRegion> list = new List<EntJGameRegion>();
            this.XPathDoc = new XPathDocument(XMLFile);
            if (XPathDoc != null)
            {
                DataSet ds = new DataSet();
                nav = XPathDoc.CreateNavigator();
                string sXPath = "";
                int index = 0;

                // The code relies on DataSet inference giving Tables[0] one row per
                // GameRegionInfo, with CategoryCode in column 1 and CategoryName in column 2. It
                // also relies on Tables[1] holding every region child of every category in
                // document order, with id, name, value and order in columns 0 to 3.
                ds.ReadXml(XMLFile);
                // Tables[1] is not filtered by category; index walks it in step with the XPath
                // children. Example: if the first category has 3 children and the second has 2,
                // rows 0 to 2 go to the first and rows 3 and 4 to the second. The XPath child
                // count and the table order must therefore agree.
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    EntJGameRegion model = new EntJGameRegion();
                    // Only the first GameRegionInfo whose CategoryCode attribute equals this row's
                    // code is used; its children are only counted, and their values come from
                    // Tables[1].
                    sXPath = string.Format("/GameRegion/GameRegionInfo[@CategoryCode='{0}']", dr[1].ToString());
                    expr = nav.Compile(sXPath);
                    XPathNavigator node1 = nav.SelectSingleNode(expr);

                    // The first child is mapped unconditionally, so each category yields at least
                    // one entity, and MoveToNext then adds one entity per following sibling. Every
                    // entity repeats its category's code and name, which flattens the two levels
                    // into one list.
                    node1.MoveToFirstChild(); // and now, we go to the first child
                    {
                        model.CategoryCode = dr[1].ToString(); 
                        model.CategoryName = dr[2].ToString();
                        
                        model.RegionID = ds.Tables[1].Rows[index][0].ToString();
                        model.RegionName = ds.Tables[1].Rows[index][1].ToString();
                        model.RegionValue = ds.Tables[1].Rows[index][2].ToString();
                        model.List_Order = ds.Tables[1].Rows[index][3].ToString();
                        list.Add(model);
                        index = index + 1;

                        while (node1.MoveToNext()) //here, we move to all the other childs.
                        {
                            EntJGameRegion subModel = new EntJGameRegion();
                            subModel.CategoryCode = dr[1].ToString();
                            subModel.CategoryName = dr[2].ToString();

                            subModel.RegionID = ds.Tables[1].Rows[index][0].ToString();
                            subModel.RegionName = ds.Tables[1].Rows[index][1].ToString();
                            subModel.RegionValue = ds.Tables[1].Rows[index][2].ToString();
                            subModel.List_Order = ds.Tables[1].Rows[index][3].ToString();
                            list.Add(subModel);
                            index = index + 1;
                        }
                    }
                }
            }
            return list;


        }

        /// <summary>
        ///获取查询数据库游戏服务器接口 
        /// </summary>
        public List<EntJGameServer> DownGameServer()
        {
            // Uses the same two-read scheme as DownGameRegion. GameServerInfo rows are keyed by
            // RegionID in column 1 of Tables[0], and server rows (id, name, value, order) are read
            // from Tables[1] by a running index.
            string XMLFile = this.DownPath + "GameServer.xml";
            Util.DownAutoUpdateFile(GameServerURL, this.DownPath, "GameServer.xml");

            List<EntJGameServer> list = new List<EntJGameServer>();
            this.XPathDoc = new XPathDocument(XMLFile);
            if (XPathDoc != null)
            {
                DataSet ds = new DataSet();
                nav = XPathDoc.CreateNavigator();
                string sXPath = "";
                int index = 0;
                ds.ReadXml(XMLFile);
                // index is declared outside this loop and is never reset, so server rows keep
                // advancing across regions.
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    EntJGameServer model = new EntJGameServer();
                    sXPath = string.Format("/GameServer/GameServerInfo[@RegionID='{0}']", dr[1].ToString());
                    expr = nav.Compile(sXPath);
                    XPathNavigator node1 = nav.SelectSingleNode(expr);
                    node1.MoveToFirstChild(); // and now, we go to the first child
                    {
                        // Each server entity carries its parent region id, which is the only link
                        // back to its region once the list is flat.
                        model.RegionID = dr[1].ToString(); 
                        model.ServerID = ds.Tables[1].Rows[index][0].ToString();
                        model.ServerName = ds.Tables[1].Rows[index][1].ToString();
                        model.ServerValue = ds.Tables[1].Rows[index][2].ToString();
                        model.List_Order = ds.Tables[1].Rows[index][3].ToString();
                        list.Add(model);
                        index = index + 1;

                        while (node1.MoveToNext()) //here, we move to all the other childs.
                        {
                            EntJGameServer subModel = new EntJGameServer();

                            subModel.RegionID = dr[1].ToString();
                            subModel.ServerID = ds.Tables[1].Rows[index][0].ToString();
                            subModel.ServerName = ds.Tables[1].Rows[index][1].ToString();
                            subModel.ServerValue = ds.Tables[1].Rows[index][2].ToString();
                            subModel.List_Order = ds.Tables[1].Rows[index][3].ToString();
                            list.Add(subModel);
                            index = index + 1;
                        }
                    }
                }
            }
            return list;

        }
        /// <summary>
        ///获取商品接口
        /// </summary>
        /// <param name="user_type">0:全部商品列表 1:游戏类商品 2:点卡类商品</param>
        /// <returns></returns>
        public DataTable DownProduct(string user_type)
        {

            //1.获取system表及tables表支持session及time_stamp和product,price等信息       
            DataSet ds = new DataSet();
            //查询订单数据表
            DataTable dt = null;


            //生成URL
            string sUrl = "agent_id=" + this.UserName + "&use_type=" + user_type + "&time_stamp=" +
            System.DateTime.Now.ToString("yyyyMMddHHmmss", System.Globalization.DateTimeFormatInfo.InvariantInfo);

            //签名串, 必需经过md5加密 
            string sSign = Encryption.md5(sUrl + "|||" + this.PassWord).ToLower();
            //完整URL
            string sPostUrl = JunWangURL + "Service/Common/ProductListService.aspx?" + sUrl + "&sign=" + sSign;

            //标准CB-XML流输出
            string sPostData = Util.GetPost(sPostUrl);
            //得到XMLa文档
            XmlDocument stdXmlDoc = new XmlDocument();
            // The request above is signed as the MD5 of the query, '|||' and the key, lower-cased;
            // for agent A, use_type 1 and timestamp T the signed text is
            // 'agent_id=A&use_type=1&time_stamp=T|||K'. LoadXml throws if the reply is not
            // well-formed XML.
            stdXmlDoc.LoadXml(sPostData);
            //保存xml文档
            string saveFilename = this.DownPath + "Product.xml";
            // The reply is saved as Product.xml, overwriting any earlier copy, and read back from
            // disk so DataSet.ReadXml can infer tables from it.
            stdXmlDoc.Save(saveFilename);
            //保存支持session项
            ds.ReadXml(saveFilename);
            // The product table is taken by position; a reply that infers fewer than two tables
            // returns null, not an empty table.
            if (ds.Tables.Count > 1)
            {
                dt = ds.Tables[1];
            }

            return dt;


        }

        /// <summary>
        /// 充值业务
        /// </summary>
        /// <param name="bill_id">客户商户订单编号</param>
        /// <param name="supply_type">供应商类型 0:数量 1:面值</param>
        /// <param name="supply_id">供应商编号</param>
        /// <param name="product_code">商品编码</param>
        /// <param name="product_num">商品数量</param>
        /// <param name="region_id">游戏区库ID</param>
        /// <param name="server_id">服务器ID</param>
        /// <param name="charge_account">充值账号</param>
        /// <returns>XML文件解析</returns>
        public string SumbitGameOrder(string bill_id, int supply_type, string supply_id, string product_code,
            int product_num,string region_id,string server_id,string charge_account, string charge_amt)
        {
            string sUrl = "";
            // One template serves both the sent query and the signed text; bill_time and
            // time_stamp both receive the single sTime value, so they are always equal.
            sUrl = "agent_id={0}&bill_id={1}&bill_time={2}&supply_type={3}&supply_id={4}&product_code={5}&product_num={6}" +
                    "&region_id={7}&server_id={8}&charge_account={9}&time_stamp={10}"; ;

            string sTime = System.DateTime.Now.ToString("yyyyMMddHHmmss", System.Globalization.DateTimeFormatInfo.InvariantInfo); 
            // The sent query GB2312-encodes region, server and account, so an account with Chinese
            // characters travels percent-encoded.
            string sQuery = string.Format(sUrl, this.UserName, bill_id, sTime, supply_type, supply_id, product_code, product_num,
                this.UrlEncode(region_id), this.UrlEncode(server_id), this.UrlEncode(charge_account), sTime);
            // The signed text keeps region, server and account unencoded, so the signature covers
            // the plain values rather than their encoded form.
            sUrl = string.Format(sUrl, this.UserName, bill_id, sTime, supply_type, supply_id, product_code, product_num,
                region_id, server_id, charge_account, sTime);

            //签名串, 必需经过md5加密 
            string sSign = MD5Encrypt(sUrl + "|||" + this.PassWord).ToLower();
            //完整URL
            string sPostUrl = JunWangURL + "Service/Charge/Submit.aspx?" + sQuery + "&sign=" + sSign;
            //标准CB-XML流输出
            string sPostData = Util.GetPost(sPostUrl).Trim();
                       
            // The trimmed reply is returned unparsed.
            return sPostData;

        }
        /// <summary>
        /// 点卡充值
        /// </summary>
        /// <param name="bill_id">客户商户订单编号</param>
        /// <param name="supply_type">供应商类型 0:数量 1:面值</param>
        /// <param name="supply_id">供应商编号</param>
        /// <param name="product_code">商品编码</param>
        /// <param name="product_num">商品数量</param>
        /// <returns></returns>
        public string FetchCardOrder(string bill_id, int supply_type, int supply_id, string product_code,
            int product_num)
        {
            string sUrl = "";
            sUrl += "agent_id=" + UserName;
            sUrl += "&bill_id=" + bill_id;
            // bill_time and time_stamp come from two separate DateTime.Now calls, so across a
            // second boundary they can differ by one second.
            sUrl += "&bill_time=" + System.DateTime.Now.ToString("yyyyMMddHHmmss", System.Globalization.DateTimeFormatInfo.InvariantInfo);
            sUrl += "&supply_type=" + supply_type;
            sUrl += "&supply_id=" + supply_id;
            sUrl += "&product_code=" + product_code;
            sUrl += "&product_num=" + product_num;
            sUrl += "&time_stamp=" + System.DateTime.Now.ToString("yyyyMMddHHmmss", System.Globalization.DateTimeFormatInfo.InvariantInfo);
            string sPwStr = "YOUR_FETCH_KEY";    //密钥随时变进行修改所以不读取配置
            // Uses the same 'query|||key' lower-case MD5 recipe as the other requests, but with
            // the literal key above instead of PassWord.
            string sSign = MD5Encrypt(sUrl + "|||" + sPwStr).ToLower();

            sUrl = sUrl + "&sign=" + sSign;
            //完整URL
            string sPostUrl = JunWangURL + "Service/Fetch/Submit.aspx?" + sUrl;
            //标准CB-XML流输出
            string sPostData = Util.GetPost(UrlDecode(sPostUrl)).Trim();
           
            return sPostData;
        }  

        /// <summary>
        /// MD5加密操作
        /// </summary>
        /// <param name="inputString">字符串</param>
        /// <returns></returns>
        public static string MD5Encrypt(string inputString)
        {
            // HashPasswordForStoringInConfigFile returns upper-case hex, which is why both callers
            // in this class lower-case the result before using it as sign.
            return FormsAuthentication.HashPasswordForStoringInConfigFile(inputString, "MD5");
        }

        
        /// <summary>
        /// 充值订单状态查询
        /// </summary>
        /// <param name="bill_id">客户商户订单编号</param>
        /// <returns></returns>
        public string QueryGameOrder(string bill_id)
        {
            string sUrl = JunWangURL + "Service/Charge/Query.aspx?";
            string sPostData = "";
            // The signed text is exactly the query that is sent: for bill B it is the MD5 of
            // 'agent_id=A&bill_id=B&time_stamp=T|||K', and sign is then appended as the last
            // parameter.
            sPostData = "agent_id=" + this.UserName + "&bill_id=" + bill_id
                + "&time_stamp=" + System.DateTime.Now.ToString("yyyyMMddHHmmss", System.Globalization.DateTimeFormatInfo.InvariantInfo);

            string sSign = Encryption.md5(sPostData + "|||" + this.PassWord).ToLower();
            sPostData = sPostData + "&sign=" + sSign;
            sUrl += sPostData;
            // The whole URL goes through UrlDecode before sending, as in FetchCardOrder, and the
            // trimmed reply is returned as is.
            sPostData= Util.GetPost(this.UrlDecode(sUrl)).Trim();
            
            return sPostData;

        }

        /// <summary>
        /// 点卡订单状态查询
        /// </summary>
        /// <param name="bill_id">客户商户订单编号</param>
        /// <returns></returns>
        public string QueryCardOrder(string bill_id)
        {
            string sUrl = JunWangURL + "Service/Fetch/Query.aspx?";
            string sPostData = "";
            // Built identically to QueryGameOrder; only the query endpoint differs.
            sPostData = "agent_id=" + this.UserName + "&bill_id=" + bill_id
                + "&time_stamp=" + System.DateTime.Now.ToString("yyyyMMddHHmmss", System.Globalization.DateTimeFormatInfo.InvariantInfo);

            string sSign = Encryption.md5(sPostData + "|||" + this.PassWord).ToLower();
            sPostData = sPostData + "&sign=" + sSign;
            sUrl += sPostData;
            sPostData = Util.GetPost(this.UrlDecode(sUrl)).Trim();

            return sPostData; 

        }

        #region 编码转换
        /// <summary>
        /// 字符串解析编码
        /// </summary>
        /// <param name="str">字符串</param>
        /// <returns></returns>
        private string UrlDecode(string str)
        {
            // Percent escapes are read as GB2312 bytes, so a two-byte escape pair decodes to one
            // character.
            return HttpUtility.UrlDecode(str, System.Text.Encoding.GetEncoding("GB2312"));

        }

        private string UrlEncode(string str)
        {
            // Encodes into GB2312 bytes; SumbitGameOrder uses it for the region, server and
            // account values it sends.
            return HttpUtility.UrlEncode(str, System.Text.Encoding.GetEncoding("GB2312"));
        }
        #endregion
       
    }
   
}
