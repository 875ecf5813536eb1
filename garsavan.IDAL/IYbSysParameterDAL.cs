/*
 * Declares the data-access contract for YbSysParameter records. Exists and GetEntity are keyed by
 * a string userName. Lists, pages, counts and single values are chosen by caller-supplied filter
 * and order text. The T-prefixed variants of Add, Update and Delete give back a DictionaryEntry
 * where the plain ones give a bool.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using garsavan.Entity;

namespace garsavan.IDAL
{
    /// <summary>
    /// The data access of YbSysParameter: the public instance methods of garsavan.SqlServerDAL.YbSysParameterDAL.
    /// </summary>
    public interface IYbSysParameterDAL
    {
        DataSet GetDataSet(string sql);
        bool Exists(string userName);
        bool Add(Entity.EntYbSysParameter entity);
        bool Update(Entity.EntYbSysParameter entity);
        bool Delete(Entity.EntYbSysParameter entity);
        garsavan.Entity.EntYbSysParameter GetEntity(string userName);
        List<garsavan.Entity.EntYbSysParameter> GetList(int intTop, string strWhere, string strOrderBy);
        /// <summary>
        /// The int orderby is a separate argument from sortField. The row total comes back through
        /// the out parameter rather than the return value.
        /// </summary>
        List<garsavan.Entity.EntYbSysParameter> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere);
        garsavan.Entity.EntYbSysParameter GetEntityByFilter(string strFilter);
        string GetSingleValue(string strSingle, string strFilter);
        int GetRecordCount(string strFilter);
        /// <summary>
        /// A DictionaryEntry has the shape of one statement in DbHelper.ExecuteCommandMoney's
        /// batch: key SQL, value parameters.
        /// </summary>
        System.Collections.DictionaryEntry TAdd(garsavan.Entity.EntYbSysParameter entity);
        System.Collections.DictionaryEntry TUpdate(garsavan.Entity.EntYbSysParameter entity);
        System.Collections.DictionaryEntry TDelete(garsavan.Entity.EntYbSysParameter entity);
    }
}
