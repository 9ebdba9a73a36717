/*
 * Drives the left navigation of the settings wizard. It keeps an id-to-view-name map, shows a page
 * in RightWorkspace only when the page currently active there passes validation, and works out the
 * previous and next pages around View.CurrentView. It also marks the matching navigation button as
 * active and switches the finish button on the BottomView smart part.
 */
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;

using Quanerel.MSG.Assistant.Constants;

using Quanerel.MSG.Common.Views;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI;
using Quanerel.MSG.Common.Utils;

namespace Quanerel.MSG.Assistant
{
    public class SettingNavViewPresenter : Presenter<ISettingNavView>
    {
        private Dictionary<int, string> _Views = null;

        public SettingNavViewPresenter()
        {
            _Views = ViewCollectionCommon.Views;
        }

        public Dictionary<int, string> Views
        {
            get { return _Views; }
        }

        /// <summary>
        /// 显示下一步页面
        /// </summary>
        /// <param name="viewId"></param>
        public void ShowView(string viewId)
        {
            ShowViewInWorkspace<Control>(viewId, "RightWorkspace");
        }
        /// <summary>
        /// 重写ShowViewInWorkspace：通过视图校验
        /// </summary>
        /// <typeparam name="TView"></typeparam>
        /// <param name="viewId"></param>
        /// <param name="workspaceName"></param>
        /// <returns></returns>
        protected override TView ShowViewInWorkspace<TView>(string viewId, string workspaceName)
        {
            // The view comes from the base implementation; it is then shown in the named workspace
            // only when the active smart part validates.
            TView view = base.ShowViewInWorkspace<TView>(viewId, workspaceName);
            // Validation always looks at RightWorkspace, whatever workspaceName is passed in.
            if (GetValidator().Validate())
                base.WorkItem.Workspaces[workspaceName].Show(view);
            return view;
        }
        /// <summary>
        /// 校验试图
        /// </summary>
        /// <returns></returns>
        public IValidator GetValidator()
        {
           // The cast throws if the active smart part does not implement IValidator; when nothing
           // is active, a validator that always passes is used instead.
           IValidator validator = (IValidator)base.WorkItem.Workspaces["RightWorkspace"].ActiveSmartPart;
           if (validator == null)
               validator = new EmptyValidator();
            return validator;
        }

        /// <summary>
        /// 切换按钮图片样式
        /// </summary>
        public void ApplySelectedPage(object sender, string view)
        {
            // The sender must be a PopPictureButton or the cast throws; a button is active exactly
            // when its TagPage equals the given view name.
            var popPictureButton = (PopPictureButton)sender;
            if (popPictureButton.TagPage.Equals(view))
            {
                popPictureButton.IsActived = true;

            }
            else
            {
                popPictureButton.IsActived = false;
            }       
        }
        /// <summary>
        /// 设置上页,下页的链接，并判断当前页
        /// </summary>
        public void SetUpAndDownPage()
        {
            var currentIndex = 0;
            // Falls back to "WelcomeView" when no page has been set yet.
            if (View.CurrentView == null)
            {
                View.CurrentView = "WelcomeView";
            }
            foreach (var view in Views)
            {
                if (view.Value.Equals(View.CurrentView))
                {
                    // If no entry matches, currentIndex stays 0.
                    currentIndex = view.Key;
                    break;
                }
            }
            // UpView is set only when currentIndex is 2 or more; for example, key 3 gives
            // Views[2]. Otherwise UpView keeps its previous value.
            if ((currentIndex - 1) > 0)
                View.UpView = Views[currentIndex - 1];
            // The test is currentIndex + 1 <= Count; for example, with 5 entries and key 3,
            // DownView becomes Views[4]. The indexer throws if that key is not in the map.
            if (!((Views.Count - ((currentIndex + 1))) < 0))
                View.DownView = Views[currentIndex + 1];

        }
        /// <summary>
        /// 设置完成按钮是否可用
        /// </summary>
        /// <param name="enabled">true可用false不可用</param>
        public void SetImag(bool enabled)
        {
            // Uses the BottomView smart part that SysWorkItem registers under this name.
            var view = WorkItem.SmartParts.Get<IBottomView>("BottomView");
            view.SetFinashBtn(enabled);
        }

        /// <summary>
        /// 判断校验
        /// </summary>
        private class EmptyValidator : IValidator
        {
            /// <summary>
            /// Always passes, so navigation is never blocked when there is no active smart part.
            /// </summary>
            public bool Validate()
            {
                return true;
            }
        }

    }
}
