/*
 * Declares the data contract for EntYbCardType records, keyed by a string cardTypeId, with typed
 * list and paged queries and filter-based lookups.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using garsavan.Entity;

namespace garsavan.IDAL
{
    /// <summary>
    /// The data access of YbCardType: the public instance methods of garsavan.SqlServerDAL.YbCardTypeDAL.
    /// </summary>
    public interface IYbCardTypeDAL
    {
        DataSet GetDataSet(string sql);
        bool Exists(string cardTypeId);
        bool Add(EntYbCardType entity);
        bool Update(EntYbCardType entity);
        bool Delete(EntYbCardType entity);
        EntYbCardType GetEntity(string cardTypeId);
        List<EntYbCardType> GetList(int intTop, string strWhere, string strOrderBy);
        List<EntYbCardType> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere);
        EntYbCardType GetEntityByFilter(string strFilter);
        string GetSingleValue(string strSingle, string strFilter);
        int GetRecordCount(string strFilter);
        /// <summary>
        /// The fully qualified DictionaryEntry is the same type that the using directive brings in.
        /// These three members return a key/value pair where Add, Update and Delete return a bool.
        /// </summary>
        System.Collections.DictionaryEntry TAdd(EntYbCardType entity);
        System.Collections.DictionaryEntry TUpdate(EntYbCardType entity);
        System.Collections.DictionaryEntry TDelete(EntYbCardType entity);
    }
}
