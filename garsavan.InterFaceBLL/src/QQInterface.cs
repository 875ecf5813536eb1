/*
 * Submits a top-up for an account to a remote sales CGI and reduces the reply to one status
 * character. QQBusiness makes the transaction sequence from the current time and
 * Util.RandomInStrLower, then sends chargetype 21 to PostTencentQd and every other value to
 * PostTencent. Each sender builds its parameters twice. A plain copy with the TencentKey setting
 * appended is MD5-hashed into sign, and a copy with account and amount URL-encoded is the one
 * actually sent. Exceptions raised while sending or reading the reply come back as the string
 * 'Error'.
 */
using System;
using System.Web;
using garsavan.Entity;
using garsavan.Utility;
using System.Configuration;

namespace garsavan.InterFaceBLL
{
    /// <summary>
    /// 腾讯Q点商户平台
    /// 描述：通讯通过同步和异步两种方式进行，异步通讯方式通过向SP填写的ret_url发送get请求获取通知结果，SP收到通知后需要返回SUCCESS，否则视为超时。
    /// </summary>
    public class QQInterface
    {
        

        /// <summary>
        /// QQ充值方法
        /// </summary>
        /// <param name="in_acct">充值账号</param>
        /// <param name="num">充值价位</param>
        /// <returns>充值结果</returns>
        public string QQBusiness(string in_acct, int num,int chargetype)
        {
            // The id is the date, a fixed literal segment and the time, followed by the value of
            // Util.RandomInStrLower(4,1), so two calls in the same second differ only in that
            // suffix.
            string orderid = DateTime.Now.ToString("yyyyMMdd-001307-HHmmss", System.Globalization.DateTimeFormatInfo.InvariantInfo) + Util.RandomInStrLower(4,1);
            if (chargetype == 21) //Q币慢充
            {
                return PostTencentQd(orderid, in_acct, num.ToString());
            }
            else
            {
                return PostTencent(orderid, in_acct, chargetype, num.ToString());
            }
        }

        /// <summary>
        /// QQ充值请求
        /// </summary>
        /// <param name="orderid">充值订单</param>
        /// <param name="in_acct">充值QQ账号</param>
        /// <param name="chargetype">充值类型</param>
        /// <param name="num">充值价位</param>
        /// <returns>充值结果</returns>
        private string PostTencent(string orderid,string in_acct,int chargetype, string num)
        {
            int sell_type = 0; //电子卡
            // chargetype values 1 to 8 each select a sell_type code; any other value leaves
            // sell_type at 0.
            switch (chargetype)  //充值类型  
            {
                case 2:
                    sell_type = 5;
                    break;
                case 3:
                    sell_type = 11;
                    break;
                case 4:
                    sell_type = 12;
                    break;
                case 5:
                    sell_type = 13;
                    break;
                case 6:
                    sell_type = 18;
                    break;
                case 7:
                    sell_type = 23;
                    break;
                case 8:
                    sell_type = 20;
                    break;
                case 1:
                    sell_type = 1;
                    break;
            }
            //参数赋值操作
            string tran_date = System.DateTime.Now.ToString("yyyyMMdd"); //交易日期 YYYYMMDD
            int sell_sub_type = 0;//电子卡类型编号 固定值
            string in_acct_type = "0";//帐户类型编号： 0：Q帐户
            // Unix time in whole seconds from UtcNow, so the server's time zone does not change
            // it, whereas tran_date uses local time.
            TimeSpan ts = DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0);
            int time = Convert.ToInt32(ts.Ticks / TimeSpan.TicksPerSecond);//时间戳

            //参数赋值操作
            string url_pat = ""; //接口地址
            url_pat = "http://esales.qq.com/cgi-bin/esales_sell_dir.cgi";

            // data is the signed text: it holds raw in_acct and num, with the TencentKey value
            // appended straight after the time digits. resdata is what is sent: the same fields
            // with in_acct and num URL-encoded and no key. ret_url points at QBtongzhi.aspx under
            // ConstsUtil.WebUrl.
            string data = "mch_id=YOUR_MCH_ID&tran_seq=" + orderid + "&tran_date=" + tran_date + "&in_acct=" + in_acct + "&in_acct_type=" + in_acct_type + "&sell_type=" + sell_type + "&sell_sub_type=";  //过滤地址参数
            data += sell_sub_type + "&num=" + num + "&ret_type=2&ret_url=";
            data += ConstsUtil.WebUrl + "QBtongzhi.aspx&time=" + time + ConfigurationManager.AppSettings["TencentKey"].ToString();  //加密地址参数
            string resdata = "mch_id=YOUR_MCH_ID&tran_seq=" + orderid + "&tran_date=" + tran_date + "&in_acct=" + HttpUtility.UrlEncode(in_acct) + "&in_acct_type=" + in_acct_type + "&sell_type=" + sell_type + "&sell_sub_type=";  //过滤地址参数
            resdata += sell_sub_type + "&num=" + HttpUtility.UrlEncode(num) + "&ret_type=2&ret_url=";
            resdata += ConstsUtil.WebUrl + "QBtongzhi.aspx&time=" + time;  //加密地址参数

            string key = Encryption.md5(data).ToLower();  //生成md5验证数据
            string postUrl = url_pat + "?" + resdata + "&sign=" + key;

            try
            {
                string status = Util.GetPost(postUrl).Trim(); //讲充值信息发送
                //获取ret=的内容 并返回

                int retPos = status.IndexOf("ret=");
                // Returns the single character after the first 'ret=', so a reply 'ret=0&msg=x'
                // gives '0'. A reply with no 'ret=' gives 'Error'. A reply ending in 'ret=' makes
                // Substring throw, which the catch also turns into 'Error'.
                string result = retPos < 0 ? "Error" : status.Substring(retPos + 4, 1);
                return result;

            }
            catch (Exception)
            {
                return "Error";//返回错误	
            }

        }

        /// <summary>
        /// /QQ慢充
        /// </summary>
        private string PostTencentQd(string orderid, string in_acct, string num)
        {
            // Uses the same scheme as PostTencent with a fixed sell_type and sell_sub_type 1. num
            // is sent as both count and num, and ret_url is left empty. The sent string puts
            // tran_date before tran_seq, while the signed string has tran_seq first.
            int sell_type = 14; //有库存Q点充值接口
             //参数赋值操作
            string tran_date = System.DateTime.Now.ToString("yyyyMMdd"); //交易日期 YYYYMMDD
            int sell_sub_type = 1;//电子卡类型编号 固定值
            string in_acct_type = "0";//帐户类型编号： 0：Q帐户
            TimeSpan ts = DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0);
            int time = Convert.ToInt32(ts.Ticks / TimeSpan.TicksPerSecond);//时间戳

            //参数赋值操作
            string url_pat = ""; //接口地址
            url_pat = "http://esales.qq.com/cgi-bin/sell_qd.cgi";

            string data = "mch_id=YOUR_MCH_ID&tran_seq=" + orderid + "&tran_date=" + tran_date + "&in_acct=" + in_acct + "&in_acct_type=" + in_acct_type + "&sell_type=" + sell_type + "&sell_sub_type=";  //过滤地址参数
            data += sell_sub_type + "&count=" + num + "&num=" + num + "&ret_type=1&ret_url=&time=" + time + ConfigurationManager.AppSettings["TencentKey"].ToString();  //加密地址参数
            string resdata = "mch_id=YOUR_MCH_ID&tran_date=" + tran_date + "&tran_seq=" + orderid + "&in_acct=" + HttpUtility.UrlEncode(in_acct) + "&in_acct_type=" + in_acct_type + "&sell_type=" + sell_type + "&sell_sub_type=";  //过滤地址参数
            resdata += sell_sub_type + "&count=" + HttpUtility.UrlEncode(num) + "&num=" + HttpUtility.UrlEncode(num) + "&ret_type=1&ret_url=&time=" + time;  //加密地址参数 

            string key = Encryption.md5(data).ToLower();  //生成md5验证数据
            string postUrl = url_pat + "?" + resdata + "&sign=" + key;
            try
            {
                string status = Util.GetPost(postUrl).Trim(); //讲充值信息发送
                //获取ret=的内容 并返回
                int retPos = status.IndexOf("ret=");
                // The reply is parsed exactly as in PostTencent.
                string result = retPos < 0 ? "Error" : status.Substring(retPos + 4, 1);
                return result;

            }
            catch (Exception)
            {
                return "Error";//返回错误	
            }

        }




    }
}
