/*
 * Talks to a remote recharge service over HTTP GET with signed query strings and reads its XML
 * replies. GyProductDown fetches the product catalogue and turns each products element into an
 * EntYbProduct. GaoYangMobile places a phone top-up order and returns the raw result code, and
 * GetGaoYangOrderState queries an order and maps its result code to a status message. Each method
 * builds its query from the agent id and merchant key in AppSettings, appends an MD5 digest of
 * that query as verifystring, and keeps no state between calls.
 */
using garsavan.Entity;
using garsavan.Utility;
using System;
using System.IO;
using System.Net;
using System.Web;
using System.Text;
using System.Xml;
using System.Configuration;
using System.Collections.Generic;

namespace garsavan.InterFaceBLL
{

    public class GaoYangInterface
    {
        /// <summary>
        /// 捷迅商品下载 成功返回商品
        /// </summary>
        /// <returns></returns>
        public List<EntYbProduct> GyProductDown()
        {
            List<EntYbProduct> listProducts = new List<EntYbProduct>();

            string loginUrl = "http://huafei.19pay.cn/directProduct.do";
            string agentId = ConfigurationManager.AppSettings["JieXunUserName"].ToString().Trim();
            string source = "esales";
            string merchantkey = ConfigurationManager.AppSettings["JieXunKey"].ToString().Trim();
            // The digest covers exactly this string, so any change to field order, spelling or
            // values changes the verifystring computed next.
            string param = "agentid=" + agentId + "&source=" + source + "&merchantKey=" + merchantkey;
            string code = Encryption.md5(param.Trim());
            string requestUrl = loginUrl + "?" + param + "&verifystring=" + code;
            string _strXmlTxt = "";
            // Any network or HTTP failure while fetching returns an empty list rather than
            // throwing.
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(requestUrl);
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                StreamReader myStreamRead = new StreamReader(response.GetResponseStream());
                _strXmlTxt = myStreamRead.ReadToEnd();

            }
            catch
            {
                return listProducts;
            }
            EntYbProduct _entproduct = new EntYbProduct();

            // Parsing sits outside the try, so malformed XML, or a non-numeric prodContent or
            // prodPrice further down, throws to the caller instead of returning a partial list.
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(_strXmlTxt);
            // Each /allproducts/products element is one product; its children carry name/value
            // attribute pairs, both URL-decoded as UTF-8 before use, and a child lacking either
            // attribute throws a NullReferenceException.
            XmlNodeList nodeS = doc.SelectNodes("/allproducts/products");
            for (int i = 0; i < nodeS.Count; i++)//商品节点
            {
                XmlNode txtNode = nodeS[i];
                XmlNodeList txtNodeS = txtNode.ChildNodes;
                EntYbProduct _product = new EntYbProduct();
                for (int j = 0; j < txtNodeS.Count; j++)//子节点
                {
                    XmlNode _node = txtNodeS[j];//取得子节点
                    string _name = UrlDecode(_node.Attributes["name"].Value);
                    string _value = UrlDecode(_node.Attributes["value"].Value);
                    // Names outside these six cases are ignored, and a product missing one of them
                    // keeps that property at its default.
                    switch (_name)
                    {
                        case "prodId"://商品编号
                            _product.ProductId = _value;
                            break;
                        case "prodContent"://面值
                            _product.Cost = Convert.ToDouble(_value);
                            break;
                        case "prodPrice"://买入价
                            _product.BuyPrice = Convert.ToDouble(_value);
                            // The buy price also seeds both discount costs, e.g. prodPrice 49.5
                            // sets BuyPrice, DiamondDisCountCost and PopulaceDisCountCost all to
                            // 49.5.
                            _product.DiamondDisCountCost = Convert.ToDouble(_value);
                            _product.PopulaceDisCountCost = Convert.ToDouble(_value);
                            break;
                        case "prodIsptype"://运营商名
                            _product.OperatorName = _value;
                            break;
                        case "prodProvinceid"://区域名
                            _product.Area = _value;
                            break;
                        case "prodType":
                            _product.TypeName = _value;
                            break;
                    }
                }
                // Every downloaded product starts with OnLine = 0 and is tagged with this
                // interface name.
                _product.OnLine = 0;
                _product.InterfaceName = "捷迅";
                listProducts.Add(_product);

            }
            return listProducts;
        }
        /// <summary>
        /// UrlDecode编码转换
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private string UrlDecode(string value)
        {
            // Turns %XX escapes and '+' back into characters, e.g. 'a%20b+c' becomes 'a b c'.
            return HttpUtility.UrlDecode(value, Encoding.GetEncoding("UTF-8"));
        }
        /// <summary>
        /// 高阳系统直连手机充值方法
        /// </summary>
        /// <param name="productid">商品id 通过查询全网商品方法获得</param>
        /// <param name="orderid">订单号需唯一</param>
        /// <param name="mobinum">充值手机号码</param>
        /// <returns>"error":充值异常 :返回resultno值1为处理中 2为成功 3为失败</returns>
        public string GaoYangMobile(string productid, string orderid, string mobinum)
        {
            try
            {
                string loginUrl = "http://hfjk.19e.cn/directFill.do";
                string agentId = ConfigurationManager.AppSettings["JieXunUserName"].ToString();
                // backurl and mark are sent empty but still sit in the signed string, so removing
                // them would change the digest.
                string backurl = "";
                string returntype = "2";
                string mobilenum = mobinum;
                string source = "esales";
                string mark = "";
                string param = "prodid=" + productid + "&agentid=" + agentId + "&backurl=" + backurl 
                    + "&returntype=" + returntype + "&orderid=" + orderid + "&mobilenum=" 
                    + mobilenum + "&source=" + source + "&mark=" + mark + "&merchantKey=" + ConfigurationManager.AppSettings["JieXunKey"].ToString();
                string code = Encryption.md5(param);
                string requestUrl = (loginUrl + "?" + param + "&verifystring=" + code);
                // A reply without a resultno item makes SelectSingleNode return null and the
                // dereference throw, which the catch turns into "error" just like network or parse
                // failures.
                string _strXmlTxt = Util.GetPost(requestUrl);
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(_strXmlTxt);
                string resultno = doc.SelectSingleNode("/fill/items/item[@name=\"resultno\"]").Attributes["value"].Value;
                return resultno;
            }
            catch (Exception)
            {
                return "error";
            }
        }
        /// <summary>
        /// 获取高阳话费交易状态
        /// </summary>
        /// <param name="orderid"></param>
        /// <returns></returns>
        public string GetGaoYangOrderState(string orderid)
        {
            string agentId = ConfigurationManager.AppSettings["JieXunUserName"].ToString();
            string backurl = "";
            string returntype = "2";
            string source = "esales";
            string merchantkey = ConfigurationManager.AppSettings["JieXunKey"].ToString();
            // Same signing scheme as the order call, minus prodid, mobilenum and mark; nothing
            // here catches exceptions, so network, parse or missing-node failures reach the
            // caller.
            string param2 = "agentid=" + agentId
                + "&backurl=" + backurl + "&returntype=" + returntype + "&orderid="
                + orderid + "&source=" + source + "&merchantKey=" + merchantkey;
            string code2 = Encryption.md5(param2);
            string url2 = "http://hfjk.19e.cn/directSearch.do?" + param2 + "&verifystring=" + code2;
            string _strXmlTxt = Util.GetPost(url2);
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(_strXmlTxt);
            string resultno = doc.SelectSingleNode("/fill/items/item[@name=\"resultno\"]").Attributes["value"].Value;
            string state="";
            // Codes other than 1, 2, 4 and 1009, for instance 3, fall to the default message.
            switch (resultno)
            {
                case "1":
                    state = "该订单充值中!";
                    break;
                case "2":
                    state = "该订单已成功";
                    break;
                case "4":
                    state = "该订单已退款!";
                    break;
                case "1009":
                    state = "该订单不存在!";
                    break;
                default:
                    state = "该订单无状态!";
                    break;
            }
            return state;
        }
    }
}
