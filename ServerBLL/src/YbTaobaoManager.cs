/*
 * A static pass-through for EntYbTaobao records: each method forwards to the matching
 * YbTaobaoService call with its argument unchanged. Single records are keyed by a user name
 * string, no state is held and nothing is validated at this layer.
 */
namespace ServerBLL
{
    using System.Collections.Generic;
    using SqlServerDAL;
    using garsavan.Entity;
    
    public static class YbTaobaoManager
    {
        
        /// <summary>
        ///增加数据
        ///</summary>
        /// <param name="ybTaobao">数据实体</param>
        public static int AddYbTaobao(EntYbTaobao ybTaobao)
        {
            // The int comes straight from YbTaobaoService.AddYbTaobao.
            return YbTaobaoService.AddYbTaobao(ybTaobao);
        }
        
        /// <summary>
        ///删除数据
        ///</summary>
        /// <param name="ybTaobao">数据实体</param>
        public static void DeleteYbTaobao(EntYbTaobao ybTaobao)
        {
            YbTaobaoService.DeleteYbTaobao(ybTaobao);
        }
        
        /// <summary>
        ///删除数据
        ///</summary>
        /// <param name="userName">数据id</param>
        public static void DeleteYbTaobaoById(string userName)
        {
            // The ById name notwithstanding, the parameter is a user name, and it is handed to
            // DeleteYbTaobaoByUserName.
            YbTaobaoService.DeleteYbTaobaoByUserName(userName);
        }
        
        /// <summary>
        ///修改数据
        ///</summary>
        /// <param name="ybTaobao">数据实体</param>
        public static void ModifyYbTaobao(EntYbTaobao ybTaobao)
        {
            YbTaobaoService.ModifyYbTaobao(ybTaobao);
        }

         /// <summary>
        ///获取所有信息
        ///</summary>
        /// <returns>数据实体集合</returns>
        public static IList<EntYbTaobao> GetAllYbTaobaos()
        {
            return YbTaobaoService.GetAllYbTaobaos();
        }
        
        /// <summary>
        ///获取单条信息
        ///</summary>
        /// <param name="userName">数据id</param>
        /// <returns>数据实体</returns>
        public static EntYbTaobao GetYbTaobaoByUserName(string userName)
        {
            // A null or empty name is passed through, and any handling of it belongs to the
            // service.
            return YbTaobaoService.GetYbTaobaoByUserName(userName);
        }
    }
}
