/*
 * Exposes YbAfficheInfo records to remote callers, where one record is identified by the pair
 * toUserName and afficheId. The class derives from MarshalByRefObject, so callers in other
 * application domains reach it through a proxy and the work runs where the instance lives. Every
 * method forwards its arguments unchanged to one shared data-access object from DALFactory and
 * returns that object's result. Nothing is computed, cached or checked in this class.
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
    /// 数据访问类:YbAfficheInfo
    /// </summary>
    public class YbAfficheInfoObject : MarshalByRefObject
    {
		/// <summary>
		/// Static readonly field, set up once per application domain on first use and shared by all
		/// instances and concurrent calls. If the factory fails here, the type cannot be used in
		/// that domain.
		/// </summary>
		private static readonly IYbAfficheInfoDAL IybAfficheInfo =DALFactory.CreateYbAfficheInfoDAL();
		#region  BasicMethod
        /// <summary>
        /// 根据sql语句获取集合
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public DataSet GetDataSet(string sql)
        {
            // The SQL text is forwarded unchanged, and the resulting DataSet is returned as is.
            return IybAfficheInfo.GetDataSet(sql);
        }
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string toUserName,string afficheId)
        {
            // Both parts of the key are passed together and in this order: toUserName first,
            // afficheId second.
            return IybAfficheInfo.Exists(toUserName,afficheId);
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(EntYbAfficheInfo entity)
        {
            // Each write method passes the full entity on and returns the data layer's success
            // flag unchanged.
            return IybAfficheInfo.Add(entity);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(EntYbAfficheInfo entity)
        {
            return IybAfficheInfo.Update(entity);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(EntYbAfficheInfo entity)
        {
            return IybAfficheInfo.Delete(entity);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public EntYbAfficheInfo GetEntity(string toUserName,string afficheId)
        {
            // GetEntity uses the same two-part key as Exists, in the same order, and returns the
            // data layer's entity.
            return IybAfficheInfo.GetEntity(toUserName,afficheId);
        }
        /// <summary>
        /// 获得前几行数据
        /// </summary>
        public List<EntYbAfficheInfo> GetList(int intTop, string strWhere, string strOrderBy)
        {
            // The limit, filter and sort text go through untouched; their meaning is defined by
            // the data layer.
            return IybAfficheInfo.GetList(intTop, strWhere, strOrderBy);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<EntYbAfficheInfo> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere)
        {
            // total is filled only by the forwarded call, alongside the returned list.
            return IybAfficheInfo.GetListBySP(sortField, pagesize, page, out total, orderby, strWhere);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public EntYbAfficheInfo GetEntityByFilter(string strFilter)
        {
            return IybAfficheInfo.GetEntityByFilter(strFilter);
        }
        /// <summary>
        /// 到指定列不重复值
        /// </summary>
        /// <returns></returns>
        public string GetSingleValue(string strSingle, string strFilter)
        {
            return IybAfficheInfo.GetSingleValue(strSingle, strFilter);
        }
        /// <summary>
        /// 获取记录总数
        /// </summary>
        /// <returns></returns>
        public int GetRecordCount(string strFilter)
        {
            return IybAfficheInfo.GetRecordCount(strFilter);
        }
        
        /// <summary>
        /// 增加一条数据(事务)
        /// </summary>
        public DictionaryEntry TAdd(EntYbAfficheInfo entity)
        {
            // TAdd, TUpdate and TDelete each return the DictionaryEntry pair created by the data
            // layer.
            return IybAfficheInfo.TAdd(entity);
        }
        /// <summary>
        /// 更新一条数据(事务)
        /// </summary>
        public DictionaryEntry TUpdate(EntYbAfficheInfo entity)
        {
            return IybAfficheInfo.TUpdate(entity);
        }
        /// <summary>
        /// 删除一条数据(事务)
        /// </summary>
        public DictionaryEntry TDelete(EntYbAfficheInfo entity)
        {
            return IybAfficheInfo.TDelete(entity);
        }
		#endregion  BasicMethod
    }
}
