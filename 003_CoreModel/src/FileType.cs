/*
 * The chosen type is kept in CacheService.TranslateSelectFileType and UILogedMenuModel.FileType.
 */
namespace Core.Model
{
    /// <summary>
    /// 可翻译的文档类型
    /// </summary>
    public enum FileType
    {
        Word = 0,
        PPT = 1,
        Excel = 2,
        Pdf = 3,
        ODT = 4,
        TXT = 5,
    }
}
