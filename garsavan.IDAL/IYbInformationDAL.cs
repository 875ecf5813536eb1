/*
 * Declares the data contract for EntYbInformation records, keyed by a long id, with lookups,
 * filtered and paged lists, counts and DictionaryEntry-returning writes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using garsavan.Entity;

namespace garsavan.IDAL
{
    /// <summary>
    /// The data access of YbInformation: the public instance methods of garsavan.SqlServerDAL.YbInformationDAL.
    /// </summary>
    public interface IYbInformationDAL
    {
        DataSet GetDataSet(string sql);
        bool Exists(long id);
        bool Add(EntYbInformation entity);
        bool Update(EntYbInformation entity);
        bool Delete(EntYbInformation entity);
        EntYbInformation GetEntity(long id);
        List<EntYbInformation> GetList(int intTop, string strWhere, string strOrderBy);
        /// <summary>
        /// The matching row count is returned as a long through total, while GetRecordCount returns
        /// an int.
        /// </summary>
        List<EntYbInformation> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere);
        EntYbInformation GetEntityByFilter(string strFilter);
        string GetSingleValue(string strSingle, string strFilter);
        int GetRecordCount(string strFilter);
        DictionaryEntry TAdd(EntYbInformation entity);
        DictionaryEntry TUpdate(EntYbInformation entity);
        DictionaryEntry TDelete(EntYbInformation entity);
    }
}
