using System.Collections;
using System.Collections.Generic;
using garsavan.AccessDAL;
using garsavan.Entity;

namespace ServerBLL
{
    /// <summary>
    /// Static pass-through to BigCardTypeService with no validation of its own. Return values and
    /// failures are the service's.
    /// </summary>
    public static class BigCardTypeManager
    {
        /// <summary>
        /// 按条件查询 大类型
        /// </summary>
        /// <param name="bigCard">大类型的实体</param>
        public static List<EntBigCardType> Search(EntBigCardType bigCard)
        {
            return BigCardTypeService.Search(bigCard);
        }

        /// <summary>
        /// 添加 币种类型
        /// </summary>
        /// <param name="bigCardType">币种类型 属性的类</param>
        public static int AddBigCardType(EntBigCardType bigCardType)
        {
            return BigCardTypeService.AddBigCardType(bigCardType);
        }
        /// <summary>
        /// 删除 币种类型
        /// </summary>
        /// <param name="bigCardType">币种类型 属性的类</param>
        public static void DeleteBigCardType(EntBigCardType bigCardType)
        {
            BigCardTypeService.DeleteBigCardType(bigCardType);
        }
        /// <summary>
        /// 删除 币种类型 
        /// </summary>
        /// <param name="cardId">卡ID</param>
        public static int DeleteBigCardTypeById(string cardId)
        {
            return BigCardTypeService.DeleteBigCardTypeByCardId(cardId);
        }
        /// <summary>
        /// 修改 卡
        /// </summary>
        /// <param name="bigCardType">修改类</param>
        public static int ModifyBigCardType(EntBigCardType bigCardType)
        {
            return BigCardTypeService.ModifyBigCardType(bigCardType);
        }

        /// <summary>
        /// 获取所有 币种类型
        /// </summary>
        public static IList<EntBigCardType> GetAllBigCardTypes()
        {
            return BigCardTypeService.GetAllBigCardTypes();
        }

        /// <summary>
        /// 获取币种类型 
        /// </summary>
        /// <param name="cardId">卡ID</param>
        public static EntBigCardType GetBigCardTypeByCardId(string cardId)
        {
            return BigCardTypeService.GetBigCardTypeByCardId(cardId);

        }
    }
}
