/*
 * Exposes YbInformation records to remote callers, with each record keyed by a long id. Because
 * the class derives from MarshalByRefObject, callers in another application domain use a proxy,
 * and the methods run where the instance lives. Each method forwards its arguments unchanged to
 * one shared data-access object from DALFactory and returns that result. No state is kept in this
 * class apart from that shared object.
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
    /// 数据访问类:YbInformation
    /// </summary>
    public class YbInformationObject : MarshalByRefObject
    {
		/// <summary>
		/// Static readonly: initialised once per application domain when the class is first used,
		/// then shared by all instances and concurrent calls. A factory failure here makes the
		/// class unusable in that domain.
		/// </summary>
		private static readonly IYbInformationDAL IybInformation =DALFactory.CreateYbInformationDAL();
		#region  BasicMethod
        /// <summary>
        /// 根据sql语句获取集合
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public DataSet GetDataSet(string sql)
        {
            // The SQL string goes to the data layer as given, and its DataSet is returned
            // unchanged.
            return IybInformation.GetDataSet(sql);
        }
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(long id)
        {
            // The long id is passed straight through, and the data layer's answer is returned.
            return IybInformation.Exists(id);
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(EntYbInformation entity)
        {
            // Each write passes the whole entity on and returns the bool the data layer reports.
            return IybInformation.Add(entity);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(EntYbInformation entity)
        {
            return IybInformation.Update(entity);
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public bool Delete(EntYbInformation entity)
        {
            return IybInformation.Delete(entity);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public EntYbInformation GetEntity(long id)
        {
            return IybInformation.GetEntity(id);
        }
        /// <summary>
        /// 获得前几行数据
        /// </summary>
        public List<EntYbInformation> GetList(int intTop, string strWhere, string strOrderBy)
        {
            // The limit, filter and sort text are forwarded without change, so the data layer sets
            // their rules.
            return IybInformation.GetList(intTop, strWhere, strOrderBy);
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public List<EntYbInformation> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere)
        {
            // total is filled by the forwarded call only, next to the returned list.
            return IybInformation.GetListBySP(sortField, pagesize, page, out total, orderby, strWhere);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public EntYbInformation GetEntityByFilter(string strFilter)
        {
            return IybInformation.GetEntityByFilter(strFilter);
        }
        /// <summary>
        /// 到指定列不重复值
        /// </summary>
        /// <returns></returns>
        public string GetSingleValue(string strSingle, string strFilter)
        {
            return IybInformation.GetSingleValue(strSingle, strFilter);
        }
        /// <summary>
        /// 获取记录总数
        /// </summary>
        /// <returns></returns>
        public int GetRecordCount(string strFilter)
        {
            return IybInformation.GetRecordCount(strFilter);
        }
        
        /// <summary>
        /// 增加一条数据(事务)
        /// </summary>
        public DictionaryEntry TAdd(EntYbInformation entity)
        {
            // The transactional methods return the DictionaryEntry produced by the data layer,
            // untouched.
            return IybInformation.TAdd(entity);
        }
        /// <summary>
        /// 更新一条数据(事务)
        /// </summary>
        public DictionaryEntry TUpdate(EntYbInformation entity)
        {
            return IybInformation.TUpdate(entity);
        }
        /// <summary>
        /// 删除一条数据(事务)
        /// </summary>
        public DictionaryEntry TDelete(EntYbInformation entity)
        {
            return IybInformation.TDelete(entity);
        }
		#endregion  BasicMethod
    }
}
