/*
 * Handles agent data through a remote proxy. The queries for the YbAgent table are built here as
 * SQL text, with single quotes in user names doubled, and sent to the proxy's GetDataSet; Add and
 * the paging call pass straight through. GeyAgentByAddUser reports whether any agent row was added
 * by a given user, and GetBind lists the rows that belong to a user name.
 */
using System;
using garsavan.Entity;
using System.Data;
using garsavan.Utility;
using garsavan.RemoteObject;

namespace garsavan.WinBLL
{
   public class AgentManager
    {
       private YbAgentObject agentObject = (YbAgentObject)Activator.GetObject(typeof(YbAgentObject), ConstsUtil.LoginUrl + "ybAgentMessage");
       /// <summary>
       /// 判断是否有上级
       /// </summary>
       /// <param name="adduser"></param>
       /// <returns></returns>
       public bool GeyAgentByAddUser(string adduser)
       {
           bool bl = false;
           // A null adduser becomes an empty string, and doubling each quote keeps a name such as
           // O'Neil inside the literal as 'O''Neil'.
           string where = "select * from YbAgent where AddUser='" + (adduser ?? "").Replace("'", "''") + "'";
           DataSet ds = agentObject.GetDataSet(where);
           // Only the first table is looked at: no rows gives false, and any number of rows gives
           // true.
           if (ds.Tables[0].Rows.Count == 0)
           {
               bl = false;
           }
           else
           {
               bl = true;
           }
           return bl;
       }
       #region 插入
       /// <summary>
       /// 插入
       /// </summary>
       /// <param name="agent">实体</param>
       /// <returns></returns>
       public bool Add(EntYbAgent agent)
       {
           return agentObject.Add(agent);
       }
       #endregion

       #region 获得绑定会员
       /// <summary>
       /// 获取下级会员数据集
       /// </summary>
       /// <param name="userName">用户名</param>
       /// <returns>数据集</returns>
       public DataSet GetBind(string userName)
       {
           string sql = "";
           // [Money] is bracketed so it is read as a column name; the {0} placeholder receives the
           // escaped user name, with null treated as empty.
           sql = "select Id, AddUser,AddDate,[Money],Flag from YbAgent where UserName='{0}' ";
           sql = string.Format(sql, (userName ?? "").Replace("'", "''"));
           return agentObject.GetDataSet(sql);
       }
       #endregion

       #region 获取一页数据
       /// <summary>
       /// 获取一页数据
       /// </summary>
       /// <param name="startIndex">开始行</param>
       /// <param name="pageSize">页面大小</param>
       /// <param name="sortExpress">排序</param>
       /// <param name="strWhere">筛选</param>
       /// <returns>数据集</returns>
       public DataSet GetAgentPaged(int startIndex, int pageSize,
           string sortExpress, string strWhere)
       {
           // startIndex, pageSize, the sort expression and the filter all go to the remote object
           // unchanged, and their meaning is decided there.
           return agentObject.GetAgentPaged(
               startIndex, pageSize, sortExpress, strWhere);
       }
       #endregion

       #region 获取数据集
       /// <summary>
       /// 获取数据库数据
       /// </summary>
       /// <param name="sql">Sql语句</param>
       /// <returns>数据集</returns>
       public DataSet GetDataSet(string sql)
       {
           return agentObject.GetDataSet(sql);
       }
       #endregion
    }
}
