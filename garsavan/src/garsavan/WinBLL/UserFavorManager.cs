/*
 * Forwards user favourite records to a remote object: raw SQL reads, plus existence checks,
 * inserts, updates and lookups keyed by user name. Each call returns the proxy's result unchanged.
 */
using System;
using System.Data;
using garsavan.Utility;
using garsavan.RemoteObject;
using garsavan.Entity;

namespace garsavan.WinBLL
{
    public class UserFavorManager
    {
        /// <summary>
        /// The proxy is built at construction from ConstsUtil.LoginUrl, so remote failures surface
        /// only when a call is made.
        /// </summary>
        YbUserFavorObject userFavorObject = (YbUserFavorObject)Activator.GetObject(typeof(YbUserFavorObject), ConstsUtil.LoginUrl + "ybUserFavorMessage");

        public DataSet GetDataSet(string sql)
        {
            return userFavorObject.GetDataSet(sql);
        }
        public bool Exists(string userName)
        {
            return userFavorObject.Exists(userName);
        }

        public bool Add(EntYbUserFavor entity)
        {
            return userFavorObject.Add(entity);
        }

        public bool Update(EntYbUserFavor entity)
        {
            return userFavorObject.Update(entity);
        }
        /// <summary>
        /// The lookup is by user name, the same key that Exists uses.
        /// </summary>
        public EntYbUserFavor GetEntity(string userName)
        {
            return userFavorObject.GetEntity(userName);
        }
    }
}
