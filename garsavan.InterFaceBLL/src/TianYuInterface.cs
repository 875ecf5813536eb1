/*
 * Downloads a product catalogue to a local XML file and uses it to place and look up phone top-up
 * orders on a remote service. Constructing the class downloads the file and loads it into static
 * XPath fields, so the constructor must finish before ChargeOrder runs, and each new instance
 * replaces the catalogue every instance sees. ChargeOrder finds the product id by face value, area
 * and operator, formats landline numbers, then signs and sends the order; FindOrder signs and
 * sends a status query. Signatures are MD5 over the query plus ip and merchant key, which
 * themselves stay out of the URL.
 */
using garsavan.Utility;
using System;
using System.Xml.XPath;
using System.Data;
using System.Web.Security;
using System.Configuration;

namespace garsavan.InterFaceBLL
{
    public class TianYuInterface
    {
        /// <summary>
        /// Static, so shared by all instances: the constructor sets doc and nav, and ChargeOrder
        /// reuses expr and ni on each call.
        /// </summary>
        private static XPathDocument doc;
        private static XPathNavigator nav;
        private static XPathExpression expr;
        private static XPathNodeIterator ni;
        /// <summary>
        /// These initialisers run before the constructor body, so a missing AppSettings key throws
        /// on construction before any download starts.
        /// </summary>
        private string UserName = ConfigurationManager.AppSettings["TianYuName"].ToString();
        private string PassWord = ConfigurationManager.AppSettings["TianYuKey"].ToString();
        private string DownPath = ConfigurationManager.AppSettings["TianYuPath"].ToString();
        private string TianYuURL = ConfigurationManager.AppSettings["TianYuURL"].ToString();
        private string LoginIp = ConfigurationManager.AppSettings["LoginIp"].ToString();
        public TianYuInterface()
        {
            DownFile();//下载最新商品文件
            doc = new XPathDocument(DownPath + "TianYuProduct.xml");
            nav = doc.CreateNavigator();
        }
        /// <summary>
        /// 根据运营商代号返运营商名字
        /// </summary>
        /// <param name="operators"></param>
        /// <returns></returns>
        private static string ConvertOperatorId(int operators)
        {
            string op = "移动";
            switch (operators)
            {
                case 0:
                    op = "移动";
                    break;
                case 1:
                    op = "电信";
                    break;
                case 2:
                    op = "联通";
                    break;
                default:
                    break;
            }
            return op;
        }

        /// <summary>
        /// Inverse of ConvertOperatorId, returning the code as text; unknown names likewise fall
        /// back to "0".
        /// </summary>
        private static string ConvertOperator(string operators)
        {
            string op = "0";
            switch (operators)
            {
                case "移动":
                    op = "0";
                    break;
                case "电信":
                    op = "1";
                    break;
                case "联通":
                    op = "2";
                    break;
                default:
                    break;
            }
            return op;
        }
        /// <summary>
        /// 下载天宇产品xml
        /// </summary>
        /// <returns></returns>
        public bool DownFile()
        {
            string url = "";
            string sign = "";
            // The signed text is agentid=...&ip=...&merchantKey=..., but the URL carries only
            // agentid and the lowercase digest.
            sign += "agentid=";
            sign += UserName;
            sign += "&ip=";
            sign += LoginIp;
            sign += "&merchantKey=";
            sign += PassWord;

            url = "agentid=" + UserName;
            string verifystring = MD5Encrypt(sign).ToLower();
            url += "&verifystring=";
            sign = url + verifystring;
            Util.DownAutoUpdateFile(TianYuURL + "webdownprod/?" + sign, DownPath, "TianYuProduct.xml");
            // Returns true whatever the download outcome, since nothing is checked here.
            return true;
        }
        /// <summary>
        /// 天宇下单
        /// </summary>
        /// <param name="orderId"></param>
        /// <param name="fullCost"></param>
        /// <param name="area"></param>
        /// <param name="chargeNum"></param>
        /// <param name="operatorId"></param>
        /// <returns></returns>
        public string ChargeOrder(string orderId, string fullCost, string area, string chargeNum, int operatorId)
        {
            string IsSucceed = "";
            string VerifyString = "";
            string StrUrl = "";
            StrUrl += "agentid=";
            StrUrl += UserName;
            StrUrl += "&orderid=";
            StrUrl += orderId;
            StrUrl += "&prodid=";


            // Matches the value attributes by string comparison, so fullCost must be written as in
            // the file, e.g. '50' does not match '50.00'; each value goes through XPathLiteral so
            // quotes in it cannot break the expression.
            string stringXpathPathExpression = string.Format("/allproducts/products[product[@name='prodContent' and @value={0}] and product[@name='prodProvinceid' and @value={1}] and product[@name='prodIsptype' and @value={2}]]", XPathLiteral(fullCost), XPathLiteral(area), XPathLiteral(ConvertOperatorId(operatorId)));
            expr = nav.Compile(stringXpathPathExpression);

            XPathNavigator nav2 = nav.SelectSingleNode(expr);
            if (nav2 == null)
            {
                // 005 comes back when no product matches, before any request is sent.
                return "005";
            }
            // With several matches SelectSingleNode took the first products element in document
            // order, and this takes its first prodId child.
            ni = nav2.Select("product[@name='prodId']");
            ni.MoveNext();
            string prodId = ni.Current.GetAttribute("value", "");
            StrUrl += prodId;

            StrUrl += "&mobilenum=";
            // Numbers starting with 0 get a hyphen after the area code, e.g. 01012345678 becomes
            // 010-12345678 and 05711234567 becomes 0571-1234567.
            if (chargeNum.StartsWith("0"))//添加分隔符
            {
                chargeNum = chargeNum.Insert(GetCodeLength(chargeNum), "-");
            }
            StrUrl += chargeNum;
            // The signed text is the query so far plus ip and merchant key; only the resulting
            // digest is appended to the URL.
            VerifyString = StrUrl;
            VerifyString += "&ip=";
            VerifyString += LoginIp;
            VerifyString += "&merchantKey=";
            VerifyString += PassWord;
            string _verifyString = MD5Encrypt(VerifyString).ToLower();
            StrUrl += "&verifystring=";
            StrUrl += _verifyString;
            Console.WriteLine(DateTime.Now.ToString() + "提交订单：" + orderId);
            IsSucceed = Util.GetPost(TianYuURL + "webonlineorder/?" + StrUrl);
            Console.WriteLine(IsSucceed);
            return IsSucceed;
        }
        /// <summary>
        /// 查询订单
        /// </summary>
        /// <param name="orderId"></param>
        /// <returns></returns>
        public string FindOrder(string orderId)
        {
            string IsSucceed = "";
            string VerifyString = "";
            string StrUrl = "";
            StrUrl += "agentid=";
            StrUrl += UserName;
            StrUrl += "&orderid=";
            StrUrl += orderId;
            // Here VerifyString keeps the outgoing query while StrUrl grows into the signed text,
            // the reverse of their roles in ChargeOrder; the URL ends up with agentid, orderid and
            // verifystring.
            VerifyString = StrUrl;
            StrUrl += "&ip=";
            StrUrl += LoginIp;
            StrUrl += "&merchantKey=";
            StrUrl += PassWord;
            string _verifyString = MD5Encrypt(StrUrl).ToLower();
            VerifyString += "&verifystring=";
            StrUrl = VerifyString + _verifyString;
            IsSucceed = Util.GetPost(TianYuURL + "webgetorder/?" + StrUrl);
            return IsSucceed;
        }
        /// <summary>
        /// 将字符串转换为XPath字符串字面量
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string XPathLiteral(string value)
        {
            // Picks a quote style the value lacks; with both kinds it splits on apostrophes inside
            // concat, e.g. a'b"c becomes concat('a', "'", 'b"c'). Null is treated as empty.
            value = value ?? "";
            if (!value.Contains("'"))
            {
                return "'" + value + "'";
            }
            if (!value.Contains("\""))
            {
                return "\"" + value + "\"";
            }
            return "concat('" + value.Replace("'", "', \"'\", '") + "')";
        }
        /// <summary>
        /// 获取座机区号位数
        /// </summary>
        /// <param name="mobilenum"></param>
        /// <returns></returns>
        private static int GetCodeLength(string mobilenum)
        {
            // Defaults to 4 digits, and only these ten three-digit prefixes give 3; the number
            // needs at least 3 characters or Substring throws.
            int length = 4;
            string _areaCode = mobilenum.Substring(0, 3);
            string[] _threeCode = new string[10];//区号3位
            _threeCode[0] = "010";
            _threeCode[1] = "020";
            _threeCode[2] = "021";
            _threeCode[3] = "022";
            _threeCode[4] = "023";
            _threeCode[5] = "024";
            _threeCode[6] = "025";
            _threeCode[7] = "027";
            _threeCode[8] = "028";
            _threeCode[9] = "029";

            for (int j = 0; j < 10; j++)
            {
                if (_threeCode[j] == _areaCode)
                {
                    length = 3;
                    break;
                }
            }

            return length;
        }
        /// <summary>
        /// MD5
        /// </summary>
        /// <param name="inputString"></param>
        /// <returns></returns>
        public static string MD5Encrypt(string inputString)
        {
            // The framework returns uppercase hex, which every caller here lower-cases before use.
            return FormsAuthentication.HashPasswordForStoringInConfigFile(inputString, "MD5");
        }
    }
}
