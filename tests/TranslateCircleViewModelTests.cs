using Client.Basic;
using Client.Common;
using Client.EntityModels;
using Client.Modules.LoginV2.ViewModels;
using Client.Service.StaticService;
using Core.ClientService.Client;
using Core.ClientService.Client.Interface;
using Core.Model;
using Stubs;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.ServiceModel;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

namespace Client.Tests
{
    /// <summary>
    /// The screen as the start joins it: the real ClientManager against the stand-in server.
    /// </summary>
    public class TranslateCircleViewModelTests
    {
        // One receiver for the tests' own listeners, so each test replaces the last one's.
        private static readonly object Shell = new object();
        /// <summary>
        /// A random subfolder per test instance keeps source and result files, such as a_zh.txt,
        /// from meeting across tests.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "client-tests", Path.GetRandomFileName());
        /// <summary>
        /// With a 5 ms step delay, runs finish quickly. The cancel and timeout tests raise this
        /// delay so that a run is still busy when they act.
        /// </summary>
        private readonly StubTranslateService _server = new StubTranslateService { StepDelay = TimeSpan.FromMilliseconds(5) };

        public TranslateCircleViewModelTests()
        {
            Directory.CreateDirectory(_dir);
            // This is static and shared, so it is set again here. The fault test replaces it, and
            // the timeout test cuts SendTimeout to 20 ms.
            ClientManager.Service = _server;
            ClientManager.SendTimeout = TimeSpan.FromMinutes(1);
            // AssertBackToMenu expects null after every run. Tests that want splitting set this to
            // 1 before they build the screen.
            CacheService.Current.SplitPages = null;
        }

        private string Source(string name, string text)
        {
            var path = Path.Combine(_dir, name);
            File.WriteAllText(path, text);
            return path;
        }

        /// <summary>
        /// Collects every argument sent on the token, in arrival order. A concurrent queue is used
        /// because notifications can come from the translation's own threads.
        /// </summary>
        private static ConcurrentQueue<object> Listen(string token)
        {
            var received = new ConcurrentQueue<object>();
            MessageReceiver.MessageReceive(Shell, token, received.Enqueue);
            return received;
        }

        /// <summary>
        /// Only the first message completes the task; TrySetResult ignores later ones. The 20
        /// second WaitAsync makes a silent screen fail the test with a TimeoutException instead of
        /// hanging it.
        /// </summary>
        private static Task<object> Next(string token)
        {
            var next = new TaskCompletionSource<object>();
            MessageReceiver.MessageReceive(Shell, token, arg => next.TrySetResult(arg));
            return next.Task.WaitAsync(TimeSpan.FromSeconds(20));
        }

        /// <summary>
        /// Runs LoadedAction before returning, so every test works on a screen in its loaded state.
        /// </summary>
        private static TranslateCircleViewModel Screen()
        {
            var screen = new TranslateCircleViewModel();
            screen.LoadedAction();
            return screen;
        }

        /// <summary>
        /// This is the reset state after a finished, failed or cancelled run: the logged-in menu
        /// model, no translation running, a zero split count and SplitPages cleared.
        /// </summary>
        private static void AssertBackToMenu(TranslateCircleViewModel screen)
        {
            Assert.IsType<UILogedMenuModel>(screen.UIModel);
            Assert.False(screen.IsStartTrans);
            Assert.Equal(0, screen.SplitCount);
            Assert.Null(CacheService.Current.SplitPages);
        }

        [Fact]
        public async Task TranslatesATextFileAndGoesBackToTheMenu()
        {
            var source = Source("a.txt", "Hello world");
            var status = Listen("UpdateTranslateStatus");
            var names = Listen("UpdateTranslateFileName");
            CacheService.Current.SplitPages = 1;
            var screen = Screen();

            // The source path is also passed as the second argument. The result still lands in
            // _dir, next to the source.
            await screen.HandleTransAction(source, source, LanguageType.en, LanguageType.zh);

            // The result name is the source name, an underscore, the target language and the old
            // extension, for example a.txt to zh gives a_zh.txt.
            var result = Path.Combine(_dir, "a_zh.txt");
            Assert.Equal("Hello world", File.ReadAllText(result));
            Assert.Equal(result, Assert.Single(names));
            // The status goes true when the run starts and false when it ends, with nothing else
            // in between.
            Assert.Equal(new object[] { true, false }, status);
            Assert.Equal(FileType.TXT, Assert.IsType<UILogedMenuModel>(screen.UIModel).FileType);
            AssertBackToMenu(screen);
            Assert.Equal(0, screen.SplitChildPercent);
            // A second, freshly loaded screen starts at "0", so the percent does not carry over
            // from the finished run.
            Assert.Equal("0", ((UIPercentModel)Screen().PercentUIModel).Percent);
        }

        [Fact]
        public async Task ShowsRoundedProgressAndThePartsOfASplitDocument()
        {
            // The text is three pages long and SplitPages is 1, so the document is translated as
            // three parts.
            var source = Source("b.txt", new string('a', 3 * StubTranslateService.PageBytes));
            var percents = Listen("UpdateTranslatePercent");
            var parts = Listen("ShowSplitTranslated");
            CacheService.Current.SplitPages = 1;
            var screen = Screen();
            var indexes = new List<int>();
            var partPercents = new List<double>();
            screen.PropertyChanged += (sender, e) =>
            {
                if (e.PropertyName == "CurrentSplitIndex") indexes.Add(screen.CurrentSplitIndex);
                if (e.PropertyName == "SplitChildPercent") partPercents.Add(screen.SplitChildPercent);
            };

            await screen.HandleTransAction(source, source, LanguageType.en, LanguageType.de);

            // Nine steps of 11.1 percent each, then the merge, then the file type on completion.
            Assert.Equal(new object[] { "0", "11", "22", "33", "44", "56", "67", "78", "89", "100", "100", "TXT" }, percents);
            // Each finished part is announced as the file name, then its index out of the total.
            Assert.Equal(new object[] { "b.txt 1/3", "b.txt 2/3", "b.txt 3/3" }, parts);
            // The screen raises CurrentSplitIndex once per progress step. The index moves to the
            // next part after that part's first step.
            Assert.Equal(new[] { 1, 1, 1, 1, 2, 2, 2, 3, 3, 3 }, indexes);
            // Only the first three values are checked. Part i of 3 gives i × 100 / 3: 33.3, 66.7
            // and then 100.
            Assert.Equal(new[] { 100 / 3.0, 200 / 3.0, 100 }, partPercents.GetRange(0, 3));
        }

        [Fact]
        public async Task WrongSourceLanguageIsRetriedWhenTheUserAgreesAndDroppedOtherwise()
        {
            // Chinese text declared as English. The one Confirm question must mention the flag
            // string for Chinese.
            var source = Source("c.txt", "你好，世界");
            var confirms = new ConcurrentQueue<string>();
            var agree = true;
            MessageReceiver.MessageReceive(Shell, "Confirm", arg =>
            {
                // A Confirm carries its text, an accept action, a closed action and a flag. The
                // handler accepts only while agree is true, and it always closes.
                var (text, ok, closed, _) = ((string, Action, Action, bool))arg;
                confirms.Enqueue(text);
                if (agree) ok();
                closed();
            });
            // This waits for the first file name, which the retried translation publishes.
            var name = Next("UpdateTranslateFileName");

            await Screen().HandleTransAction(source, source, LanguageType.en, LanguageType.fr);

            Assert.Equal(Path.Combine(_dir, "c_fr.txt"), await name);
            Assert.Contains(LanguageManager.Lang.StringFlags_ZH, Assert.Single(confirms));

            // On the second run the user declines. The run ends without a result file, and the
            // status still goes true, then false.
            agree = false;
            var status = Listen("UpdateTranslateStatus");
            var screen = Screen();
            await screen.HandleTransAction(source, source, LanguageType.en, LanguageType.ru);

            Assert.Equal(2, confirms.Count);
            Assert.Equal(new object[] { true, false }, status);
            Assert.False(File.Exists(Path.Combine(_dir, "c_ru.txt")));
            AssertBackToMenu(screen);
        }

        [Fact]
        public async Task CancelStopsTheTranslationAndTheNextOneCompletes()
        {
            var source = Source("d.txt", new string('a', 3 * StubTranslateService.PageBytes));
            // 50 ms steps keep the translation running after its first part, so the cancel lands
            // in the middle of it.
            _server.StepDelay = TimeSpan.FromMilliseconds(50);
            CacheService.Current.SplitPages = 1;
            var names = Listen("UpdateTranslateFileName");
            var firstPart = Next("ShowSplitTranslated");
            var screen = Screen();

            var translation = screen.HandleTransAction(source, source, LanguageType.en, LanguageType.es);
            await firstPart;
            // The cancel is a broadcast notification, not a call on the screen.
            MessageBase.Notify("CancelTranslate", "");
            await translation;

            Assert.Empty(names);
            Assert.False(File.Exists(Path.Combine(_dir, "d_es.txt")));
            AssertBackToMenu(screen);

            // The same screen, after the cancel, runs the same file to the end and publishes
            // exactly one name.
            await screen.HandleTransAction(source, source, LanguageType.en, LanguageType.es);
            Assert.True(File.Exists(Path.Combine(_dir, "d_es.txt")));
            Assert.Single(names);
        }

        [Fact]
        public async Task TimeoutShowsItsInfoAndResetsTheScreen()
        {
            var source = Source("e.txt", "Hello");
            _server.StepDelay = TimeSpan.FromMilliseconds(200);
            // A 20 ms send timeout against 200 ms steps makes the client give up before the first
            // step ends.
            ClientManager.SendTimeout = TimeSpan.FromMilliseconds(20);
            var infos = Listen("Info");
            var names = Listen("UpdateTranslateFileName");
            var screen = Screen();

            await screen.HandleTransAction(source, source, LanguageType.en, LanguageType.ja);

            Assert.Equal(LanguageManager.Lang.StringError_TranslateTimeOut, Assert.Single(infos));
            Assert.Empty(names);
            AssertBackToMenu(screen);
            // The server goes on after the client's timeout; stop it.
            MessageBase.Notify("CancelTranslate", "");
        }

        [Fact]
        public async Task InCornerModeTheScreenStaysWhileListenersAreTold()
        {
            var source = Source("f.txt", "Hello");
            var names = Listen("UpdateTranslateFileName");
            var screen = Screen();
            // Corner mode is switched on after loading. The file name is still published, but the
            // screen keeps a null UIModel and stays started.
            MessageBase.NotifyObject("UpdateIsCorner", true);

            await screen.HandleTransAction(source, source, LanguageType.en, LanguageType.ko);

            Assert.Single(names);
            Assert.Null(screen.UIModel);
            Assert.True(screen.IsStartTrans);
        }

        [Fact]
        public async Task ACancelOfTheServerAndALanguageWithNoFlagResetTheScreen()
        {
            var confirms = new ConcurrentQueue<string>();
            MessageReceiver.MessageReceive(Shell, "Confirm", arg =>
            {
                var (text, ok, closed, _) = ((string, Action, Action, bool))arg;
                confirms.Enqueue(text);
                closed();
            });
            var names = Listen("UpdateTranslateFileName");
            var source = Source("g.txt", "Hello");

            // Two faults run in turn. A cancel from the server must reset the screen with no
            // question asked. A wrong-language fault whose detected language has no flag must ask
            // one question that shows the raw number.
            foreach (var fault in new Exception[]
            {
                new FaultException<TaskCanceledException>(new TaskCanceledException()),
                new FaultException<SourceLanguageIsWrongException>(new SourceLanguageIsWrongException { DetectedLanguageType = (LanguageType)8 }),
            })
            {
                ClientManager.Service = new FaultingServer { Fault = fault };
                var screen = Screen();
                await screen.HandleTransAction(source, source, LanguageType.en, LanguageType.zh);
                AssertBackToMenu(screen);
            }

            Assert.Empty(names);
            // Only the language fault asks a question. Its text starts with the check message and
            // the detected language's number, followed by a CRLF.
            Assert.StartsWith(LanguageManager.Lang.StringMsg_CheckTranslateLangResult + "8\r\n", Assert.Single(confirms));
        }

        /// <summary>
        /// A server that ends every request with the given fault.
        /// </summary>
        private class FaultingServer : ITranslateService
        {
            /// <summary>
            /// This is the exception that every request ends with.
            /// </summary>
            public Exception Fault { get; set; }

            public Task<string> MergeTranslateFileAsync(Guid taskId, bool isCheckLanguage, string sourcePath, string targetDirectory,
                FileType fileType, LanguageType sourceLanguage, LanguageType targetLanguage, bool isDoubleLang,
                bool isBeforeParagraph, Core.ClientService.Model.Domain domain, bool isDebug, bool isPreView, int? splitPages,
                Action<StepInfo<CS_MergeTranslateStep>> progress, Action<double> splitCount,
                Action<string> splitFileTranslated, CancellationToken token)
            {
                // The fault comes out of a faulted task and not by a throw. The screen therefore
                // sees it only when it awaits the request.
                return Task.FromException<string>(Fault);
            }
        }

        [Fact]
        public async Task AMissingSourceResetsTheScreenAndReachesTheCaller()
        {
            var status = Listen("UpdateTranslateStatus");
            var screen = Screen();

            // A missing source file is not swallowed. It reaches the caller, but only after the
            // status has gone back to false and the screen has been reset.
            await Assert.ThrowsAsync<FileNotFoundException>(() =>
                screen.HandleTransAction(Path.Combine(_dir, "none.txt"), _dir, LanguageType.en, LanguageType.zh));

            Assert.Equal(new object[] { true, false }, status);
            AssertBackToMenu(screen);
        }
    }
}
