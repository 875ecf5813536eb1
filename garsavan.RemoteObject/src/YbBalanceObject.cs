/*
 * Gives remote callers access to IYbBalanceDAL for EntYbBalance records, which Exists and
 * GetEntity look up by a string userName. All methods are one-line forwards to a static
 * data-access object that DALFactory creates once per AppDomain. Results and exceptions from that
 * object pass back to the caller unchanged. Because the field is static, every YbBalanceObject
 * instance works through the same data-access object.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Collections;
using garsavan.IDAL;
using garsavan.Factory;
using garsavan.Entity;
namespace garsavan.RemoteObject
{
    /// <summary>
    /// If CreateYbBalanceDAL throws, the type initializer fails, and every later use of
    /// YbBalanceObject in that AppDomain throws TypeInitializationException.
    /// </summary>
    public class YbBalanceObject : MarshalByRefObject
    {
        /// <summary>
        /// 数据访问接口
        /// </summary>
        private static readonly IYbBalanceDAL IybBalance = Factory.DALFactory.CreateYbBalanceDAL();
        public DataSet GetDataSet(string sql)
        {
            return IybBalance.GetDataSet(sql);
        }
        #region  成员方法

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string userName)
        {
            // userName goes to the DAL as is, so any case handling, trimming or null handling is
            // whatever the DAL applies.
            return IybBalance.Exists(userName);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(EntYbBalance entity)
        {
            return IybBalance.Add(entity);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(EntYbBalance entity)
        {
            return IybBalance.Update(entity);
        }

        public bool Delete(EntYbBalance entity)
        {
            return IybBalance.Delete(entity);
        }

        public EntYbBalance GetEntity(string userName)
        {
            return IybBalance.GetEntity(userName);
        }
        public List<EntYbBalance> GetList(int intTop, string strWhere, string strOrderBy)
        {
            // intTop, strWhere and strOrderBy are forwarded in order; the DAL decides how a zero
            // or negative intTop is treated.
            return IybBalance.GetList(intTop, strWhere, strOrderBy);
        }
        public List<EntYbBalance> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere)
        {
            return IybBalance.GetListBySP(sortField, pagesize, page, out total, orderby, strWhere);
        }
        public EntYbBalance GetEntityByFilter(string strFilter)
        {
            return IybBalance.GetEntityByFilter(strFilter);
        }
        public string GetSingleValue(string strSingle, string strFilter)
        {
            return IybBalance.GetSingleValue(strSingle, strFilter);
        }
        public int GetRecordCount(string strFilter)
        {
            return IybBalance.GetRecordCount(strFilter);
        }
        public DictionaryEntry TAdd(EntYbBalance entity)
        {
            return IybBalance.TAdd(entity);
        }
        public DictionaryEntry TUpdate(EntYbBalance entity)
        {
            return IybBalance.TUpdate(entity);
        }
        public DictionaryEntry TDelete(EntYbBalance entity)
        {
            return IybBalance.TDelete(entity);
        }
        #endregion  成员方法
    }
}
