/*
 * Declares data access for YbAffiche records keyed by a long id. Beyond the shared members it has
 * a second insert method and a paged DataSet query, and the entity type is written fully qualified
 * throughout.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using garsavan.Entity;

namespace garsavan.IDAL
{
    /// <summary>
    /// The data access of YbAffiche: the public instance methods of garsavan.SqlServerDAL.YbAfficheDAL.
    /// </summary>
    public interface IYbAfficheDAL
    {
        /// <summary>
        /// Inserts like Add but returns an int rather than a bool; whatever that int holds is set
        /// by the implementing class.
        /// </summary>
        int AddAffiche(garsavan.Entity.EntYbAffiche entity);
        DataSet GetDataSet(string sql);
        /// <summary>
        /// Pages by startIndex and pageSize and returns a DataSet with no total count.
        /// </summary>
        DataSet GetAffichePaged(int startIndex, int pageSize, string sortExpress, string strWhere);
        bool Exists(long id);
        bool Add(garsavan.Entity.EntYbAffiche entity);
        bool Update(garsavan.Entity.EntYbAffiche entity);
        bool Delete(garsavan.Entity.EntYbAffiche entity);
        garsavan.Entity.EntYbAffiche GetEntity(long id);
        List<garsavan.Entity.EntYbAffiche> GetList(int intTop, string strWhere, string strOrderBy);
        List<garsavan.Entity.EntYbAffiche> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere);
        garsavan.Entity.EntYbAffiche GetEntityByFilter(string strFilter);
        string GetSingleValue(string strSingle, string strFilter);
        int GetRecordCount(string strFilter);
        DictionaryEntry TAdd(garsavan.Entity.EntYbAffiche entity);
        DictionaryEntry TUpdate(garsavan.Entity.EntYbAffiche entity);
        DictionaryEntry TDelete(garsavan.Entity.EntYbAffiche entity);
    }
}
