/*
 * Gives remote callers access to YbShopRate records, keyed by a long id, including a paged DataSet
 * query. Deriving from MarshalByRefObject lets a caller in another application domain use the
 * instance through a proxy while the calls run where it lives. Every method hands its arguments
 * unchanged to one shared data-access object from DALFactory and returns that object's result. All
 * query building, paging and transaction handling happen behind that interface.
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
    /// 数据访问类:YbShopRate
    /// </summary>
    public class YbShopRateObject : MarshalByRefObject
    {
		/// <summary>
		/// Created once per application domain on first use of the class and shared by every
		/// instance and call. If the factory throws, the type cannot be used in that domain.
		/// </summary>
		private static readonly IYbShopRateDAL IybShopRate =DALFactory.CreateYbShopRateDAL();
		#region  BasicMethod
        /// <summary>
        /// 根据sql语句获取集合
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public DataSet GetDataSet(string sql)
        {
            // The SQL text is forwarded exactly as given, and the DataSet comes back untouched.
            return IybShopRate.GetDataSet(sql);
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataSet GetShopRatePaged(int startIndex, int pageSize, string sortExpress, string strWhere)
        {
            // startIndex, pageSize, sortExpress and strWhere all reach the data layer unchanged.
            // This paged query returns a DataSet, whereas GetListBySP returns entities.
            return IybShopRate.GetShopRatePaged(startIndex, pageSize, sortExpress, strWhere);
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(long id)
        {
            // The long id is passed through unchanged, and the data layer decides the result.
            return IybShopRate.Exists(id);
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(EntYbShopRate entity)
        {
            // Add, Update and Delete give the whole entity to the data layer and relay its success
            // flag.
            return IybShopRate.Add(entity);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(EntYbShopRate entity)
        {
            return IybShopRate.Update(entity);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(EntYbShopRate entity)
        {
            return IybShopRate.Delete(entity);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public EntYbShopRate GetEntity(long id)
        {
            return IybShopRate.GetEntity(id);
        }
        /// <summary>
        /// 获得前几行数据
        /// </summary>
        public List<EntYbShopRate> GetList(int intTop, string strWhere, string strOrderBy)
        {
            // intTop, strWhere and strOrderBy are forwarded as received.
            return IybShopRate.GetList(intTop, strWhere, strOrderBy);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<EntYbShopRate> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere)
        {
            // total is assigned only by the forwarded call.
            return IybShopRate.GetListBySP(sortField, pagesize, page, out total, orderby, strWhere);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public EntYbShopRate GetEntityByFilter(string strFilter)
        {
            return IybShopRate.GetEntityByFilter(strFilter);
        }
        /// <summary>
        /// 到指定列不重复值
        /// </summary>
        /// <returns></returns>
        public string GetSingleValue(string strSingle, string strFilter)
        {
            return IybShopRate.GetSingleValue(strSingle, strFilter);
        }
        /// <summary>
        /// 获取记录总数
        /// </summary>
        /// <returns></returns>
        public int GetRecordCount(string strFilter)
        {
            return IybShopRate.GetRecordCount(strFilter);
        }
        
        /// <summary>
        /// 增加一条数据(事务)
        /// </summary>
        public DictionaryEntry TAdd(EntYbShopRate entity)
        {
            // Each transactional method returns the DictionaryEntry pair built by the data layer,
            // unread.
            return IybShopRate.TAdd(entity);
        }
        /// <summary>
        /// 更新一条数据(事务)
        /// </summary>
        public DictionaryEntry TUpdate(EntYbShopRate entity)
        {
            return IybShopRate.TUpdate(entity);
        }
        /// <summary>
        /// 删除一条数据(事务)
        /// </summary>
        public DictionaryEntry TDelete(EntYbShopRate entity)
        {
            return IybShopRate.TDelete(entity);
        }
		#endregion  BasicMethod
    }
}
