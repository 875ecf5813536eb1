/*
 * Builds the client's server addresses by appending a relative path to the static base address
 * DomainUrl. The .ashx properties name request handlers that AjaxHelper.GetContent posts to, and
 * the .html and .htm properties name pages. Each getter concatenates its string on every read
 * instead of caching it at class load. Setting DomainUrl at run time therefore changes every later
 * result, apart from TaobaoLoginUrl, which does not use the base.
 */
using System.Windows.Forms;
using garsavan.Utility;

namespace WinBLL
{
    /// <summary>
    /// 定义系统使用到的常量
    /// </summary>
    public class ConstHelper
    {
        /// <summary>
        /// One static WebBrowser control shared by the whole process; it is null until some caller
        /// assigns it.
        /// </summary>
        public static WebBrowser webBrowser;

        /// <summary>
        /// The base must end with a slash, because each property appends its path directly with no
        /// separator. For example, base plus "Point.html" gives the page at the server root.
        /// </summary>
        public static string DomainUrl = "http://localhost:6666/";

        /// <summary>
        /// 用户管理用到的url
        /// </summary>
        public static string UserManagerUrl
        {
            // Handler for user-management actions, built as base +
            // "WebService/UserManagerAct.ashx".
            get { return DomainUrl + "WebService/UserManagerAct.ashx"; }
        }

        public static string BlackManagerUrl
        {
            get { return DomainUrl + "WebService/BackListManagerAct.ashx"; }
        }
        public static string UserConfigManagerUrl
        {
            // UserConfigManager sends its get, add and update actions to this handler, with the
            // action name in the act form field.
            get { return DomainUrl + "WebService/UserConfigManagerAct.ashx"; }
        }
        public static string NewNoticeUrl
        {
            get { return DomainUrl + "NewNotice.html"; }
        }
        public static string OrderUrl
        {
            get { return DomainUrl + "Order.html"; }
        }
        public static string AutoOrderUrl
        {
            get { return DomainUrl + "AutoOrder.html"; }
        }
        public static string HistoryNotice
        {
            get { return DomainUrl + "Article.html"; }
        }
        public static string SaveOrderUrl
        {
            // Handler for order actions; like the other WebService paths it expects a POST with
            // act and data form fields from AjaxHelper.
            get { return DomainUrl + "WebService/OrdersAct.ashx"; }
        }
        public static string PhoneCenterUrl
        {
            get { return DomainUrl + "PhoneCenter.html"; }
        }
        public static string TaobaoLoginUrl
        {
            get { return ""; }
        }
        public static string UserMgrUrl
        {
            get { return DomainUrl + "UserMgr.html"; }
        }
        public static string PhoneAccessUrl
        {
            get { return DomainUrl + "WebService/PhoneAccessManagerAct.ashx"; }
        }
        public static string ProductUrl
        {
            // The product, config and phone-access handlers all sit in the same WebService folder,
            // so moving that folder means editing each of these getters.
            get { return DomainUrl + "WebService/ProductManagerAct.ashx"; }
        }
        public static string ConfigUrl
        {
            get { return DomainUrl + "WebService/ConfigManagerAct.ashx"; }
        }
        public static string PasswordUrl
        {
            get { return DomainUrl + "Password.html"; }
        }
        public static string UserconfigUrl
        {
            get { return DomainUrl + "UserConfig.html"; }
        }
        public static string OpenUserAgent
        {
            get { return DomainUrl + "OpenUserAgent.html"; }
        }
        public static string QQCenter
        {
            get { return DomainUrl + "QQCenter.html"; }
        }
        public static string AutoSeting
        {
            get { return DomainUrl + "AutoSeting.html"; }
        }
        public static string FinanceUrl
        {
            get { return DomainUrl + "Finance.html"; }
        }
        public static string BlackUserUrl
        {
            get { return DomainUrl + "BlackUser.html"; }
        }
        public static string AgentDebitUrl
        {
            get { return DomainUrl + "AgentDebit.html"; }
        }
        public static string ProductPriceUrl
        {
            get { return DomainUrl + "SearchProduct.html"; }
        }
        public static string DownLoadUrl
        {
            get { return DomainUrl + "DownLoad.html"; }
        }
        public static string TrusteeUrl
        {
            get { return DomainUrl + "Trustee.html"; }
        }
        public static string BroServiceUrl
        {
            get { return DomainUrl + "BroService.html"; }
        }
        public static string BroScrollUrl
        {
            get { return DomainUrl + "BroScroll.html"; }
        }
        public static string PointUrl
        {
            get { return DomainUrl + "Point.html"; }
        }
        public static string CardAddMoneyUrl
        {
            get { return DomainUrl + "CardAddMoney.htm"; }
        }
        public static string RegUrl
        {
            get { return DomainUrl + "reg.html"; }
        }
        public static string ShopRateUrl
        {
            get { return DomainUrl + "ShopRate.html"; }
        }
        public static string FindPwdUrl
        {
            get { return DomainUrl + "findpwd.html"; }
        }
        public static string AutoAddMoneyUrl
        {
            get { return DomainUrl + "zd.html"; }
        }
        public static string BlanceUrl
        {
            get { return DomainUrl + "Balance.html"; }
        }
        public static string GameCenterUrl
        {
            get { return DomainUrl + "GameCenter.html"; }
        }
    }
}
