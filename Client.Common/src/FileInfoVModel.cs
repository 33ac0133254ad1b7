/*
 * Bindable view model carrying a single file name.
 */
using Client.Common.ViewModel;

namespace Client.VModels.Local
{
    /// <summary>
    /// 历史文件界面模型
    /// </summary>
    public class FileInfoVModel : ViewModelBase
    {
        private string _Name;
        /// <summary>
        /// 文件名
        /// </summary>
        public string Name
        {
            get { return _Name; }
            // Raises PropertyChanged on every set, including when the name is unchanged.
            set { _Name = value; RaisePropertyChanged("Name"); }
        }
    }
}
