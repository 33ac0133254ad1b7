/*
 * Models for switching screens: the empty UIModel base supplies change notification, and each
 * subclass carries one value for its screen.
 */
using Client.Common.Base;
using Core.Model;

namespace Client.EntityModels
{
    /// <summary>
    /// UI切换数据类
    /// </summary>
    public class UIModel : ModelBase
    {
    }

    /// <summary>
    /// 翻译进度界面
    /// </summary>
    public class UIPercentModel : UIModel
    {
        /// <summary>
        /// Percent is text, so the caller must format the number.
        /// </summary>
        private string _Percent;
        /// <summary>
        /// 百分比
        /// </summary>
        public string Percent
        {
            get { return _Percent; }
            set { _Percent = value; RaisePropertyChanged("Percent"); }
        }
    }

    /// <summary>
    /// 登录后的主菜单界面
    /// </summary>
    public class UILogedMenuModel : UIModel
    {
        /// <summary>
        /// Defaults to Word (value 0) until it is set.
        /// </summary>
        private FileType _FileType;
        /// <summary>
        /// 刚翻译完成的文件类型
        /// </summary>
        public FileType FileType
        {
            get { return _FileType; }
            set { _FileType = value; RaisePropertyChanged("FileType"); }
        }
    }
}
