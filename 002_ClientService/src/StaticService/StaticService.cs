/*
 * Keeps the logged-in user, their config and their menus on one shared instance, Current. The
 * static setters only write through to it, so any code that reads Current sees the latest values.
 */
using Client.Common.Config;
using Client.EntityModels.Login;
using Client.VModels.Local;
using System.Collections.Generic;

namespace Client.Service.StaticService {
    /// <summary>
    /// 当前登录用户、个人配置与菜单
    /// </summary>
    public class StaticService {
        public static StaticService Current { get; } = new StaticService();

        public UserInfo CurrentUser { get; set; }

        public UserConfig CurrentConfig { get; set; }

        /// <summary>
        /// 当前菜单及子菜单项
        /// </summary>
        public List<MenuInfoVModel> CurrentMenus { get; set; }

        /// <summary>
        /// Replaces the user outright, and passing null clears it.
        /// </summary>
        public static void SetUserInfo(UserInfo info) {
            Current.CurrentUser = info;
        }

        public static void SetUserConfig(UserConfig config) {
            Current.CurrentConfig = config;
        }
    }
}
