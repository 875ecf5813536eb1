/*
 * Reads and writes rows of the YbUser table through DBHelper, mapping them to EntityYbUser
 * objects. Login looks up a row by UserName and password together and returns null when nothing
 * matches. ModifyLogin writes only the login count, time and IP for a given UserName. The full
 * insert returns the new identity value, while update, delete and single-row reads select rows by
 * UserName. Each method logs an exception's message to the console and rethrows it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections.Generic;
using garsavan.Utility;
using garsavan.Entity;


namespace SqlServerDAL
{
    /// <summary>
    /// YbUser表数据访问类
    /// </summary>
    public static class YbUserService
	{

        /// <summary>
        /// Writes only LoginTimes, LastTime and LastIP, leaving every other column unchanged;
        /// nothing here increments the count or reads the clock, so the caller sets those values on
        /// the entity first. Returns the int that DBHelper.ExecuteCommand returns.
        /// </summary>
        public static int ModifyLogin(EntityYbUser ybUser)
         {
            // The statement changes every row with this UserName, so duplicate names would all
            // receive the same login values.
            string strSql = @"UPDATE YbUser SET LoginTimes = @LoginTimes, LastTime = @LastTime, LastIP = @LastIP WHERE UserName = @UserName";
            try{
                // Each parameter name here must match a placeholder in the UPDATE text, or that
                // value is never bound.
                SqlParameter[] values = new SqlParameter[]{
                    DBHelper.CreateParameter("@UserName", ybUser.UserName) ,
                    DBHelper.CreateParameter("@LoginTimes", ybUser.LoginTimes) ,
                    DBHelper.CreateParameter("@LastTime", ybUser.LastTime) ,
                    DBHelper.CreateParameter("@LastIP", ybUser.LastIP) 
                };

                return DBHelper.ExecuteCommand(strSql, values);
            }
            catch (Exception e) 
            { 
                Console.WriteLine(e.Message);
                throw e;
            }
        }
        /// <summary>
        /// 登录
        /// </summary>
        public static EntityYbUser Login(string userName, string passWord)
        {
            // Both conditions must hold in the same row, so a correct name with a wrong password
            // matches nothing.
            string strSql = "select * from YbUser where UserName=@userName and PassWord=@passWord";
            // The parameters are built before the try block, so an exception from CreateParameter
            // is not logged by the catch below.
            SqlParameter[] parms = new SqlParameter[] { 
                DBHelper.CreateParameter("@userName", userName),
                DBHelper.CreateParameter("@passWord",passWord)
            };
            try
            {
                DataTable dt = DBHelper.GetDataSet(strSql, parms);
                // An empty result, meaning no row with this name and password, returns null; if
                // several rows matched, only the first is loaded.
                if (dt.Rows.Count == 0) return null;
                DataRow dr = dt.Rows[0];
                EntityYbUser u = new EntityYbUser();
                u.LoadDataRow(dr);
                return u;
            }
            catch (Exception e)
            {

                Console.WriteLine(e.Message);
                throw e;

            }
        }

		#region 基础方法

       /// <summary>
        ///添加一条数据
        /// </summary>
        public static int AddYbUser(EntityYbUser ybUser)
        {
            // Twenty-two columns are inserted, all taken from the entity, and the appended
            // scope_identity query returns the identity value this insert generated.
            string strSql = @"INSERT YbUser (UserName, Password, UserCode, UserTypeID, EMail, LoginTimes, LastTime, LastIP, Money, Tel, QQ, Address, Person, BuyDate, RegeditDate, NetWorkBind, HardMessage, Status, SuperAgent, LockForm, City, PayPassWord)VALUES (@UserName, @Password, @UserCode, @UserTypeID, @EMail, @LoginTimes, @LastTime, @LastIP, @Money, @Tel, @QQ, @Address, @Person, @BuyDate, @RegeditDate, @NetWorkBind, @HardMessage, @Status, @SuperAgent, @LockForm, @City, @PayPassWord)";

        	//获得自增ID
            strSql += " ; select scope_identity()";



		    try
			{

				// One parameter per VALUES placeholder, 22 in all; adding a column means changing
				// the column list, the VALUES list and this array together.
				SqlParameter[] values = new SqlParameter[]{
                    DBHelper.CreateParameter("@UserName", ybUser.UserName) ,
                    DBHelper.CreateParameter("@UserTypeID", ybUser.UserTypeID) ,
                    DBHelper.CreateParameter("@Password", ybUser.Password) ,
                    DBHelper.CreateParameter("@UserCode", ybUser.UserCode) ,
                    DBHelper.CreateParameter("@EMail", ybUser.EMail) ,
                    DBHelper.CreateParameter("@LoginTimes", ybUser.LoginTimes) ,
                    DBHelper.CreateParameter("@LastTime", ybUser.LastTime) ,
                    DBHelper.CreateParameter("@LastIP", ybUser.LastIP) ,
                    DBHelper.CreateParameter("@Money", ybUser.Money) ,
                    DBHelper.CreateParameter("@Tel", ybUser.Tel) ,
                    DBHelper.CreateParameter("@QQ", ybUser.QQ) ,
                    DBHelper.CreateParameter("@Address", ybUser.Address) ,
                    DBHelper.CreateParameter("@Person", ybUser.Person) ,
                    DBHelper.CreateParameter("@BuyDate", ybUser.BuyDate) ,
                    DBHelper.CreateParameter("@RegeditDate", ybUser.RegeditDate) ,
                    DBHelper.CreateParameter("@NetWorkBind", ybUser.NetWorkBind) ,
                    DBHelper.CreateParameter("@HardMessage", ybUser.HardMessage) ,
                    DBHelper.CreateParameter("@Status", ybUser.Status) ,
                    DBHelper.CreateParameter("@SuperAgent", ybUser.SuperAgent) ,
                    DBHelper.CreateParameter("@LockForm", ybUser.LockForm) ,
                    DBHelper.CreateParameter("@City", ybUser.City) ,
                    DBHelper.CreateParameter("@PayPassWord", ybUser.PayPassWord) 
                };

				//执行
                int result = int.Parse(DBHelper.GetScalar(strSql, values).ToString());
                // int.Parse throws OverflowException for an identity above 2,147,483,647, and a
                // null scalar throws at ToString; both reach the catch below.
                return result;
			}
			catch (Exception e)
			{
                // Logs to standard output, then rethrows the same exception.
                Console.WriteLine(e.Message);
				throw e;
			}
        }

        /// <summary>
        ///删除一条数据
        /// </summary>
        public static void DeleteYbUser(EntityYbUser ybUser)
        {
			 // Only UserName is read from the entity; its other fields do not affect the delete.
			 DeleteYbUserByUserName(ybUser.UserName);
        }

        public static void DeleteYbUserByUserName(string userName )
        {
            // Removes every row with this UserName; if none match, nothing is deleted and no count
            // is checked.
            string strSql = @"DELETE YbUser WHERE UserName = @UserName";

			try
			{

				SqlParameter[] values = new SqlParameter[]{
                        DBHelper.CreateParameter("@UserName", userName)
                     };

				// 执行
                DBHelper.ExecuteCommand(strSql , values );
			}
			catch (Exception e)
			{
                Console.WriteLine(e.Message);
				throw e;
			}
        }

        /// <summary>
        ///修改一条数据
        /// </summary>
        public static void ModifyYbUser(EntityYbUser ybUser)
        {
            // Sets 21 columns, every one except UserName, which only selects the rows. This
            // includes Password, PayPassWord and the login fields, so the entity must carry
            // current values for all of them or they are overwritten.
            string strSql = @"UPDATE YbUser SET UserTypeID = @UserTypeID, Password = @Password, UserCode = @UserCode, EMail = @EMail, LoginTimes = @LoginTimes, LastTime = @LastTime, LastIP = @LastIP, Money = @Money, Tel = @Tel, QQ = @QQ, Address = @Address, Person = @Person, BuyDate = @BuyDate, RegeditDate = @RegeditDate, NetWorkBind = @NetWorkBind, HardMessage = @HardMessage, Status = @Status, SuperAgent = @SuperAgent, LockForm = @LockForm, City = @City, PayPassWord = @PayPassWord WHERE UserName = @UserName";

		    try
			{

				// UserName is included only to fill the WHERE placeholder; the other 21 parameters
				// supply the SET values.
				SqlParameter[] values = new SqlParameter[]{
                    DBHelper.CreateParameter("@UserName", ybUser.UserName) ,
                    DBHelper.CreateParameter("@UserTypeID", ybUser.UserTypeID) ,
                    DBHelper.CreateParameter("@Password", ybUser.Password) ,
                    DBHelper.CreateParameter("@UserCode", ybUser.UserCode) ,
                    DBHelper.CreateParameter("@EMail", ybUser.EMail) ,
                    DBHelper.CreateParameter("@LoginTimes", ybUser.LoginTimes) ,
                    DBHelper.CreateParameter("@LastTime", ybUser.LastTime) ,
                    DBHelper.CreateParameter("@LastIP", ybUser.LastIP) ,
                    DBHelper.CreateParameter("@Money", ybUser.Money) ,
                    DBHelper.CreateParameter("@Tel", ybUser.Tel) ,
                    DBHelper.CreateParameter("@QQ", ybUser.QQ) ,
                    DBHelper.CreateParameter("@Address", ybUser.Address) ,
                    DBHelper.CreateParameter("@Person", ybUser.Person) ,
                    DBHelper.CreateParameter("@BuyDate", ybUser.BuyDate) ,
                    DBHelper.CreateParameter("@RegeditDate", ybUser.RegeditDate) ,
                    DBHelper.CreateParameter("@NetWorkBind", ybUser.NetWorkBind) ,
                    DBHelper.CreateParameter("@HardMessage", ybUser.HardMessage) ,
                    DBHelper.CreateParameter("@Status", ybUser.Status) ,
                    DBHelper.CreateParameter("@SuperAgent", ybUser.SuperAgent) ,
                    DBHelper.CreateParameter("@LockForm", ybUser.LockForm) ,
                    DBHelper.CreateParameter("@City", ybUser.City) ,
                    DBHelper.CreateParameter("@PayPassWord", ybUser.PayPassWord) 
                     };

				// 执行
				DBHelper.ExecuteCommand(strSql , values);





			}
			catch (Exception e)
			{
                Console.WriteLine(e.Message);
				throw e;
			}
        }

        /// <summary>
        ///获取所有数据
        /// </summary>
        public static IList<EntityYbUser> GetAllYbUsers()
        {

            // This query has no parameters, so it goes through the single-argument overload below.
            string strSql = "SELECT * FROM YbUser";
            return GetYbUsersBySql(strSql);
        }

        /// <summary>
        ///根据ID读取特定数据
        /// </summary>
        public static EntityYbUser GetYbUserByUserName(string userName )
        {

            string strSql = @"SELECT * FROM YbUser WHERE UserName = @UserName";

		    try
			{
				SqlParameter[] paras = new SqlParameter[]{
                        DBHelper.CreateParameter("@UserName", userName)
                     };

				//执行
				DataTable result = DBHelper.GetReader(strSql, paras);
				// No user with this name returns null; with duplicate names, only the first
				// returned row is loaded.
				if (result.Rows.Count == 0) return null;
				DataRow dr = result.Rows[0];

				EntityYbUser t = new EntityYbUser();
				t.LoadDataRow(dr);
				return t;

            }
			catch (Exception e)
			{
                // Logs and rethrows, as every method in this class does.
                Console.WriteLine(e.Message);
				throw e;
			}
        }

		//經過安全處理
		static IList<EntityYbUser> GetYbUsersBySql(string safeSql)
        {
			// Builds one EntityYbUser per row in table order; an empty table gives an empty list,
			// not null.
			List<EntityYbUser> list = new List<EntityYbUser>();

            try
            {
                DataTable dt = DBHelper.GetDataSet(safeSql);

                foreach (DataRow dr in dt.Rows)
                {
                    EntityYbUser t = new EntityYbUser();
                    t.LoadDataRow(dr);//加载数据
					list.Add(t);
                }
                return list;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }
        }

        //多个参数
        static IList<EntityYbUser> GetYbUsersBySql(string sql, params SqlParameter[] values)
        {
            // Maps rows the same way as the overload above, passing the given parameters to
            // DBHelper.GetDataSet.
            List<EntityYbUser> list = new List<EntityYbUser>();

            try
            {
                DataTable dt = DBHelper.GetDataSet(sql, values);

                foreach (DataRow dr in dt.Rows)
                {
                    EntityYbUser t = new EntityYbUser();
                    t.LoadDataRow(dr);//加载数据
					list.Add(t);
                }
                return list;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                throw e;
            }
        }

		#endregion
    }
} 
