/*
 * Runs raw user queries straight through a SQL Server data access object created with each
 * instance.
 */
using System.Data;
using garsavan.IDAL;
using garsavan.SqlServerDAL;

namespace garsavan.WinBLL.WebSite
{
   public class UserManager
    {
       IYbUserDAL userdal = new YbUserDAL();
       public DataSet GetDataSet(string sql)
       {
           return userdal.GetDataSet(sql);
       }
    }
}
