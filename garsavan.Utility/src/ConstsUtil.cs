using System.Configuration;

namespace garsavan.Utility
{
    /// <summary>
    /// The shop's fixed texts and keys, and the addresses that each process takes from its
    /// appSettings (LoginUrl, WebUrl, TcpErrorPort).
    /// </summary>
    public class ConstsUtil
    {
        /// <summary>
        /// The remoting server's root, ending in "/": client URIs are LoginUrl + "yb...Message".
        /// </summary>
        public static readonly string LoginUrl = Setting("LoginUrl", "tcp://localhost:8085/");

        /// <summary>
        /// The shop's web site root, ending in "/".
        /// </summary>
        public static readonly string WebUrl = Setting("WebUrl", "http://localhost:6666/");

        /// <summary>
        /// The port on which a member's client listens for order notices.
        /// </summary>
        public static readonly int TcpErrorPort = int.Parse(Setting("TcpErrorPort", "8086"));

        public const string AesKey = "garsavan-card-password-key";
        public const string AesKey1 = "garsavan-card-number-key";

        public const string LoginPassword = "登录密码";
        public const string PayPassword = "支付密码";
        public const string MailContent = "您好！您的{0}已重置为：{1}，请登录后及时修改。";
        public const string MailPasswordTitle = "找回密码";
        public const string MailCardPasswordTitle = "卡密信息";

        /// <summary>
        /// Words that tell an order's operator and kind from its title, upper case, in the order
        /// they are tried.
        /// </summary>
        public static readonly string[] operates = { "移动", "联通", "电信", "QB", "Q币", "Q点", "QQ", "游戏直充", "游戏卡密" };

        /// <summary>
        /// The areas an order title may name.
        /// </summary>
        public static readonly string[] areas = { "全国通用", "全国移动", "全国联通", "全国电信", "中国移动", "中国联通", "中国电信",
            "北京", "天津", "上海", "重庆", "河北", "山西", "内蒙古", "辽宁", "吉林", "黑龙江", "江苏", "浙江", "安徽", "福建", "江西",
            "山东", "河南", "湖北", "湖南", "广东", "广西", "海南", "四川", "贵州", "云南", "西藏", "陕西", "甘肃", "青海", "宁夏", "新疆" };

        private static string Setting(string key, string value)
        {
            return ConfigurationManager.AppSettings[key] ?? value;
        }
    }
}
