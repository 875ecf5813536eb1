/*
 * Gives remote callers access to blacklist records by passing every call directly to one
 * IYbBlacklistDAL and returning its result unchanged, so validation and error handling live in
 * that layer. As a MarshalByRefObject it is reached across application domains through a proxy,
 * and all instances share the static DAL.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data;
using garsavan.Entity;
using garsavan.Factory;
using garsavan.IDAL;

namespace garsavan.RemoteObject
{
    /// <summary>
    /// 黑名单类
    /// </summary>
    public class YbBlacklistObject : System.MarshalByRefObject
    {
        /// <summary>
        /// DALFactory creates this on first use of the type; a failure here surfaces as a
        /// TypeInitializationException on any later member access.
        /// </summary>
        private static readonly IYbBlacklistDAL IybBlacklist = DALFactory.CreateYbBlacklistDAL();

        public DataSet GetDataSet(string sql)
        {
            return IybBlacklist.GetDataSet(sql);
        }


        /// <summary>
        /// A record is identified by a name plus an integer flag; both go to the DAL as given, and
        /// GetEntity accepts the same pair.
        /// </summary>
        public bool Exists(string blackName,int flag)
        {
            return IybBlacklist.Exists(blackName,flag);
        }

        public bool Add(EntYbBlacklist entity)
        {
            return IybBlacklist.Add(entity);
        }

        public bool Update(EntYbBlacklist entity)
        {
            return IybBlacklist.Update(entity);
        }

        public bool Delete(EntYbBlacklist entity)
        {
            return IybBlacklist.Delete(entity);
        }

        public EntYbBlacklist GetEntity(string blackName, int flag)
        {
            return IybBlacklist.GetEntity(blackName, flag);
        }

        public List<EntYbBlacklist> GetList(int intTop, string strWhere, string strOrderBy)
        {
            return IybBlacklist.GetList(intTop, strWhere, strOrderBy);
        }

        public List<EntYbBlacklist> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere)
        {
            return IybBlacklist.GetListBySP(sortField, pagesize, page, out total, orderby, strWhere);
        }

        public EntYbBlacklist GetEntityByFilter(string strFilter)
        {
            return IybBlacklist.GetEntityByFilter(strFilter);
        }

        public string GetSingleValue(string strSingle, string strFilter)
        {
            return IybBlacklist.GetSingleValue(strSingle, strFilter);
        }

        public int GetRecordCount(string strFilter)
        {
            return IybBlacklist.GetRecordCount(strFilter);
        }

        /// <summary>
        /// TAdd, TUpdate and TDelete pass the entity on and return the DictionaryEntry produced by
        /// the DAL without inspecting it.
        /// </summary>
        public DictionaryEntry TAdd(EntYbBlacklist entity)
        {
            return IybBlacklist.TAdd(entity);
        }

        public DictionaryEntry TUpdate(EntYbBlacklist entity)
        {
            return IybBlacklist.TUpdate(entity);
        }
        public DictionaryEntry TDelete(EntYbBlacklist entity)
        {
            return IybBlacklist.TDelete(entity);
        }

    }
}
