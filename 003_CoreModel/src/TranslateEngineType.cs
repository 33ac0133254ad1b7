namespace Core.Model
{
    /// <summary>
    /// 译文来源
    /// </summary>
    public enum TranslateEngineType
    {
        /// <summary>
        /// 记忆库
        /// </summary>
        Memory = 0,
        /// <summary>
        /// 机器翻译
        /// </summary>
        Machine = 1,
    }
}
