/*
 * Exposes member and order operations to remote callers by reference, since the class derives from
 * MarshalByRefObject. Each call is handed to one of two data-access objects, which a factory
 * creates once and every instance shares. Most methods pass their arguments straight to the orders
 * data-access object and return its result unchanged. The user data-access object handles raw SQL
 * queries and password recovery. FindPassword is the only method with its own logic: it checks the
 * mailbox, makes and hashes a new password, stores it and mails it.
 */
using System.Data;
using garsavan.Entity;
using garsavan.Factory;
using garsavan.IDAL;
using garsavan.Utility;

namespace garsavan.RemoteObject
{
    /// <summary>
    /// 远程调用接口类，会员业务
    /// </summary>
    public class YbPublicObject : System.MarshalByRefObject
    {
        /// <summary>
        /// Static readonly, so each is created once when the type is first used and is then shared
        /// by all instances and concurrent remote calls.
        /// </summary>
        private static readonly IYbOrdersDAL iYbOrdersDAL = DALFactory.CreateYbOrdersDAL();
        private static readonly IYbUserDAL iYbUserDAL = DALFactory.CreateYbUserDAL();

        /// <summary>
        /// 执行SQL语句，返回Dataset
        /// </summary>
        public DataSet GetDataSet(string sql)
        {
            return iYbUserDAL.GetDataSet(sql);
        }


        /// <summary>
        /// 执行SQL，返回1个值
        /// </summary>
        public string GetSingleValue(string sql)
        {
            // The value is the first column of the first row of the first table, so a query
            // returning one row whose first cell is 42 gives "42". The result set needs at least
            // one table.
            DataSet ds = new DataSet();
            ds = iYbUserDAL.GetDataSet(sql);
            DataTable dt = new DataTable();
            dt = ds.Tables[0];
            string strReturn = "";
            // With no rows, the empty string is returned instead of a value.
            if(dt.Rows.Count>0)
                strReturn = dt.Rows[0][0].ToString();
            return strReturn;
        }



        /// <summary>
        /// 给会员代理
        /// </summary>
        public string DoAgent(string userName, string agentName, string activationId)
        {
            return iYbOrdersDAL.DoAgent(userName,agentName,activationId);
        }

        /// <summary>
        /// 签约把会员账号委托给其他会员
        /// </summary>
        public string DoTrust(EntYbTrustUser entYbTrustUser,int flag)
        {
            return iYbOrdersDAL.DoTrust(entYbTrustUser,flag);
        }

        /// <summary>
        /// 提交人工充值订单
        /// </summary>
        public string SumbitManualOrder(EntYbOrder entYbOrder)
        {
            return iYbOrdersDAL.SumbitManualOrder(entYbOrder);
        }

        /// <summary>
        /// Unlike its neighbours, this returns a bool rather than a string message.
        /// </summary>
        public bool AddOrder(EntYbOrder entYbOrder)
        {
            return iYbOrdersDAL.AddOrder(entYbOrder);
        }

        /// <summary>
        /// 找回密码
        /// </summary>
        /// <param name="userName">会员登录名</param>
        /// <param name="toMail">收信邮箱</param>
        /// <param name="flag">找回密码类型（1=:支付密码；0：登陆密码）</param>
        public bool FindPassword(string userName, string toMail, int flag)
        {
            bool bReturn = true;
            try
            {
                if (string.Compare(iYbUserDAL.GetEntity(userName).EMail, toMail, true) != 0)
                {
                    return false;
                }
                string strNewPassWord = Util.RandomInStrLower(6, 5);
                string strMd5Password = "";
                string strMailContent = "";
                // Only UserName and the password field chosen by flag are assigned on this new
                // entity before it is passed to Update.
                EntYbUser entYbUser = new EntYbUser();
                // Only the MD5 hash is stored; the plain new password appears only in the mail
                // body.
                strMd5Password = Encryption.md5(strNewPassWord);
                // A flag other than 0 or 1 sets no password and leaves the mail content empty, yet
                // Update and SendMail still run.
                if (flag == 0)
                {
                    entYbUser.Password = strMd5Password;
                    strMailContent = string.Format(ConstsUtil.MailContent, ConstsUtil.LoginPassword, strNewPassWord);
                }
                else if (flag == 1)
                {
                    entYbUser.PayPassWord = strMd5Password;
                    strMailContent = string.Format(ConstsUtil.MailContent, ConstsUtil.PayPassword, strNewPassWord);
                }

                entYbUser.UserName = userName;
                // The update happens before the mail is sent, so a failed send returns false even
                // though the new password has already been saved.
                iYbUserDAL.Update(entYbUser);
                bReturn = DoMessage.SendMail(strMailContent, ConstsUtil.MailPasswordTitle, toMail);
            }
            catch
            {
                bReturn = false;
            }
            return bReturn;
        }


        /// <summary>
        /// 客户端提货点卡
        /// </summary>
        public string GetManualCard(EntYbMoneyCard entYbMoneyCard, int num, string mail, bool isDown, out DataSet moneyCard)
        {
            // The DAL fills the out DataSet, which reaches the remote caller along with the
            // returned string.
            return iYbOrdersDAL.GetManualCard(entYbMoneyCard, num, mail, isDown, out moneyCard);
        }

        /// <summary>
        /// 进货
        /// </summary>
        public string DoBuyProduct(long productID, string clickName, int times)
        {
            return iYbOrdersDAL.DoBuyProduct(productID,  clickName,  times);
        }

        /// <summary>
        /// 获取充值卡
        /// </summary>
        public string GetCzCard(string userName, double money, string ip, int num,bool noMoney)
        {
            return iYbOrdersDAL.GetCzCard(userName,money,ip,num,noMoney); 
        }

        /// <summary>
        /// 账户互转
        /// </summary>
        public string DoTranMoney(string userName,string toName,double money,int flag)
        {
            return iYbOrdersDAL.DoTranMoney(userName, toName, money, flag);
        }

        /// <summary>
        /// 游戏点卡提货
        /// </summary>
        public string GetGameCard(EntYbOrder entity, int num, string mail, bool isDown)
        {
            return iYbOrdersDAL.GetGameCard(entity,num,mail,isDown);
        }

        /// <summary>
        /// 同步客户端账户信息
        /// </summary>
        public string DoTranBuyProduct(string userName, double money, bool isIn)
        {
            return iYbOrdersDAL.DoTranBuyProduct(userName, money, isIn);
        }


        /// <summary>
        /// 注册会员
        /// </summary>
        public string DoRegistUser(EntYbUser entYbUserUser, string activationId)
        {
            return iYbOrdersDAL.DoRegistUser(entYbUserUser,activationId);
        }

        /// <summary>
        /// 会员充值（使用充值卡）
        /// </summary>
        public string UseCzCard(string userName, string cardID, string cardPassword, string ip)
        {
            return iYbOrdersDAL.UseCzCard(userName,cardID,cardPassword,ip);
        }


    }
}
