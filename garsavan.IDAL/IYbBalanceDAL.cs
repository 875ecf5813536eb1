/*
 * Declares the data contract for EntYbBalance records, which are found by a string userName rather
 * than a numeric id. The T-prefixed members mirror Add, Update and Delete but return a
 * DictionaryEntry pair instead of a bool.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using garsavan.Entity;

namespace garsavan.IDAL
{
    /// <summary>
    /// The data access of YbBalance: the public instance methods of garsavan.SqlServerDAL.YbBalanceDAL.
    /// </summary>
    public interface IYbBalanceDAL
    {
        DataSet GetDataSet(string sql);
        bool Exists(string userName);
        bool Add(EntYbBalance entity);
        bool Update(EntYbBalance entity);
        bool Delete(EntYbBalance entity);
        EntYbBalance GetEntity(string userName);
        List<EntYbBalance> GetList(int intTop, string strWhere, string strOrderBy);
        List<EntYbBalance> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere);
        EntYbBalance GetEntityByFilter(string strFilter);
        string GetSingleValue(string strSingle, string strFilter);
        int GetRecordCount(string strFilter);
        DictionaryEntry TAdd(EntYbBalance entity);
        DictionaryEntry TUpdate(EntYbBalance entity);
        /// <summary>
        /// This second TUpdate form takes a strwhere string next to the entity, and an implementer
        /// must provide both overloads.
        /// </summary>
        DictionaryEntry TUpdate(EntYbBalance entity, string strwhere);
        DictionaryEntry TDelete(EntYbBalance entity);
    }
}
