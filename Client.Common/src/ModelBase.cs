/*
 * Change-notification base shared by the ViewModelBase and UIModel subclasses.
 */
using System.ComponentModel;

namespace Client.Common.Base
{
    /// <summary>
    /// 实体基类，提供属性变更通知
    /// </summary>
    public class ModelBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// 通知界面属性已变更；名称为空表示全部属性
        /// </summary>
        protected void RaisePropertyChanged(string propertyName)
        {
            // With no subscribers the event is null, and nothing is raised.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
