/*
 * Lets remote callers read and change JGameServer records, each identified by a string regionID.
 * Deriving from MarshalByRefObject means a caller in another application domain reaches the
 * instance through a proxy, and the calls run where the instance lives. Each method hands its
 * arguments unchanged to one shared IJGameServerDAL from DALFactory and returns that result. All
 * database work, and any failure it raises, stays with that object.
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
    /// 数据访问类:JGameServer
    /// </summary>
    public class JGameServerObject : MarshalByRefObject
    {
		/// <summary>
		/// Created once per application domain on the class's first use and shared by every
		/// instance and every call. An exception from the factory here makes the whole class
		/// unusable in that domain.
		/// </summary>
		private static readonly IJGameServerDAL IjGameServer =DALFactory.CreateJGameServerDAL();
		#region  BasicMethod
        /// <summary>
        /// 根据sql语句获取集合
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public DataSet GetDataSet(string sql)
        {
            // The query string reaches the data layer as given, and its DataSet is returned
            // directly.
            return IjGameServer.GetDataSet(sql);
        }
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string regionID)
        {
            // regionID is the lookup key that Exists and GetEntity both pass on unchanged.
            return IjGameServer.Exists(regionID);
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(EntJGameServer entity)
        {
            // The entity object is handed over whole, and the bool result is whatever the data
            // layer reports.
            return IjGameServer.Add(entity);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(EntJGameServer entity)
        {
            return IjGameServer.Update(entity);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(EntJGameServer entity)
        {
            return IjGameServer.Delete(entity);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public EntJGameServer GetEntity(string regionID)
        {
            // The entity for regionID is returned as the data layer produced it, including its
            // result when nothing matches.
            return IjGameServer.GetEntity(regionID);
        }
        /// <summary>
        /// 获得前几行数据
        /// </summary>
        public List<EntJGameServer> GetList(int intTop, string strWhere, string strOrderBy)
        {
            // The row limit, filter and ordering text all pass through unchanged to the data
            // layer.
            return IjGameServer.GetList(intTop, strWhere, strOrderBy);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<EntJGameServer> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere)
        {
            // The out parameter total is filled by the forwarded call and handed straight back to
            // the caller.
            return IjGameServer.GetListBySP(sortField, pagesize, page, out total, orderby, strWhere);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public EntJGameServer GetEntityByFilter(string strFilter)
        {
            return IjGameServer.GetEntityByFilter(strFilter);
        }
        /// <summary>
        /// 到指定列不重复值
        /// </summary>
        /// <returns></returns>
        public string GetSingleValue(string strSingle, string strFilter)
        {
            return IjGameServer.GetSingleValue(strSingle, strFilter);
        }
        /// <summary>
        /// 获取记录总数
        /// </summary>
        /// <returns></returns>
        public int GetRecordCount(string strFilter)
        {
            return IjGameServer.GetRecordCount(strFilter);
        }
        
        /// <summary>
        /// 增加一条数据(事务)
        /// </summary>
        public DictionaryEntry TAdd(EntJGameServer entity)
        {
            // The transactional variants return a DictionaryEntry produced entirely by the data
            // layer.
            return IjGameServer.TAdd(entity);
        }
        /// <summary>
        /// 更新一条数据(事务)
        /// </summary>
        public DictionaryEntry TUpdate(EntJGameServer entity)
        {
            return IjGameServer.TUpdate(entity);
        }
        /// <summary>
        /// 删除一条数据(事务)
        /// </summary>
        public DictionaryEntry TDelete(EntJGameServer entity)
        {
            return IjGameServer.TDelete(entity);
        }
		#endregion  BasicMethod
    }
}
