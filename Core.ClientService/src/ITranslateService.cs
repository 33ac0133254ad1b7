using Core.ClientService.Model;
using Core.Model;
using System;
using System.ServiceModel;
using System.Threading;
using System.Threading.Tasks;

namespace Core.ClientService.Client.Interface
{
    /// <summary>
    /// 文档翻译服务契约
    /// </summary>
    [ServiceContract]
    public interface ITranslateService
    {
        /// <summary>
        /// 翻译文档并返回结果文件路径；isCheckLanguage 时先检查文档是否为源语言，
        /// 不符时以 FaultException&lt;SourceLanguageIsWrongException&gt; 结束
        /// </summary>
        [OperationContract]
        Task<string> MergeTranslateFileAsync(Guid taskId, bool isCheckLanguage, string sourcePath, string targetDirectory,
            FileType fileType, LanguageType sourceLanguage, LanguageType targetLanguage, bool isDoubleLang,
            bool isBeforeParagraph, Domain domain, bool isDebug, bool isPreView, int? splitPages,
            Action<StepInfo<CS_MergeTranslateStep>> progress, Action<double> splitCount,
            Action<string> splitFileTranslated, CancellationToken token);
    }
}
