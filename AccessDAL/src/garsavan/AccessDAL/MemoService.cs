/*
 * Stores, updates, deletes and reads memo records in the Access table [Memo], mapping rows to
 * EntMemo. Title acts as the key for deletes, updates and lookups. Each database call is wrapped
 * so that failures come back as 0 rows or null instead of exceptions.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using garsavan.Utility;
using garsavan.Entity;
using System.Data.OleDb;

namespace garsavan.AccessDAL
{
    /// <summary>
    /// 备忘录——服务端处理逻辑
    /// </summary>
    public static class MemoService
    {

        /// <summary>
        /// 添加新备忘录记录
        /// </summary>
        /// <param name="memo"></param>
        /// <returns>受影响的行数</returns>
        public static int AddMemo(EntMemo memo)
        {
            // Stays 0 unless ExecuteCommand returns, so the catch reports a failure as 0 rows.
            int rowsAffected = 0;
            string strSql =
                @"INSERT into  [Memo]([Title],[Contexts], [UseDate],[CreateDate],[UserName]) VALUES (@Title,@Contexts, @UseDate, @CreateDate, @UserName)";

            OleDbParameter[] parms;
            try
            {
                // UseDate is bound as DBDate, a date-only type, and CreateDate as Date, which also
                // carries the time of day.
                parms = new OleDbParameter[] {
                    new OleDbParameter("@Title", OleDbType.VarChar),
					new OleDbParameter("@Contexts", OleDbType.VarChar),
                    new OleDbParameter("@UseDate", OleDbType.DBDate),
                    new OleDbParameter("@CreateDate", OleDbType.Date),
					new OleDbParameter("@UserName", OleDbType.VarChar)};

                parms[0].Value = memo.Title;
                parms[1].Value = memo.Contexts;
                parms[2].Value = memo.UseDate;
                parms[3].Value = memo.CreateDate;
                parms[4].Value = memo.UserName;

                rowsAffected = DBHelperAccess.ExecuteCommand(strSql, parms);
            }
            catch (Exception)
            {
                return rowsAffected;
            }
            return rowsAffected;
        }

        /// <summary>
        /// 删除备忘录记录
        /// </summary>
        public static void DeleteMemo(EntMemo memo)
        {
            // Deletes by Title alone, so every memo that shares this title is removed.
            DeleteMemoByTitle(memo.Title);
        }


        /// <summary>
        /// 删除备忘录的记录
        /// </summary>
        /// <param name="title"></param>
        /// <returns>受影响的行数</returns>
        public static int DeleteMemoByTitle(string title)
        {
            int rowsAffected = 0;
            string strSql =
                @"DELETE from [Memo] WHERE Title = @Title";

            OleDbParameter[] parms;
            try
            {
                parms = new OleDbParameter[]{
					new OleDbParameter("@Title",OleDbType.VarChar)};
                parms[0].Value = title;

                // A title that matches nothing returns 0, the same value a failure gives.
                rowsAffected = DBHelperAccess.ExecuteCommand(strSql, parms);
            }
            catch (Exception)
            {
                return rowsAffected;
            }
            return rowsAffected;
        }

        /// <summary>
        /// 不是实体类的Id属性
        /// </summary>
        /// <param name="memo"></param>
        /// <returns>受影响的行数</returns>
        public static int ModifyMemo(EntMemo memo,string oldTitle)
        {
            int rowsAffected = 0;
            // The row is found by oldTitle and can receive a new title from memo.Title, so
            // renaming works by passing the previous title separately.
            string strSql =
                @"UPDATE  [Memo] SET " +
                @"Title=@newTitel, " +
                @"Contexts = @Contexts, " +
                @"UseDate = @UseDate, " +
                @"CreateDate = @CreateDate, " +
                @"UserName = @UserName" +
                @" WHERE Title = @Title";

            OleDbParameter[] parms;
            try
            {
                // OleDb binds by position: the first entry fills the SET Title placeholder and the
                // last fills the WHERE placeholder, so this order must stay aligned with strSql.
                parms = new OleDbParameter[]{
                    new OleDbParameter("@newTitle",OleDbType.VarChar),
					new OleDbParameter("@Contexts",OleDbType.VarChar),
					new OleDbParameter("@UseDate",OleDbType.DBDate),
					new OleDbParameter("@CreateDate",OleDbType.Date),
					new OleDbParameter("@UserName",OleDbType.VarChar), 
					new OleDbParameter("@Title",OleDbType.VarChar)};

                parms[0].Value = memo.Title;
                parms[1].Value = memo.Contexts;
                parms[2].Value = memo.UseDate;
                parms[3].Value = memo.CreateDate;
                parms[4].Value = memo.UserName;
                parms[5].Value = oldTitle;

                rowsAffected = DBHelperAccess.ExecuteCommand(strSql, parms);
            }
            catch (Exception)
            {
                return rowsAffected;
            }
            return rowsAffected;
        }


        /// <summary>
        /// 查询出全部记录
        /// </summary>
        /// <returns></returns>
        public static IList<EntMemo> GetAllMemos(string where)
        {
            // The where text is appended verbatim between the table name and ORDER BY, so the
            // caller supplies a complete clause including its keyword. A null where also appends
            // nothing, because string concatenation treats null as empty.
            string strSql = @"SELECT * FROM [Memo] ";
            if (where != "")
            {
                strSql += where;
            }
            // Sorting on CreateDate descending puts the newest memos first.
            strSql += " order by CreateDate desc";
            return GetMemosBySql(strSql);
        }


        /// <summary>
        /// 根据Title参数值获得相应的实体
        /// </summary>

        public static EntMemo GetMemoByTitle(string title)
        {
            string strSql = @"SELECT * FROM [Memo] WHERE Title = @Title";

            try
            {
                OleDbParameter[] parms = new OleDbParameter[] {
					new OleDbParameter("@Title",OleDbType.VarChar)
				};
                parms[0].Value = title;

                // Only the first match is returned; null means either no match or an exception.
                System.Data.DataTable dt = DBHelperAccess.GetReader(strSql, parms);
                if (dt.Rows.Count == 0)
                {
                    return null;
                }
                System.Data.DataRow row = dt.Rows[0];

                EntMemo model = new EntMemo();
                model.LoadDataRow(row);
                return model;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// 查SQL语句
        /// </summary>
        /// <param name="safeSql"></param>
        /// <returns></returns>
        private static IList<EntMemo> GetMemosBySql(string safeSql)
        {
            List<EntMemo> modelList = new List<EntMemo>();
            try
            {
                // A null table becomes null and an empty table becomes an empty list; any
                // exception while loading or mapping also gives null.
                System.Data.DataTable dataTable = DBHelperAccess.GetDataSet(safeSql);
                if (dataTable == null)
                {
                    return null;
                }
                foreach (System.Data.DataRow row in dataTable.Rows)
                {
                    EntMemo model = new EntMemo();
                    model.LoadDataRow(row);

                    modelList.Add(model);
                }
                return modelList;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
