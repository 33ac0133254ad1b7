namespace Core.Model
{
    /// <summary>
    /// 加密锁开出来的版本
    /// </summary>
    public enum DongleType
    {
        /// <summary>
        /// 个人版
        /// </summary>
        Personal = 0,
        /// <summary>
        /// 集合版
        /// </summary>
        Com = 1,
    }
}
