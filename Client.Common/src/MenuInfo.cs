/*
 * Menu entity that forms a tree through Items. MenuInfoMapper copies only its flat fields to
 * MenuInfoVModel, and leaves out IsTop and Items.
 */
using System.Collections.Generic;

namespace Client.EntityModels.Menu
{
    /// <summary>
    /// 菜单项
    /// </summary>
    public class MenuInfo
    {
        public string Header { get; set; }
        public string ImgUrl { get; set; }
        public object Tag { get; set; }
        public string Name { get; set; }
        public bool IsChecked { get; set; }
        /// <summary>
        /// 是否顶部项
        /// </summary>
        public bool IsTop { get; set; }
        /// <summary>
        /// 子菜单
        /// </summary>
        public List<MenuInfo> Items { get; set; }
    }
}
