/*
 * Client-side wrapper that reaches friend-list data through a remote object and forwards queries,
 * inserts and updates to it, returning the results unchanged.
 */
using System;
using System.Data;
using garsavan.Utility;
using garsavan.RemoteObject;
using garsavan.Entity;

namespace garsavan.WinBLL
{
    public class FriendListManager
    {
        /// <summary>
        /// Activator.GetObject builds a proxy for the object published at ConstsUtil.LoginUrl plus
        /// the service name. Each instance gets its own proxy, and nothing goes over the wire until
        /// a method is called.
        /// </summary>
        YbFriendListObject friendListObject = (YbFriendListObject)Activator.GetObject(typeof(YbFriendListObject), ConstsUtil.LoginUrl + "ybFriendListMessage");

        /// <summary>
        /// The SQL text is sent to the remote side exactly as given.
        /// </summary>
        public DataSet GetDataSet(string sql)
        {
            return friendListObject.GetDataSet(sql);
        }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        /// <param name="entity">实体类</param>
        public bool Add(EntYbFriendList entity)
        {
            return friendListObject.Add(entity);
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        /// <param name="entity">实体类</param>
        public bool Update(EntYbFriendList entity)
        {
            return friendListObject.Update(entity);
        }
    }
}
