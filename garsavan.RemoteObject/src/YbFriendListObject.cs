/*
 * Exposes friend-list records to callers in other application domains: as a MarshalByRefObject it
 * is used through a proxy, and each method forwards straight to one IYbFriendListDAL and returns
 * its value unchanged. No method adds checks, so null entities, empty filters or failing queries
 * behave exactly as the DAL makes them.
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
    /// 好友名单类
    /// </summary>
    public class YbFriendListObject : System.MarshalByRefObject
    {
        /// <summary>
        /// Shared by all instances and created once when the type initialises; an exception from
        /// the factory makes every later use of this class fail.
        /// </summary>
        private static readonly IYbFriendListDAL IybFriendList = DALFactory.CreateYbFriendListDAL();

        public DataSet GetDataSet(string sql)
        {
            return IybFriendList.GetDataSet(sql);
        }


        /// <summary>
        /// The lookup is by user name alone, the same argument GetEntity uses.
        /// </summary>
        public bool Exists(string userName)
        {
            return IybFriendList.Exists(userName);
        }

        public bool Add(EntYbFriendList entity)
        {
            return IybFriendList.Add(entity);
        }

        public bool Update(EntYbFriendList entity)
        {
            return IybFriendList.Update(entity);
        }

        public bool Delete(EntYbFriendList entity)
        {
            return IybFriendList.Delete(entity);
        }

        public EntYbFriendList GetEntity(string userName)
        {
            return IybFriendList.GetEntity(userName);
        }

        public List<EntYbFriendList> GetList(int intTop, string strWhere, string strOrderBy)
        {
            return IybFriendList.GetList(intTop, strWhere, strOrderBy);
        }

        /// <summary>
        /// The DAL fills in the total row count, which is passed through the out parameter.
        /// </summary>
        public List<EntYbFriendList> GetListBySP(string sortField, int pagesize, int page, out long total, int orderby, string strWhere)
        {
            return IybFriendList.GetListBySP(sortField, pagesize, page, out total, orderby, strWhere);
        }

        public EntYbFriendList GetEntityByFilter(string strFilter)
        {
            return IybFriendList.GetEntityByFilter(strFilter);
        }

        public string GetSingleValue(string strSingle, string strFilter)
        {
            return IybFriendList.GetSingleValue(strSingle, strFilter);
        }

        public int GetRecordCount(string strFilter)
        {
            return IybFriendList.GetRecordCount(strFilter);
        }

        /// <summary>
        /// The T methods return the DAL's DictionaryEntry as is.
        /// </summary>
        public DictionaryEntry TAdd(EntYbFriendList entity)
        {
            return IybFriendList.TAdd(entity);
        }

        public DictionaryEntry TUpdate(EntYbFriendList entity)
        {
            return IybFriendList.TUpdate(entity);
        }
        public DictionaryEntry TDelete(EntYbFriendList entity)
        {
            return IybFriendList.TDelete(entity);
        }

    }
}
