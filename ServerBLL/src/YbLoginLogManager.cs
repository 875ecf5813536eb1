/*
 * A static pass-through for login-log records held as EntYbLoginLog. Each method calls the
 * matching YbLoginLogService method in SqlServerDAL with its argument untouched and returns what
 * that method returns. No state is held, no argument is validated here, and records are reached by
 * entity or by a long ID.
 */
namespace ServerBLL
{
    using System.Collections.Generic;
    using SqlServerDAL;
    using garsavan.Entity;
    
    public static class YbLoginLogManager
    {
        
        /// <summary>
        ///增加数据
        ///</summary>
        /// <param name="ybLoginLog">数据实体</param>
        public static int AddYbLoginLog(EntYbLoginLog ybLoginLog)
        {
            // A null or invalid entity reaches the service unchanged, since nothing is checked
            // here.
            return YbLoginLogService.AddYbLoginLog(ybLoginLog);
        }
        
        /// <summary>
        ///删除数据
        ///</summary>
        /// <param name="ybLoginLog">数据实体</param>
        public static void DeleteYbLoginLog(EntYbLoginLog ybLoginLog)
        {
            YbLoginLogService.DeleteYbLoginLog(ybLoginLog);
        }
        
        /// <summary>
        ///删除数据
        ///</summary>
        /// <param name="id">数据id</param>
        public static void DeleteYbLoginLogById(long id)
        {
            // The long ID is forwarded as given; zero or negative values are not rejected here.
            YbLoginLogService.DeleteYbLoginLogById(id);
        }
        
        /// <summary>
        ///修改数据
        ///</summary>
        /// <param name="ybLoginLog">数据实体</param>
        public static void ModifyYbLoginLog(EntYbLoginLog ybLoginLog)
        {
            YbLoginLogService.ModifyYbLoginLog(ybLoginLog);
        }

         /// <summary>
        ///获取所有信息
        ///</summary>
        /// <returns>数据实体集合</returns>
        public static IList<EntYbLoginLog> GetAllYbLoginLogs()
        {
            return YbLoginLogService.GetAllYbLoginLogs();
        }
        
        /// <summary>
        ///获取单条信息
        ///</summary>
        /// <param name="id">数据id</param>
        /// <returns>数据实体</returns>
        public static EntYbLoginLog GetYbLoginLogById(long id)
        {
            // Whatever the service returns for an unknown ID, including null, is returned
            // unchanged.
            return YbLoginLogService.GetYbLoginLogById(id);
        }
    }
}
