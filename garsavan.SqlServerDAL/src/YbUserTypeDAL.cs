/*
 * Provides data access for the YbUserType table: it reads rows into EntYbUserType objects, writes
 * rows through SqlBuilder from the entity's ChangeProperty list, and can also build
 * statement/parameter pairs without running them. All database work goes through the static
 * DbHelper methods, and after most queries a new DbHelper instance is created and disposed.
 * Readers that walk a DbDataReader map columns by position 0 to 5 (TypeID, TypeName, Level,
 * SoftPrice, ReturnPrice1, ReturnPrice2), while the DataTable-based methods map by column name.
 * Add, Update and Delete report any failure as false rather than throwing.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using garsavan.IDAL;
using garsavan.Entity;
using garsavan.Utility;

namespace garsavan.SqlServerDAL
{
	public class YbUserTypeDAL:IYbUserTypeDAL
	{
		/// <summary>
		/// 查询数据集
		/// </summary>
		/// <param name="sql">查询语句</param>
		/// <returns>数据集对象</returns>
		public DataSet GetDataSet(string sql)
		{
			// The SQL text is passed straight to DbHelper with no parameters, so the caller builds
			// the whole query.
			return DbHelper.GetDataSet(sql);
		}

		#region  BasicMethod
		#region 基本方法

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int typeID)
		{
	
			// Counts rows matching the key; DbHelper.Exists turns that count into the boolean.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from YbUserType");
			strSql.Append(" where ");
						strSql.Append("typeID=@typeID");
			List<SqlMetaData> mySqlParameterList;
			mySqlParameterList = new List<SqlMetaData>();
			// The metadata list is turned into a DbParameter array by DbHelper.CreateParameter at
			// the call below; the key value is set through ColValue after construction.
			mySqlParameterList.Add(new SqlMetaData("@typeID", DbType.String,true));
			mySqlParameterList[0].ColValue = typeID;
			bool result= DbHelper.Exists(strSql.ToString(),DbHelper.CreateParameter(mySqlParameterList));
			(new DbHelper()).Dispose();
			return result;
		}

		#endregion  BasicMethod

		#region  ExtensionMethod
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(EntYbUserType entity)
		{
			// Stays false unless the insert reports at least one affected row.
			bool result=false;
			string strSql=string.Empty;
			// SqlBuilder builds both the statement and its parameters from the ChangeProperty
			// list; a null list returns false without touching the database.
			List<SqlMetaData> myList = entity.ChangeProperty;
			DbParameter[] parameters = null;
			if(myList != null)
			{
				// "ADD" selects insert mode for the YbUserType table and fills parameters through
				// the out argument.
				strSql = SqlBuilder.BuilderSQL(myList, "ADD", "YbUserType",out parameters);
				try
				{
					// A result of 0 rows, for example, leaves result false.
					int rows = DbHelper.ExecuteCommand(strSql, parameters);
					if (rows > 0)
					{
						result=true;
					}
				}
				catch
				{
					// Any exception from execution is swallowed, so a caller cannot tell a
					// database error apart from zero affected rows.
					result=false;
				}
			}
			else
			{
				result=false;
			}
			return result;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(EntYbUserType entity)
		{
			bool result=false;
			string strSql=string.Empty;
			List<SqlMetaData> myList = entity.ChangeProperty;
			DbParameter[] parameters = null;
			if(myList != null)
			{
				// Same flow as Add, with SqlBuilder in "EDIT" mode.
				strSql = SqlBuilder.BuilderSQL(myList, "EDIT", "YbUserType",out parameters);
				try
				{
					int rows = DbHelper.ExecuteCommand(strSql.ToString(), parameters);
					if (rows > 0)
					{
						result=true;
					}
				}
				catch
				{
					result=false;
				}
			}
			else
			{
				result=false;
			}
			return result;
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(EntYbUserType entity)
		{
			bool result=false;
			string strSql=string.Empty;
			List<SqlMetaData> myList = entity.ChangeProperty;
			DbParameter[] parameters = null;
			if(myList != null)
			{
				// Same flow as Add, with SqlBuilder in "DEL" mode.
				strSql = SqlBuilder.BuilderSQL(myList, "DEL", "YbUserType",out parameters);
				try
				{
					int rows = DbHelper.ExecuteCommand(strSql.ToString(), parameters);
					if (rows > 0)
					{
						result=true;
					}
				}
				catch
				{
					result=false;
				}
			}
			else
			{
				result=false;
			}
			return result;
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public EntYbUserType GetEntity(int typeID)
		{
			
			// Loads one row by key into a new entity, or returns null when no row is found.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * from YbUserType ");
			strSql.Append(" where ");
						strSql.Append("typeID=@typeID");
			List<SqlMetaData> mySqlParameterList;
			mySqlParameterList = new List<SqlMetaData>();
			mySqlParameterList.Add(new SqlMetaData("@typeID", DbType.String,true));
			mySqlParameterList[0].ColValue = typeID;
			// The model is created up front but returned only if a row comes back.
			EntYbUserType model=new EntYbUserType();
			DataTable ds=null;
			try
			{
				// If the query throws, ds stays null and the method returns null, the same result
				// as a missing row.
				ds = DbHelper.GetDataTable(strSql.ToString(), DbHelper.CreateParameter(mySqlParameterList));
				(new DbHelper()).Dispose();
			}
			catch
			{
				(new DbHelper()).Dispose();
			}
			// Only the first row is mapped, even if several match.
			if(ds!=null && ds.Rows.Count>0)
			{
															// Each column is checked for DBNull first; a null
															// column leaves that property at its default value.
															if(!Convert.IsDBNull(ds.Rows[0]["TypeID"]))
				{
					model.TypeID=Convert.ToInt32(ds.Rows[0]["TypeID"]);
				}
																if(!Convert.IsDBNull(ds.Rows[0]["TypeName"]))
				{
					model.TypeName=Convert.ToString(ds.Rows[0]["TypeName"]);
				}
																if(!Convert.IsDBNull(ds.Rows[0]["Level"]))
				{
					model.Level=Convert.ToInt32(ds.Rows[0]["Level"]);
				}
																if(!Convert.IsDBNull(ds.Rows[0]["SoftPrice"]))
				{
					model.SoftPrice=Convert.ToDouble(ds.Rows[0]["SoftPrice"]);
				}
																if(!Convert.IsDBNull(ds.Rows[0]["ReturnPrice1"]))
				{
					model.ReturnPrice1=Convert.ToDouble(ds.Rows[0]["ReturnPrice1"]);
				}
																if(!Convert.IsDBNull(ds.Rows[0]["ReturnPrice2"]))
				{
					model.ReturnPrice2=Convert.ToDouble(ds.Rows[0]["ReturnPrice2"]);
				}
												ds.Dispose();
				return model;
			}
			else
			{
				return null;
			}
		}


		/// <summary>
		/// 获得数据列表
		/// </summary>
		public List<EntYbUserType> GetList(int intTop, string strWhere, string strOrderBy)
		{
			// Builds a select with an optional row limit, filter and sort, then maps every row by
			// column position.
			StringBuilder strSql=new StringBuilder();
			// A value of 10 gives "select top 10 * "; zero or a negative value returns all rows.
			if(intTop>0)
			{
				strSql.Append(string.Format("select top {0} * ",intTop));
			}
			else
			{
				strSql.Append("select * ");
			}
			strSql.Append(" from YbUserType ");
			if(!string.IsNullOrEmpty(strWhere))
			{
				// strWhere is appended verbatim after the keyword, so the caller passes only the
				// condition text, such as "Level>1".
				strSql.Append(" where " + strWhere);
			}
			if(!string.IsNullOrEmpty(strOrderBy))
			{ 
				// strOrderBy is appended in the same way, for example "TypeID desc".
				strSql.Append(" order by " + strOrderBy);
			}
			List<EntYbUserType> list=new List<EntYbUserType>();
			// The reader is read by ordinal, so the mapping depends on the table's column order
			// matching the six properties.
			using (DbDataReader dr=DbHelper.ExecuteReader(strSql.ToString()))
			{
				while (dr.Read())
				{
					EntYbUserType model=new EntYbUserType();
					// Each value is tested for DBNull because the typed getters such as GetInt32
					// throw on a null column.
					if(!Convert.IsDBNull(dr.GetValue(0)))
					{
						model.TypeID = dr.GetInt32(0);
					}
					if(!Convert.IsDBNull(dr.GetValue(1)))
					{
						model.TypeName = dr.GetString(1);
					}
					if(!Convert.IsDBNull(dr.GetValue(2)))
					{
						model.Level = dr.GetInt32(2);
					}
					if(!Convert.IsDBNull(dr.GetValue(3)))
					{
						model.SoftPrice = dr.GetDouble(3);
					}
					if(!Convert.IsDBNull(dr.GetValue(4)))
					{
						model.ReturnPrice1 = dr.GetDouble(4);
					}
					if(!Convert.IsDBNull(dr.GetValue(5)))
					{
						model.ReturnPrice2 = dr.GetDouble(5);
					}
					list.Add(model);
				}
				dr.Close();
				(new DbHelper()).Dispose();
			}
			return list;
		}

		#endregion  ExtenionMethod

		#region  PagerMethod

		/// <summary>
		/// 获得数据列表（支持paging分页存储过程）
		/// </summary>
		public List<EntYbUserType> GetListBySP(string sortField, int pagesize, int page, out long total,int orderby, string strWhere)
		{
			//调用sqlserver分页的存储过程
		    List<SqlMetaData> parameters = new List<SqlMetaData>();
			// Parameters for the "pagination" stored procedure: table name, the "*" field list,
			// the sort field, page size, page index, order type and filter.
			SqlMetaData param1 = new SqlMetaData("@tblname", "YbUserType", DbType.String, false);
			parameters.Add(param1);
			param1 = new SqlMetaData("@strGetFields", "*", DbType.String, false);
			parameters.Add(param1);
			param1 = new SqlMetaData("@fldName", sortField, DbType.String, false);
			parameters.Add(param1);
			param1 = new SqlMetaData("@PageSize", pagesize, DbType.Int32, false);
			parameters.Add(param1);
			param1 = new SqlMetaData("@PageIndex", page, DbType.Int32, false);
			parameters.Add(param1);
			param1 = new SqlMetaData("@OrderType", orderby, DbType.Int32, false);
			parameters.Add(param1);
			param1 = new SqlMetaData("@strWhere", strWhere, DbType.String, false);
			parameters.Add(param1);
			List<EntYbUserType> list=new List<EntYbUserType>();
			// Runs the stored procedure and expects the page rows first, followed by an optional
			// second result set.
			using (DbDataReader dr = DbHelper.ExecuteReader("pagination", CommandType.StoredProcedure, DbHelper.CreateParameter(parameters)))
			{
				// total is set before reading so the out parameter is always assigned, even when
				// no count result set follows.
				total = 0;
				while (dr.Read())
				{
					EntYbUserType model=new EntYbUserType();
					if(!Convert.IsDBNull(dr.GetValue(0)))
					{
						model.TypeID = dr.GetInt32(0);
					}
					if(!Convert.IsDBNull(dr.GetValue(1)))
					{
						model.TypeName = dr.GetString(1);
					}
					if(!Convert.IsDBNull(dr.GetValue(2)))
					{
						model.Level = dr.GetInt32(2);
					}
					if(!Convert.IsDBNull(dr.GetValue(3)))
					{
						model.SoftPrice = dr.GetDouble(3);
					}
					if(!Convert.IsDBNull(dr.GetValue(4)))
					{
						model.ReturnPrice1 = dr.GetDouble(4);
					}
					if(!Convert.IsDBNull(dr.GetValue(5)))
					{
						model.ReturnPrice2 = dr.GetDouble(5);
					}
					list.Add(model);
				}
				// The count is taken from the first column of the second result set's first row;
				// if that set is missing, total stays 0.
				if (dr.NextResult() && dr.Read())
				{
					total = dr.GetInt32(0);
				}
				dr.Close();
				(new DbHelper()).Dispose();
			}
			return list;
		}

		#endregion  PagerMethod
		#region  GetEntity
		/// <summary>
		/// 获得对象实体
		/// </summary>
		public EntYbUserType GetEntityByFilter(string strFilter)
		{
			StringBuilder strSql=new StringBuilder();
			// Unlike GetList, the where keyword is always emitted, so strFilter must hold a
			// condition.
			strSql.Append("select top 1 * from YbUserType ");
			strSql.Append(" where ");
			strSql.Append(string.Format("{0}",strFilter));
									EntYbUserType model=new EntYbUserType();
			DataTable ds=null;
			try
			{
				// The filter goes in as plain text with no parameters; an exception leaves ds
				// null, which makes the method return null.
				ds = DbHelper.GetDataTable(strSql.ToString());
				(new DbHelper()).Dispose();
			}
			catch
			{
				(new DbHelper()).Dispose();
			}
			// Maps the single "top 1" row by column name, with the same DBNull handling as
			// GetEntity.
			if(ds!=null && ds.Rows.Count>0)
			{
															if(!Convert.IsDBNull(ds.Rows[0]["TypeID"]))
				{
					model.TypeID=Convert.ToInt32(ds.Rows[0]["TypeID"]);
				}
																if(!Convert.IsDBNull(ds.Rows[0]["TypeName"]))
				{
					model.TypeName=Convert.ToString(ds.Rows[0]["TypeName"]);
				}
																if(!Convert.IsDBNull(ds.Rows[0]["Level"]))
				{
					model.Level=Convert.ToInt32(ds.Rows[0]["Level"]);
				}
																if(!Convert.IsDBNull(ds.Rows[0]["SoftPrice"]))
				{
					model.SoftPrice=Convert.ToDouble(ds.Rows[0]["SoftPrice"]);
				}
																if(!Convert.IsDBNull(ds.Rows[0]["ReturnPrice1"]))
				{
					model.ReturnPrice1=Convert.ToDouble(ds.Rows[0]["ReturnPrice1"]);
				}
																if(!Convert.IsDBNull(ds.Rows[0]["ReturnPrice2"]))
				{
					model.ReturnPrice2=Convert.ToDouble(ds.Rows[0]["ReturnPrice2"]);
				}
				return model;
			}
			else
			{
				return null;
			}
		}
		/// <summary>
		/// 取得符合条件的字段的值
		/// </summary>
		public string GetSingleValue(string strSingle, string strFilter)
		{
		    // Returns an empty string when no row matches, when the value is null, or when
		    // strSingle names none of the six columns.
		    string strValue = string.Empty;
			StringBuilder strSql = new StringBuilder();
			// strSingle becomes the select list, so it must be a column name or expression the
			// server accepts.
			strSql.Append(string.Format("select top 1 {0} from YbUserType", strSingle));
			// Only an exact empty string skips the where clause.
			if(strFilter != "")
			{
				strSql.Append(" where ");
			    strSql.Append(string.Format("{0}", strFilter));
			}
			DataTable daValue = null;
			try
			{
				daValue = DbHelper.GetDataTable(strSql.ToString());
				(new DbHelper()).Dispose();
			}
			catch
			{
				(new DbHelper()).Dispose();
			}
			if (daValue != null && daValue.Rows.Count > 0)
			{
				// Matching ignores case, so "level" becomes "LEVEL" and reads the Level column; at
				// most one branch can match.
				if ("TYPEID" == strSingle.ToUpper())
				{
					if (!Convert.IsDBNull(daValue.Rows[0]["TypeID"]))
					{
						strValue = daValue.Rows[0]["TypeID"].ToString();
					}
				}
				if ("TYPENAME" == strSingle.ToUpper())
				{
					if (!Convert.IsDBNull(daValue.Rows[0]["TypeName"]))
					{
						strValue = daValue.Rows[0]["TypeName"].ToString();
					}
				}
				if ("LEVEL" == strSingle.ToUpper())
				{
					if (!Convert.IsDBNull(daValue.Rows[0]["Level"]))
					{
						strValue = daValue.Rows[0]["Level"].ToString();
					}
				}
				if ("SOFTPRICE" == strSingle.ToUpper())
				{
					if (!Convert.IsDBNull(daValue.Rows[0]["SoftPrice"]))
					{
						strValue = daValue.Rows[0]["SoftPrice"].ToString();
					}
				}
				if ("RETURNPRICE1" == strSingle.ToUpper())
				{
					if (!Convert.IsDBNull(daValue.Rows[0]["ReturnPrice1"]))
					{
						strValue = daValue.Rows[0]["ReturnPrice1"].ToString();
					}
				}
				if ("RETURNPRICE2" == strSingle.ToUpper())
				{
					if (!Convert.IsDBNull(daValue.Rows[0]["ReturnPrice2"]))
					{
						strValue = daValue.Rows[0]["ReturnPrice2"].ToString();
					}
				}
			}
			return strValue.ToString();
		}
		/// <summary>
		/// 查询记录数（SQLSERVER）
		/// </summary>
		public int GetRecordCount(string strFilter)
		{
			// Counts rows, with an optional filter appended as raw condition text.
			int iCount = 0;
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select Count(*) from YbUserType ");
			if (!string.IsNullOrEmpty(strFilter))
			{
				strSql.Append(" where ");
				strSql.Append(string.Format("{0}", strFilter));
			}
			DataTable daCount = null;
			try
			{
				daCount = DbHelper.GetDataTable(strSql.ToString());
				(new DbHelper()).Dispose();
			}
			catch
			{
				(new DbHelper()).Dispose();
				// Unlike the other readers, a query failure is rethrown after disposing, so the
				// caller sees the error.
				throw;
			}
			if (daCount != null && daCount.Rows[0] != null)
			{
				// Count(*) yields one row with one cell, which is converted to int.
				iCount = Convert.ToInt32(daCount.Rows[0][0]);
			}
			return iCount;
		}







		/// <summary>
		/// 生成插入数据SQL语句
		/// </summary>
		public DictionaryEntry TAdd(EntYbUserType entity)
		{
			// Builds the insert statement and parameters without running them, returning them as a
			// key/value pair.
			DictionaryEntry myEntry;
			myEntry = new DictionaryEntry();
			string strSql=string.Empty;
			List<SqlMetaData> myList = entity.ChangeProperty;
			DbParameter[] parameters = null;
			if(myList != null)
			{
				strSql = SqlBuilder.BuilderSQL(myList, "ADD", "YbUserType",out parameters);
				// The "--" starts an SQL line comment, so the appended new GUID makes each key
				// unique while the key stays runnable SQL; two identical inserts still give
				// different keys.
				myEntry.Key = strSql + "--" + Guid.NewGuid().ToString();
				myEntry.Value = parameters;
			}
			// When ChangeProperty is null, the returned entry is the default, with null Key and
			// Value.
			return myEntry;
		}
		/// <summary>
		/// 生成更新数据SQL语句
		/// </summary>
		public DictionaryEntry TUpdate(EntYbUserType entity)
		{
			DictionaryEntry myEntry;
			myEntry = new DictionaryEntry();
			string strSql=string.Empty;
			List<SqlMetaData> myList = entity.ChangeProperty;
			DbParameter[] parameters = null;
			if(myList != null)
			{
				// Same as TAdd, using SqlBuilder's "EDIT" mode.
				strSql = SqlBuilder.BuilderSQL(myList, "EDIT", "YbUserType",out parameters);
				myEntry.Key = strSql + "--" + Guid.NewGuid().ToString();
				myEntry.Value = parameters;
			}
			return myEntry;
		}
		/// <summary>
		/// 生成删除数据SQL语句
		/// </summary>
		public DictionaryEntry TDelete(EntYbUserType entity)
		{
			DictionaryEntry myEntry;
			myEntry = new DictionaryEntry();
			string strSql=string.Empty;
			List<SqlMetaData> myList = entity.ChangeProperty;
			DbParameter[] parameters = null;
			if(myList != null)
			{
				// Same as TAdd, using SqlBuilder's "DEL" mode.
				strSql = SqlBuilder.BuilderSQL(myList, "DEL", "YbUserType",out parameters);
				myEntry.Key = strSql + "--" + Guid.NewGuid().ToString();
				myEntry.Value = parameters;
			}
			return myEntry;
		}
		#endregion  GetEntity



		#endregion  ExtensionMethod
	}
}
