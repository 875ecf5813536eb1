/*
 * Exposes IYbNetGameProductDAL to remote callers for EntYbNetGameProduct records keyed by a long
 * productId. Each public method forwards its arguments to a single static data-access object
 * produced by DALFactory and returns the result without change. Behavior on missing rows, empty
 * filters or failures is therefore entirely that of the DAL. No state lives on the instance
 * itself.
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
    /// Being a MarshalByRefObject, an instance is reached by reference across AppDomain boundaries.
    /// Because the DAL field is static, all such instances share one data-access object.
    /// </summary>
    public class YbNetGameProductObject : MarshalByRefObject
    {
        /// <summary>
        /// 数据访问接口
        /// </summary>
        private static readonly IYbNetGameProductDAL IybNetGameProduct = Factory.DALFactory.CreateYbNetGameProductDAL();
        public DataSet GetDataSet(string sql)
        {
            // The sql argument is not inspected here; its text reaches the DAL unchanged.
            return IybNetGameProduct.GetDataSet(sql);
        }
        #region  成员方法

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(long productId)
        {
            return IybNetGameProduct.Exists(productId);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(EntYbNetGameProduct entity)
        {
            return IybNetGameProduct.Add(entity);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(EntYbNetGameProduct entity)
        {
            return IybNetGameProduct.Update(entity);
        }

        public bool Delete(EntYbNetGameProduct entity)
        {
            return IybNetGameProduct.Delete(entity);
        }

        public EntYbNetGameProduct GetEntity(long productId)
        {
            // Returns the DAL's entity for productId, or whatever the DAL gives when no record
            // matches.
            return IybNetGameProduct.GetEntity(productId);
        }
        public List<EntYbNetGameProduct> GetList(int intTop, string strWhere, string strOrderBy)
        {
            return IybNetGameProduct.GetList(intTop, strWhere, strOrderBy);
        }
        public List<EntYbNetGameProduct> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere)
        {
            return IybNetGameProduct.GetListBySP(sortField, pagesize, page, out total, orderby, strWhere);
        }
        public EntYbNetGameProduct GetEntityByFilter(string strFilter)
        {
            return IybNetGameProduct.GetEntityByFilter(strFilter);
        }
        public string GetSingleValue(string strSingle, string strFilter)
        {
            return IybNetGameProduct.GetSingleValue(strSingle, strFilter);
        }
        public int GetRecordCount(string strFilter)
        {
            return IybNetGameProduct.GetRecordCount(strFilter);
        }
        public DictionaryEntry TAdd(EntYbNetGameProduct entity)
        {
            return IybNetGameProduct.TAdd(entity);
        }
        public DictionaryEntry TUpdate(EntYbNetGameProduct entity)
        {
            return IybNetGameProduct.TUpdate(entity);
        }
        public DictionaryEntry TDelete(EntYbNetGameProduct entity)
        {
            // Like TAdd and TUpdate, this returns the DAL's DictionaryEntry untouched.
            return IybNetGameProduct.TDelete(entity);
        }
        #endregion  成员方法
    }
}
