/*
 * Handles game types through a remote YbGameTypeObject proxy: each method passes its arguments on
 * and returns the proxy's result. The parameterless GetDataSet supplies a query for every
 * ybGameType row. The bool results of Add, Exists, Delete and Update come from the remote side.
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
    public class GameTypeManager
    {
        /// <summary>
        /// The proxy's address is ConstsUtil.LoginUrl plus ybGameTypeMessage. It is created with
        /// each manager instance, and the server is contacted only when a method runs.
        /// </summary>
        private YbGameTypeObject gametypeObject = (YbGameTypeObject)Activator.GetObject(typeof(YbGameTypeObject), ConstsUtil.LoginUrl + "ybGameTypeMessage");      

        
        #region 获取实体数据集
        /// <summary>
        /// 获取用户数据集
        /// </summary>
        /// <param name="sql">数据库语句</param>
        /// <returns>数据集</returns>
        public DataSet GetDataSet(string sql)
        {
            // The query text is sent on unchanged and without escaping.
            return gametypeObject.GetDataSet(sql);
        }
        /// <summary>
        /// 获取用户数据集
        /// </summary>
        /// <returns>数据集</returns>
        public DataSet GetDataSet()
        {
            // Unfiltered and unordered, so the full table is returned.
            string sql = "select * from ybGameType";
            return gametypeObject.GetDataSet(sql);
        }
        #endregion

        #region 增,删,改,查,同步

        #region 增
        /// <summary>
        /// 增加给定实体到数据库
        /// </summary>
        /// <param name="GameType">实体</param>
        /// <returns>成功返回true,失败返回false</returns>
        public bool Add(EntYbGameType GameType)
        {
            return gametypeObject.Add(GameType);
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
            // The lookup uses the numeric id, and true means the remote side reported a match.
            return gametypeObject.Exists(id);
        }
        #endregion

        #region 删
        /// <summary>
        /// 删除实体
        /// </summary>
        /// <param name="GameType">实体</param>
        /// <returns>成功返回true,失败返回false</returns>
        public bool Delete(EntYbGameType GameType)
        {
            return gametypeObject.Delete(GameType);
        }
        #endregion

        #region 改
        /// <summary>
        /// 更新实体
        /// </summary>
        /// <param name="GameType">实体</param>
        /// <returns>成功返回true,失败返回false</returns>
        public bool Update(EntYbGameType GameType)
        {
            return gametypeObject.Update(GameType);
        }
        #endregion
        #endregion
    }
}
