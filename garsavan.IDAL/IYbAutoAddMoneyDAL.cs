/*
 * Declares the data contract for EntYbAutoAddMoney records, found by a long id. Any implementing
 * class must supply all fourteen members, so callers can use this interface without depending on a
 * concrete class.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using garsavan.Entity;

namespace garsavan.IDAL
{
    /// <summary>
    /// The data access of YbAutoAddMoney: the public instance methods of garsavan.SqlServerDAL.YbAutoAddMoneyDAL.
    /// </summary>
    public interface IYbAutoAddMoneyDAL
    {
        System.Data.DataSet GetDataSet(string sql);
        /// <summary>
        /// Exists and GetEntity take the same long key, so a caller can test for a record before
        /// loading it.
        /// </summary>
        bool Exists(long id);
        bool Add(EntYbAutoAddMoney entity);
        bool Update(EntYbAutoAddMoney entity);
        bool Delete(EntYbAutoAddMoney entity);
        EntYbAutoAddMoney GetEntity(long id);
        List<EntYbAutoAddMoney> GetList(int intTop, string strWhere, string strOrderBy);
        /// <summary>
        /// The total comes back through the out parameter together with the page of entities, so
        /// one call gives both.
        /// </summary>
        List<EntYbAutoAddMoney> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere);
        EntYbAutoAddMoney GetEntityByFilter(string strFilter);
        string GetSingleValue(string strSingle, string strFilter);
        int GetRecordCount(string strFilter);
        DictionaryEntry TAdd(EntYbAutoAddMoney entity);
        DictionaryEntry TUpdate(EntYbAutoAddMoney entity);
        DictionaryEntry TDelete(EntYbAutoAddMoney entity);
    }
}
