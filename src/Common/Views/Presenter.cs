using Microsoft.Practices.CompositeUI;

namespace Quanerel.MSG.Common.Views
{
    /// <summary>
    /// 视图的Presenter基类
    /// </summary>
    public abstract class Presenter<TView>
    {
        public TView View { get; set; }

        [ServiceDependency]
        public WorkItem WorkItem { get; set; }

        /// <summary>
        /// 取得以viewId注册的SmartPart(不显示；由重写者显示)
        /// </summary>
        protected virtual T ShowViewInWorkspace<T>(string viewId, string workspaceName)
        {
            return WorkItem.SmartParts.Get<T>(viewId);
        }
    }
}
