/*
 * Maps rows of the Access table CardSendLog to and from EntCardSendLog objects through the
 * DBHelperAccess helper. Records are keyed by OrderId: inserts write every column, while updates
 * and deletes match on OrderId. Read methods turn each returned DataRow into an entity with
 * LoadDataRow, and the list readers share one private loop. Write and read errors surface in
 * different ways: the add and read methods return 0 or null, while delete and modify rethrow.
 * TUpdate builds the update statement and its parameters but leaves running them to the caller.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Collections;
using System.Collections.Generic;
using garsavan.Utility;
using garsavan.Entity;

namespace garsavan.AccessDAL
{
	public static class CardSendLogService
	{
		#region 增加 修改 删除
		/// <summary>
		/// 通过插入对象添加
		/// </summary>
		/// <param name="cardSendLog">名称</param>
		/// <returns>int</returns>
		public static int AddCardSendLog(EntCardSendLog cardSendLog)
		{
			int intResult = 0;
			// PassWord is bracketed because PASSWORD is a reserved word in Access SQL, so the bare
			// name would break the statement.
			string strSql = "INSERT into  CardSendLog ([OrderId],[CardId], [PassWord], [Amount], [SendStatus], [SendTime], [WriteTime], [BuyName], [Num])VALUES (@OrderId,@CardId, @PassWord, @Amount, @SendStatus, @SendTime, @WriteTime, @BuyName, @Num)";

			try
			{
				// OleDb binds parameters by position, not by name, so the order of this array must
				// match the order of the placeholders in the SQL text above.
				OleDbParameter[] parameters = {
					new System.Data.OleDb.OleDbParameter("@OrderId", OleDbType.VarChar),
					new System.Data.OleDb.OleDbParameter("@CardId", OleDbType.VarChar),
					new System.Data.OleDb.OleDbParameter("@PassWord", OleDbType.VarChar),
					new System.Data.OleDb.OleDbParameter("@Amount", OleDbType.Decimal),
					new System.Data.OleDb.OleDbParameter("@SendStatus", OleDbType.Integer),
					new System.Data.OleDb.OleDbParameter("@SendTime", OleDbType.Date),
					new System.Data.OleDb.OleDbParameter("@WriteTime", OleDbType.Date),
					new System.Data.OleDb.OleDbParameter("@BuyName", OleDbType.VarChar),
					new System.Data.OleDb.OleDbParameter("@Num", OleDbType.Integer)};
				parameters[0].Value = cardSendLog.OrderId;
				parameters[1].Value = cardSendLog.CardId;
				parameters[2].Value = cardSendLog.PassWord;
				parameters[3].Value = cardSendLog.Amount;
				parameters[4].Value = cardSendLog.SendStatus;
				parameters[5].Value = cardSendLog.SendTime;
				parameters[6].Value = cardSendLog.WriteTime;
				parameters[7].Value = cardSendLog.BuyName;
				parameters[8].Value = cardSendLog.Num;
				
				// Returns whatever ExecuteCommand reports, or 0 if building the parameters or
				// running the insert throws.
				intResult = DBHelperAccess.ExecuteCommand(strSql, parameters);
			}
			catch
			{
			}

			return intResult;
		}

		/// <summary>
		/// 删除
		/// </summary>
		/// <param name="cardSendLog">EntCardSendLog</param>
		public static void DeleteCardSendLog(EntCardSendLog cardSendLog)
		{
			// Only OrderId is read from the entity, so all its other fields have no effect on
			// which rows are deleted.
			DeleteCardSendLogByOrderId(cardSendLog.OrderId);
		}
		/// <summary>
		/// 根据CardSendLog的OrderId删除相应数据
		/// </summary>
		/// <param name="orderId">系统编号</param>
		public static void DeleteCardSendLogByOrderId(string orderId)
		{
			string strSql = "DELETE FROM CardSendLog WHERE OrderId = @OrderId";

			try
			{
				OleDbParameter[] parameters = {
					DBHelperAccess.CreateParameter("@OrderId", orderId)
				};

				// The filter is on OrderId alone, so if several rows share an OrderId, all of them
				// are removed.
				DBHelperAccess.ExecuteCommand(strSql,parameters);
			}
			catch
			{
				throw;
			}
		}

		/// <summary>
		/// 修改 CardSendLog
		/// </summary>
		/// <param name="cardSendLog">EntCardSendLog</param>
		public static void ModifyCardSendLog(EntCardSendLog cardSendLog)
		{
			// OrderId appears only in the WHERE clause, so this cannot change a record's key; an
			// OrderId that matches no row updates nothing and raises no error here.
			string strSql = "UPDATE CardSendLog SET CardId = @CardId, [PassWord] = @PassWord, Amount = @Amount, SendStatus = @SendStatus, SendTime = @SendTime, WriteTime = @WriteTime, BuyName = @BuyName, Num = @Num WHERE OrderId = @OrderId";

			try
			{
				// The parameters follow the SET list in order and end with @OrderId, because OleDb
				// fills placeholders by position.
				OleDbParameter[] parameters = {
					DBHelperAccess.CreateParameter("@CardId", cardSendLog.CardId),
					DBHelperAccess.CreateParameter("@PassWord", cardSendLog.PassWord),
					DBHelperAccess.CreateParameter("@Amount", cardSendLog.Amount),
					DBHelperAccess.CreateParameter("@SendStatus", cardSendLog.SendStatus),
					DBHelperAccess.CreateParameter("@SendTime", cardSendLog.SendTime),
					DBHelperAccess.CreateParameter("@WriteTime", cardSendLog.WriteTime),
					DBHelperAccess.CreateParameter("@BuyName", cardSendLog.BuyName),
					DBHelperAccess.CreateParameter("@Num", cardSendLog.Num),
					DBHelperAccess.CreateParameter("@OrderId", cardSendLog.OrderId)
				};

				DBHelperAccess.ExecuteCommand(strSql,parameters);
			}
			catch
			{
				throw;
			}
		}
		#endregion 增加 修改 删除
		
		#region GET 列表
		public static IList<EntCardSendLog> GetAllCardSendLogs()
		{
			string sql = "SELECT * FROM CardSendLog";

			return GetCardSendLogsBySql(sql);
		}

		public static IList<garsavan.Entity.EntCardSendLog> GetCardSendLogsWhere(string strWhere)
		{
			string sql = "SELECT * FROM CardSendLog ";
			// The text is appended verbatim after the trailing space, so the caller must supply
			// the WHERE keyword itself; an empty string returns the whole table, as
			// GetAllCardSendLogs does.
			sql += strWhere;
			return GetCardSendLogsBySql(sql);
		}

		public static EntCardSendLog GetCardSendLogByOrderId(string orderId)
		{
			string strSql = "SELECT * FROM CardSendLog WHERE OrderId = @OrderId";

			try
			{
				DataTable dt =
					DBHelperAccess.GetReader(strSql,DBHelperAccess.CreateParameter("@OrderId", orderId));
				// A null table, an empty result and any exception all come back as null, so
				// callers cannot tell "not found" apart from a failure.
				if(dt == null)
					return null;

				if(dt.Rows.Count == 0)
					return null;

				// Only the first row is used; if OrderId is duplicated, any further matches are
				// ignored.
				DataRow row = dt.Rows[0];
				EntCardSendLog cardSendLog = new EntCardSendLog();
				cardSendLog.LoadDataRow(row);

				return cardSendLog;
			}
			catch
			{
				return null;
			}
		}

		private static IList<EntCardSendLog> GetCardSendLogsBySql(string safeSql)
		{
			List<EntCardSendLog> lst = new List<EntCardSendLog>();

			try
			{
				DataTable dt = DBHelperAccess.GetDataSet(safeSql);
				// A null table yields null, while a table with zero rows yields an empty list, so
				// callers must check for both.
				if(dt == null)
				{
					return null;
				}

				foreach(DataRow row in dt.Rows)
				{
					EntCardSendLog cardSendLog = new EntCardSendLog();
					cardSendLog.LoadDataRow(row);
					lst.Add(cardSendLog);
				}

				// The list keeps the row order of the DataTable and holds one entity per row.
				return lst;
			}
			catch
			{
				// Any failure, including one thrown inside LoadDataRow, discards the partly filled
				// list and returns null.
				return null;
			}
		}


		/// <summary>
		/// Same conversion as the overload above, but the SQL's placeholders are filled from
		/// values, which must be given in placeholder order.
		/// </summary>
		private static IList<EntCardSendLog> GetCardSendLogsBySql(string sql, params OleDbParameter[] values)
		{
			List<EntCardSendLog> lst = new List<EntCardSendLog>();

			try
			{
				DataTable dt = DBHelperAccess.GetDataSet(sql,values);
				if(dt == null)
				{
					return null;
				}

				foreach(DataRow row in dt.Rows)
				{
					EntCardSendLog cardSendLog = new EntCardSendLog();
					cardSendLog.LoadDataRow(row);
					lst.Add(cardSendLog);
				}

				return lst;
			}
			catch
			{
				return null;
			}
		}
		#endregion GET 列表
		
		#region 生成Update SQL

		/// <summary>
		/// 生成Update SQL
		/// </summary>
		/// <param name="cardSendLog">EntCardSendLog</param>
		/// <returns>DictionaryEntry</returns>
		public static DictionaryEntry TUpdate(EntCardSendLog cardSendLog)
		{
			// A default DictionaryEntry has null Key and Value, and it is returned unchanged if
			// filling the parameters throws.
			DictionaryEntry entry = new DictionaryEntry();
			string strSql = "UPDATE  CardSendLog SET CardId = @CardId, [PassWord] = @PassWord, Amount = @Amount, SendStatus = @SendStatus, SendTime = @SendTime, WriteTime = @WriteTime, BuyName = @BuyName, Num = @Num  WHERE OrderId = @OrderId ";

			try
			{
				// As in ModifyCardSendLog, the positional order matters, and @OrderId comes last
				// to match the WHERE clause.
				OleDbParameter[] parameters = {
					new System.Data.OleDb.OleDbParameter("@CardId", OleDbType.VarChar),
					new System.Data.OleDb.OleDbParameter("@PassWord", OleDbType.VarChar),
					new System.Data.OleDb.OleDbParameter("@Amount", OleDbType.Decimal),
					new System.Data.OleDb.OleDbParameter("@SendStatus", OleDbType.Integer),
					new System.Data.OleDb.OleDbParameter("@SendTime", OleDbType.Date),
					new System.Data.OleDb.OleDbParameter("@WriteTime", OleDbType.Date),
					new System.Data.OleDb.OleDbParameter("@BuyName", OleDbType.VarChar),
					new System.Data.OleDb.OleDbParameter("@Num", OleDbType.Integer),
					new System.Data.OleDb.OleDbParameter("@OrderId", OleDbType.VarChar)};
				parameters[0].Value = cardSendLog.CardId;
				parameters[1].Value = cardSendLog.PassWord;
				parameters[2].Value = cardSendLog.Amount;
				parameters[3].Value = cardSendLog.SendStatus;
				parameters[4].Value = cardSendLog.SendTime;
				parameters[5].Value = cardSendLog.WriteTime;
				parameters[6].Value = cardSendLog.BuyName;
				parameters[7].Value = cardSendLog.Num;
				parameters[8].Value = cardSendLog.OrderId;
				
				// Key holds the SQL text and Value holds the OleDbParameter array; nothing is
				// executed here, so the caller runs the pair.
				entry.Key = strSql;
				entry.Value = parameters;
			}
			catch
			{
			}

			return entry;
		}
		#endregion 生成UpdateSQL
	}
}
