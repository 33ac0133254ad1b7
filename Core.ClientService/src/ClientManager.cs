/*
 * Static facade over the translation service set at startup. Calls pass straight to Service, with
 * a timeout added around the wait.
 */
using Core.ClientService.Client.Interface;
using Core.ClientService.Model;
using Core.Model;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Core.ClientService.Client
{
    /// <summary>
    /// 翻译服务客户端
    /// </summary>
    public static class ClientManager
    {
        /// <summary>
        /// 所连接的翻译服务，由程序启动时设置
        /// </summary>
        public static ITranslateService Service { get; set; }

        /// <summary>
        /// 发送超时：服务在此时间内未应答，调用以 TimeoutException 结束
        /// </summary>
        public static TimeSpan SendTimeout { get; set; } = TimeSpan.FromMinutes(30);

        /// <summary>
        /// 翻译文档，服务的错误经返回的任务传回
        /// </summary>
        public static async Task<string> MergeTranslateFileAsync(Guid taskId, bool isCheckLanguage, string sourcePath,
            string targetDirectory, FileType fileType, LanguageType sourceLanguage, LanguageType targetLanguage,
            bool isDoubleLang, bool isBeforeParagraph, Domain domain, bool isDebug, bool isPreView, int? splitPages,
            Action<StepInfo<CS_MergeTranslateStep>> progress, Action<double> splitCount,
            Action<string> splitFileTranslated, CancellationToken token)
        {
            // WaitAsync stops only the waiting. After SendTimeout (30 minutes by default) the
            // caller gets a TimeoutException, while the service call keeps running and its result
            // is dropped. The token is passed through untouched, and an unset Service faults the
            // returned task.
            return await Service.MergeTranslateFileAsync(taskId, isCheckLanguage, sourcePath, targetDirectory, fileType,
                sourceLanguage, targetLanguage, isDoubleLang, isBeforeParagraph, domain, isDebug, isPreView, splitPages,
                progress, splitCount, splitFileTranslated, token).WaitAsync(SendTimeout);
        }
    }
}
