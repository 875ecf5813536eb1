/*
 * Adds EntYbPaipai records, checks them by user name, deletes and updates them through a remote
 * YbPaipaiObject proxy. Each method returns the proxy's bool result unchanged.
 */
using System;
using garsavan.Entity;
using garsavan.Utility;
using garsavan.RemoteObject;

namespace garsavan.WinBLL
{
    public class PaiPaiManager
    {
        /// <summary>
        /// The proxy is built from ConstsUtil.LoginUrl plus ybPaipaiMessage with each instance, and
        /// it is contacted only when a method is called.
        /// </summary>
        private YbPaipaiObject paipaiObject = (YbPaipaiObject)Activator.GetObject(typeof(YbPaipaiObject), ConstsUtil.LoginUrl + "ybPaipaiMessage");
       #region 增,删,改,查,同步

        #region 增
        public bool Add(EntYbPaipai paipai)
        {
            return paipaiObject.Add(paipai);
        }
        #endregion

        #region 查
        public bool Exists(string username)
        {
            return paipaiObject.Exists(username);
        }
        #endregion

        #region 删
        public bool Delete(EntYbPaipai paipai)
        {
            return paipaiObject.Delete(paipai);
        }
        #endregion

        #region 改
        public bool Update(EntYbPaipai paipai)
        {
            return paipaiObject.Update(paipai);
        }
        #endregion
        #endregion
    }
}
