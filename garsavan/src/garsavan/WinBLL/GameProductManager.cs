/*
 * Reads and changes game products through a remote YbGameProductObject proxy. Every method passes
 * its arguments to the proxy and returns its result unchanged. The parameterless GetDataSet fills
 * in a query for all of ybGameProduct, and GetEntityByFilter sends a filter string for the remote
 * side to apply.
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
    public class GameProductManager
    {
        /// <summary>
        /// The proxy's address is ConstsUtil.LoginUrl plus ybGameProductMessage. It is created with
        /// each instance and only contacts the server when a method is called.
        /// </summary>
        private YbGameProductObject gameproductObject = (YbGameProductObject)Activator.GetObject(typeof(YbGameProductObject), ConstsUtil.LoginUrl + "ybGameProductMessage");      

        
        #region 获取实体数据集
        /// <summary>
        /// 获取用户数据集
        /// </summary>
        /// <param name="sql">数据库语句</param>
        /// <returns>数据集</returns>
        public DataSet GetDataSet(string sql)
        {
            // The SQL reaches the remote object as written, and no escaping is added here.
            return gameproductObject.GetDataSet(sql);
        }
        /// <summary>
        /// 获取用户数据集
        /// </summary>
        /// <returns>数据集</returns>
        public DataSet GetDataSet()
        {
            // There is no WHERE or ORDER BY, so the whole table comes back in whatever order the
            // database returns.
            string sql = "select * from ybGameProduct";
            return gameproductObject.GetDataSet(sql);
        }
        #endregion

        #region 增,删,改,查,同步

        #region 增
        /// <summary>
        /// 增加给定实体到数据库
        /// </summary>
        /// <param name="GameProduct">实体</param>
        /// <returns>成功返回true,失败返回false</returns>
        public bool Add(EntYbGameProduct GameProduct)
        {
            return gameproductObject.Add(GameProduct);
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
            // The existence check uses only the numeric id.
            return gameproductObject.Exists(id);
        }
        #endregion

        #region 删
        /// <summary>
        /// 删除实体
        /// </summary>
        /// <param name="GameProduct">实体</param>
        /// <returns>成功返回true,失败返回false</returns>
        public bool Delete(EntYbGameProduct GameProduct)
        {

            return gameproductObject.Delete(GameProduct);
        }
        #endregion

        #region 改
        /// <summary>
        /// 更新实体
        /// </summary>
        /// <param name="GameProduct">实体</param>
        /// <returns>成功返回true,失败返回false</returns>
        public bool Update(EntYbGameProduct GameProduct)
        {
            return gameproductObject.Update(GameProduct);
        }
        #endregion

        #region 查询游戏产品实体
        /// <summary>
        /// 查询游戏产品实体
        /// </summary>
        /// <param name="strFilter">查询条件</param>
        /// <returns>实体</returns>
        public EntYbGameProduct GetEntityByFilter(string strFilter)
        {
            // The filter text is sent as given, so any quoting of values inside it must already be
            // done by the caller.
            return gameproductObject.GetEntityByFilter(strFilter);
        }
        #endregion
        #endregion
    }
}
