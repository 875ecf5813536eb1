using System.Collections;
using System.Collections.Generic;
using garsavan.AccessDAL;
using garsavan.Entity;

namespace ServerBLL
{
    /// <summary>
    /// Static pass-through to SmallCardTypeService with no checks here.
    /// </summary>
    public static class SmallCardTypeManager
    {
        /// <summary>
        /// 按条件查询 小类型
        /// </summary>
        /// <param name="smallCard">小类型的实体</param>
        public static List<EntSmallCardType> Search(EntSmallCardType smallCard)
        {
            return SmallCardTypeService.Search(smallCard);
        }
        /// <summary>
        /// 添加 币种小类
        /// </summary>
        /// <param name="smallCardType">币种小类 属性的类</param>
        public static int AddSmallCardType(EntSmallCardType smallCardType)
        {
            return SmallCardTypeService.AddSmallCardType(smallCardType);
        }
        /// <summary>
        /// 删除 币种小类
        /// </summary>
        /// <param name="smallCardType">币种小类 属性的类</param>
        public static void DeleteSmallCardType(EntSmallCardType smallCardType)
        {
            SmallCardTypeService.DeleteSmallCardType(smallCardType);
        }
        /// <summary>
        /// 删除 币种小类 (按主键)
        /// </summary>
        /// <param name="id">币种小类主键</param>
        public static int DeleteSmallCardTypeById(string id)
        {
            return SmallCardTypeService.DeleteSmallCardTypeById(id);
        }
        /// <summary>
        ///  修改 币种小类
        /// </summary>
        /// <param name="smallCardType">币种小类 属性的类</param>
        public static int ModifySmallCardType(EntSmallCardType smallCardType)
        {
            return SmallCardTypeService.ModifySmallCardType(smallCardType);
        }

        /// <summary>
        /// 获取所有 币种小类
        /// </summary>
        public static IList<EntSmallCardType> GetAllSmallCardTypes()
        {
            return SmallCardTypeService.GetAllSmallCardTypes();
        }

        /// <summary>
        /// 获取币种小类 (按主键)
        /// </summary>
        /// <param name="id">币种小类主键</param>
        public static EntSmallCardType GetSmallCardTypeById(string id)
        {
            return SmallCardTypeService.GetSmallCardTypeById(id);
        }

        /// <summary>
        /// 按条件获取 卡名称
        /// </summary>
        /// <param name="fieldName">字段名</param>
        /// <param name="whereName">条件字段名</param>
        /// <param name="whereValue">条件值</param>
        public static string GetCardName(string fieldName, string whereName, string whereValue)
        {
            return SmallCardTypeService.GetCardName(fieldName, whereName, whereValue);
        }

    }
}
