namespace ServerBLL
{
    using System.Collections.Generic;
    using SqlServerDAL;
    using garsavan.Entity;
    
    /// <summary>
    /// Stateless facade for agents keyed by a long ID. Every call forwards unchanged to
    /// YbAgentService without checks.
    /// </summary>
    public static class YbAgentManager
    {
        
        /// <summary>
        ///增加数据
        ///</summary>
        /// <param name="ybAgent">数据实体</param>
        public static int AddYbAgent(EntYbAgent ybAgent)
        {
            // Returns the data layer's integer result unchanged.
            return YbAgentService.AddYbAgent(ybAgent);
        }
        
        /// <summary>
        ///删除数据
        ///</summary>
        /// <param name="ybAgent">数据实体</param>
        public static void DeleteYbAgent(EntYbAgent ybAgent)
        {
            YbAgentService.DeleteYbAgent(ybAgent);
        }
        
        /// <summary>
        ///删除数据
        ///</summary>
        /// <param name="id">数据id</param>
        public static void DeleteYbAgentById(long id)
        {
            // Deletes by ID alone, so the caller needs no loaded entity.
            YbAgentService.DeleteYbAgentById(id);
        }
        
        /// <summary>
        ///修改数据
        ///</summary>
        /// <param name="ybAgent">数据实体</param>
        public static void ModifyYbAgent(EntYbAgent ybAgent)
        {
            YbAgentService.ModifyYbAgent(ybAgent);
        }

         /// <summary>
        ///获取所有信息
        ///</summary>
        /// <returns>数据实体集合</returns>
        public static IList<EntYbAgent> GetAllYbAgents()
        {
            return YbAgentService.GetAllYbAgents();
        }
        
        /// <summary>
        ///获取单条信息
        ///</summary>
        /// <param name="id">数据id</param>
        /// <returns>数据实体</returns>
        public static EntYbAgent GetYbAgentById(long id)
        {
            // The result for an unknown ID comes straight from the service.
            return YbAgentService.GetYbAgentById(id);
        }
    }
}
