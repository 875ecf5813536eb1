/*
 * Forwards operations on EntYbShopParameter records from remote callers to IYbShopParameterDAL,
 * looking records up by string userName. It has no raw-SQL GetDataSet entry point, so every member
 * works through the entity-based DAL methods. DALFactory creates the DAL object in a static
 * initializer, and all instances share it. Each method returns that object's result or lets its
 * exception propagate.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using garsavan.IDAL;
using garsavan.Factory;
using garsavan.Entity;
namespace garsavan.RemoteObject
{
    /// <summary>
    /// MarshalByRefObject allows a client to call an instance through a proxy. With no instance
    /// fields, any instance gives the same results.
    /// </summary>
    public class YbShopParameterObject : MarshalByRefObject
    {
        /// <summary>
        /// 数据访问接口
        /// </summary>
        private static readonly IYbShopParameterDAL IybShopParameter = Factory.DALFactory.CreateYbShopParameterDAL();

        #region  成员方法

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string userName)
        {
            return IybShopParameter.Exists(userName);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(EntYbShopParameter entity)
        {
            return IybShopParameter.Add(entity);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(EntYbShopParameter entity)
        {
            return IybShopParameter.Update(entity);
        }

        public bool Delete(EntYbShopParameter entity)
        {
            return IybShopParameter.Delete(entity);
        }

        public EntYbShopParameter GetEntity(string userName)
        {
            // The entity for userName is whatever the DAL returns, including its result for an
            // unknown name.
            return IybShopParameter.GetEntity(userName);
        }
        public List<EntYbShopParameter> GetList(int intTop, string strWhere, string strOrderBy)
        {
            return IybShopParameter.GetList(intTop, strWhere, strOrderBy);
        }
        public List<EntYbShopParameter> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere)
        {
            // orderby is an int passed through as given; the DAL sets both its meaning and the
            // value placed in total.
            return IybShopParameter.GetListBySP(sortField, pagesize, page, out total, orderby, strWhere);
        }
        public EntYbShopParameter GetEntityByFilter(string strFilter)
        {
            return IybShopParameter.GetEntityByFilter(strFilter);
        }
        public string GetSingleValue(string strSingle, string strFilter)
        {
            return IybShopParameter.GetSingleValue(strSingle, strFilter);
        }
        public int GetRecordCount(string strFilter)
        {
            // The count comes back exactly as the DAL computes it for strFilter.
            return IybShopParameter.GetRecordCount(strFilter);
        }
        public DictionaryEntry TAdd(EntYbShopParameter entity)
        {
            return IybShopParameter.TAdd(entity);
        }
        public DictionaryEntry TUpdate(EntYbShopParameter entity)
        {
            return IybShopParameter.TUpdate(entity);
        }
        public DictionaryEntry TDelete(EntYbShopParameter entity)
        {
            return IybShopParameter.TDelete(entity);
        }
        #endregion  成员方法
    }
}
