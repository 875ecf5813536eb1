/*
 * Reads and writes login-history records through a .NET Remoting proxy of YbLoginLogObject at
 * ConstsUtil.LoginUrl + "ybLoginLogMessage". Adding a record passes the entity straight through.
 * Both readers build SQL text for one user's logins over the past seven days; the second also adds
 * ROW_NUMBER paging.
 */
using System;
using System.Data;
using garsavan.RemoteObject;
using garsavan.Entity;
using garsavan.Utility;
namespace garsavan.WinBLL
{
    /// <summary>
    /// 用户日志管理
    /// </summary>
    public class LoginLogManager
    {
        /// <summary>
        /// 登录日志处理模块
        /// </summary>
        YbLoginLogObject loginlogObject = (YbLoginLogObject)Activator.GetObject(typeof(YbLoginLogObject), ConstsUtil.LoginUrl + "ybLoginLogMessage");

        /// <summary>
        /// 添加登录日志
        /// </summary>
        /// <param name="loginlog"></param>
        /// <returns></returns>
        public bool Add(EntYbLoginLog loginlog)
        {
            // Returns the remote object's success flag unchanged.
            return loginlogObject.Add(loginlog);
        }

        /// <summary>
        /// 获取一周内的登录数据
        /// </summary>
        /// <param name="username"></param>
        /// <returns></returns>
        public DataSet GetDataSet(string username)
        {
            // The window is the seven days ending at the moment of the call. The dates go into the
            // SQL with DateTime's default formatting for the current culture.
            DateTime endTime = DateTime.Now;
            DateTime startTime = endTime.AddDays(-7);
            string sql = "select * from YbLoginLog where UserName='{0}' and LoginDate between '{1}' and '{2}' ";
            // A null username becomes empty, and single quotes are doubled so the name stays one
            // SQL string literal.
            sql = string.Format(sql, (username ?? "").Replace("'", "''"), startTime, endTime);

            return loginlogObject.GetDataSet(sql);
        }

        /// <summary>
        /// 获取一周内的登录数据.按分页
        /// </summary>
        /// <param name="username"></param>
        /// <returns></returns>
        public DataSet GetDataSet(string username, int startIndex, int pageSize)
        {
            DateTime endTime = DateTime.Now;
            DateTime startTime = endTime.AddDays(-7);
            // Rows are numbered newest first, and the page keeps orderId in (startIndex,
            // startIndex + pageSize]. For example, startIndex 20 with pageSize 10 returns rows 21
            // to 30.
            string sql = "select * from \r\n                    (select ROW_NUMBER() over (order by LoginDate desc) as orderId,\r\n                        IPAddress,City,LoginDate,UserName from \r\n                        YbLoginLog where  UserName= '{0}'  and LoginDate between  '{1}' and '{2}') as t \r\n                         where t.orderId >{3}  and t.orderId<={3}+{4} ";
            sql = string.Format(sql, (username ?? "").Replace("'", "''"), startTime, endTime, startIndex, pageSize);
            return loginlogObject.GetDataSet(sql);
        }
    }
}
