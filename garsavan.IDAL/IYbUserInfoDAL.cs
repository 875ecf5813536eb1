/*
 * Declares the data-access contract for YbUserInfo records, keyed by string userName. It provides
 * entity CRUD, text-filtered list, page, count and single-value queries, and T-prefixed variants
 * returning a DictionaryEntry.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using garsavan.Entity;

namespace garsavan.IDAL
{
    /// <summary>
    /// The data access of YbUserInfo: the public instance methods of garsavan.SqlServerDAL.YbUserInfoDAL.
    /// </summary>
    public interface IYbUserInfoDAL
    {
        DataSet GetDataSet(string sql);
        bool Exists(string userName);
        /// <summary>
        /// Add reports success as a bool. TAdd instead returns a DictionaryEntry, the item type
        /// DbHelper.ExecuteCommandMoney batches in one transaction.
        /// </summary>
        bool Add(EntYbUserInfo entity);
        bool Update(EntYbUserInfo entity);
        bool Delete(EntYbUserInfo entity);
        EntYbUserInfo GetEntity(string userName);
        List<EntYbUserInfo> GetList(int intTop, string strWhere, string strOrderBy);
        List<EntYbUserInfo> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere);
        EntYbUserInfo GetEntityByFilter(string strFilter);
        string GetSingleValue(string strSingle, string strFilter);
        int GetRecordCount(string strFilter);
        DictionaryEntry TAdd(EntYbUserInfo entity);
        DictionaryEntry TUpdate(EntYbUserInfo entity);
        DictionaryEntry TDelete(EntYbUserInfo entity);
    }
}
