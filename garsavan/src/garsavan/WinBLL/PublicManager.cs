using System;
using System.Data;
using garsavan.RemoteObject;
using garsavan.Entity;
using garsavan.Utility;
namespace garsavan.WinBLL
{
    /// <summary>
    /// 公共处理模块
    /// </summary>
    public class PublicManager
    {
        /// <summary>
        /// 公共处理模块
        /// </summary>
        YbPublicObject publicObject = (YbPublicObject)Activator.GetObject(typeof(YbPublicObject), ConstsUtil.LoginUrl + "ybPublicMessage");
        /// <summary>
        /// 得到DataSet
        /// </summary>
        /// <returns></returns>
        public DataSet GetDataSet(string sql)
        {
            // The SQL text is forwarded as written. The proxy only contacts the server on the
            // first call, so connection errors surface here.
            return publicObject.GetDataSet(sql);
        }

        /// <summary>
        /// 得到单个值
        /// </summary>
        /// <returns></returns>
        public string GetSingleValue(string sql)
        {
            // The remote string is returned as is. Whatever the server returns when there are no
            // rows is passed through.
            return publicObject.GetSingleValue(sql);
        }

        /// <summary>
        /// 对指定用户进行代理
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <param name="agentName">代理人</param>
        /// <param name="activationId">激活人</param>
        public string DoAgent(string userName, string agentName, string activationId)
        {
            // The returned string comes straight from the server, and nothing here interprets it.
            return publicObject.DoAgent(userName, agentName, activationId);
        }

        /// <summary>
        /// 委托订单处理
        /// </summary>
        /// <param name="entYbTrustUser">EntYbTrustUser</param>
        /// <returns></returns>
        public string DoTrust(EntYbTrustUser entYbTrustUser, int flag)
        {
            // flag is forwarded unchanged. TrustUserManager.DoTrust reaches the same remote
            // method.
            return publicObject.DoTrust(entYbTrustUser,flag);
        }

        /// <summary>
        /// 手工单提交处理
        /// </summary>
        /// <param name="entYbOrder">EntYbOrder</param>
        /// <returns></returns>
        public string SumbitManualOrder(EntYbOrder entYbOrder)
        {
            return publicObject.SumbitManualOrder(entYbOrder);
        }

        /// <summary>
        /// 网络提交订单
        /// </summary>
        /// <param name="entYbOrder">EntYbOrder</param>
        /// <returns></returns>
        public bool AddOrder(EntYbOrder entYbOrder)
        {
            return publicObject.AddOrder(entYbOrder);
        }

        /// <summary>
        /// 找回密码
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <param name="toMail">接收者信箱</param>
        /// <returns></returns>
        public bool FindPassword(string userName,string toMail,int flag)
        {
            return publicObject.FindPassword(userName, toMail, flag);
        }

        /// <summary>
        /// 获取指定类型，指定数量的充值卡
        /// </summary>
        /// <param name="entYbMoneyCard">EntYbMoneyCard</param>
        /// <param name="num"></param>
        /// <returns></returns>
        public string GetManualCard(EntYbMoneyCard entYbMoneyCard, int num, string mail, bool isDown,out DataSet moneyCard)
        {
            // The cards come back only through moneyCard, which the remote call assigns. The
            // string result is passed back separately.
            return publicObject.GetManualCard(entYbMoneyCard, num, mail, isDown, out moneyCard);
        }

        /// <summary>
        /// 得到系统参数信息
        /// </summary>
        /// <returns></returns>
        public DataTable GetDataSet()
        {
            string sql = "select * from YbAdminParameter";
            // Only the first table is used. If the result has no tables, Tables[0] throws.
            return publicObject.GetDataSet(sql).Tables[0];
        }

        /// <summary>
        /// 购买充值卡
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <param name="money">充值卡面值</param>
        /// <param name="ip">用户IP</param>
        /// <param name="num">数量</param>
        /// <param name="noMoney">自动减钱</param>
        /// <returns></returns>
        public string GetCzCard(string userName, double money, string ip, int num, bool noMoney)
        {
            // money, num and noMoney reach the server unchanged. No range check happens here, so
            // zero or negative values are the server's to handle.
            return publicObject.GetCzCard(userName, money, ip, num, noMoney);
        }

        /// <summary>
        /// 转账
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <param name="toName">转入用户</param>
        /// <param name="money">金额</param>
        /// <param name="flag">转账类型</param>
        /// <returns></returns>
        public string DoTranMoney(string userName, string toName, double money, int flag)
        {
            // The amount and flag are not checked here either. Any validation of the transfer
            // rests with the remote object.
            return publicObject.DoTranMoney(userName, toName, money, flag);
        }

        /// <summary>
        /// 获取网络游戏卡
        /// </summary>
        /// <returns></returns>
        public string GetGameCard(EntYbOrder entity, int num, string mail, bool isDown)
        {
            // num, mail and isDown are forwarded unchanged with the order entity.
            return publicObject.GetGameCard(entity, num, mail, isDown);
        }

        /// <summary>
        /// 账户余额划转
        /// </summary>
        /// <param name="userName"></param>
        /// <param name="money"></param>
        /// <param name="isIn"></param>
        /// <returns></returns>
        public string DoTranBuyProduct(string userName, double money, bool isIn)
        {
            // isIn is forwarded unchanged with the amount.
            return publicObject.DoTranBuyProduct(userName, money, isIn);
        }

        /// <summary>
        /// 新用户注册通过
        /// </summary>
        /// <param name="entYbUserUser">EntYbUser</param>
        /// <param name="activationId">激活ID</param>
        /// <returns></returns>
        public string DoRegistUser(EntYbUser entYbUserUser, string activationId)
        {
            // activationId travels with the user entity in the same remote call.
            return publicObject.DoRegistUser(entYbUserUser, activationId);
        }


        /// <summary>
        /// 充值卡充值
        /// </summary>
        /// <param name="userName">用户名</param>
        /// <param name="cardID">充值卡编号</param>
        /// <param name="cardPassword">充值卡密码</param>
        /// <param name="ip">ip地址</param>
        /// <returns></returns>
        public string UseCzCard(string userName, string cardID, string cardPassword, string ip)
        {
            return publicObject.UseCzCard(userName, cardID, cardPassword, ip );
        }
    }
}
