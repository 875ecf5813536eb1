/*
 * Handles announcements through a remote YbAfficheObject proxy: each method passes its arguments
 * to the proxy and returns its result unchanged. The parameterless GetDataSet supplies a fixed
 * query for the whole ybAffiche table. AddAffiche and Add both submit an entity, but AddAffiche
 * returns an int and Add returns a bool.
 */
using System;
using garsavan.Entity;
using garsavan.IDAL;
using garsavan.Utility;
using System.Data;
using garsavan.RemoteObject;

namespace garsavan.WinBLL
{
    public class AfficheManager
    {
        /// <summary>
        /// The proxy is built from ConstsUtil.LoginUrl plus the service name when the manager is
        /// constructed; errors only show up when a method reaches the server.
        /// </summary>
        private YbAfficheObject afficheObject = (YbAfficheObject)Activator.GetObject(typeof(YbAfficheObject), ConstsUtil.LoginUrl + "ybAfficheMessage");
       
        public int AddAffiche(EntYbAffiche entity)
        {
            return afficheObject.AddAffiche(entity);
        }

        #region 获取数据集
        /// <summary>
        /// 获取数据库数据
        /// </summary>
        /// <param name="sql">数据库语句</param>
        /// <returns>数据集</returns>
        public DataSet GetDataSet(string sql)
        {
            // The query text reaches the remote object unchanged, and no escaping is added here.
            return afficheObject.GetDataSet(sql);
        }
        /// <summary>
        /// 获取数据库数据
        /// </summary>
        /// <returns>数据集</returns>
        public DataSet GetDataSet()
        {
           // Returns every column and row of ybAffiche, with no filter or ordering.
           string  sql = "select * from ybAffiche";
            return afficheObject.GetDataSet(sql);
        }
        #endregion
        #region 增,删,改,查,同步

        #region 增
        /// <summary>
        /// 增加给定实体到数据库
        /// </summary>
        /// <param name="Affiche">实体</param>
        /// <returns>成功返回true,失败返回false</returns>
        public bool Add(EntYbAffiche Affiche)
        {
            return afficheObject.Add(Affiche);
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
            return afficheObject.Exists(id);
        }
        #endregion

        #region 删
        /// <summary>
        /// 删除实体
        /// </summary>
        /// <param name="Affiche">实体</param>
        /// <returns>成功返回true,失败返回false</returns>
        public bool Delete(EntYbAffiche Affiche)
        {
            return afficheObject.Delete(Affiche);
        }
        #endregion

        #region 改
        /// <summary>
        /// 更新实体
        /// </summary>
        /// <param name="Affiche">实体</param>
        /// <returns>成功返回true,失败返回false</returns>
        public bool Update(EntYbAffiche Affiche)
        {
            return afficheObject.Update(Affiche);
        }
        #endregion
        #endregion
    }
}
