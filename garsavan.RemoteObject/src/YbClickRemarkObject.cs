/*
 * Provides remote access to YbClickRemark records, each identified by a long id. As the class
 * derives from MarshalByRefObject, a caller in another application domain works through a proxy,
 * and the calls execute where the instance lives. Every method forwards its arguments unchanged to
 * one shared data-access object from DALFactory and returns that object's result. All checks and
 * database work take place behind that interface.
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
    /// 数据访问类:YbClickRemark
    /// </summary>
    public class YbClickRemarkObject : MarshalByRefObject
    {
		/// <summary>
		/// Static readonly, so it is created once per application domain on first use and shared by
		/// every instance and concurrent call. If the factory throws, the class stays unusable in
		/// that domain.
		/// </summary>
		private static readonly IYbClickRemarkDAL IybClickRemark =DALFactory.CreateYbClickRemarkDAL();
		#region  BasicMethod
        /// <summary>
        /// 根据sql语句获取集合
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public DataSet GetDataSet(string sql)
        {
            // The query text reaches the data layer unchanged, and the DataSet it builds is
            // returned.
            return IybClickRemark.GetDataSet(sql);
        }
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(long id)
        {
            // The long id is passed straight through; the bool comes from the data layer.
            return IybClickRemark.Exists(id);
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(EntYbClickRemark entity)
        {
            // Each write method hands over the complete entity and returns the data layer's
            // success flag as is.
            return IybClickRemark.Add(entity);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(EntYbClickRemark entity)
        {
            return IybClickRemark.Update(entity);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(EntYbClickRemark entity)
        {
            return IybClickRemark.Delete(entity);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public EntYbClickRemark GetEntity(long id)
        {
            return IybClickRemark.GetEntity(id);
        }
        /// <summary>
        /// 获得前几行数据
        /// </summary>
        public List<EntYbClickRemark> GetList(int intTop, string strWhere, string strOrderBy)
        {
            // The row limit, filter and ordering strings are forwarded without change.
            return IybClickRemark.GetList(intTop, strWhere, strOrderBy);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<EntYbClickRemark> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere)
        {
            // total is assigned only inside the forwarded call, which also supplies the list.
            return IybClickRemark.GetListBySP(sortField, pagesize, page, out total, orderby, strWhere);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public EntYbClickRemark GetEntityByFilter(string strFilter)
        {
            return IybClickRemark.GetEntityByFilter(strFilter);
        }
        /// <summary>
        /// 到指定列不重复值
        /// </summary>
        /// <returns></returns>
        public string GetSingleValue(string strSingle, string strFilter)
        {
            return IybClickRemark.GetSingleValue(strSingle, strFilter);
        }
        /// <summary>
        /// 获取记录总数
        /// </summary>
        /// <returns></returns>
        public int GetRecordCount(string strFilter)
        {
            return IybClickRemark.GetRecordCount(strFilter);
        }
        
        /// <summary>
        /// 增加一条数据(事务)
        /// </summary>
        public DictionaryEntry TAdd(EntYbClickRemark entity)
        {
            // The transactional methods return the DictionaryEntry pair built by the data layer,
            // unchanged.
            return IybClickRemark.TAdd(entity);
        }
        /// <summary>
        /// 更新一条数据(事务)
        /// </summary>
        public DictionaryEntry TUpdate(EntYbClickRemark entity)
        {
            return IybClickRemark.TUpdate(entity);
        }
        /// <summary>
        /// 删除一条数据(事务)
        /// </summary>
        public DictionaryEntry TDelete(EntYbClickRemark entity)
        {
            return IybClickRemark.TDelete(entity);
        }
		#endregion  BasicMethod
    }
}
