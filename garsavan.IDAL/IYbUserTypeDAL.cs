/*
 * Declares the data-access contract for YbUserType records, which are keyed by an int typeID. It
 * has entity CRUD, text-filtered list, paged and count queries, and DictionaryEntry-returning T
 * variants.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using garsavan.Entity;

namespace garsavan.IDAL
{
    /// <summary>
    /// The data access of YbUserType: the public instance methods of garsavan.SqlServerDAL.YbUserTypeDAL.
    /// </summary>
    public interface IYbUserTypeDAL
    {
        DataSet GetDataSet(string sql);
        /// <summary>
        /// The key here is an int, unlike the string userName used by the user-keyed contracts.
        /// </summary>
        bool Exists(int typeID);
        bool Add(EntYbUserType entity);
        bool Update(EntYbUserType entity);
        bool Delete(EntYbUserType entity);
        EntYbUserType GetEntity(int typeID);
        List<EntYbUserType> GetList(int intTop, string strWhere, string strOrderBy);
        List<EntYbUserType> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere);
        EntYbUserType GetEntityByFilter(string strFilter);
        string GetSingleValue(string strSingle, string strFilter);
        int GetRecordCount(string strFilter);
        DictionaryEntry TAdd(EntYbUserType entity);
        DictionaryEntry TUpdate(EntYbUserType entity);
        DictionaryEntry TDelete(EntYbUserType entity);
    }
}
