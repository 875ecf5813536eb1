/*
 * Gives remote callers access to game-server records. Because the class derives from
 * MarshalByRefObject, a caller in another application domain uses the instance through a proxy,
 * while the calls run where the instance lives. Every public method passes its arguments unchanged
 * to one shared data-access object made by DALFactory and returns that object's result. So
 * querying, checking and transaction work all happen behind that interface, and no call order is
 * needed here.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using garsavan.Entity;
using garsavan.Factory;
using garsavan.IDAL;
using System.Data;

/*远程对象层*/
namespace garsavan.RemoteObject
{
    /// <summary>
    /// 数据访问类:GameServer
    /// </summary>
    public class GameServerObject : MarshalByRefObject
    {
		/// <summary>
		/// Static readonly, so it is built once per application domain when the class is first used
		/// and then shared by all instances and all concurrent calls. If the factory throws, the
		/// class cannot be used in that domain.
		/// </summary>
		private static readonly IGameServerDAL IgameServer =DALFactory.CreateGameServerDAL();
		#region  BasicMethod
        /// <summary>
        /// 根据sql语句获取集合
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public DataSet GetDataSet(string sql)
        {
            // The SQL text is forwarded exactly as given, and the DataSet comes back untouched.
            return IgameServer.GetDataSet(sql);
        }
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string iD)
        {
            // The string key goes straight to the data layer, and its answer is returned as is.
            return IgameServer.Exists(iD);
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(EntGameServer entity)
        {
            // Add, Update and Delete pass the whole entity on and return the data layer's success
            // flag unchanged.
            return IgameServer.Add(entity);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(EntGameServer entity)
        {
            return IgameServer.Update(entity);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(EntGameServer entity)
        {
            return IgameServer.Delete(entity);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public EntGameServer GetEntity(string iD)
        {
            return IgameServer.GetEntity(iD);
        }
        /// <summary>
        /// 获得前几行数据
        /// </summary>
        public List<EntGameServer> GetList(int intTop, string strWhere, string strOrderBy)
        {
            // intTop, strWhere and strOrderBy are passed on as received, so the data layer decides
            // which values they accept.
            return IgameServer.GetList(intTop, strWhere, strOrderBy);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<EntGameServer> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere)
        {
            // total is assigned only by the forwarded call; this method never reads or changes it.
            return IgameServer.GetListBySP(sortField, pagesize, page, out total, orderby, strWhere);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public EntGameServer GetEntityByFilter(string strFilter)
        {
            return IgameServer.GetEntityByFilter(strFilter);
        }
        /// <summary>
        /// 到指定列不重复值
        /// </summary>
        /// <returns></returns>
        public string GetSingleValue(string strSingle, string strFilter)
        {
            return IgameServer.GetSingleValue(strSingle, strFilter);
        }
        /// <summary>
        /// 获取记录总数
        /// </summary>
        /// <returns></returns>
        public int GetRecordCount(string strFilter)
        {
            return IgameServer.GetRecordCount(strFilter);
        }
        
        /// <summary>
        /// 增加一条数据(事务)
        /// </summary>
        public DictionaryEntry TAdd(EntGameServer entity)
        {
            // TAdd, TUpdate and TDelete return the DictionaryEntry key/value pair built by the
            // data layer without looking inside it.
            return IgameServer.TAdd(entity);
        }
        /// <summary>
        /// 更新一条数据(事务)
        /// </summary>
        public DictionaryEntry TUpdate(EntGameServer entity)
        {
            return IgameServer.TUpdate(entity);
        }
        /// <summary>
        /// 删除一条数据(事务)
        /// </summary>
        public DictionaryEntry TDelete(EntGameServer entity)
        {
            return IgameServer.TDelete(entity);
        }
		#endregion  BasicMethod
    }
}
