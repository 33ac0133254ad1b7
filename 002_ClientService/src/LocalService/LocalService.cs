/*
 * Serves local client data and menu models to the UI. Account, user configuration and
 * common-language records are read and written through STSHelper tables keyed by user name, and
 * each save also pushes the value into StaticService so the in-memory current state follows the
 * store. Menu building goes through GetMainMenu. It first builds the top-level list and replaces
 * StaticService.Current.CurrentMenus with its mapped view models, then fills one entry's sub-items
 * and appends those too, so the shared menu list is rebuilt on every call. GetFlagMenuInfo
 * likewise clears that shared list before building the language button menu from the stored common
 * languages, while MFModel and MemoryFileInfo are bindable display models.
 */
using Client.Common.Base;
using Client.Common.Config;
using Client.Common.File;
using Client.Common.ViewModel;
using Client.EntityModels.Login;
using Client.EntityModels.Menu;
using Client.Mapper;
using Client.Service.StaticService;
using Client.VModels.Local;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;

namespace Client.Service.LocalService {
    /// <summary>
    /// 本地服务
    /// </summary>
    public class LocalService {
        #region 营业厅API提供 2016.04.18
        /// <summary>
        /// 购买
        /// </summary>
        /// <returns></returns>
        public string GetBuyUrl() {
            return  null;
        }
        /// <summary>
        /// 忘记密码
        /// </summary>
        /// <returns></returns>
        public string GetForgetPassordUrl() {
            return null;
        }

        /// <summary>
        /// 手动校对
        /// </summary>
        /// <returns></returns>
        public string GetManualTranslateUrl() {
            return string.Empty;
        }
        /// <summary>
        /// 注册 
        /// </summary>
        /// <returns></returns>
        public string GetRegisterUrl() {
            return null;
        }
        #endregion
         
        #region 用户信息
        /// <summary>
        /// 获取IP地址
        /// </summary>
        /// <returns></returns>
        public string GetIPAddress() {
            // Takes the first IPv4 (InterNetwork) address, so IPv6 entries are skipped; DNS failure
            // throws out of this method.
            var address =
                Dns.GetHostEntry(Dns.GetHostName()).AddressList.FirstOrDefault(
                    add => add.AddressFamily == AddressFamily.InterNetwork);
            if (address != null) {
                return address.ToString();
            }

            // Callers get an empty string, not null, when the host has no IPv4 address.
            return string.Empty;
        }
        /// <summary>
        /// 获取保存的账户信息
        /// </summary>
        /// <returns></returns>
        public UserInfo GetAccount(string key) { 
            // Searches the "UserInfo" table. The predicate receives each stored key and record and
            // matches on the key alone, which SaveAccount sets to the user name.
            return STSHelper.FindRecord<string, UserInfo>("UserInfo", (y, k) => key == y);
        }

        /// <summary>
        /// 获取最新登录账户
        /// </summary>
        /// <returns></returns>
        public UserInfo GetNewlyAccount() {
            // Ignores the key and matches a record whose IsRememberPw flag is set; when several
            // records have it set, which one comes back is decided by STSHelper.FindRecord.
            return STSHelper.FindRecord<string, UserInfo>("UserInfo", (y, k) => k.IsRememberPw);
        }

        /// <summary>
        /// 获取个人配置信息
        /// </summary>
        /// <returns></returns>
        public UserConfig GetUserConfig(string key) {
            // Same key lookup as GetAccount, but against the "UserConfig" table that
            // SaveUserConfig fills under each config's UserName.
            return STSHelper.FindRecord<string, UserConfig>("UserConfig", (y, k) => key==y);
        }
        /// <summary>
        /// 保存值
        /// </summary>
        /// <returns></returns>
        public bool SaveAccount(UserInfo info) {
            // Stores the record under its UserName, so GetAccount(info.UserName) finds it again;
            // info must not be null because UserName is read before anything is written.
            var result = STSHelper.SetRow("UserInfo", info.UserName, info);

            // The in-memory current user is updated whether or not the write succeeded; the write
            // result is only handed back to the caller.
            StaticService.StaticService.SetUserInfo(info);

            return result;
        }
        /// <summary>
        /// 保存值
        /// </summary>
        /// <returns></returns>
        public bool SaveUserConfig(UserConfig obj) {
            // Keyed by UserName like SaveAccount, matching the lookup in GetUserConfig;
            // StaticService receives the object after the write attempt regardless of its outcome.
            var result = STSHelper.SetRow("UserConfig", obj.UserName, obj);

            StaticService.StaticService.SetUserConfig(obj);

            return result;
        }

        #endregion
        #region  常用语言
        /// <summary>
        /// 保存常用语言
        /// </summary>
        /// <returns></returns>
        public bool SaveFlagInfo(string userName, List<FlagInfo> infos) {
            // The whole list is written as one array row under the user name, which is why
            // GetFlagInfos reads it back as a single FlagInfo[] record.
            return STSHelper.SetRows("FlagInfo", userName, infos.ToArray());
        }
        /// <summary>
        /// 获取常用语言信息
        /// </summary>
        /// <returns></returns>
        public List<FlagInfo> GetFlagInfos(string userName) {
            // Collects every FlagInfo[] record whose stored key equals userName.
            var downInfo = STSHelper.FindAllRecords<string, FlagInfo[]>("FlagInfo", (y, k) => y == userName)
              .ToList();

            // Null rather than an empty list signals that nothing is stored for this user;
            // GetFlagMenuInfo tests for exactly this value.
            if (downInfo.Count == 0) {
                return null;
            }

            // Only the first matching array is used; any further matches are ignored.
            return downInfo[0].ToList();
        }

        #endregion

        #region 获取鱼标菜单信息
        /// <summary>
        /// 主菜单（集成一次）在个人版和集合版使用的菜单种类不一样
        /// </summary>
        private void SetSetMenu(List<MenuInfo> main) {
            // The two fixed sub-items of the "set" entry, each carrying a Header, an image
            // resource path and a Tag.
            var translateReportItem = new MenuInfo() {
                Header = "翻译报表",
                ImgUrl = "/Client.Common;component/Images/Menu/translatereport.png",
                Tag = "translatereport"
            };
            var changepwitem = new MenuInfo() {
                Header = "修改密码",
                ImgUrl = "/Client.Common;component/Images/Menu/changepw.png",
                Tag = "changepw"
            };

            // Expects main to contain an entry tagged "set", which GetMainMenuCom provides. Its
            // Items are replaced rather than extended, so calling this again does not duplicate
            // them inside the entry.
            main.FirstOrDefault(T => T.Tag.ToString() == "set").Items
                = new List<MenuInfo>() { translateReportItem, changepwitem };
            // Appends the sub-items' view models after the top-level ones GetMainMenuCom already
            // put into CurrentMenus, so this must run after that method.
            StaticService.StaticService.Current.CurrentMenus.AddRange(
                main.FirstOrDefault(T => T.Tag.ToString() == "set")
                .Items.Select(T => MenuInfoMapper.MapEntityToVModel(T)).ToList()
                );
        }

        /// <summary>
        /// Fills the "doubleLang" entry of the personal main menu with one sub-item per title from
        /// GetDoubleLangTitile, then appends their view models to CurrentMenus, which
        /// GetMainMenuPersonal must have set first.
        /// </summary>
        private void SetDoubleLangMenu(List<MenuInfo> main) {
            var doublelangs = GetDoubleLangTitile();
            // Each title's position picks its image and enum value. The title at index 2 gets
            // image "2.png" and the DoubleLangEnum value 2 as its Tag, and it is checked only when
            // that value equals the current config's DoubleLangEnum. IndexOf returns the first
            // match, so equal titles share one index.
            var dbmenuitem = doublelangs.Select(item => new MenuInfo() {
                Header =
                    item,
                ImgUrl =
                    $"/Client.Common;component/Images/DoubleLang/{doublelangs.IndexOf(item)}.png",
                Tag = 
                    Enum.Parse(typeof(DoubleLangEnum), doublelangs.IndexOf(item).ToString()).ToString(),
                IsChecked =
                    (DoubleLangEnum)Enum.Parse(typeof(DoubleLangEnum), doublelangs.IndexOf(item).ToString()) == StaticService.StaticService.Current.CurrentConfig.DoubleLangEnum
            });

            // dbmenuitem is a lazy query, so this ToList and the Select below each run it and
            // create their own MenuInfo objects; the entry's Items and the mapped view models do
            // not share instances.
            main.FirstOrDefault(T => T.Tag.ToString() == "doubleLang").Items
                = dbmenuitem.ToList();

            // The mapped items go to the end of the shared list that GetMainMenuPersonal built.
            StaticService.StaticService.Current.CurrentMenus.AddRange(
                dbmenuitem.Select(t => MenuInfoMapper.MapEntityToVModel(t)).ToList()
                );
        } 
        /// <summary>
        /// 获取语种按钮菜单数据
        /// </summary>
        /// <param name="isTarget">false为源语种</param>
        public List<MenuInfo> GetFlagMenuInfo(bool isTarget = false) {
            // The result holds at most one top item, with the user's languages hung under it as
            // Items.
            List<MenuInfo> menus = new List<MenuInfo>();
            //清空
            StaticService.StaticService.Current.CurrentMenus = new List<MenuInfoVModel>();
            //翻牌内数据
            var flags = GetFlagInfos(StaticService.StaticService.Current.CurrentUser.UserName);

            // A user with no saved languages gets an empty menu.
            if (flags == null) {
                // CurrentMenus has already been cleared at this point, so an empty result also
                // leaves the shared menu list empty.
                return menus;
            }

            // topFlag is null if no entry is flagged as source.
            var topFlag = flags.FirstOrDefault(T => T.IsSourceLang);

            //翻牌右键数据
            if (isTarget) {
                // With isTarget the target-language entry replaces the source one as the top item.
                topFlag = flags.FirstOrDefault(T => T.IsTargetLang);
            }

            // The top item reads topFlag directly, so the stored languages need one marked as
            // source, or as target when isTarget is set.
            var menuitemtop = new MenuInfo {
                Header = topFlag.LangCode,
                ImgUrl = topFlag.ImageUrl,
                Name = topFlag.Name,
                IsChecked = false,
                IsTop = true
            };

            // Example: flags en (source) and zh (target) with isTarget true give a top item headed
            // "zh" whose Items are en unchecked and zh checked, because each item's check compares
            // its LangCode with the top item's Header.
            menus.Add(menuitemtop);

            //常用语言列表框数据
            menuitemtop.Items = flags.Select(T => new MenuInfo {
                Header = T.LangCode,
                ImgUrl = T.ImageUrl,
                Name = T.Name,
                IsTop = false,
                IsChecked = T.LangCode == menuitemtop.Header
            }).ToList();

            return menus;
        }

        public List<string> GetDoubleLangTitile() {
            return new List<string>();
        }
        /// <summary>
        /// Builds the fifteen top-level entries of the personal edition; each carries only a Tag
        /// and an image path, with no Header.
        /// </summary>
        private List<MenuInfo> GetMainMenuPersonal() {
            var sourceLang = new MenuInfo() {
                Tag = "sourceLang",
                ImgUrl = $"/Client.Common;component/Images/Old/2.png",
            };
            var targetLang = new MenuInfo() {
                Tag = "targetLang",
                ImgUrl = $"pack://application:,,,/Client.Common;component/Images/Old/2.png",
            };
            var setlang = new MenuInfo() {
                Tag = "setLang",
                ImgUrl = $"pack://application:,,,/Client.Common;component/Images/Old/3.png",
            };
            var doubleLang = new MenuInfo() {
                Tag = "doubleLang",
                ImgUrl = $"pack://application:,,,/Client.Common;component/Images/Old/4.png",
            };
            var memory = new MenuInfo() {
                Tag = "memory",
                ImgUrl = $"pack://application:,,,/Client.Common;component/Images/Old/1.png",
            };
            var myfile = new MenuInfo() {
                Tag = "myFile",
                ImgUrl = $"pack://application:,,,/Client.Common;component/Images/Old/1.png",
            };
            var openpretrans = new MenuInfo() {
                Tag = "openPreTrans",
                ImgUrl = $"pack://application:,,,/Client.Common;component/Images/Old/1.png",
            };
            var opentransed = new MenuInfo() {
                Tag = "openTransed",
                ImgUrl = $"pack://application:,,,/Client.Common;component/Images/Old/1.png",
            };
            var buy = new MenuInfo() {
                Tag = "buy",
                ImgUrl = $"pack://application:,,,/Client.Common;component/Images/Old/1.png",
            };
            var setting = new MenuInfo() {
                Tag = "setting",
                ImgUrl = $"pack://application:,,,/Client.Common;component/Images/Old/1.png",
            };
            var gotoweb = new MenuInfo() {
                Tag = "gotoweb",
                ImgUrl = $"pack://application:,,,/Client.Common;component/Images/Old/1.png",
            };
            var help = new MenuInfo() {
                Tag = "help",
                ImgUrl = $"pack://application:,,,/Client.Common;component/Images/Old/1.png",
            };
            var version = new MenuInfo() {
                Tag = "version",
                ImgUrl = $"pack://application:,,,/Client.Common;component/Images/Old/1.png",
            };
            var hide = new MenuInfo() {
                Tag = "hide",
                ImgUrl = $"pack://application:,,,/Client.Common;component/Images/Old/1.png",
            };
            var exit = new MenuInfo() {
                Tag = "exit",
                ImgUrl = $"pack://application:,,,/Client.Common;component/Images/Old/1.png",
            };
            // Display order is set here, not by the order of declaration above: myFile comes
            // first, then sourceLang, setLang and targetLang.
            var main = new List<MenuInfo>() {
                 myfile,sourceLang,setlang,targetLang,memory,doubleLang, openpretrans, opentransed, buy, setting, gotoweb, help, version, hide, exit
            };
            // Replaces the shared CurrentMenus and discards any earlier menus, before
            // SetDoubleLangMenu appends its sub-items.
            StaticService.StaticService.Current.CurrentMenus = main.Select(t => MenuInfoMapper.MapEntityToVModel(t)).ToList();
            return main;
        }
        /// <summary>
        /// Top-level menu for the other edition: six entries, each with Tag, Header and image path;
        /// the "set" entry is the one SetSetMenu fills.
        /// </summary>
        private List<MenuInfo> GetMainMenuCom() {
            var langsetting = new MenuInfo() {
                Tag = "langsetting",
                Header = "常用语言设置",
                ImgUrl = "/Client.Common;component/Images/Menu/langsetting.png"
            };
            var mymemory = new MenuInfo() {
                Tag = "mymemory",
                Header = "我的记忆库",
                ImgUrl = "/Client.Common;component/Images/Menu/mymemory.png"
            };
            var historyfile = new MenuInfo() {
                Tag = "historyfile",
                Header = "历史文件",
                ImgUrl = "/Client.Common;component/Images/Menu/historyfile.png"
            };
            var set = new MenuInfo() {
                Tag = "set",
                Header = "设置",
                ImgUrl = "/Client.Common;component/Images/Menu/set.png"
            };
            var help = new MenuInfo() {
                Tag = "help",
                Header = "使用帮助",
                ImgUrl = "/Client.Common;component/Images/Menu/help.png"
            };
            var exit = new MenuInfo() {
                Tag = "exit",
                Header = "退出",
                ImgUrl = "/Client.Common;component/Images/Menu/exit.png"
            };
            var main = new List<MenuInfo>() {
                 langsetting, mymemory, historyfile, set, help, exit
            };
            // As in GetMainMenuPersonal, the shared CurrentMenus is replaced here and later
            // extended by SetSetMenu.
            StaticService.StaticService.Current.CurrentMenus = main.Select(t => MenuInfoMapper.MapEntityToVModel(t)).ToList();
            return main;
        }

        /// <summary>
        /// 获取主菜单：个人版带双语子菜单，集合版带设置子菜单
        /// </summary>
        public List<MenuInfo> GetMainMenu(bool isPersonal) {
            // Each builder runs before its sub-menu setter because the builder resets
            // CurrentMenus, while the setter looks up an entry in the returned list and appends to
            // CurrentMenus.
            if (isPersonal) {
                var personal = GetMainMenuPersonal();
                SetDoubleLangMenu(personal);
                return personal;
            }
            var com = GetMainMenuCom();
            SetSetMenu(com);
            return com;
        }

        #endregion

        #region 文件
        /// <summary>
        /// Builds header data for a history-file page, with a fixed top title and the model's Name
        /// as the second line; model must not be null.
        /// </summary>
        public  MemoryFileInfo GetCommonFileInfo(FileInfoVModel model) {
         
            var info = new MemoryFileInfo();
            info.TopTitle = "历史文件";
            info.SecondTitle = model.Name;
            return info;
        }
        #endregion

        #region 通用记忆库
        /// <summary>
        /// Same shape as GetCommonFileInfo, with the memory-library top title and the menu model's
        /// Name.
        /// </summary>
        public  MemoryFileInfo GetCommonMemoryInfo(ExtendMenuInfoVModel model) {

            var info = new MemoryFileInfo();
            info.TopTitle = "我的记忆库";
            info.SecondTitle = model.Name;
            return info;
        }
        #endregion


 
    }
    /// <summary>
    /// 界面展示实体
    /// </summary>
    public class MFModel : ModelBase {
        /// <summary>
        /// Every notifying setter below stores the value first and then raises a change
        /// notification through ModelBase, so bound views read the new value.
        /// </summary>
        private Guid _id;
        /// <summary>
        /// 内码
        /// </summary>
        public Guid Id {
            get { return _id; }
            set { _id = value; RaisePropertyChanged("Id"); }
        }
        private string _info;
        /// <summary>
        /// 备注
        /// </summary>
        public string Info {
            get { return _info; }
            set { _info = value; RaisePropertyChanged("Info"); }
        }
        private string _Code;
        /// <summary>
        /// 源编码
        /// </summary>
        public string Code {
            get { return _Code; }
            set { _Code = value; RaisePropertyChanged("Code"); }
        }
        private string _LeftName;
        /// <summary>
        /// 双语对照编辑左边展示的名称
        /// </summary>
        public string LeftName {
            get { return _LeftName; }
            set { _LeftName = value; RaisePropertyChanged("LeftName"); }
        }
        private string _RightName;
        /// <summary>
        /// 双语对照编辑右边展示的名称
        /// </summary>
        public string RightName {
            get { return _RightName; }
            set { _RightName = value; RaisePropertyChanged("RightName"); }
        }
        private string _Name;
        /// <summary>
        /// 源名称
        /// </summary>
        public string Name {
            get { return _Name; }
            set { _Name = value; RaisePropertyChanged("Name"); }
        }
        private int _index;
        /// <summary>
        /// 排序号
        /// </summary>
        public int Index {
            get { return _index; }
            set { _index = value; RaisePropertyChanged("Index"); }
        }
        private string _source;
        /// <summary>
        /// 源语言
        /// </summary>
        public string Source {
            get { return _source; }
            set { _source = value; RaisePropertyChanged("Source"); }
        }
        private string _target;
        /// <summary>
        /// 目标语言
        /// </summary>
        public string Target {
            get { return _target; }
            set { _target = value; RaisePropertyChanged("Target"); }
        }
        private string _time;
        /// <summary>
        /// 时间
        /// </summary>
        public string Time {
            get { return _time; }
            set { _time = value; RaisePropertyChanged("Time"); }
        }
        private string _sourceFlag;
        /// <summary>
        /// 源语言
        /// </summary>
        public string SourceFlag {
            get { return _sourceFlag; }
            set { _sourceFlag = value; RaisePropertyChanged("SourceFlag"); }
        }
        private string _targetFlag;
        /// <summary>
        /// 目标语言
        /// </summary>
        public string TargetFlag {
            get { return _targetFlag; }
            set { _targetFlag = value; RaisePropertyChanged("TargetFlag"); }
        }
        private bool _isodd;
        /// <summary>
        /// 为双数项
        /// </summary>
        public bool IsOdd {
            get { return _isodd; }
            set { _isodd = value; RaisePropertyChanged("IsOdd"); }
        }
        private bool _IsChecked;
        /// <summary>
        /// 是否选中
        /// </summary>
        public bool IsChecked {
            get { return _IsChecked; }
            set { _IsChecked = value; RaisePropertyChanged("IsChecked"); }
        }
        private bool _LocationLine;
        /// <summary>
        /// 是否在界面上定位（Ctrl+L）
        /// </summary>
        public bool LocationLine {
            get { return _LocationLine; }
            set { _LocationLine = value; RaisePropertyChanged("LocationLine"); }
        }
        /// <summary>
        /// 子项
        /// </summary>
        public List<MFModel> Items { get; set; }
        private string _target2;
        /// <summary>
        /// 辅助列
        /// </summary>
        public string Target2 {
            get { return _target2; }
            set { _target2 = value; RaisePropertyChanged("Target2"); }
        }
        private bool _IsLeftModify;
        /// <summary>
        /// 对照编辑器中左边内容是否修改过
        /// </summary>
        public bool IsLeftModify {
            get { return _IsLeftModify; }
            set { _IsLeftModify = value; RaisePropertyChanged(""); }
        }
        private bool _IsRightModify;
        /// <summary>
        /// 对照编辑器中右边容是否修改过
        /// </summary>
        public bool IsRightModify {
            get { return _IsRightModify; }
            set { _IsRightModify = value; RaisePropertyChanged(""); }
        }
        private bool _IsLeftShowEdit;
        /// <summary>
        /// 对照编辑器中左边是否展示编辑框模式
        /// </summary>
        public bool IsLeftShowEdit {
            get { return _IsLeftShowEdit; }
            set { _IsLeftShowEdit = value; RaisePropertyChanged("IsLeftShowEdit"); }
        }
        /// <summary>
        /// Starts true while IsLeftShowEdit starts false, so a fresh row begins in display mode on
        /// the left.
        /// </summary>
        private bool _IsLeftShowDisplay = true;
        /// <summary>
        /// 对照编辑器中左边是否展示展示框模式
        /// </summary>
        public bool IsLeftShowDisplay {
            get { return _IsLeftShowDisplay; }
            set { _IsLeftShowDisplay = value; RaisePropertyChanged("IsLeftShowDisplay"); }
        }
        private bool _IsLeftCenter;
        /// <summary>
        /// 对照编辑器中左边是否当前项
        /// </summary>
        public bool IsLeftCenter {
            get { return _IsLeftCenter; }
            set {
                // Also announces IsCenter, because the IsCenter getter is computed from this
                // value.
                _IsLeftCenter = value;
                RaisePropertyChanged("IsLeftCenter");
                RaisePropertyChanged("IsCenter");
            }
        }
        private bool _IsRightShowEdit;
        /// <summary>
        /// 对照编辑器中右边是否展示编辑框模式
        /// </summary>
        public bool IsRightShowEdit {
            get { return _IsRightShowEdit; }
            set { _IsRightShowEdit = value; RaisePropertyChanged("IsRightShowEdit"); }
        }
        private bool _IsRightShowDisplay = true;
        /// <summary>
        /// 对照编辑器中右边是否展示展示模式
        /// </summary>
        public bool IsRightShowDisplay {
            get { return _IsRightShowDisplay; }
            set { _IsRightShowDisplay = value; RaisePropertyChanged("IsRightShowDisplay"); }
        }
        private bool _IsRightCenter;
        /// <summary>
        /// 对照编辑器中右边是否当前项
        /// </summary>
        public bool IsRightCenter {
            get { return _IsRightCenter; }
            set {
                // Mirrors IsLeftCenter: IsCenter is re-announced after the right-side value
                // changes.
                _IsRightCenter = value;
                RaisePropertyChanged("IsRightCenter");
                RaisePropertyChanged("IsCenter");
            }
        }
        private bool _IsCenter;
        /// <summary>
        /// 是否是当前项
        /// </summary>
        public bool IsCenter {
            get {
                // Recomputed on every read as IsLeftCenter && IsRightCenter, so a value given to
                // the setter lasts only until the next get. For example, left true and right false
                // reads back false even after IsCenter = true.
                return _IsCenter = IsLeftCenter && IsRightCenter;
            }
            set {
                _IsCenter = value;
                RaisePropertyChanged("IsCenter");
            }
        }
        private object _Tag;
        /// <summary>
        /// Tag
        /// </summary>
        public object Tag {
            get { return _Tag; }
            set { _Tag = value; RaisePropertyChanged("Tag"); }
        }
        private int _rangeCount;
        /// <summary>
        /// 交集个数
        /// </summary>
        public int RangeCount {
            get { return _rangeCount; }
            set { _rangeCount = value; RaisePropertyChanged("RangeCount"); }
        }
    }
    /// <summary>
    /// 翻牌列表展示数据
    /// </summary>
   
    public class MemoryFileInfo : ViewModelBase {
        /// <summary>
        /// The counts on this model are held as text rather than as numbers.
        /// </summary>
        private string _remainWordsCount;
        /// <summary>
        /// 剩余词数
        /// </summary>
        public string RemainWordsCount {
            get { return _remainWordsCount; }
            set { _remainWordsCount = value; RaisePropertyChanged("RemainWordsCount"); }
        }

        private string _topTitle;
        /// <summary>
        /// 顶部标题面名称
        /// </summary>
        public string TopTitle {
            get { return _topTitle; }
            set { _topTitle = value; RaisePropertyChanged("TopTitle"); }
        }
        private string _SecondTitle;
        /// <summary>
        /// 第二行标题面名称
        /// </summary>
        public string SecondTitle {
            get { return _SecondTitle; }
            set { _SecondTitle = value; RaisePropertyChanged("SecondTitle"); }
        }
        private string _currentListCount;
        /// <summary>
        /// 当前词条条数
        /// </summary>
        public string CurrentListCount {
            get { return _currentListCount; }
            set { _currentListCount = value; RaisePropertyChanged("CurrentListCount"); }
        }
        private string _keyword;
        /// <summary>
        /// 缓存提示词
        /// </summary>
        public string KeyWord {
            get { return _keyword; }
            set { _keyword = value; RaisePropertyChanged("KeyWord"); }
        }
        /// <summary>
        /// Defaults to "Memory" until a caller assigns another page type.
        /// </summary>
        private string _pageType = "Memory";
        /// <summary>
        /// 界面显示类型，是记忆库类型，还是文件类型
        /// </summary>
        public string PageType {
            get { return _pageType; }
            set { _pageType = value; RaisePropertyChanged("PageType"); }
        }
    }
}
