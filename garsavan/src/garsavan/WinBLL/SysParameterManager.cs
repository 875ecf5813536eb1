/*
 * Reads and writes per-user system parameters through a remote object, keyed by user name for
 * lookups and existence checks. Every method forwards to the proxy and returns its result.
 */
using System;
using garsavan.Utility;
using garsavan.RemoteObject;
using garsavan.Entity;

namespace garsavan.WinBLL
{
    public class SysParameterManager
    {
        /// <summary>
        /// The proxy is built when the manager is created; no remote call happens until a method
        /// runs.
        /// </summary>
        YbSysParameterObject sysParameterObject = (YbSysParameterObject)Activator.GetObject(typeof(YbSysParameterObject), ConstsUtil.LoginUrl + "ybSysParameterMessage");

        public bool Exists(string userName)
        {
            return sysParameterObject.Exists(userName);
        }

        public bool Add(EntYbSysParameter entity)
        {
            return sysParameterObject.Add(entity);
        }

        public bool Update(EntYbSysParameter entity)
        {
            return sysParameterObject.Update(entity);
        }
        public EntYbSysParameter GetEntity(string userName)
        {
            return sysParameterObject.GetEntity(userName);
        }
    }
}
