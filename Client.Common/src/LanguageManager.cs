/*
 * UI text lives in a LangUnit held by the static LanguageManager.Lang. Each string is a settable
 * property that defaults to Chinese, so switching the language means replacing the instance or its
 * properties.
 */
namespace Client.Common
{
    /// <summary>
    /// 界面语言
    /// </summary>
    public static class LanguageManager
    {
        /// <summary>
        /// 当前界面语言的字符串
        /// </summary>
        public static LangUnit Lang { get; set; } = new LangUnit();
    }

    /// <summary>
    /// 界面字符串；语种名称为 StringFlags_ 加大写的语言代码
    /// </summary>
    public class LangUnit
    {
        public string StringMsg_CheckTranslateLangResult { get; set; } = "检测到文档的语言为：";
        public string StringMsg_CheckTranslateLangNot { get; set; } = "与所选源语言不符，是否仍按所选源语言翻译？";
        public string StringError_TranslateTimeOut { get; set; } = "翻译超时，请稍后重试。";
        /// <summary>
        /// There is one name for each of the eight LanguageType members, named StringFlags_ plus
        /// the uppercased code; zh, for example, gives StringFlags_ZH.
        /// </summary>
        public string StringFlags_ZH { get; set; } = "中文";
        public string StringFlags_EN { get; set; } = "英语";
        public string StringFlags_JA { get; set; } = "日语";
        public string StringFlags_KO { get; set; } = "韩语";
        public string StringFlags_FR { get; set; } = "法语";
        public string StringFlags_DE { get; set; } = "德语";
        public string StringFlags_ES { get; set; } = "西班牙语";
        public string StringFlags_RU { get; set; } = "俄语";
    }
}
