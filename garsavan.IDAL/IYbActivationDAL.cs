/*
 * Declares data access for YbActivation records whose key is the pair activationName and
 * createUserName. Existence checks and single lookups need both strings, while the other members
 * work with filter strings or with the entity.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using garsavan.Entity;

namespace garsavan.IDAL
{
    /// <summary>
    /// The data access of YbActivation: the public instance methods of garsavan.SqlServerDAL.YbActivationDAL.
    /// </summary>
    public interface IYbActivationDAL
    {
        DataSet GetDataSet(string sql);
        /// <summary>
        /// Both key parts are plain strings, so they must be passed in this order; swapping them
        /// still compiles.
        /// </summary>
        bool Exists(string activationName, string createUserName);
        bool Add(EntYbActivation entity);
        bool Update(EntYbActivation entity);
        bool Delete(EntYbActivation entity);
        EntYbActivation GetEntity(string activationName, string createUserName);
        List<EntYbActivation> GetList(int intTop, string strWhere, string strOrderBy);
        List<EntYbActivation> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere);
        EntYbActivation GetEntityByFilter(string strFilter);
        string GetSingleValue(string strSingle, string strFilter);
        int GetRecordCount(string strFilter);
        System.Collections.DictionaryEntry TAdd(EntYbActivation entity);
        System.Collections.DictionaryEntry TUpdate(EntYbActivation entity);
        System.Collections.DictionaryEntry TDelete(EntYbActivation entity);
    }
}
