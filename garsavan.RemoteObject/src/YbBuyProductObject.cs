/*
 * Gives remote callers access to YbBuyProduct records, which are keyed by a long productId.
 * Deriving from MarshalByRefObject lets a caller in another application domain use the instance
 * through a proxy while its methods run where it lives. Each public method passes its arguments
 * unchanged to one shared data-access object from DALFactory and returns what that object returns.
 * Queries, writes and transactions are all carried out behind that interface.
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
    /// 数据访问类:YbBuyProduct
    /// </summary>
    public class YbBuyProductObject : MarshalByRefObject
    {
		/// <summary>
		/// Built once per application domain when the class is first used and shared by all
		/// instances and calls. A factory exception at that moment makes the class unusable in that
		/// domain.
		/// </summary>
		private static readonly IYbBuyProductDAL IybBuyProduct =DALFactory.CreateYbBuyProductDAL();
		#region  BasicMethod
        /// <summary>
        /// 根据sql语句获取集合
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public DataSet GetDataSet(string sql)
        {
            // The SQL string is forwarded as received, and the DataSet is handed back directly.
            return IybBuyProduct.GetDataSet(sql);
        }
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(long productId)
        {
            // productId is the lookup key that both Exists and GetEntity pass straight to the data
            // layer.
            return IybBuyProduct.Exists(productId);
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(EntYbBuyProduct entity)
        {
            // Add, Update and Delete relay the whole entity and return the data layer's bool
            // unchanged.
            return IybBuyProduct.Add(entity);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(EntYbBuyProduct entity)
        {
            return IybBuyProduct.Update(entity);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(EntYbBuyProduct entity)
        {
            return IybBuyProduct.Delete(entity);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public EntYbBuyProduct GetEntity(long productId)
        {
            return IybBuyProduct.GetEntity(productId);
        }
        /// <summary>
        /// 获得前几行数据
        /// </summary>
        public List<EntYbBuyProduct> GetList(int intTop, string strWhere, string strOrderBy)
        {
            // intTop, strWhere and strOrderBy pass through untouched, so their accepted values are
            // set by the data layer.
            return IybBuyProduct.GetList(intTop, strWhere, strOrderBy);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<EntYbBuyProduct> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere)
        {
            // The out value total comes only from the forwarded call.
            return IybBuyProduct.GetListBySP(sortField, pagesize, page, out total, orderby, strWhere);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public EntYbBuyProduct GetEntityByFilter(string strFilter)
        {
            return IybBuyProduct.GetEntityByFilter(strFilter);
        }
        /// <summary>
        /// 到指定列不重复值
        /// </summary>
        /// <returns></returns>
        public string GetSingleValue(string strSingle, string strFilter)
        {
            return IybBuyProduct.GetSingleValue(strSingle, strFilter);
        }
        /// <summary>
        /// 获取记录总数
        /// </summary>
        /// <returns></returns>
        public int GetRecordCount(string strFilter)
        {
            return IybBuyProduct.GetRecordCount(strFilter);
        }
        
        /// <summary>
        /// 增加一条数据(事务)
        /// </summary>
        public DictionaryEntry TAdd(EntYbBuyProduct entity)
        {
            // The DictionaryEntry returned by each transactional call is created by the data layer
            // and not read here.
            return IybBuyProduct.TAdd(entity);
        }
        /// <summary>
        /// 更新一条数据(事务)
        /// </summary>
        public DictionaryEntry TUpdate(EntYbBuyProduct entity)
        {
            return IybBuyProduct.TUpdate(entity);
        }
        /// <summary>
        /// 删除一条数据(事务)
        /// </summary>
        public DictionaryEntry TDelete(EntYbBuyProduct entity)
        {
            return IybBuyProduct.TDelete(entity);
        }
		#endregion  BasicMethod
    }
}
