/*
 * Declares the data-access contract for YbUserParameter records. Exists and GetEntity are keyed by
 * string userName. Query methods take caller-supplied filter and order text. The T-prefixed Add,
 * Update and Delete return a DictionaryEntry rather than a bool.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using garsavan.Entity;

namespace garsavan.IDAL
{
    /// <summary>
    /// The data access of YbUserParameter: the public instance methods of garsavan.SqlServerDAL.YbUserParameterDAL.
    /// </summary>
    public interface IYbUserParameterDAL
    {
        DataSet GetDataSet(string sql);
        bool Exists(string userName);
        bool Add(EntYbUserParameter entity);
        bool Update(EntYbUserParameter entity);
        bool Delete(EntYbUserParameter entity);
        garsavan.Entity.EntYbUserParameter GetEntity(string userName);
        List<EntYbUserParameter> GetList(int intTop, string strWhere, string strOrderBy);
        /// <summary>
        /// page and pagesize choose the slice. The out total is a second result the caller receives
        /// alongside the list.
        /// </summary>
        List<EntYbUserParameter> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere);
        EntYbUserParameter GetEntityByFilter(string strFilter);
        string GetSingleValue(string strSingle, string strFilter);
        int GetRecordCount(string strFilter);
        DictionaryEntry TAdd(EntYbUserParameter entity);
        DictionaryEntry TUpdate(EntYbUserParameter entity);
        DictionaryEntry TDelete(EntYbUserParameter entity);
    }
}
