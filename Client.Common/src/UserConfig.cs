namespace Client.Common.Config
{
    /// <summary>
    /// 个人配置
    /// </summary>
    public class UserConfig
    {
        public string UserName { get; set; }
        /// <summary>
        /// 双语对照方式
        /// </summary>
        public DoubleLangEnum DoubleLangEnum { get; set; }
    }

    /// <summary>
    /// 双语对照方式，值与双语菜单标题的序号对应
    /// </summary>
    public enum DoubleLangEnum
    {
        /// <summary>
        /// 仅译文
        /// </summary>
        TargetOnly = 0,
        /// <summary>
        /// 原文在前
        /// </summary>
        SourceBefore = 1,
        /// <summary>
        /// 译文在前
        /// </summary>
        TargetBefore = 2,
    }
}
