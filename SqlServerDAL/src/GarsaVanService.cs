/*
 * Reads and writes rows of the GarsaVan table as EntGarsaVan objects, using parameterized SQL run
 * through DBHelper. Each public method builds one statement with named parameters and passes it to
 * a DBHelper call. On failure it writes the exception message to the console and rethrows the same
 * exception, so errors still reach the caller. Reads create a fresh entity per row and fill it
 * with LoadDataRow. The insert returns the identity created in the same batch, and the class holds
 * no state, so calls can come in any order.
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
	/// æä¾ GarsaVan çç¸å³æ¹æ³
	/// </summary>
	public static class GarsaVanService
	{

		/// <summary>
		/// æ·»å  GarsaVan  
		/// </summary>
		public static int AddGarsaVan(EntGarsaVan garsaVan)
		{
			// The column list and the VALUES list must stay in the same order as each other. The
			// twelve parameters below are matched by name, so their order in the array does not
			// matter.
			string safeSql = "INSERT GarsaVan (Mobile, Money, CzDate, RealDate, CradType, CradNum, CradPassword, ComNum, UserName, Status, BuyMoney, TelType)" +
										"VALUES (@Mobile, @Money, @CzDate, @RealDate, @CradType, @CradNum, @CradPassword, @ComNum, @UserName, @Status, @BuyMoney, @TelType)";	
			// SCOPE_IDENTITY in the same batch returns the identity made by this INSERT in this
			// scope, so an insert by another session or by a trigger cannot change the returned
			// Id.
			safeSql += " ; select scope_identity()";
			try
			{
				SqlParameter[] parms = new SqlParameter[]{
					DBHelper.CreateParameter("@Mobile", garsaVan.Mobile),
					DBHelper.CreateParameter("@Money", garsaVan.Money),
					DBHelper.CreateParameter("@CzDate", garsaVan.CzDate),
					DBHelper.CreateParameter("@RealDate", garsaVan.RealDate),
					DBHelper.CreateParameter("@CradType", garsaVan.CradType),
					DBHelper.CreateParameter("@CradNum", garsaVan.CradNum),
					DBHelper.CreateParameter("@CradPassword", garsaVan.CradPassword),
					DBHelper.CreateParameter("@ComNum", garsaVan.ComNum),
					DBHelper.CreateParameter("@UserName", garsaVan.UserName),
					DBHelper.CreateParameter("@Status", garsaVan.Status),
					DBHelper.CreateParameter("@BuyMoney", garsaVan.BuyMoney),
					DBHelper.CreateParameter("@TelType", garsaVan.TelType)};
				// The scalar is turned into text and parsed as an int: a new row with Id 1042
				// gives "1042" and then 1042. A value beyond the int range would make int.Parse
				// throw an OverflowException.
				int id = int.Parse(DBHelper.GetScalar(safeSql, parms).ToString());
				return id;
			}
			catch (Exception ex)
			{
				// The message is only printed; the same exception object is thrown on, so callers
				// still have to handle it.
				Console.WriteLine(ex.Message);
				throw ex;
			}
		}
		/// <summary>
		/// 删除 GarsaVan  
		/// </summary>
		public static void DeleteGarsaVan(EntGarsaVan garsaVan)
		{
			// Only the entity's Id is used, so an entity with just Id set is enough to delete its
			// row.
			DeleteGarsaVanById(garsaVan.Id);
		}

		/// <summary>
		/// 根据 ID 删除 GarsaVan  
		/// </summary>
		public static void DeleteGarsaVanById(long id)
		{
			string safeSql = "DELETE GarsaVan WHERE Id = @Id";
			try
			{
				SqlParameter[] parms = new SqlParameter[]{DBHelper.CreateParameter("@Id", id)};
				// A DELETE that matches no Id affects zero rows and is not an SQL error.
				DBHelper.ExecuteCommand(safeSql, parms);
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
				throw ex;
			}
		}

		/// <summary>
		/// 更新 GarsaVan  
		/// </summary>
		public static void ModifyGarsaVan(EntGarsaVan garsaVan)
		{
			// Every column except Id is overwritten from the entity, so whatever a field holds is
			// written back. If no row has that Id, nothing is updated.
			string safeSql = "UPDATE GarsaVan SET Mobile = @Mobile, Money = @Money, CzDate = @CzDate, RealDate = @RealDate, CradType = @CradType, CradNum = @CradNum, CradPassword = @CradPassword, ComNum = @ComNum, UserName = @UserName, Status = @Status, BuyMoney = @BuyMoney, TelType = @TelType WHERE Id = @Id";
			try
			{
				// @Id feeds only the WHERE clause; the Id column itself is never changed.
				SqlParameter[] parms = new SqlParameter[]{
					DBHelper.CreateParameter("@Id", garsaVan.Id),
					DBHelper.CreateParameter("@Mobile", garsaVan.Mobile),
					DBHelper.CreateParameter("@Money", garsaVan.Money),
					DBHelper.CreateParameter("@CzDate", garsaVan.CzDate),
					DBHelper.CreateParameter("@RealDate", garsaVan.RealDate),
					DBHelper.CreateParameter("@CradType", garsaVan.CradType),
					DBHelper.CreateParameter("@CradNum", garsaVan.CradNum),
					DBHelper.CreateParameter("@CradPassword", garsaVan.CradPassword),
					DBHelper.CreateParameter("@ComNum", garsaVan.ComNum),
					DBHelper.CreateParameter("@UserName", garsaVan.UserName),
					DBHelper.CreateParameter("@Status", garsaVan.Status),
					DBHelper.CreateParameter("@BuyMoney", garsaVan.BuyMoney),
					DBHelper.CreateParameter("@TelType", garsaVan.TelType)};
				DBHelper.ExecuteCommand(safeSql, parms);
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
				throw ex;
			}
		}


		/// <summary>
		/// 获得全部 GarsaVan  
		/// </summary>
		public static IList<EntGarsaVan> GetAllYbCzes()
		{
			string safeSql= "SELECT * FROM GarsaVan";
			// An empty table yields an empty list, not null.
			return GetYbCzesBySql(safeSql);
		}

		

		/// <summary>
	/// 根据 Id 查找 GarsaVan 
	/// </summary>
		public static EntGarsaVan GetGarsaVanById(long id)
		{
			string safeSql = "SELECT * FROM GarsaVan WHERE Id = @Id";
			try
			{
				string safeSqlString = safeSql;
				SqlParameter[] parms = new SqlParameter[]{
					DBHelper.CreateParameter("@Id", id)
											};
				// Only the first returned row is read. No match returns null, so callers must
				// check for null before using the result.
				DataTable dataTable = DBHelper.GetReader(safeSqlString, parms);
				if (dataTable.Rows.Count == 0)
					return null;
				DataRow row = dataTable.Rows[0];
				EntGarsaVan entity = new EntGarsaVan();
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
		/// Builds one entity per result row, filled by LoadDataRow, keeping the row order of the
		/// returned table.
		/// </summary>
		private static IList<EntGarsaVan> GetYbCzesBySql(string safeSql)
		{
			List<EntGarsaVan> list = new List<EntGarsaVan>();
			try
			{
				DataTable dataTable = DBHelper.GetDataSet(safeSql);
				foreach (DataRow row in dataTable.Rows) {
					EntGarsaVan entity = new EntGarsaVan();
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
		/// Same row-to-entity loop as the overload above, but it passes the parameters on to
		/// GetDataSet for queries with placeholders.
		/// </summary>
		private static IList<EntGarsaVan> GetYbCzesBySql(string sql, params SqlParameter[] values)
		{
			List<EntGarsaVan> list = new List<EntGarsaVan>();
			try
			{
				DataTable dataTable = DBHelper.GetDataSet(sql, values);
				foreach (DataRow row in dataTable.Rows) {
					EntGarsaVan entity = new EntGarsaVan();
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
