/*
 * A static pass-through for EntYbUserType records: each method hands its argument unchanged to the
 * matching YbUserTypeService method and returns its result. Single records are keyed by an int
 * typeID rather than a long ID or a user name, and the layer keeps no state.
 */
namespace ServerBLL
{
    using System.Collections.Generic;
    using SqlServerDAL;
    using garsavan.Entity;
    
    public static class YbUserTypeManager
    {
        
        /// <summary>
        ///增加数据
        ///</summary>
        /// <param name="ybUserType">数据实体</param>
        public static int AddYbUserType(EntYbUserType ybUserType)
        {
            // Returns the service's int result without interpretation.
            return YbUserTypeService.AddYbUserType(ybUserType);
        }
        
        /// <summary>
        ///删除数据
        ///</summary>
        /// <param name="ybUserType">数据实体</param>
        public static void DeleteYbUserType(EntYbUserType ybUserType)
        {
            YbUserTypeService.DeleteYbUserType(ybUserType);
        }
        
        /// <summary>
        ///删除数据
        ///</summary>
        /// <param name="typeID">数据id</param>
        public static void DeleteYbUserTypeById(int typeID)
        {
            // The int typeID is forwarded to the by-TypeID delete; the method name says ById, but
            // the key is this type number.
            YbUserTypeService.DeleteYbUserTypeByTypeID(typeID);
        }
        
        /// <summary>
        ///修改数据
        ///</summary>
        /// <param name="ybUserType">数据实体</param>
        public static void ModifyYbUserType(EntYbUserType ybUserType)
        {
            YbUserTypeService.ModifyYbUserType(ybUserType);
        }

         /// <summary>
        ///获取所有信息
        ///</summary>
        /// <returns>数据实体集合</returns>
        public static IList<EntYbUserType> GetAllYbUserTypes()
        {
            return YbUserTypeService.GetAllYbUserTypes();
        }
        
        /// <summary>
        ///获取单条信息
        ///</summary>
        /// <param name="typeID">数据id</param>
        /// <returns>数据实体</returns>
        public static EntYbUserType GetYbUserTypeByTypeID(int typeID)
        {
            // Lookups use the same int typeID key as the delete above.
            return YbUserTypeService.GetYbUserTypeByTypeID(typeID);
        }
    }
}
