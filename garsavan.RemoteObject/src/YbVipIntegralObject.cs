/*
 * Exposes IYbVipIntegralDAL operations on EntYbVipIntegral records, keyed by a long id, to remote
 * callers. The methods are thin forwards over one static data-access object that DALFactory
 * creates during type initialization. Each passes its arguments straight through and either
 * returns the result or propagates the exception. All instances share that one DAL object.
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
    /// If CreateYbVipIntegralDAL throws, this type cannot be used again in the same AppDomain; each
    /// access raises TypeInitializationException.
    /// </summary>
    public class YbVipIntegralObject : MarshalByRefObject
    {
        /// <summary>
        /// 数据访问接口
        /// </summary>
        private static readonly IYbVipIntegralDAL IybVipIntegral = Factory.DALFactory.CreateYbVipIntegralDAL();
        public DataSet GetDataSet(string sql)
        {
            return IybVipIntegral.GetDataSet(sql);
        }
        #region  成员方法

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(long id)
        {
            // No check on id is made here, so the DAL alone decides the answer for ids that do not
            // exist.
            return IybVipIntegral.Exists(id);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(EntYbVipIntegral entity)
        {
            return IybVipIntegral.Add(entity);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(EntYbVipIntegral entity)
        {
            return IybVipIntegral.Update(entity);
        }

        public bool Delete(EntYbVipIntegral entity)
        {
            return IybVipIntegral.Delete(entity);
        }

        public EntYbVipIntegral GetEntity(long id)
        {
            return IybVipIntegral.GetEntity(id);
        }
        public List<EntYbVipIntegral> GetList(int intTop, string strWhere, string strOrderBy)
        {
            return IybVipIntegral.GetList(intTop, strWhere, strOrderBy);
        }
        public List<EntYbVipIntegral> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere)
        {
            // total is the DAL's out value, handed straight back to the caller.
            return IybVipIntegral.GetListBySP(sortField, pagesize, page, out total, orderby, strWhere);
        }
        public EntYbVipIntegral GetEntityByFilter(string strFilter)
        {
            return IybVipIntegral.GetEntityByFilter(strFilter);
        }
        public string GetSingleValue(string strSingle, string strFilter)
        {
            // The returned string is the DAL's answer for strSingle under strFilter, passed
            // through unchanged.
            return IybVipIntegral.GetSingleValue(strSingle, strFilter);
        }
        public int GetRecordCount(string strFilter)
        {
            return IybVipIntegral.GetRecordCount(strFilter);
        }
        public DictionaryEntry TAdd(EntYbVipIntegral entity)
        {
            return IybVipIntegral.TAdd(entity);
        }
        public DictionaryEntry TUpdate(EntYbVipIntegral entity)
        {
            return IybVipIntegral.TUpdate(entity);
        }
        public DictionaryEntry TDelete(EntYbVipIntegral entity)
        {
            return IybVipIntegral.TDelete(entity);
        }
        #endregion  成员方法
    }
}
