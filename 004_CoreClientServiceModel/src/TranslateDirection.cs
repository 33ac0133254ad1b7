using System;

namespace Core.ClientService.Model
{
    /// <summary>
    /// 翻译源和翻译目标语言
    /// </summary>
    [Serializable]
    public class TranslateDirection
    {
        /// <summary>
        /// 翻译源语言
        /// </summary>
        public Core.Model.LanguageType SrcLanguageType { get; set; }

        /// <summary>
        /// 翻译目标语言
        /// </summary>
        public Core.Model.LanguageType TgtLanguageType { get; set; }

        /// <summary>
        ///记忆条数
        /// </summary>
        public int Count { get; set; }
    }
}
