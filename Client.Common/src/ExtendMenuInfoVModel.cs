/*
 * Bindable view model whose only data is Name.
 */
using Client.Common.ViewModel;

namespace Client.VModels.Local
{
    /// <summary>
    /// 扩展菜单项（记忆库）界面模型
    /// </summary>
    public class ExtendMenuInfoVModel : ViewModelBase
    {
        private string _Name;
        /// <summary>
        /// 名称
        /// </summary>
        public string Name
        {
            get { return _Name; }
            // Notifies on every assignment, even when the value is unchanged.
            set { _Name = value; RaisePropertyChanged("Name"); }
        }
    }
}
