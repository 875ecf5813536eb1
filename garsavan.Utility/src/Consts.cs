namespace garsavan.Utility
{
    /// <summary>
    /// 公共返回类
    /// </summary>
    public class Consts
    {
        /// <summary>
        /// 无参构造函数
        /// </summary>
        public Consts() { }
    }
}
