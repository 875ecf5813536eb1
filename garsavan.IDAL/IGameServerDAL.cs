/*
 * Declares data access for GameServer records keyed by a string iD. Existence checks, single
 * lookups and the bool-returning add, update and delete all work with that key or with the entity
 * itself. Filtering and ordering are passed as plain strings, reads come back as entity lists,
 * single entities, a string value, an int count or a DataSet from raw SQL, and the T-prefixed
 * writes return a DictionaryEntry instead of a bool.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using garsavan.Entity;

namespace garsavan.IDAL
{
    /// <summary>
    /// The data access of GameServer: the public instance methods of garsavan.SqlServerDAL.GameServerDAL.
    /// </summary>
    public interface IGameServerDAL
    {
        DataSet GetDataSet(string sql);
        bool Exists(string iD);
        bool Add(EntGameServer entity);
        bool Update(EntGameServer entity);
        bool Delete(EntGameServer entity);
        EntGameServer GetEntity(string iD);
        List<EntGameServer> GetList(int intTop, string strWhere, string strOrderBy);
        /// <summary>
        /// total is an out parameter, so callers must pass a long variable, which receives a count
        /// alongside the page of entities that is returned.
        /// </summary>
        List<EntGameServer> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere);
        EntGameServer GetEntityByFilter(string strFilter);
        string GetSingleValue(string strSingle, string strFilter);
        int GetRecordCount(string strFilter);
        DictionaryEntry TAdd(EntGameServer entity);
        DictionaryEntry TUpdate(EntGameServer entity);
        DictionaryEntry TDelete(EntGameServer entity);
    }
}
