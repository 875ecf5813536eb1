/*
 * Declares the data-access contract for YbTaobao records, keyed by string userName. It has the
 * usual entity CRUD, text-filtered list, page and count queries, and DictionaryEntry-returning T
 * variants. It also has MyUpdate, which works from condition text alone.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using garsavan.Entity;

namespace garsavan.IDAL
{
    /// <summary>
    /// The data access of YbTaobao: the public instance methods of garsavan.SqlServerDAL.YbTaobaoDAL.
    /// </summary>
    public interface IYbTaobaoDAL
    {
        DataSet GetDataSet(string sql);
        bool Exists(string userName);
        bool Add(EntYbTaobao entity);
        /// <summary>
        /// Unlike Update, MyUpdate takes no entity, only the where text, so the columns it sets are
        /// not chosen by the caller.
        /// </summary>
        bool MyUpdate(string strWhere);
        bool Update(EntYbTaobao entity);
        bool Delete(EntYbTaobao entity);
        EntYbTaobao GetEntity(string userName);
        List<EntYbTaobao> GetList(int intTop, string strWhere, string strOrderBy);
        List<EntYbTaobao> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere);
        EntYbTaobao GetEntityByFilter(string strFilter);
        string GetSingleValue(string strSingle, string strFilter);
        int GetRecordCount(string strFilter);
        DictionaryEntry TAdd(EntYbTaobao entity);
        DictionaryEntry TUpdate(EntYbTaobao entity);
        DictionaryEntry TDelete(EntYbTaobao entity);
    }
}
