/*
 * Stores, changes, removes and reads YbAddMoney rows as EntYbAddMoney objects, with each statement
 * built as parameterized SQL and run through DBHelper. Single-row methods key on the Id column,
 * and the insert returns the identity created in the same batch. List reads share one private loop
 * that turns rows into entities. Failures are printed to the console and then rethrown to the
 * caller.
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
	/// æä¾ YbAddMoney çç¸å³æ¹æ³
	/// </summary>
	public static class YbAddMoneyService
	{

		/// <summary>
		/// æ·»å  YbAddMoney  
		/// </summary>
		public static int AddYbAddMoney(EntYbAddMoney ybAddMoney)
		{
			// The five columns and the VALUES list must stay in matching order; the parameters
			// below bind by name.
			string safeSql = "INSERT YbAddMoney (CardPassword, UserName, AddUser, Money, AddDate)" +
										"VALUES (@CardPassword, @UserName, @AddUser, @Money, @AddDate)";	
			// Reading SCOPE_IDENTITY in the same batch returns the Id this INSERT created, not one
			// made by another session.
			safeSql += " ; select scope_identity()";
			try
			{
				SqlParameter[] parms = new SqlParameter[]{
					DBHelper.CreateParameter("@CardPassword", ybAddMoney.CardPassword),
					DBHelper.CreateParameter("@UserName", ybAddMoney.UserName),
					DBHelper.CreateParameter("@AddUser", ybAddMoney.AddUser),
					DBHelper.CreateParameter("@Money", ybAddMoney.Money),
					DBHelper.CreateParameter("@AddDate", ybAddMoney.AddDate)};
				// The identity comes back as a scalar and is parsed through its text form: Id 57
				// becomes "57" and then 57. A value past the int range throws an
				// OverflowException.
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
		/// 删除 YbAddMoney  
		/// </summary>
		public static void DeleteYbAddMoney(EntYbAddMoney ybAddMoney)
		{
			// Only Id matters here; the other fields of the entity are ignored.
			DeleteYbAddMoneyById(ybAddMoney.Id);
		}

		/// <summary>
		/// 根据 ID 删除 YbAddMoney  
		/// </summary>
		public static void DeleteYbAddMoneyById(long id)
		{
			string safeSql = "DELETE YbAddMoney WHERE Id = @Id";
			try
			{
				SqlParameter[] parms = new SqlParameter[]{DBHelper.CreateParameter("@Id", id)};
				// An Id that does not exist deletes nothing and is not an SQL error.
				DBHelper.ExecuteCommand(safeSql, parms);
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
				throw ex;
			}
		}

		/// <summary>
		/// 更新 YbAddMoney  
		/// </summary>
		public static void ModifyYbAddMoney(EntYbAddMoney ybAddMoney)
		{
			// All five data columns are replaced from the entity, so it should be fully loaded
			// first. An Id with no row updates nothing.
			string safeSql = "UPDATE YbAddMoney SET CardPassword = @CardPassword, UserName = @UserName, AddUser = @AddUser, Money = @Money, AddDate = @AddDate WHERE Id = @Id";
			try
			{
				SqlParameter[] parms = new SqlParameter[]{
					DBHelper.CreateParameter("@Id", ybAddMoney.Id),
					DBHelper.CreateParameter("@CardPassword", ybAddMoney.CardPassword),
					DBHelper.CreateParameter("@UserName", ybAddMoney.UserName),
					DBHelper.CreateParameter("@AddUser", ybAddMoney.AddUser),
					DBHelper.CreateParameter("@Money", ybAddMoney.Money),
					DBHelper.CreateParameter("@AddDate", ybAddMoney.AddDate)};
				DBHelper.ExecuteCommand(safeSql, parms);
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
				throw ex;
			}
		}


		/// <summary>
		/// 获得全部 YbAddMoney  
		/// </summary>
		public static IList<EntYbAddMoney> GetAllYbAddMoneys()
		{
			string safeSql= "SELECT * FROM YbAddMoney";
			return GetYbAddMoneysBySql(safeSql);
		}

		

		/// <summary>
	/// 根据 Id 查找 YbAddMoney 
	/// </summary>
		public static EntYbAddMoney GetYbAddMoneyById(long id)
		{
			string safeSql = "SELECT * FROM YbAddMoney WHERE Id = @Id";
			try
			{
				string safeSqlString = safeSql;
				SqlParameter[] parms = new SqlParameter[]{
					DBHelper.CreateParameter("@Id", id)
											};
				// Returns null when no row has this Id; otherwise only the first row is mapped.
				DataTable dataTable = DBHelper.GetReader(safeSqlString, parms);
				if (dataTable.Rows.Count == 0)
					return null;
				DataRow row = dataTable.Rows[0];
				EntYbAddMoney entity = new EntYbAddMoney();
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
		/// Maps each row of an unparameterized query to a new entity, in result order; no rows
		/// gives an empty list.
		/// </summary>
		private static IList<EntYbAddMoney> GetYbAddMoneysBySql(string safeSql)
		{
			List<EntYbAddMoney> list = new List<EntYbAddMoney>();
			try
			{
				DataTable dataTable = DBHelper.GetDataSet(safeSql);
				foreach (DataRow row in dataTable.Rows) {
					EntYbAddMoney entity = new EntYbAddMoney();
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
		/// Overload for queries with placeholders; the params array is passed unchanged to
		/// GetDataSet.
		/// </summary>
		private static IList<EntYbAddMoney> GetYbAddMoneysBySql(string sql, params SqlParameter[] values)
		{
			List<EntYbAddMoney> list = new List<EntYbAddMoney>();
			try
			{
				DataTable dataTable = DBHelper.GetDataSet(sql, values);
				foreach (DataRow row in dataTable.Rows) {
					EntYbAddMoney entity = new EntYbAddMoney();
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
