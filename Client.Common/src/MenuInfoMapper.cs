/*
 * Copies a menu entity's display fields into a new bindable menu item.
 */
using Client.EntityModels.Menu;
using Client.VModels.Local;

namespace Client.Mapper
{
    /// <summary>
    /// 菜单实体与界面模型的转换
    /// </summary>
    public static class MenuInfoMapper
    {
        public static MenuInfoVModel MapEntityToVModel(MenuInfo entity)
        {
            // IsTop and Items are not carried over, so child items must be mapped separately. Tag
            // keeps the same object reference.
            return new MenuInfoVModel
            {
                Header = entity.Header,
                ImgUrl = entity.ImgUrl,
                Tag = entity.Tag,
                Name = entity.Name,
                IsChecked = entity.IsChecked,
            };
        }
    }
}
