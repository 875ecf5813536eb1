/*
 * Declares data access for YbAdminParameter records keyed by a string keyName. Besides the shared
 * members, it has a GetValue call that returns a single string for a key. The entity type is
 * written fully qualified, which is the same type that the garsavan.Entity import already
 * provides.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using garsavan.Entity;

namespace garsavan.IDAL
{
    /// <summary>
    /// The data access of YbAdminParameter: the public instance methods of garsavan.SqlServerDAL.YbAdminParameterDAL.
    /// </summary>
    public interface IYbAdminParameterDAL
    {
        DataSet GetDataSet(string sql);
        bool Exists(string keyName);
        bool Add(garsavan.Entity.EntYbAdminParameter entity);
        bool Update(garsavan.Entity.EntYbAdminParameter entity);
        bool Delete(garsavan.Entity.EntYbAdminParameter entity);
        /// <summary>
        /// Takes the same keyName as GetEntity but returns a string instead of the whole entity.
        /// </summary>
        string GetValue(string keyName);
        garsavan.Entity.EntYbAdminParameter GetEntity(string keyName);
        List<garsavan.Entity.EntYbAdminParameter> GetList(int intTop, string strWhere, string strOrderBy);
        List<garsavan.Entity.EntYbAdminParameter> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere);
        garsavan.Entity.EntYbAdminParameter GetEntityByFilter(string strFilter);
        string GetSingleValue(string strSingle, string strFilter);
        int GetRecordCount(string strFilter);
        DictionaryEntry TAdd(garsavan.Entity.EntYbAdminParameter entity);
        DictionaryEntry TUpdate(garsavan.Entity.EntYbAdminParameter entity);
        DictionaryEntry TDelete(garsavan.Entity.EntYbAdminParameter entity);
    }
}
