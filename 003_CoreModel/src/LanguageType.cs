/*
 * Program parses these names from its arguments, and CacheService copies them into
 * FlagInfo.LangCode.
 */
namespace Core.Model
{
    /// <summary>
    /// 语种，成员名为语言代码
    /// </summary>
    public enum LanguageType
    {
        zh = 0,
        en = 1,
        ja = 2,
        ko = 3,
        fr = 4,
        de = 5,
        es = 6,
        ru = 7,
    }
}
