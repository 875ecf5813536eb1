/*
 * A static pass-through for EntYbPaipai records that forwards each call unchanged to
 * YbPaipaiService and returns its result. Unlike the ID-keyed managers, single records here are
 * keyed by a user name string, so both the single delete and the single lookup take a userName.
 */
namespace ServerBLL
{
    using System.Collections.Generic;
    using SqlServerDAL;
    using garsavan.Entity;
    
    public static class YbPaipaiManager
    {
        
        /// <summary>
        ///增加数据
        ///</summary>
        /// <param name="ybPaipai">数据实体</param>
        public static int AddYbPaipai(EntYbPaipai ybPaipai)
        {
            // Returns the service's int without interpretation.
            return YbPaipaiService.AddYbPaipai(ybPaipai);
        }
        
        /// <summary>
        ///删除数据
        ///</summary>
        /// <param name="ybPaipai">数据实体</param>
        public static void DeleteYbPaipai(EntYbPaipai ybPaipai)
        {
            YbPaipaiService.DeleteYbPaipai(ybPaipai);
        }
        
        /// <summary>
        ///删除数据
        ///</summary>
        /// <param name="userName">数据id</param>
        public static void DeleteYbPaipaiById(string userName)
        {
            // Although the method is named ById, it takes a user name and calls the by-user-name
            // delete, so callers pass the name rather than a numeric ID.
            YbPaipaiService.DeleteYbPaipaiByUserName(userName);
        }
        
        /// <summary>
        ///修改数据
        ///</summary>
        /// <param name="ybPaipai">数据实体</param>
        public static void ModifyYbPaipai(EntYbPaipai ybPaipai)
        {
            YbPaipaiService.ModifyYbPaipai(ybPaipai);
        }

         /// <summary>
        ///获取所有信息
        ///</summary>
        /// <returns>数据实体集合</returns>
        public static IList<EntYbPaipai> GetAllYbPaipais()
        {
            return YbPaipaiService.GetAllYbPaipais();
        }
        
        /// <summary>
        ///获取单条信息
        ///</summary>
        /// <param name="userName">数据id</param>
        /// <returns>数据实体</returns>
        public static EntYbPaipai GetYbPaipaiByUserName(string userName)
        {
            // The name is forwarded as given, with no trimming or case change here.
            return YbPaipaiService.GetYbPaipaiByUserName(userName);
        }
    }
}
