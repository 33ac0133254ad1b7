/*
 * Parse, Translate and Generate map by value onto Split, Translate and Merge.
 */
namespace Core.Model
{
    /// <summary>
    /// 一个部分的翻译步骤
    /// </summary>
    public enum CS_TranslateStep
    {
        Parse = 0,
        Translate = 1,
        Generate = 2,
    }
}
