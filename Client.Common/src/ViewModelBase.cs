using Client.Common.Base;

namespace Client.Common.ViewModel
{
    /// <summary>
    /// 视图模型基类
    /// </summary>
    public class ViewModelBase : ModelBase
    {
        public ViewModelBase()
        {
            InitAggs();
        }

        /// <summary>
        /// 注册消息接收，创建时调用
        /// </summary>
        public virtual void InitAggs()
        {
        }

        /// <summary>
        /// 视图加载后调用
        /// </summary>
        public virtual void LoadedAction()
        {
        }

        /// <summary>
        /// 视图卸载后调用
        /// </summary>
        public virtual void UnLoadedAction()
        {
        }
    }
}
