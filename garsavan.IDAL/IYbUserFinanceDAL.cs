/*
 * Declares the data-access contract for YbUserFinance records, which are identified by a long id.
 * It has two paging styles: GetListBySP with a page number and an out total, and
 * GetUserFinancePaged with a start index returning a DataSet.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using garsavan.Entity;

namespace garsavan.IDAL
{
    /// <summary>
    /// The data access of YbUserFinance: the public instance methods of garsavan.SqlServerDAL.YbUserFinanceDAL.
    /// </summary>
    public interface IYbUserFinanceDAL
    {
        DataSet GetDataSet(string sql);
        /// <summary>
        /// GetUserFinancePaged counts from a row start index, not a page number. It gives rows as a
        /// DataSet rather than entities.
        /// </summary>
        DataSet GetUserFinancePaged(int startIndex, int pageSize, string sortExpress, string strWhere);
        bool Exists(long id);
        bool Add(EntYbUserFinance entity);
        bool Update(EntYbUserFinance entity);
        bool Delete(EntYbUserFinance entity);
        EntYbUserFinance GetEntity(long id);
        List<EntYbUserFinance> GetList(int intTop, string strWhere, string strOrderBy);
        List<EntYbUserFinance> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere);
        EntYbUserFinance GetEntityByFilter(string strFilter);
        string GetSingleValue(string strSingle, string strFilter);
        int GetRecordCount(string strFilter);
        DictionaryEntry TAdd(EntYbUserFinance entity);
        DictionaryEntry TUpdate(EntYbUserFinance entity);
        DictionaryEntry TDelete(EntYbUserFinance entity);
    }
}
