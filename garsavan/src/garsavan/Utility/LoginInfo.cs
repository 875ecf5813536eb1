using System.Collections.Generic;
using garsavan.Entity;
namespace garsavan.Utility
{
    /// <summary>
    /// Process-wide state for the logged-in user. Every field starts as an empty instance rather
    /// than null, so code that reads it before login sees default values. The fields are public and
    /// static, so any code in the process can replace them.
    /// </summary>
    public static class LoginInfo
    {
        /// <summary>
        /// 登陆用户信息
        /// </summary>
        public static EntYbUser entYbUser = new EntYbUser();
        /// <summary>
        /// 登陆用户淘宝账户信息
        /// </summary>
        public static EntYbTaobao entYbTaobao = new EntYbTaobao();
        /// <summary>
        /// 登陆用户拍拍账户信息
        /// </summary>
        public static EntYbPaipai entYbPaipai = new EntYbPaipai();
        /// <summary>
        /// 登陆用户有啊账户信息
        /// </summary>
        public static EntYbYouA entYbYouA = new EntYbYouA();
        /// <summary>
        /// 登陆用户类型组信息
        /// </summary>
        public static EntYbUserType entYbUsertype = new EntYbUserType();
        /// <summary>
        /// 登陆用户网店设置信息
        /// </summary>
        public static EntYbShopParameter entYbShopParameter = new EntYbShopParameter();
        /// <summary>
        /// 登陆用户设置的充值卡充值手续费信息
        /// </summary>
        public static EntSmallCardType entSmallCardType = new EntSmallCardType();
        /// <summary>
        /// 登陆用户上级的链接网店设置信息
        /// </summary>
        public static EntYbSysParameter entYbSysParameter = new EntYbSysParameter();
        /// <summary>
        /// 登陆用户自动拍拍信息
        /// </summary>
        public static List<EntAutoOrder> listAutoOrder = new List<EntAutoOrder>();
        /// <summary>
        /// 登陆用户激活信息
        /// </summary>
        public static EntYbActivation entYbActivation = new EntYbActivation();
    }
}
