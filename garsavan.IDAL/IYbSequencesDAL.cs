/*
 * Declares the data contract for EntYbSequences records, keyed by a TableName string. It adds a
 * GetCount member and declares no GetDataSet.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using garsavan.Entity;

namespace garsavan.IDAL
{
    /// <summary>
    /// The data access of YbSequences: the public instance methods of garsavan.SqlServerDAL.YbSequencesDAL.
    /// </summary>
    public interface IYbSequencesDAL
    {
        /// <summary>
        /// GetCount takes three strings, named TableName, Time and FieldName, and returns a long.
        /// That is wider than the int from GetRecordCount.
        /// </summary>
        long GetCount(string TableName, string Time, string FieldName);
        /// <summary>
        /// Exists and GetEntity share the TableName key.
        /// </summary>
        bool Exists(string TableName);
        bool Add(EntYbSequences entity);
        bool Update(EntYbSequences entity);
        bool Delete(EntYbSequences entity);
        EntYbSequences GetEntity(string TableName);
        List<EntYbSequences> GetList(int intTop, string strWhere, string strOrderBy);
        List<EntYbSequences> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere);
        EntYbSequences GetEntityByFilter(string strFilter);
        string GetSingleValue(string strSingle, string strFilter);
        int GetRecordCount(string strFilter);
        DictionaryEntry TAdd(EntYbSequences entity);
        DictionaryEntry TUpdate(EntYbSequences entity);
        DictionaryEntry TDelete(EntYbSequences entity);
    }
}
