namespace ServerBLL
{
    using System.Collections.Generic;
    using SqlServerDAL;
    using Entity;
    
    /// <summary>
    /// Stateless facade for linked Taobao accounts. Every call forwards unchanged to
    /// YbTaobaoService, and validation is left to the data layer.
    /// </summary>
    public static class YbTaobaoManager
    {
        
        /// <summary>
        ///增加数据
        ///</summary>
        /// <param name="ybTaobao">数据实体</param>
        public static int AddYbTaobao(EntityYbTaobao ybTaobao)
        {
            // Returns the data layer's integer result unchanged.
            return YbTaobaoService.AddYbTaobao(ybTaobao);
        }
        
        /// <summary>
        ///删除数据
        ///</summary>
        /// <param name="ybTaobao">数据实体</param>
        public static void DeleteYbTaobao(EntityYbTaobao ybTaobao)
        {
            YbTaobaoService.DeleteYbTaobao(ybTaobao);
        }
        
        /// <summary>
        ///删除数据
        ///</summary>
        /// <param name="userName">数据id</param>
        public static void DeleteYbTaobaoById(string userName)
        {
            // The key here is the user name, even though the method name says "ById".
            YbTaobaoService.DeleteYbTaobaoByUserName(userName);
        }
        
        /// <summary>
        ///修改数据
        ///</summary>
        /// <param name="ybTaobao">数据实体</param>
        public static void ModifyYbTaobao(EntityYbTaobao ybTaobao)
        {
            YbTaobaoService.ModifyYbTaobao(ybTaobao);
        }

         /// <summary>
        ///获取所有信息
        ///</summary>
        /// <returns>数据实体集合</returns>
        public static IList<EntityYbTaobao> GetAllYbTaobaos()
        {
            return YbTaobaoService.GetAllYbTaobaos();
        }
        
        /// <summary>
        ///获取单条信息
        ///</summary>
        /// <param name="userName">数据id</param>
        /// <returns>数据实体</returns>
        public static EntityYbTaobao GetYbTaobaoByUserName(string userName)
        {
            // The lookup result, including any missing record, comes straight from the service.
            return YbTaobaoService.GetYbTaobaoByUserName(userName);
        }
    }
}
