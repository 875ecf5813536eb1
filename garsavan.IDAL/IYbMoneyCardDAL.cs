/*
 * Declares the data contract for EntYbMoneyCard records, keyed by an Int64 id. It adds an
 * index-based DataSet paging query and a MyDelete that works from a filter string instead of an
 * entity.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using garsavan.Entity;

namespace garsavan.IDAL
{
    /// <summary>
    /// The data access of YbMoneyCard: the public instance methods of garsavan.SqlServerDAL.YbMoneyCardDAL.
    /// </summary>
    public interface IYbMoneyCardDAL
    {
        DataSet GetDataSet(string sql);
        /// <summary>
        /// Paging starts from a row index and returns an untyped DataSet rather than a typed list.
        /// </summary>
        System.Data.DataSet GetMoneyCardPaged(int startIndex, int pageSize, string sortExpress, string strWhere);
        /// <summary>
        /// MyDelete takes only a string and reports success as a bool.
        /// </summary>
        bool MyDelete(string strWhere);
        bool Exists(Int64 id);
        bool Add(EntYbMoneyCard entity);
        bool Update(EntYbMoneyCard entity);
        bool Delete(EntYbMoneyCard entity);
        EntYbMoneyCard GetEntity(Int64 id);
        List<EntYbMoneyCard> GetList(int intTop, string strWhere, string strOrderBy);
        List<EntYbMoneyCard> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere);
        EntYbMoneyCard GetEntityByFilter(string strFilter);
        string GetSingleValue(string strSingle, string strFilter);
        int GetRecordCount(string strFilter);
        DictionaryEntry TAdd(EntYbMoneyCard entity);
        DictionaryEntry TUpdate(EntYbMoneyCard entity);
        DictionaryEntry TDelete(EntYbMoneyCard entity);
    }
}
