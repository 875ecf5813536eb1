/*
 * Lets remote callers query and change YbGameProduct records, which are keyed by a long productId.
 * Deriving from MarshalByRefObject means the instance is reached through a proxy from other
 * application domains, and its code runs where it was created. Each public method passes its
 * arguments unchanged to a single shared data-access object from DALFactory and returns that
 * object's result. Any validation or transaction behaviour belongs to that object.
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
    /// 数据访问类:YbGameProduct
    /// </summary>
    public class YbGameProductObject : MarshalByRefObject
    {
		/// <summary>
		/// One instance per application domain, made on the class's first use and shared by all
		/// callers and threads. An exception from the factory here leaves the type unusable in that
		/// domain.
		/// </summary>
		private static readonly IYbGameProductDAL IybGameProduct =DALFactory.CreateYbGameProductDAL();
		#region  BasicMethod
        /// <summary>
        /// 根据sql语句获取集合
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public DataSet GetDataSet(string sql)
        {
            // The SQL text is handed over as given, and the data layer's DataSet is returned
            // directly.
            return IybGameProduct.GetDataSet(sql);
        }
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(long productId)
        {
            // productId is the same key that GetEntity uses, and both forward it unchanged.
            return IybGameProduct.Exists(productId);
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(EntYbGameProduct entity)
        {
            // Add, Update and Delete send the whole entity and relay the data layer's bool.
            return IybGameProduct.Add(entity);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(EntYbGameProduct entity)
        {
            return IybGameProduct.Update(entity);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(EntYbGameProduct entity)
        {
            return IybGameProduct.Delete(entity);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public EntYbGameProduct GetEntity(long productId)
        {
            return IybGameProduct.GetEntity(productId);
        }
        /// <summary>
        /// 获得前几行数据
        /// </summary>
        public List<EntYbGameProduct> GetList(int intTop, string strWhere, string strOrderBy)
        {
            // intTop, strWhere and strOrderBy are forwarded as received, so the data layer decides
            // how they apply.
            return IybGameProduct.GetList(intTop, strWhere, strOrderBy);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<EntYbGameProduct> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere)
        {
            // Only the forwarded call sets total; this method adds nothing to the paging.
            return IybGameProduct.GetListBySP(sortField, pagesize, page, out total, orderby, strWhere);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public EntYbGameProduct GetEntityByFilter(string strFilter)
        {
            return IybGameProduct.GetEntityByFilter(strFilter);
        }
        /// <summary>
        /// 到指定列不重复值
        /// </summary>
        /// <returns></returns>
        public string GetSingleValue(string strSingle, string strFilter)
        {
            return IybGameProduct.GetSingleValue(strSingle, strFilter);
        }
        /// <summary>
        /// 获取记录总数
        /// </summary>
        /// <returns></returns>
        public int GetRecordCount(string strFilter)
        {
            return IybGameProduct.GetRecordCount(strFilter);
        }
        
        /// <summary>
        /// 增加一条数据(事务)
        /// </summary>
        public DictionaryEntry TAdd(EntYbGameProduct entity)
        {
            // Each T-prefixed method returns the DictionaryEntry made by the data layer without
            // reading it.
            return IybGameProduct.TAdd(entity);
        }
        /// <summary>
        /// 更新一条数据(事务)
        /// </summary>
        public DictionaryEntry TUpdate(EntYbGameProduct entity)
        {
            return IybGameProduct.TUpdate(entity);
        }
        /// <summary>
        /// 删除一条数据(事务)
        /// </summary>
        public DictionaryEntry TDelete(EntYbGameProduct entity)
        {
            return IybGameProduct.TDelete(entity);
        }
		#endregion  BasicMethod
    }
}
