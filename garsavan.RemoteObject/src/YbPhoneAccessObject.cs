/*
 * Lets remote callers manage EntYbPhoneAccess records, identified by a long id, through
 * IYbPhoneAccessDAL. Unlike most of the other objects here it has no GetDataSet method, so callers
 * work only through entities, lists, counts and single values. Every method is a direct forward to
 * one static data-access object that DALFactory creates once per AppDomain.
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
    /// The static readonly field cannot be reassigned after type initialization. This class
    /// therefore always uses the DAL instance the factory returned at that point.
    /// </summary>
    public class YbPhoneAccessObject : MarshalByRefObject
    {
        /// <summary>
        /// 数据访问接口
        /// </summary>
        private static readonly IYbPhoneAccessDAL IybPhoneAccess = Factory.DALFactory.CreateYbPhoneAccessDAL();
        #region  成员方法

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(long id)
        {
            return IybPhoneAccess.Exists(id);
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public bool Add(EntYbPhoneAccess entity)
        {
            return IybPhoneAccess.Add(entity);
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(EntYbPhoneAccess entity)
        {
            return IybPhoneAccess.Update(entity);
        }

        public bool Delete(EntYbPhoneAccess entity)
        {
            return IybPhoneAccess.Delete(entity);
        }

        public EntYbPhoneAccess GetEntity(long id)
        {
            return IybPhoneAccess.GetEntity(id);
        }
        public List<EntYbPhoneAccess> GetList(int intTop, string strWhere, string strOrderBy)
        {
            return IybPhoneAccess.GetList(intTop, strWhere, strOrderBy);
        }
        public List<EntYbPhoneAccess> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere)
        {
            // The DAL call assigns total, and it is handed back as the out value.
            return IybPhoneAccess.GetListBySP(sortField, pagesize, page, out total, orderby, strWhere);
        }
        public EntYbPhoneAccess GetEntityByFilter(string strFilter)
        {
            return IybPhoneAccess.GetEntityByFilter(strFilter);
        }
        public string GetSingleValue(string strSingle, string strFilter)
        {
            // strSingle and strFilter are both passed on unchanged, and the string result comes
            // straight from the DAL.
            return IybPhoneAccess.GetSingleValue(strSingle, strFilter);
        }
        public int GetRecordCount(string strFilter)
        {
            return IybPhoneAccess.GetRecordCount(strFilter);
        }
        public DictionaryEntry TAdd(EntYbPhoneAccess entity)
        {
            // Returns the DictionaryEntry produced by the DAL without reading it.
            return IybPhoneAccess.TAdd(entity);
        }
        public DictionaryEntry TUpdate(EntYbPhoneAccess entity)
        {
            return IybPhoneAccess.TUpdate(entity);
        }
        public DictionaryEntry TDelete(EntYbPhoneAccess entity)
        {
            return IybPhoneAccess.TDelete(entity);
        }
        #endregion  成员方法
    }
}
