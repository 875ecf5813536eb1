/*
 * Reads and changes money cards through a remote YbMoneyCardObject proxy. Every method passes its
 * arguments along and returns the proxy's result. The parameterless GetDataSet fills in a query
 * for the entire ybMoneyCard table. The bool results of Add, Exists, Delete and Update are decided
 * on the remote side.
 */
using System;
using garsavan.Entity;
using garsavan.IDAL;
using garsavan.Utility;
using System.Windows.Forms;
using System.Data;
using garsavan.RemoteObject;

namespace garsavan.WinBLL
{
    public class MoneyCardManager
    {
        /// <summary>
        /// Built from ConstsUtil.LoginUrl and ybMoneyCardMessage when the manager is constructed;
        /// network errors appear on the first method call.
        /// </summary>
        private YbMoneyCardObject moneycardObject = (YbMoneyCardObject)Activator.GetObject(typeof(YbMoneyCardObject), ConstsUtil.LoginUrl + "ybMoneyCardMessage");      

        
        #region 获取实体数据集
        /// <summary>
        /// 获取用户数据集
        /// </summary>
        /// <param name="sql">数据库语句</param>
        /// <returns>数据集</returns>
        public DataSet GetDataSet(string sql)
        {
            // The caller's SQL is sent as written, so any values inside it must already be quoted
            // and escaped.
            return moneycardObject.GetDataSet(sql);
        }
        /// <summary>
        /// 获取用户数据集
        /// </summary>
        /// <returns>数据集</returns>
        public DataSet GetDataSet()
        {
            // No filter or ordering, so every card row is returned.
            string sql = "select * from ybMoneyCard";
            return moneycardObject.GetDataSet(sql);
        }
        #endregion

        #region 增,删,改,查,同步

        #region 增
        /// <summary>
        /// 增加给定实体到数据库
        /// </summary>
        /// <param name="MoneyCard">实体</param>
        /// <returns>成功返回true,失败返回false</returns>
        public bool Add(EntYbMoneyCard MoneyCard)
        {
            return moneycardObject.Add(MoneyCard);
        }
        #endregion

        #region 查
        /// <summary>
        /// 根据Id判断是否存在
        /// </summary>
        /// <param name="id">Id</param>
        /// <returns>存在返回true,不存在返回false</returns>
        public bool Exists(long id)
        {
            // Existence is decided by the numeric id alone.
            return moneycardObject.Exists(id);
        }
        #endregion

        #region 删
        /// <summary>
        /// 删除实体
        /// </summary>
        /// <param name="MoneyCard">实体</param>
        /// <returns>成功返回true,失败返回false</returns>
        public bool Delete(EntYbMoneyCard MoneyCard)
        {
            return moneycardObject.Delete(MoneyCard);
        }
        #endregion

        #region 改
        /// <summary>
        /// 更新实体
        /// </summary>
        /// <param name="MoneyCard">实体</param>
        /// <returns>成功返回true,失败返回false</returns>
        public bool Update(EntYbMoneyCard MoneyCard)
        {
            return moneycardObject.Update(MoneyCard);
        }
        #endregion
        #endregion
    }
}
