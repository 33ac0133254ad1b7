namespace Client.EntityModels.Login
{
    /// <summary>
    /// 登录账户
    /// </summary>
    public class UserInfo
    {
        public string UserName { get; set; }
        /// <summary>
        /// 是否记住密码
        /// </summary>
        public bool IsRememberPw { get; set; }
    }
}
