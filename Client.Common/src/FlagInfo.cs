namespace Client.EntityModels.Menu
{
    /// <summary>
    /// 语种旗帜
    /// </summary>
    public class FlagInfo
    {
        /// <summary>
        /// 语言代码，与 LanguageType 成员名相同
        /// </summary>
        public string LangCode { get; set; }
        public string Name { get; set; }
        public string ImageUrl { get; set; }
        /// <summary>
        /// 是否源语言
        /// </summary>
        public bool IsSourceLang { get; set; }
        /// <summary>
        /// 是否目标语言
        /// </summary>
        public bool IsTargetLang { get; set; }
    }
}
