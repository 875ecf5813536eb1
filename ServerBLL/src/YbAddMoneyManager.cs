/*
 * A stateless static layer over YbAddMoneyService for add-money records. Every method hands its
 * argument unchanged to the service method with the same purpose and returns that method's result,
 * with no checks, caching or shared state. Records are addressed either as an EntYbAddMoney entity
 * or by a long ID.
 */
namespace ServerBLL
{
    using System.Collections.Generic;
    using SqlServerDAL;
    using garsavan.Entity;
    
    public static class YbAddMoneyManager
    {
        
        /// <summary>
        ///增加数据
        ///</summary>
        /// <param name="ybAddMoney">数据实体</param>
        public static int AddYbAddMoney(EntYbAddMoney ybAddMoney)
        {
            // The int is the service's return value, passed back without interpretation.
            return YbAddMoneyService.AddYbAddMoney(ybAddMoney);
        }
        
        /// <summary>
        ///删除数据
        ///</summary>
        /// <param name="ybAddMoney">数据实体</param>
        public static void DeleteYbAddMoney(EntYbAddMoney ybAddMoney)
        {
            YbAddMoneyService.DeleteYbAddMoney(ybAddMoney);
        }
        
        /// <summary>
        ///删除数据
        ///</summary>
        /// <param name="id">数据id</param>
        public static void DeleteYbAddMoneyById(long id)
        {
            // Deletes by long ID alone, without loading the entity first.
            YbAddMoneyService.DeleteYbAddMoneyById(id);
        }
        
        /// <summary>
        ///修改数据
        ///</summary>
        /// <param name="ybAddMoney">数据实体</param>
        public static void ModifyYbAddMoney(EntYbAddMoney ybAddMoney)
        {
            YbAddMoneyService.ModifyYbAddMoney(ybAddMoney);
        }

         /// <summary>
        ///获取所有信息
        ///</summary>
        /// <returns>数据实体集合</returns>
        public static IList<EntYbAddMoney> GetAllYbAddMoneys()
        {
            // Returns the service's list as is; this layer neither copies nor filters it.
            return YbAddMoneyService.GetAllYbAddMoneys();
        }
        
        /// <summary>
        ///获取单条信息
        ///</summary>
        /// <param name="id">数据id</param>
        /// <returns>数据实体</returns>
        public static EntYbAddMoney GetYbAddMoneyById(long id)
        {
            return YbAddMoneyService.GetYbAddMoneyById(id);
        }
    }
}
