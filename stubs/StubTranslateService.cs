// Stand-in for the document translation server, which is not part of this repository and cannot
// be had here. It implements the service contract in process and translates nothing: it checks the
// script of a .txt file against the source language, reports the progress of splitting the file
// into parts of SplitPages pages (a page is PageBytes bytes of the file), and writes the source's
// content as the result.
using Core.ClientService.Client.Interface;
using Core.ClientService.Model;
using Core.Model;
using System;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using System.Threading.Tasks;
using File = System.IO.File;

namespace Stubs
{
    /// <summary>
    /// 翻译服务的替身
    /// </summary>
    public class StubTranslateService : ITranslateService
    {
        public const int PageBytes = 1000;

        /// <summary>
        /// 步骤之间的停顿
        /// </summary>
        public TimeSpan StepDelay { get; set; } = TimeSpan.FromMilliseconds(300);

        public async Task<string> MergeTranslateFileAsync(Guid taskId, bool isCheckLanguage, string sourcePath, string targetDirectory,
            FileType fileType, LanguageType sourceLanguage, LanguageType targetLanguage, bool isDoubleLang,
            bool isBeforeParagraph, Domain domain, bool isDebug, bool isPreView, int? splitPages,
            Action<StepInfo<CS_MergeTranslateStep>> progress, Action<double> splitCount,
            Action<string> splitFileTranslated, CancellationToken token)
        {
            try
            {
                var content = File.ReadAllBytes(sourcePath);
                var extension = Path.GetExtension(sourcePath);
                if (isCheckLanguage && extension.ToLower() == ".txt")
                {
                    var detected = File.ReadAllText(sourcePath).Select(ScriptOf).Where(l => l != null)
                        .GroupBy(l => l).OrderByDescending(g => g.Count()).Select(g => g.Key).FirstOrDefault();
                    if (detected != null && detected != ScriptOf(sourceLanguage))
                    {
                        throw new FaultException<SourceLanguageIsWrongException>(
                            new SourceLanguageIsWrongException { DetectedLanguageType = detected.Value });
                    }
                }

                var pages = Math.Max(1, (content.Length + PageBytes - 1) / PageBytes);
                var parts = splitPages == null ? 1 : (pages + splitPages.Value - 1) / splitPages.Value;
                progress(Step(0, CS_MergeTranslateStep.Split, null));
                splitCount(parts);
                var steps = Enum.GetValues<CS_TranslateStep>();
                for (int i = 0; i < parts; i++)
                {
                    for (int s = 0; s < steps.Length; s++)
                    {
                        await Task.Delay(StepDelay, token);
                        var part = new StepInfo<CS_TranslateStep>
                        {
                            Index = i,
                            Percent = (s + 1) * 100.0 / steps.Length,
                            Child = new StepInfo<CS_TranslateStep> { Name = steps[s] },
                        };
                        progress(Step((i * steps.Length + s + 1) * 100.0 / (parts * steps.Length),
                            CS_MergeTranslateStep.Translate, part.To<CS_MergeTranslateStep>()));
                    }
                    splitFileTranslated($"{Path.GetFileName(sourcePath)} {i + 1}/{parts}");
                }
                await Task.Delay(StepDelay, token);
                progress(Step(100, CS_MergeTranslateStep.Merge, null));

                var result = Path.Combine(targetDirectory,
                    $"{Path.GetFileNameWithoutExtension(sourcePath)}_{targetLanguage}{extension}");
                File.WriteAllBytes(result, content);
                return result;
            }
            catch (OperationCanceledException e)
            {
                throw new FaultException<OperationCanceledException>(e);
            }
        }

        private static StepInfo<CS_MergeTranslateStep> Step(double percent, CS_MergeTranslateStep name, StepInfo<CS_MergeTranslateStep> part)
        {
            return new StepInfo<CS_MergeTranslateStep>
            {
                Percent = percent,
                Child = new StepInfo<CS_MergeTranslateStep> { Name = name, Percent = percent, Child = part },
            };
        }

        /// <summary>
        /// 文字所属书写系统的代表语种（拉丁字母为 en）
        /// </summary>
        private static LanguageType? ScriptOf(char c)
        {
            if (c >= '\u3040' && c <= '\u30ff') return LanguageType.ja;
            if (c >= '\u4e00' && c <= '\u9fff') return LanguageType.zh;
            if (c >= '\uac00' && c <= '\ud7af') return LanguageType.ko;
            if (c >= '\u0400' && c <= '\u04ff') return LanguageType.ru;
            if (char.IsLetter(c) && c < '\u0250') return LanguageType.en;
            return null;
        }

        private static LanguageType ScriptOf(LanguageType language)
        {
            return language == LanguageType.fr || language == LanguageType.de || language == LanguageType.es
                ? LanguageType.en : language;
        }
    }
}
