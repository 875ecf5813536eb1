/*
 * Saves and loads YbLoginLog rows, each holding an IP address, a city and a login date, as
 * EntYbLoginLog objects. Every method builds parameterized SQL for DBHelper, and single-row work
 * is keyed by the Id column. Inserts hand back the identity created in the same batch. Errors are
 * printed to the console and then rethrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using garsavan.Utility;
using garsavan.Entity;


namespace SqlServerDAL
{
	/// <summary>
	/// æä¾ YbLoginLog çç¸å³æ¹æ³
	/// </summary>
	public static class YbLoginLogService
	{

		/// <summary>
		/// æ·»å  YbLoginLog  
		/// </summary>
		public static int AddYbLoginLog(EntYbLoginLog ybLoginLog)
		{
			// The three columns and the three VALUES placeholders must stay in the same order; the
			// parameters below bind by name.
			string safeSql = "INSERT YbLoginLog (IPAddress, City, LoginDate)" +
										"VALUES (@IPAddress, @City, @LoginDate)";	
			// SCOPE_IDENTITY, run in the same batch, yields the Id produced by this INSERT alone.
			safeSql += " ; select scope_identity()";
			try
			{
				SqlParameter[] parms = new SqlParameter[]{
					DBHelper.CreateParameter("@IPAddress", ybLoginLog.IPAddress),
					DBHelper.CreateParameter("@City", ybLoginLog.City),
					DBHelper.CreateParameter("@LoginDate", ybLoginLog.LoginDate)};
				// Parses the identity through its text form: Id 8 gives "8" and then 8. An
				// identity above the int range throws an OverflowException.
				int id = int.Parse(DBHelper.GetScalar(safeSql, parms).ToString());
				return id;
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
				throw ex;
			}
		}
		/// <summary>
		/// 删除 YbLoginLog  
		/// </summary>
		public static void DeleteYbLoginLog(EntYbLoginLog ybLoginLog)
		{
			// Delegates using only the Id, so the other fields need not be loaded.
			DeleteYbLoginLogById(ybLoginLog.Id);
		}

		/// <summary>
		/// 根据 ID 删除 YbLoginLog  
		/// </summary>
		public static void DeleteYbLoginLogById(long id)
		{
			string safeSql = "DELETE YbLoginLog WHERE Id = @Id";
			try
			{
				SqlParameter[] parms = new SqlParameter[]{DBHelper.CreateParameter("@Id", id)};
				// A missing Id removes nothing and raises no SQL error.
				DBHelper.ExecuteCommand(safeSql, parms);
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
				throw ex;
			}
		}

		/// <summary>
		/// 更新 YbLoginLog  
		/// </summary>
		public static void ModifyYbLoginLog(EntYbLoginLog ybLoginLog)
		{
			// IPAddress, City and LoginDate are all overwritten, so unchanged fields must still
			// hold their stored values. The Id is never modified.
			string safeSql = "UPDATE YbLoginLog SET IPAddress = @IPAddress, City = @City, LoginDate = @LoginDate WHERE Id = @Id";
			try
			{
				SqlParameter[] parms = new SqlParameter[]{
					DBHelper.CreateParameter("@Id", ybLoginLog.Id),
					DBHelper.CreateParameter("@IPAddress", ybLoginLog.IPAddress),
					DBHelper.CreateParameter("@City", ybLoginLog.City),
					DBHelper.CreateParameter("@LoginDate", ybLoginLog.LoginDate)};
				DBHelper.ExecuteCommand(safeSql, parms);
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
				throw ex;
			}
		}


		/// <summary>
		/// 获得全部 YbLoginLog  
		/// </summary>
		public static IList<EntYbLoginLog> GetAllYbLoginLogs()
		{
			string safeSql= "SELECT * FROM YbLoginLog";
			return GetYbLoginLogsBySql(safeSql);
		}

		

		/// <summary>
	/// 根据 Id 查找 YbLoginLog 
	/// </summary>
		public static EntYbLoginLog GetYbLoginLogById(long id)
		{
			string safeSql = "SELECT * FROM YbLoginLog WHERE Id = @Id";
			try
			{
				string safeSqlString = safeSql;
				SqlParameter[] parms = new SqlParameter[]{
					DBHelper.CreateParameter("@Id", id)
											};
				// No matching Id returns null; otherwise only the first row is read.
				DataTable dataTable = DBHelper.GetReader(safeSqlString, parms);
				if (dataTable.Rows.Count == 0)
					return null;
				DataRow row = dataTable.Rows[0];
				EntYbLoginLog entity = new EntYbLoginLog();
				entity.LoadDataRow(row);
				return entity;
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
				throw ex;
			}
		}
		

		/// <summary>
		/// Creates one entity per row of the unfiltered result, keeping row order; an empty table
		/// gives an empty list.
		/// </summary>
		private static IList<EntYbLoginLog> GetYbLoginLogsBySql(string safeSql)
		{
			List<EntYbLoginLog> list = new List<EntYbLoginLog>();
			try
			{
				DataTable dataTable = DBHelper.GetDataSet(safeSql);
				foreach (DataRow row in dataTable.Rows) {
					EntYbLoginLog entity = new EntYbLoginLog();
					entity.LoadDataRow(row);
					list.Add(entity);
				}
				return list;
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
				throw ex;
			}
		}

		/// <summary>
		/// Same loop as the overload above, with the parameters passed on to GetDataSet.
		/// </summary>
		private static IList<EntYbLoginLog> GetYbLoginLogsBySql(string sql, params SqlParameter[] values)
		{
			List<EntYbLoginLog> list = new List<EntYbLoginLog>();
			try
			{
				DataTable dataTable = DBHelper.GetDataSet(sql, values);
				foreach (DataRow row in dataTable.Rows) {
					EntYbLoginLog entity = new EntYbLoginLog();
					entity.LoadDataRow(row);
					list.Add(entity);
				}
				return list;
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
				throw ex;
			}
		}
	}
}
