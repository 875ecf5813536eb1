/*
 * Declares data access for JGameServer records keyed by a string regionID. It combines the shared
 * lookup, list, count and write members with a delete by where string and a paged DataSet query,
 * and its T-prefixed writes return a DictionaryEntry.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using garsavan.Entity;

namespace garsavan.IDAL
{
    /// <summary>
    /// The data access of JGameServer: the public instance methods of garsavan.SqlServerDAL.JGameServerDAL.
    /// </summary>
    public interface IJGameServerDAL
    {
        DataSet GetDataSet(string sql);
        bool MyDelete(string strWhere);
        /// <summary>
        /// Takes startIndex and pageSize and returns rows as a DataSet; a caller that needs typed
        /// entities and a total uses GetListBySP instead.
        /// </summary>
        DataSet GetJGameServerPaged(int startIndex, int pageSize, string sortExpress, string strWhere);
        bool Exists(string regionID);
        bool Add(EntJGameServer entity);
        bool Update(EntJGameServer entity);
        bool Delete(EntJGameServer entity);
        EntJGameServer GetEntity(string regionID);
        List<EntJGameServer> GetList(int intTop, string strWhere, string strOrderBy);
        List<EntJGameServer> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere);
        EntJGameServer GetEntityByFilter(string strFilter);
        string GetSingleValue(string strSingle, string strFilter);
        int GetRecordCount(string strFilter);
        DictionaryEntry TAdd(EntJGameServer entity);
        DictionaryEntry TUpdate(EntJGameServer entity);
        DictionaryEntry TDelete(EntJGameServer entity);
    }
}
