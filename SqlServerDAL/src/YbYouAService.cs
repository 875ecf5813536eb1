/*
 * Stores and loads YbYouA rows as EntYbYouA objects through parameterized SQL run by DBHelper.
 * Unlike the other services, delete, update and single-row lookup are keyed by the UserName column
 * rather than by Id. The insert still reads back SCOPE_IDENTITY, and list reads share one private
 * row-to-entity loop. Failures are printed to the console and then rethrown.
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
	/// æä¾ YbYouA çç¸å³æ¹æ³
	/// </summary>
	public static class YbYouAService
	{

		/// <summary>
		/// æ·»å  YbYouA  
		/// </summary>
		public static int AddYbYouA(EntYbYouA ybYouA)
		{
			// The four columns and the VALUES placeholders must stay in the same order; the
			// parameters below bind by name.
			string safeSql = "INSERT YbYouA (UserName, YouAName, YouAPassword, DataType)" +
										"VALUES (@UserName, @YouAName, @YouAPassword, @DataType)";	
			safeSql += " ; select scope_identity()";
			try
			{
				SqlParameter[] parms = new SqlParameter[]{
					DBHelper.CreateParameter("@UserName", ybYouA.UserName) ,
					DBHelper.CreateParameter("@YouAName", ybYouA.YouAName),
					DBHelper.CreateParameter("@YouAPassword", ybYouA.YouAPassword),
					DBHelper.CreateParameter("@DataType", ybYouA.DataType)};
				// The identity is parsed through its text form, so Id 3 gives "3" and then 3. A
				// value beyond the int range throws an OverflowException.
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
		/// 删除 YbYouA  
		/// </summary>
		public static void DeleteYbYouA(EntYbYouA ybYouA)
		{
			// Deletes by UserName, not Id, so every row sharing that UserName goes.
			DeleteYbYouAByUserName(ybYouA.UserName);
		}

		/// <summary>
		/// 根据 UserName 删除 YbYouA  
		/// </summary>
		public static void DeleteYbYouAByUserName(string userName)
		{
			// The WHERE clause matches on UserName, so two rows with the same UserName are both
			// removed.
			string safeSql = "DELETE YbYouA WHERE UserName = @UserName";
			try
			{
				SqlParameter[] parms = new SqlParameter[]{DBHelper.CreateParameter("@UserName", userName)};
				DBHelper.ExecuteCommand(safeSql, parms);
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
				throw ex;
			}
		}

		/// <summary>
		/// 更新 YbYouA  
		/// </summary>
		public static void ModifyYbYouA(EntYbYouA ybYouA)
		{
			// UserName is the key here and is not in the SET list, so it cannot be renamed through
			// this method. Every row with that UserName gets the same three values.
			string safeSql = "UPDATE YbYouA SET YouAName = @YouAName, YouAPassword = @YouAPassword, DataType = @DataType WHERE UserName = @UserName";
			try
			{
				SqlParameter[] parms = new SqlParameter[]{
					DBHelper.CreateParameter("@UserName", ybYouA.UserName),
					DBHelper.CreateParameter("@YouAName", ybYouA.YouAName),
					DBHelper.CreateParameter("@YouAPassword", ybYouA.YouAPassword),
					DBHelper.CreateParameter("@DataType", ybYouA.DataType)};
				DBHelper.ExecuteCommand(safeSql, parms);
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
				throw ex;
			}
		}


		/// <summary>
		/// 获得全部 YbYouA  
		/// </summary>
		public static IList<EntYbYouA> GetAllYbYouAs()
		{
			string safeSql= "SELECT * FROM YbYouA";
			return GetYbYouAsBySql(safeSql);
		}

		

		/// <summary>
	/// 根据 UserName 查找 YbYouA 
	/// </summary>
		public static EntYbYouA GetYbYouAByUserName(string userName)
		{
			string safeSql = "SELECT * FROM YbYouA WHERE UserName = @UserName";
			try
			{
				string safeSqlString = safeSql;
				SqlParameter[] parms = new SqlParameter[]{
					DBHelper.CreateParameter("@UserName", userName)
											};
				// If several rows share the UserName, only the first returned row is mapped; no
				// match returns null.
				DataTable dataTable = DBHelper.GetReader(safeSqlString, parms);
				if (dataTable.Rows.Count == 0)
					return null;
				DataRow row = dataTable.Rows[0];
				EntYbYouA entity = new EntYbYouA();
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
		/// Turns each row of the unfiltered result into a new entity in row order; no rows gives an
		/// empty list.
		/// </summary>
		private static IList<EntYbYouA> GetYbYouAsBySql(string safeSql)
		{
			List<EntYbYouA> list = new List<EntYbYouA>();
			try
			{
				DataTable dataTable = DBHelper.GetDataSet(safeSql);
				foreach (DataRow row in dataTable.Rows) {
					EntYbYouA entity = new EntYbYouA();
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
		/// Overload for queries with placeholders; the params array goes unchanged to GetDataSet.
		/// </summary>
		private static IList<EntYbYouA> GetYbYouAsBySql(string sql, params SqlParameter[] values)
		{
			List<EntYbYouA> list = new List<EntYbYouA>();
			try
			{
				DataTable dataTable = DBHelper.GetDataSet(sql, values);
				foreach (DataRow row in dataTable.Rows) {
					EntYbYouA entity = new EntYbYouA();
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
