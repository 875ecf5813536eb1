/*
 * Relays EntYbTrustUser operations from remote callers to IYbTrustUserDAL. Here Exists and
 * GetEntity identify a record by a pair: a string userName plus an int flag. The other members
 * follow the shared pattern of list, count, single-value and T-prefixed calls. All calls go to one
 * static data-access object created by DALFactory and return its result unchanged.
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
    /// Instances hold no state of their own, and every instance in the AppDomain shares the static
    /// DAL field.
    /// </summary>
    public class YbTrustUserObject : MarshalByRefObject
    {
        /// <summary>
        /// 数据访问接口
        /// </summary>
        private static readonly IYbTrustUserDAL IybTrustUser = Factory.DALFactory.CreateYbTrustUserDAL();
        public DataSet GetDataSet(string sql)
        {
            return IybTrustUser.GetDataSet(sql);
        }
        #region  成员方法

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string userName,int flag)
        {
            // Both userName and flag are passed on, and this method supplies no default for
            // either.
            return IybTrustUser.Exists(userName,flag);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add( EntYbTrustUser entity)
        {
            return IybTrustUser.Add(entity);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update( EntYbTrustUser entity)
        {
            return IybTrustUser.Update(entity);
        }

        public bool Delete( EntYbTrustUser entity)
        {
            return IybTrustUser.Delete(entity);
        }

        public  EntYbTrustUser GetEntity(string userName,int flag)
        {
            // Uses the same two-part key as Exists; the DAL decides what a missing pair returns.
            return IybTrustUser.GetEntity(userName,flag);
        }
        public List< EntYbTrustUser> GetList(int intTop, string strWhere, string strOrderBy)
        {
            return IybTrustUser.GetList(intTop, strWhere, strOrderBy);
        }
        public List< EntYbTrustUser> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere)
        {
            // total receives the DAL's out value unchanged.
            return IybTrustUser.GetListBySP(sortField, pagesize, page, out total, orderby, strWhere);
        }
        public  EntYbTrustUser GetEntityByFilter(string strFilter)
        {
            return IybTrustUser.GetEntityByFilter(strFilter);
        }
        public string GetSingleValue(string strSingle, string strFilter)
        {
            return IybTrustUser.GetSingleValue(strSingle, strFilter);
        }
        public int GetRecordCount(string strFilter)
        {
            return IybTrustUser.GetRecordCount(strFilter);
        }
        public DictionaryEntry TAdd( EntYbTrustUser entity)
        {
            return IybTrustUser.TAdd(entity);
        }
        public DictionaryEntry TUpdate( EntYbTrustUser entity)
        {
            return IybTrustUser.TUpdate(entity);
        }
        public DictionaryEntry TDelete( EntYbTrustUser entity)
        {
            return IybTrustUser.TDelete(entity);
        }
        #endregion  成员方法
    }
}
