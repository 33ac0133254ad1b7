/*
 * Drives the translation progress screen: HandleTransAction starts a merged file translation
 * through ClientManager, ClientManager_Progress turns each step report into percent, part index
 * and per-part progress for binding, and either TransComplete or HandleTransFailed closes the run
 * by publishing messages and returning to the menu UI. A wrong-source-language fault leads to a
 * confirmation and, if accepted, one retry through TransAgain. Cancellation is shared through
 * cancelTokenSource, which a CancelTranslate message cancels. The last percent is kept in a static
 * field so a reloaded view shows it again. Other views learn of status, file type, percent and
 * file name only through MessageBase notifications.
 */
using Client.Basic;
using Client.Common;
using Client.Common.Base;
using Client.Common.Transition;
using Client.Common.ViewModel;
using Client.EntityModels;
using Client.EntityModels.Menu;
using Client.Service.StaticService;
using Client.Service.WcfService;
using Core.ClientService.Client;
using Core.Model;
using Lib.Log;
using System;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using System.Threading.Tasks;
using LocalClientService = Client.Service.LocalService.LocalService;
using TransFileType = Core.Model.FileType;

namespace Client.Modules.LoginV2.ViewModels
{
    public class TranslateCircleViewModel : ViewModelBase
    {

        private UIModel _PercentUIModel;
        /// <summary>
        /// Static, so the last reported percent outlives this instance; LoadedAction rebuilds
        /// PercentUIModel from it and TransComplete puts it back to "0".
        /// </summary>
        private static string CurrentPercent = "0";
        /// <summary>
        /// Replaced with a new UIPercentModel on every progress report rather than changed in
        /// place, so the setter's property change is what reaches the view.
        /// </summary>
        public UIModel PercentUIModel
        {
            get { return _PercentUIModel; }
            set { _PercentUIModel = value; RaisePropertyChanged("PercentUIModel"); }
        }

        private UIModel _UIModel;
        private RelayCommand _ToMenuCommand;
        public LocalClientService LocalClientService { get; set; }

        /// <summary>
        /// UI切换数据类
        /// </summary>
        public UIModel UIModel
        {
            get { return _UIModel; }
            set { _UIModel = value; RaisePropertyChanged("UIModel"); }
        }
        /// <summary>
        /// 通用状态返回主页指令
        /// </summary>
        public RelayCommand ToMenuCommand
        {
            get { return _ToMenuCommand; }
            set { _ToMenuCommand = value; RaisePropertyChanged("ToMenuCommand"); }
        }
        /// <summary>
        /// Takes the finished file's type as its argument, casts it to TransFileType and opens the
        /// menu with that type and IsHasFile set; TransComplete runs it unless the view is in
        /// corner mode.
        /// </summary>
        public RelayCommand ToMenuFileCommand { get; set; }

        private bool _IsStartTrans;
        /// <summary>
        /// 开始翻译
        /// </summary>
        public bool IsStartTrans
        {
            get { return _IsStartTrans; }
            set { _IsStartTrans = value; RaisePropertyChanged("IsStartTrans"); }
        }

        private int _SplitCount;

        /// <summary>
        /// Number of parts the server splits the document into, set from the split-count callback;
        /// a value above 1 turns on per-part progress and split-file notices, and 0 means no split
        /// run is active.
        /// </summary>
        public int SplitCount
        {
            get { return _SplitCount; }
            set { _SplitCount = value; RaisePropertyChanged("SplitCount"); }
        }

        private int _currentSplitIndex;

        /// <summary>
        /// One-based number of the part being translated; HandleTransAction starts it at 1 and
        /// progress reports set it to the step index plus one.
        /// </summary>
        public int CurrentSplitIndex
        {
            get { return _currentSplitIndex; }
            set { _currentSplitIndex = value; RaisePropertyChanged("CurrentSplitIndex"); }
        }

        private bool isFILPLeft;

        public bool IsFilpLeft
        {
            get { return isFILPLeft; }
            set { isFILPLeft = value; RaisePropertyChanged("IsFilpLeft"); }
        }
        private bool isFILPUp;

        public bool IsFilpUp
        {
            get { return isFILPUp; }
            set { isFILPUp = value; RaisePropertyChanged("IsFilpUp"); }
        }
        private bool isFILPRight;

        public bool IsFilpRight
        {
            get { return isFILPRight; }
            set { isFILPRight = value; RaisePropertyChanged("IsFilpRight"); }
        }
        private bool isFILPDown;

        public bool IsFilPDown
        {
            get { return isFILPDown; }
            set { isFILPDown = value; RaisePropertyChanged("IsFilPDown"); }
        }

        /// <summary>
        /// Set to a random value on every progress report.
        /// </summary>
        private RotateDirection _RotateDirection;

        public RotateDirection RotateDirection
        {
            get { return _RotateDirection; }
            set { _RotateDirection = value; RaisePropertyChanged("RotateDirection"); }
        }

        private bool _isMin;

        public bool IsMin
        {
            get { return _isMin; }
            set { _isMin = value; RaisePropertyChanged("IsMin"); }
        }

        private bool _isHasFile;

        public bool IsHasFile
        {
            get { return _isHasFile; }
            set { _isHasFile = value; RaisePropertyChanged("IsHasFile"); }
        }

        private double _SplitChildPercent;
        /// <summary>
        /// Progress of the current part alone, updated only when the run is split into more than
        /// one part.
        /// </summary>
        public double SplitChildPercent
        {
            get { return _SplitChildPercent; }
            set { _SplitChildPercent = value; RaisePropertyChanged("SplitChildPercent"); }
        }

        public RelayCommand TTCommand { get; set; }
        /// <summary>
        /// Plain fields, not notifying properties: they are read when a request is built and go to
        /// the server unchanged on both the first attempt and any retry.
        /// </summary>
        public bool IsDoubleLang;
        public bool IsBeforePagrah;

        /// <summary>
        /// Replaced by every HandleTransAction, so a CancelTranslate stops only the translation in
        /// progress (and its retry).
        /// </summary>
        CancellationTokenSource cancelTokenSource = new CancellationTokenSource();

        /// <summary>
        /// Creates the commands and starts the percent display at "0"; TTCommand does nothing.
        /// </summary>
        public TranslateCircleViewModel()
        {

            LocalClientService = new LocalClientService();
            ToMenuFileCommand = new RelayCommand(obj =>
            {
                IsStartTrans = false;
                IsHasFile = true;
                UIModel = new UILogedMenuModel() { FileType = (TransFileType)obj };
            });
            ToMenuCommand = new RelayCommand(() =>
            {
                IsStartTrans = false;
                UIModel = new UILogedMenuModel();
            });
            PercentUIModel = new UIPercentModel()
            {
                Percent = "0",
            };

            TTCommand = new RelayCommand(() => { });
        }
        /// <summary>
        /// Picks one of the values 0 to 3 by parsing the number as a string, e.g. Next returns 2,
        /// so "2" parses to the member with value 2. A new Random is created on each call.
        /// </summary>
        private RotateDirection RandomDirection()
        {
            Random random = new Random();
            return (RotateDirection)Enum.Parse(typeof(RotateDirection), random.Next(0, 4).ToString());
        }
        /// <summary>
        /// Marks the translation as running and restores the display from the static
        /// CurrentPercent, so a view shown again during a run shows the last percent rather than 0.
        /// </summary>
        public override void LoadedAction()
        {
            base.LoadedAction();
            IsStartTrans = true;
            PercentUIModel = new UIPercentModel() { Percent = CurrentPercent };
        }
        public override void UnLoadedAction()
        {
            // Clears IsStartTrans only; the request itself keeps running.
            base.UnLoadedAction();
            IsStartTrans = false;
        }
        string SourcePath;
        string TargetPath;
        /// <summary>
        /// Progress handler handed to the requests; HandleTransAction sets it and HandleTransFailed
        /// clears it.
        /// </summary>
        Action<StepInfo<CS_MergeTranslateStep>> TranslateProgress;



        /// <summary>
        /// Order of a run: reset part state and token, announce that translation started, send the
        /// request, let the error handler choose a path, then complete only if no handler took over
        /// and the run was not cancelled. Only the directory of _targetPath is sent; the path the
        /// server returns is the one used afterwards.
        /// </summary>
        public async Task HandleTransAction(string sourcePath, string _targetPath, LanguageType sourceLang, LanguageType targetLang)
        {
            CurrentSplitIndex = 1;
            // A fresh source for each run, since one cancelled earlier cannot be reset.
            cancelTokenSource = new CancellationTokenSource();
            SourcePath = sourcePath;
            TargetPath = _targetPath;
            bool isTransAgain = false;
            MessageBase.NotifyObject("UpdateTranslateStatus", true);

            TranslateProgress = ClientManager_Progress;
            var dir = System.IO.Path.GetDirectoryName(_targetPath);
            Log.Info("ClientManager_Progress!->Start！");
            string targetPath = null;
            Log.Info($"sourcePath->{sourcePath}\r\nIsPreView->{CacheService.Current.IsPreView}\r\nTranslateSelectFileType->" +
                $"{CacheService.Current.TranslateSelectFileType}\r\nsourceLang->{sourceLang}\r\ntargetLang->{targetLang}\r\ntargetLang->{IsDoubleLang}" +
                $"\r\ntargetLang->{IsBeforePagrah}\r\nIsDebug->{CacheService.Current.IsDebug}\r\nSplitPages->{CacheService.Current.SplitPages}");
            Action<double> splitCount = (dob) =>
            {
                // Converts the reported count through its string form, e.g. 3.0 formats as "3" and
                // parses to 3.
                SplitCount = int.Parse(dob.ToString());
            };
            Action<string> splitFileTranslated = (str) =>
            {
                // Part-finished notices are forwarded only for split runs, so a single-part
                // document shows none.
                if (SplitCount > 1)
                {
                    MessageBase.NotifyObject("ShowSplitTranslated", str);
                }
            };

            // The first attempt passes true as the second argument, where TransAgain passes false;
            // the remaining settings are read from CacheService at call time.
            targetPath = await this.ExecuteRequestHandleAsync(ClientManager.MergeTranslateFileAsync(
                Guid.NewGuid(),
                true,
                sourcePath, dir,
                CacheService.Current.TranslateSelectFileType,
                sourceLang,
                targetLang,
                IsDoubleLang,
                IsBeforePagrah,
                null,
                CacheService.Current.IsDebug,
                CacheService.Current.IsPreView,
                CacheService.Current.SplitPages,
                TranslateProgress,
                splitCount,
                splitFileTranslated,
                cancelTokenSource.Token),
                (e) =>
                {
                    // A wrong-source-language fault is not treated as a failure here: the user is
                    // asked whether to retry, and the retry's own completion path calls
                    // TransComplete, so isTransAgain stops the outer call from completing a
                    // second time with a null path.
                    if (e is FaultException<SourceLanguageIsWrongException> exception)
                    {
                        isTransAgain = true;

                        // Set by the first action so the second one does not also fail the run
                        // once the retry has started.
                        bool isok = false;
                        Log.Info("exception.Detail.DetectedLanguageType.ToString()->" + exception.Detail.DetectedLanguageType.ToString());
                        // A detected language with no entry in AllFlags is shown by its code.
                        var DetectedLang = CacheService.Current.AllFlags.FirstOrDefault(t => t.LangCode == exception.Detail.DetectedLanguageType.ToString()) ?? new FlagInfo { LangCode = exception.Detail.DetectedLanguageType.ToString() };
                        Log.Info("DetectedLang.LangCode->" + DetectedLang.LangCode);
                        // The display name is looked up by reflection on a LangUnit property named
                        // "StringFlags_" plus the upper-cased code; a language without such a
                        // property keeps its code as the name.
                        DetectedLang.Name = typeof(LangUnit).GetProperties().FirstOrDefault(T => T.Name == "StringFlags_" + DetectedLang.LangCode.ToUpper())?.GetValue(LanguageManager.Lang).ToString() ?? DetectedLang.LangCode;

                        // The prompt joins two localized strings around the detected language's
                        // name.
                        MessageBase.Confirm(
                         LanguageManager.Lang.StringMsg_CheckTranslateLangResult + DetectedLang.Name + "\r\n" + LanguageManager.Lang.StringMsg_CheckTranslateLangNot,
                        async () => 
                        {
                            isok = true;
                            // The retry reuses the progress and part callbacks and reads
                            // cancelTokenSource.Token when the user answers, so a later
                            // CancelTranslate still reaches it.
                            targetPath = await TransAgain(sourcePath, sourceLang, targetLang, TranslateProgress, dir, targetPath, splitCount, splitFileTranslated, cancelTokenSource.Token);
                            if (targetPath!=null)
                            {
                                TransComplete(targetPath);
                            }
                            
                        }, () =>
                        {
                            if (!isok)
                            {
                                HandleTransFailed();
                            }
                        }, true);
                    }
                    else if (e is TimeoutException)
                    {
                        Log.Info(DateTime.Now.ToString("HH:mm:ss fff ->") + e.Message);
                        // Setting isTransAgain here only suppresses the completion step after the
                        // await; the screen has already been reset by HandleTransFailed.
                        isTransAgain = true;
                        HandleTransFailed();
                        Log.Error(e.Message, e);
                        MessageBase.Info(LanguageManager.Lang.StringError_TranslateTimeOut);
                    }
                    else if (e is FaultException<OperationCanceledException> || e is FaultException<TaskCanceledException>)
                    {
                        Log.Error(e.Message, e);
                        // The server may cancel while the local token is not cancelled; there is no
                        // result to complete with.
                        isTransAgain = true;
                        HandleTransFailed();
                    }
                    else
                    {
                        HandleTransFailed();
                        // Any other error resets the screen first and is then thrown again from
                        // the handler.
                        throw e;
                    }

                });
            // Reached after the request and its error handler return; e.g. a timeout set
            // isTransAgain, so nothing runs here, and a CancelTranslate sets the token, so a late
            // result is not shown as finished.
            if (!isTransAgain)
            {
                if (!cancelTokenSource.Token.IsCancellationRequested)
                {
                    TransComplete(targetPath);
                }
            }
        }
        /// <summary>
        /// Publishes the finished result: the file type comes from the extension, e.g.
        /// "report.DOCX" lowers to ".docx" and maps to Word, and that type, the path and refresh
        /// requests for word count and file library go out before the screen switches and part
        /// state is cleared for the next run.
        /// </summary>
        void TransComplete(string targetPath)
        {

            var type = GetFileType(System.IO.Path.GetExtension(targetPath).ToLower());
            MessageBase.NotifyObject("UpdateTranslateStatus", false);
            MessageBase.NotifyObject("UpdateTranslateFileType", type);
            MessageBase.NotifyObject("UpdateTranslatePercent", type.ToString());
            MessageBase.NotifyObject("UpdateTranslateFileName", targetPath);
            MessageBase.Notify("UpdateLeftWordsCount", "");
            MessageBase.Notify("UpdateFileLibs", "");
            MessageBase.Notify("ToMenuUI", "");
            // In corner mode the screen is not switched to the file menu.
            if (!IsCorner)
            {
                ToMenuFileCommand.Execute(type);
            }

            MessageBase.Notify("PlaySound", "");
            // Reset so the next LoadedAction starts from zero rather than from the finished run's
            // last percent.
            CurrentPercent = "0";
            SplitCount = 0;
            SplitChildPercent = 0;
            // SplitPages is cleared on both success and failure, so a page split chosen for one
            // file is not reused for the next.
            CacheService.Current.SplitPages = null;
        }

        /// <summary>
        /// Sends the same request as the first attempt with false as its second argument. Any error
        /// marks the attempt failed, and the null return tells the caller not to call
        /// TransComplete. The error branches match the first attempt's but have no language check,
        /// so a second wrong-language fault falls to the rethrow branch.
        /// </summary>
        async Task<string> TransAgain(string sourcePath, LanguageType sourceLang, LanguageType targetLang, Action<StepInfo<CS_MergeTranslateStep>> TranslateProgress, string dir, string targetPath, Action<double> splitCountAction, Action<string> splitFileCompleteAction, CancellationToken token = default)
        {
            bool istransok = true;
            targetPath = await this.ExecuteRequestHandleAsync(ClientManager.MergeTranslateFileAsync(
                    Guid.NewGuid(),
                    false,
                    sourcePath, dir,
                    CacheService.Current.TranslateSelectFileType,
                    sourceLang,
                    targetLang,
                    IsDoubleLang,
                    IsBeforePagrah,
                    null,
                    CacheService.Current.IsDebug,
                    CacheService.Current.IsPreView,
                    CacheService.Current.SplitPages,
                    TranslateProgress,
                    splitCountAction,
                    splitFileCompleteAction,
                    token),
                    (e) =>
                    {
                        istransok = false;
                        if (e is TimeoutException)
                        {
                            HandleTransFailed();
                            Log.Error(e.Message, e);
                            MessageBase.Info(LanguageManager.Lang.StringError_TranslateTimeOut);
                        }
                        else if (e is FaultException<OperationCanceledException> || e is FaultException<TaskCanceledException>)
                        {
                            Log.Error(e.Message, e);
                            HandleTransFailed();
                        }
                        else
                        {
                            HandleTransFailed();
                            throw e;
                        }

                    });
            return istransok ? targetPath : null;
        }
        /// <summary>
        /// Puts the screen back to the idle menu and announces that translation stopped; it does
        /// not cancel the token, so CancelTranslate cancels before calling it.
        /// </summary>
        void HandleTransFailed()
        {

            CacheService.Current.SplitPages = null;
            SplitCount = 0;
            SplitChildPercent = 0;
            TranslateProgress = null;
            ToMenuCommand.Execute(null);
            MessageBase.NotifyObject("UpdateTranslateStatus", false);
        }

        /// <summary>
        /// Handles each step report from the request; it only reads e and writes bound properties
        /// and the static percent.
        /// </summary>
        private void ClientManager_Progress(StepInfo<CS_MergeTranslateStep> e)
        {
            Log.Info("ClientManager_Progress->" + e.ToString());
            RotateDirection = RandomDirection();
            IsMin = true;
            // Only the Translate step carries per-part data: its grandchild is read as a
            // CS_TranslateStep whose zero-based Index gives the part, e.g. Index 2 shows as part
            // 3. Any other step sets SplitCount to 0.
            if (e.Child != null && e.Child.Name == CS_MergeTranslateStep.Translate)
            {
                StepInfo<CS_TranslateStep> f = e.Child.Child.To<CS_TranslateStep>();
                CurrentSplitIndex = f.Index + 1;
                var current_childstepname = f.Child.Name;
                if (SplitCount > 1)
                {
                    SplitChildPercent = e.Child.Child.Percent;
                }
            }
            else if (e.Child == null || e.Child.Name != CS_MergeTranslateStep.Translate)
            {
                SplitCount = 0;
            }
            // Whole-number percent, e.g. 42.6 formats as "43".
            var percent = e.Percent.ToString("F0");
            PercentUIModel = new UIPercentModel()
            {
                Percent = percent,
            };
            CurrentPercent = percent;

            // Sent to other listeners as well as bound here, and stored so a reloaded view can
            // show it.
            MessageBase.NotifyObject("UpdateTranslatePercent", CurrentPercent);
            Log.Info("ClientManager_Progress!->" + (PercentUIModel as UIPercentModel).Percent);
        }

        /// <summary>
        /// Set only by the UpdateIsCorner message; when true, TransComplete leaves the screen as it
        /// is.
        /// </summary>
        bool IsCorner { get; set; }
        public override void InitAggs()
        {
            base.InitAggs();

            MessageReceiver.MessageReceive(this, "UpdateIsCorner", Arg =>

             {
                 // The argument is parsed from its string form, so it must read "True" or "False",
                 // in any letter case.
                 IsCorner = bool.Parse(Arg.ToString());
             });


                MessageReceiver.MessageReceive(this, "RestartToStopTranslate", Arg =>

                {

                    // Resets the screen without cancelling the token.
                    HandleTransFailed();
                });

            MessageReceiver.MessageReceive(this, "CancelTranslate", arg =>
            {
                // Cancelling before the reset makes the awaiting HandleTransAction skip
                // TransComplete when its request returns.
                cancelTokenSource.Cancel();
                HandleTransFailed();
            });
        }
        /// <summary>
        /// Maps a lower-case extension with its dot to a file type; old and new Office formats
        /// share a type, and any other extension, including one not in lower case, yields null.
        /// </summary>
        private TransFileType? GetFileType(string fileType)
        {
            TransFileType? type = null;
            switch (fileType)
            {
                case ".doc":
                    type = TransFileType.Word;
                    break;
                case ".docx":
                    type = TransFileType.Word;
                    break;
                case ".ppt":
                    type = TransFileType.PPT;
                    break;
                case ".pptx":
                    type = TransFileType.PPT;
                    break;
                case ".xls":
                    type = TransFileType.Excel;
                    break;
                case ".xlsx":
                    type = TransFileType.Excel;
                    break;
                case ".pdf":
                    type = TransFileType.Pdf;
                    break;
                case ".odt":
                    type = TransFileType.ODT;
                    break;
                case ".txt":
                    type = TransFileType.TXT;
                    break;
                default:
                    break;
            }
            return type;
        }
    }
}
