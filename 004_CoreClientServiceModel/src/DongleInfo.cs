namespace Core.ClientService.Model
{
    /// <summary>
    /// Hardware-key data; the password and key fields are strings, while DongleType comes from the
    /// shared Core.Model enum.
    /// </summary>
    public class DongleInfo
    {
        /// <summary>
        /// 加密锁号
        /// </summary>
        public int DongleNo { get; set; }
        /// <summary>
        /// Admin密码
        /// </summary>
        public string DongleAdminPWD { get; set; }
        /// <summary>
        /// User密码
        /// </summary>
        public string DongleUserPWD { get; set; }
        /// <summary>
        /// 适配器秘钥
        /// </summary>
        public string DongleDesPWD { get; set; }
        /// <summary>
        /// 加密锁开出来的版本号
        /// </summary>
        public Core.Model.DongleType DongleType { get; set; }
    }
}
