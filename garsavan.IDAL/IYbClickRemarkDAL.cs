/*
 * Declares the data contract for EntYbClickRemark records, keyed by a long id, covering
 * single-record access, filtered lists, counts and paging.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using garsavan.Entity;

namespace garsavan.IDAL
{
    /// <summary>
    /// The data access of YbClickRemark: the public instance methods of garsavan.SqlServerDAL.YbClickRemarkDAL.
    /// </summary>
    public interface IYbClickRemarkDAL
    {
        DataSet GetDataSet(string sql);
        bool Exists(long id);
        bool Add(EntYbClickRemark entity);
        bool Update(EntYbClickRemark entity);
        bool Delete(EntYbClickRemark entity);
        EntYbClickRemark GetEntity(long id);
        List<EntYbClickRemark> GetList(int intTop, string strWhere, string strOrderBy);
        /// <summary>
        /// The sort column is passed by name, sort direction as an int orderby, and the page as a
        /// number and size. The matching row count comes back in total.
        /// </summary>
        List<EntYbClickRemark> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere);
        EntYbClickRemark GetEntityByFilter(string strFilter);
        string GetSingleValue(string strSingle, string strFilter);
        int GetRecordCount(string strFilter);
        DictionaryEntry TAdd(EntYbClickRemark entity);
        DictionaryEntry TUpdate(EntYbClickRemark entity);
        DictionaryEntry TDelete(EntYbClickRemark entity);
    }
}
