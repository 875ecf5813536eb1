using System.Collections.Generic;
using garsavan.Entity;
using garsavan.Utility;
using garsavan.AccessDAL;

namespace ServerBLL
{
    /// <summary>
    /// Static pass-through to MemoService; no checks or caching are done here, so return values and
    /// failures come straight from the data layer.
    /// </summary>
    public static class MemoManager
    {
        /// <summary>
        /// 添加备忘录
        /// </summary>
        /// <param name="memo"></param>
        /// <returns></returns>
        public static int AddMemo(EntMemo memo)
        {
            return MemoService.AddMemo(memo);
        }
        /// <summary>
        /// 删除备忘录
        /// </summary>
        /// <param name="memo"></param>
        public static void DeleteMemo(EntMemo memo)
        {
            MemoService.DeleteMemo(memo);
        }
        /// <summary>
        /// 根据标题删除备忘录
        /// </summary>
        /// <param name="title"></param>
        public static int DeleteMemoById(string title)
        {
            return MemoService.DeleteMemoByTitle(title);
        }
        /// <summary>
        /// 修改备忘录
        /// </summary>
        /// <param name="memo"></param>
        /// <returns></returns>
        public static int ModifyMemo(EntMemo memo, string oldTitle)
        {
            return MemoService.ModifyMemo(memo, oldTitle);
        }
        /// <summary>
        /// 获取所有备忘录
        /// </summary>
        /// <returns></returns>
        public static IList<EntMemo> GetAllMemos(string where)
        {
            return MemoService.GetAllMemos(where);
        }
        /// <summary>
        /// 根据标题获取对象
        /// </summary>
        /// <param name="title"></param>
        /// <returns></returns>
        public static EntMemo GetMemoByTitle(string title)
        {
            return MemoService.GetMemoByTitle(title);
        }

    }
}
