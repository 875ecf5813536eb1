/*
 * Declares order-level operations instead of per-record data access. The members take EntYbOrder,
 * EntYbMoneyCard, EntYbUser and EntYbTrustUser entities, or plain user names, ids and double
 * amounts. Most members return a string, some return bool or nothing, and FindProduct returns an
 * EntYbProduct.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using garsavan.Entity;

namespace garsavan.IDAL
{
    /// <summary>
    /// The data access of YbOrders: the public instance methods of garsavan.SqlServerDAL.YbOrdersDAL.
    /// </summary>
    public interface IYbOrdersDAL
    {
        bool AddOrder(EntYbOrder entYbOrder);
        /// <summary>
        /// FindProduct selects by six separate criteria, including an int onlineFlag and a double
        /// parvalue, and returns one product entity rather than a list.
        /// </summary>
        EntYbProduct FindProduct(string userName, string area, string operatorName, int onlineFlag, string type, double parvalue);
        int GetCount(string logisticsID);
        bool UpdateOrderAndBackMoney(EntYbOrder entYbOrder);
        string SumbitManualOrder(EntYbOrder entYbOrder);
        /// <summary>
        /// Besides its string result, GetManualCard hands back a DataSet through the moneyCard out
        /// parameter, so callers have two outputs to read.
        /// </summary>
        string GetManualCard(EntYbMoneyCard entYbMoneyCard, int num, string mail, bool isDown, out DataSet moneyCard);
        string GetGameCard(EntYbOrder entYbOrder, int num, string mail, bool isDown);
        /// <summary>
        /// This and the next two update members return void, so callers receive no result from
        /// them.
        /// </summary>
        void UpdateInterfaceFlag(EntYbOrder entYbOrder, string chargeResult);
        void UpdateDownLoad(long id, string chargeResult);
        void UpdateOtherInterfaceFlag(long id, string chargeResult);
        string UpdateOrderFlag(long id, int flag);
        bool DoMoneyAndVipIntegral(string userName, double money, double integral);
        string DoAutoMoney(string userName, double money, string logisticsId, string orderId);
        string DoAgent(string userName, string agentName, string activationId);
        string DoRegistUser(EntYbUser entYbUserUser, string activationId);
        string DoTrust(EntYbTrustUser entYbTrustUser, int flag);
        string DoBuyProduct(long productID, string clickName, int times);
        string DoTranBuyProduct(string userName, double money, bool isIn);
        string ActivationAgent(string userName, string agentName, string activationId);
        /// <summary>
        /// GetCzCard and UseCzCard both take an ip string, and their results come back as strings.
        /// </summary>
        string GetCzCard(string userName, double money, string ip, int num, bool noMoney);
        string UseCzCard(string userName, string cardID, string cardPassword, string ip);
        string DoTranMoney(string userName, string toName, double money, int flag);
    }
}
