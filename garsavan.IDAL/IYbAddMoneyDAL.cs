/*
 * Declares data access for YbAddMoney records keyed by an Int64 id. It has the shared members: a
 * raw-SQL DataSet, existence check, bool writes, lookups by id or filter, top-N and paged lists,
 * single values, counts and DictionaryEntry writes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using garsavan.Entity;

namespace garsavan.IDAL
{
    /// <summary>
    /// The data access of YbAddMoney: the public instance methods of garsavan.SqlServerDAL.YbAddMoneyDAL.
    /// </summary>
    public interface IYbAddMoneyDAL
    {
        DataSet GetDataSet(string sql);
        bool Exists(Int64 id);
        bool Add(EntYbAddMoney entity);
        bool Update(EntYbAddMoney entity);
        bool Delete(EntYbAddMoney entity);
        /// <summary>
        /// Looks up a record by the same Int64 id that Exists takes.
        /// </summary>
        EntYbAddMoney GetEntity(Int64 id);
        List<EntYbAddMoney> GetList(int intTop, string strWhere, string strOrderBy);
        List<EntYbAddMoney> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere);
        EntYbAddMoney GetEntityByFilter(string strFilter);
        string GetSingleValue(string strSingle, string strFilter);
        int GetRecordCount(string strFilter);
        System.Collections.DictionaryEntry TAdd(EntYbAddMoney entity);
        System.Collections.DictionaryEntry TUpdate(EntYbAddMoney entity);
        System.Collections.DictionaryEntry TDelete(EntYbAddMoney entity);
    }
}
