namespace ServerBLL
{
    using System.Collections.Generic;
    using SqlServerDAL;
    using garsavan.Entity;
    
    /// <summary>
    /// Stateless facade for recharge records keyed by a long ID. Each call forwards unchanged to
    /// GarsaVanService.
    /// </summary>
    public static class GarsaVanManager
    {
        
        /// <summary>
        ///增加数据
        ///</summary>
        /// <param name="garsaVan">数据实体</param>
        public static int AddGarsaVan(EntGarsaVan garsaVan)
        {
            // Returns the data layer's integer result unchanged.
            return GarsaVanService.AddGarsaVan(garsaVan);
        }
        
        /// <summary>
        ///删除数据
        ///</summary>
        /// <param name="garsaVan">数据实体</param>
        public static void DeleteGarsaVan(EntGarsaVan garsaVan)
        {
            GarsaVanService.DeleteGarsaVan(garsaVan);
        }
        
        /// <summary>
        ///删除数据
        ///</summary>
        /// <param name="id">数据id</param>
        public static void DeleteGarsaVanById(long id)
        {
            // Deletes by ID alone, so the caller needs no loaded entity.
            GarsaVanService.DeleteGarsaVanById(id);
        }
        
        /// <summary>
        ///修改数据
        ///</summary>
        /// <param name="garsaVan">数据实体</param>
        public static void ModifyGarsaVan(EntGarsaVan garsaVan)
        {
            GarsaVanService.ModifyGarsaVan(garsaVan);
        }

         /// <summary>
        ///获取所有信息
        ///</summary>
        /// <returns>数据实体集合</returns>
        public static IList<EntGarsaVan> GetAllYbCzes()
        {
            return GarsaVanService.GetAllYbCzes();
        }
        
        /// <summary>
        ///获取单条信息
        ///</summary>
        /// <param name="id">数据id</param>
        /// <returns>数据实体</returns>
        public static EntGarsaVan GetGarsaVanById(long id)
        {
            // The result for an unknown ID comes straight from the service.
            return GarsaVanService.GetGarsaVanById(id);
        }
    }
}
