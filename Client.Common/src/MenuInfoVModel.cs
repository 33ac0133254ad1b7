/*
 * Bindable menu item that mirrors MenuInfo's flat fields. Each setter stores the value and then
 * raises PropertyChanged with the property's name, even when the value is unchanged.
 */
using Client.Common.ViewModel;

namespace Client.VModels.Local
{
    /// <summary>
    /// 菜单项界面模型
    /// </summary>
    public class MenuInfoVModel : ViewModelBase
    {
        private string _Header;
        public string Header
        {
            get { return _Header; }
            // The names are string literals. Renaming a property without updating its literal
            // leaves bindings unaware of its changes.
            set { _Header = value; RaisePropertyChanged("Header"); }
        }
        private string _ImgUrl;
        public string ImgUrl
        {
            get { return _ImgUrl; }
            set { _ImgUrl = value; RaisePropertyChanged("ImgUrl"); }
        }
        private object _Tag;
        public object Tag
        {
            get { return _Tag; }
            // Tag holds an object reference, so it is shared with whatever code set it rather than
            // copied.
            set { _Tag = value; RaisePropertyChanged("Tag"); }
        }
        private string _Name;
        public string Name
        {
            get { return _Name; }
            set { _Name = value; RaisePropertyChanged("Name"); }
        }
        private bool _IsChecked;
        public bool IsChecked
        {
            get { return _IsChecked; }
            set { _IsChecked = value; RaisePropertyChanged("IsChecked"); }
        }
    }
}
