/*
 * xUnit tests of LocalService saving accounts, configs and language flags through STSHelper, and
 * building menus into StaticService. Reads go through a fresh LocalService to show that data comes
 * back from the files rather than from instance state.
 */
using Client.Common.Config;
using Client.Common.File;
using Client.EntityModels.Login;
using Client.EntityModels.Menu;
using Client.Service.LocalService;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;
using StaticService = Client.Service.StaticService.StaticService;

// The services share static state (current user, message receivers, data folder).
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Client.Tests
{
    public class LocalServiceTests
    {
        private readonly LocalService _service = new LocalService();

        public LocalServiceTests()
        {
            // xUnit creates a new instance for each test, so every test gets its own random
            // folder, which starts with no tables.
            STSHelper.DataFolder = Path.Combine(Path.GetTempPath(), "client-tests", Path.GetRandomFileName());
        }

        private static UserInfo Account(string name, bool remember)
        {
            return new UserInfo { UserName = name, IsRememberPw = remember };
        }

        [Fact]
        public void Accounts_AreFoundAgainAndTheNewestRememberedComesFirst()
        {
            Assert.True(_service.SaveAccount(Account("li", true)));
            Assert.Equal("li", StaticService.Current.CurrentUser.UserName);
            _service.SaveAccount(Account("wang", true));
            _service.SaveAccount(Account("zhao", false));

            Assert.False(new LocalService().GetAccount("zhao").IsRememberPw);
            Assert.Null(new LocalService().GetAccount("chen"));
            // zhao does not remember the password, so the newest remembered account is wang.
            Assert.Equal("wang", new LocalService().GetNewlyAccount().UserName);

            // Saving again replaces the row and makes it the newest.
            _service.SaveAccount(Account("li", true));
            // SetRow puts the rewritten row first.
            Assert.Equal("li", new LocalService().GetNewlyAccount().UserName);
        }

        [Fact]
        public void SaveAccount_SetsTheCurrentUserEvenWhenTheStoreCannotWrite()
        {
            // A data folder that is a file cannot be written to.
            STSHelper.DataFolder = Path.GetTempFileName();

            // GetTempFileName creates an empty file. Used as DataFolder, it makes CreateDirectory
            // fail, so the save reports false.
            Assert.False(_service.SaveAccount(Account("sun", true)));
            // The current user is expected to change even though nothing was stored.
            Assert.Equal("sun", StaticService.Current.CurrentUser.UserName);
        }

        [Fact]
        public void UserConfig_IsSavedAndBecomesCurrent()
        {
            var config = new UserConfig { UserName = "li", DoubleLangEnum = DoubleLangEnum.SourceBefore };
            Assert.True(_service.SaveUserConfig(config));

            // This must be the same instance, not a copy.
            Assert.Same(config, StaticService.Current.CurrentConfig);
            Assert.Equal(DoubleLangEnum.SourceBefore, new LocalService().GetUserConfig("li").DoubleLangEnum);
            Assert.Null(new LocalService().GetUserConfig("wang"));
        }

        private static List<FlagInfo> Flags()
        {
            return new List<FlagInfo>
            {
                new FlagInfo { LangCode = "ja" },
                new FlagInfo { LangCode = "zh", IsSourceLang = true },
                new FlagInfo { LangCode = "en", IsTargetLang = true },
            };
        }

        [Fact]
        public void FlagInfos_KeepTheirOrderPerUser()
        {
            Assert.True(_service.SaveFlagInfo("li", Flags()));

            // The list is stored as a single row, so its order survives: ja, zh, en.
            Assert.Equal(new[] { "ja", "zh", "en" }, new LocalService().GetFlagInfos("li").Select(f => f.LangCode));
            Assert.Null(new LocalService().GetFlagInfos("wang"));
        }

        [Fact]
        public void FlagMenu_PutsTheSourceOrTargetLanguageOnTopOfTheCommonLanguages()
        {
            _service.SaveAccount(Account("li", true));
            _service.SaveFlagInfo("li", Flags());

            // false checks the source menu, topped by zh (flagged IsSourceLang); true checks the
            // target menu, topped by en (flagged IsTargetLang).
            foreach (var (isTarget, top) in new[] { (false, "zh"), (true, "en") })
            {
                // Expects one top entry that holds all saved languages in order, with only the top
                // language checked.
                var menu = Assert.Single(_service.GetFlagMenuInfo(isTarget));
                Assert.Equal(top, menu.Header);
                Assert.True(menu.IsTop);
                Assert.Equal(new[] { "ja", "zh", "en" }, menu.Items.Select(i => i.Header));
                Assert.Equal(top, Assert.Single(menu.Items, i => i.IsChecked).Header);
            }

            // A user with no saved languages gets no language menu.
            _service.SaveAccount(Account("wang", true));
            // The flag menu follows the current user, now wang, who has no flag row.
            Assert.Empty(_service.GetFlagMenuInfo());
        }

        [Fact]
        public void MainMenu_OfEachEditionRegistersItsEntriesAndSubmenus()
        {
            var personal = _service.GetMainMenu(true);
            // The edition passed as true is expected to give 15 top entries, with doubleLang
            // having no children.
            Assert.Equal(15, personal.Count);
            Assert.Empty(personal.Single(m => (string)m.Tag == "doubleLang").Items);
            // CurrentMenus mirrors the tags of the returned entries, in order.
            Assert.Equal(personal.Select(m => m.Tag), StaticService.Current.CurrentMenus.Select(m => m.Tag));

            var com = _service.GetMainMenu(false);
            Assert.Equal(new[] { "translatereport", "changepw" }, com.Single(m => (string)m.Tag == "set").Items.Select(m => m.Tag));
            // The other edition lists its top entries first and then the children of the set
            // submenu; only the latest call's menus remain.
            Assert.Equal(new object[] { "langsetting", "mymemory", "historyfile", "set", "help", "exit", "translatereport", "changepw" },
                StaticService.Current.CurrentMenus.Select(m => m.Tag));
        }

        [Fact]
        public void MFModel_IsCenterOnlyWithBothSidesAndIsAnnouncedOnEither()
        {
            var model = new MFModel();
            var changed = new List<string>();
            model.PropertyChanged += (s, e) => changed.Add(e.PropertyName);

            model.IsLeftCenter = true;
            Assert.False(model.IsCenter);
            model.IsRightCenter = true;
            Assert.True(model.IsCenter);
            model.IsLeftCenter = false;
            Assert.False(model.IsCenter);
            // There is one IsCenter notice per set of either side, including the first, where
            // IsCenter stays false.
            Assert.Equal(3, changed.Count(n => n == "IsCenter"));
        }
    }
}
