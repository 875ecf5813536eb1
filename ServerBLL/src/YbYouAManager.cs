/*
 * A static pass-through for EntYbYouA records: every method calls the matching YbYouAService
 * method with its argument untouched and returns its result. Single records are keyed by a user
 * name string, and no state, validation or caching lives here.
 */
namespace ServerBLL
{
    using System.Collections.Generic;
    using SqlServerDAL;
    using garsavan.Entity;
    
    public static class YbYouAManager
    {
        
        /// <summary>
        ///增加数据
        ///</summary>
        /// <param name="ybYouA">数据实体</param>
        public static int AddYbYouA(EntYbYouA ybYouA)
        {
            // Passes back the service's int unchanged.
            return YbYouAService.AddYbYouA(ybYouA);
        }
        
        /// <summary>
        ///删除数据
        ///</summary>
        /// <param name="ybYouA">数据实体</param>
        public static void DeleteYbYouA(EntYbYouA ybYouA)
        {
            YbYouAService.DeleteYbYouA(ybYouA);
        }
        
        /// <summary>
        ///删除数据
        ///</summary>
        /// <param name="userName">数据id</param>
        public static void DeleteYbYouAById(string userName)
        {
            // Takes a user name despite the ById name and calls DeleteYbYouAByUserName with it.
            YbYouAService.DeleteYbYouAByUserName(userName);
        }
        
        /// <summary>
        ///修改数据
        ///</summary>
        /// <param name="ybYouA">数据实体</param>
        public static void ModifyYbYouA(EntYbYouA ybYouA)
        {
            YbYouAService.ModifyYbYouA(ybYouA);
        }

         /// <summary>
        ///获取所有信息
        ///</summary>
        /// <returns>数据实体集合</returns>
        public static IList<EntYbYouA> GetAllYbYouAs()
        {
            return YbYouAService.GetAllYbYouAs();
        }
        
        /// <summary>
        ///获取单条信息
        ///</summary>
        /// <param name="userName">数据id</param>
        /// <returns>数据实体</returns>
        public static EntYbYouA GetYbYouAByUserName(string userName)
        {
            // Uses the same user-name key as the delete, and the name is not trimmed or checked
            // here.
            return YbYouAService.GetYbYouAByUserName(userName);
        }
    }
}
