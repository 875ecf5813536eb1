namespace garsavan.Entity
{
    /// <summary>
    /// Userconfig
    /// 保存账户登录信息
    /// </summary>
    public class EntUserconfig: BaseEntity
    {
        /// <summary>
        /// 账户名
        /// </summary>
        private string userName;
        /// <summary>
        /// 密码
        /// </summary>
        private string passWord;
        /// <summary>
        /// 最后登录ip
        /// </summary>
        private string lastIP;
        /// <summary>
        /// 是否自动登录
        /// </summary>
        private int isautologin;

        /// <summary>
        /// 是否自动登录
        /// </summary>
        public int Isautologin
        {
            // These properties bypass change tracking entirely; they never call
            // AddToChangeProperty, so this type is not written through the changed-field path.
            get { return isautologin; }
            set { isautologin = value; }
        }
        /// <summary>
        /// 账户名
        /// </summary>
        public string UserName
        {
            get { return userName; }
            set { userName = value; }
        }
        /// <summary>
        /// 密码
        /// </summary>
        public string PassWord
        {
            get { return passWord; }
            set { passWord = value; }
        }
        /// <summary>
        /// 最后登录ip
        /// </summary>
        public string LastIP
        {
            get { return lastIP; }
            set { lastIP = value; }
        }
    }
}
