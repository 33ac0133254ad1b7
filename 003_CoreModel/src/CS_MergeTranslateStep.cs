/*
 * StepInfo.To maps CS_TranslateStep onto these by number, so the values matter.
 */
namespace Core.Model
{
    /// <summary>
    /// 文档翻译的步骤：拆分、逐部分翻译、合并
    /// </summary>
    public enum CS_MergeTranslateStep
    {
        Split = 0,
        Translate = 1,
        Merge = 2,
    }
}
