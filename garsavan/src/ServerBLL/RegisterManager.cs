/*
 * Static pass-through layer for stock card records, with no validation, caching or shared state of
 * its own. Each method hands its arguments unchanged to the RegisterService method of the same
 * purpose and returns that method's result. Reads, single-record writes, bulk loads from a
 * DataTable or a file, and paired new/old updates all go straight down to the data access layer.
 */
using System.Collections;
using System.Collections.Generic;
using garsavan.AccessDAL;
using garsavan.Entity;
using System.Data;

namespace ServerBLL
{
    public static class RegisterManager
    {
        /// <summary>
        /// Both the updated record and the original one are passed, so the service layer has the
        /// previous values as well as the new ones; the DictionaryEntry is returned exactly as the
        /// service builds it.
        /// </summary>
        public static DictionaryEntry TUpdate(EntRegister register, EntRegister oldRegister)
        {
            return RegisterService.TUpdate(register, oldRegister);
        }



        #region

        /// <summary>
        /// strWhere is forwarded as raw text, so callers must supply a condition that the service
        /// can use directly.
        /// </summary>
        public static EntRegister GetRegisterByWhere(string strWhere)
        {
            return RegisterService.GetRegisterByWhere(strWhere);
        }
        /// <summary>
        /// 模补充账号信息到库存表
        /// </summary>
        public static int Add(EntRegister register, DataTable dt)
        {
            // The int result comes straight from RegisterService.Add, which defines its meaning.
            return RegisterService.Add(register, dt);
        }

        /// <summary>
        /// 默认补充账号信息到游戏库存表
        /// </summary>
        public static int AddGame(EntRegister register)
        {
           return RegisterService.AddGame(register);

        }

        /// <summary>
        /// 导入卡号和密码到库存表
        /// </summary>
        public static int Input(EntRegister register, string fileName)
        {
            return RegisterService.Input(register, fileName);
        }

        /// <summary>
        /// 按条件查询 库存卡
        /// </summary>
        /// <param name="register">属性的实体</param>
        public static List<EntRegister> Search(EntRegister register)
        {
            return RegisterService.Search(register);
        }
        /// <summary>
        /// 插入单个注册实体
        /// </summary>
        public static int AddRegister(EntRegister register)
        {
            return RegisterService.AddRegister(register);
        }

        /// <summary>
        /// 删除单个注册实体
        /// </summary> 
        public static int DeleteRegister(EntRegister register)
        {
            return RegisterService.DeleteRegister(register);
        }

        /// <summary>
        /// 按cardid删除单个注册实体
        /// </summary>
        public static void DeleteRegisterById(string cardId)
        {
            RegisterService.DeleteRegisterByCardId(cardId);
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="register">带更新的实体</param>
        /// <param name="oldRegister">原实体</param>
        public static int ModifyRegister(EntRegister register, EntRegister oldRegister)
        {
            return RegisterService.ModifyRegister(register, oldRegister);
        }

        /// <summary>
        /// 获取所有
        /// </summary>

        public static IList<EntRegister> GetAllRegisters()
        {
            return RegisterService.GetAllRegisters();
        }

        /// <summary>
        /// 获取注册实体 （按卡号、密码和卡数量）
        /// </summary>
        public static EntRegister GetRegisterByCardId(string cardId, string passWord, string cardNum)
        {
            // The lookup needs all three values (card id, password and card count), each forwarded
            // as a string.
            return RegisterService.GetRegisterByCardId(cardId, passWord, cardNum);

        }

        #endregion
    }
}
