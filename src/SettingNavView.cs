/*
 * Drives the settings navigation strip, where four picture buttons each name a page in TagPage:
 * WelcomeView, ServiceSettingView, DbSettingView and BranchSettingView. A click first runs the
 * current page's validator through the presenter, and only when it passes are CurrentView, the
 * button styles and the branch-image flag updated. Each button's SelectedItemEvent then shows the
 * page, but only when it matches CurrentView, so a failed validation leaves the current page on
 * screen. SetSelectPage also keeps IsFirst and IsEnd, treating WelcomeView as the first page and
 * BranchSettingView as the last.
 */
using System;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Quanerel.O2O.Core;
using Quanerel.MSG.Assistant.UI;
using Quanerel.MSG.Assistant.WinForm.UI.Controls.ButtonEx;
using Quanerel.MSG.Assistant.WinForm.UI.Controls.FormEx;
using Quanerel.MSG.Assistant.Constants;

namespace Quanerel.MSG.Assistant
{
    [SmartPart]
    public partial class SettingNavView : UserControl, ISettingNavView
    {
        /// <summary>
        /// Set by the container through [CreateNew] after construction; the setter links the
        /// presenter back to this view, which is why the first presenter call waits for Load.
        /// </summary>
        private SettingNavViewPresenter _presenter;
        [CreateNew]
        public SettingNavViewPresenter Presenter
        {
            get { return _presenter; }
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        public SettingNavView()
        {
            // InitializeComponent creates and adds the four buttons, and InitButtonEvent walks
            // Controls, so it has to run after this call.
            InitializeComponent();

            //默认激活首页
            this.popPictureButton1.IsActived = true;

            //初始化按钮事件
            InitButtonEvent();

            this.Load += new EventHandler(SettingNavView_Load);
        }

        private void SettingNavView_Load(object sender, EventArgs e)
        {
            Presenter.SetUpAndDownPage();
        }
        /// <summary>
        /// 初始化时，绑定每个PopPictureButton控件的Click事件
        /// </summary>
        private void InitButtonEvent()
        {
            // Only direct children are checked; the designer adds every button directly to this
            // control.
            foreach (Control control in this.Controls)
            {
                PopPictureButton ppButton = control as PopPictureButton;
                if (ppButton != null)
                {
                    ppButton.SelectedItemEvent += new EventHandler<Quanerel.O2O.Core.EventArgs<String>>(OnSelectedItemEvent);
                }
            }
        }
        /// <summary>
        /// Production type "8" points the third button and entry 3 of the shared
        /// ViewCollectionCommon.Views at "DbSettingView_LY"; any other value, null included,
        /// restores "DbSettingView", so the button and the list always name the same page.
        /// </summary>
        public void InitButtonByType(String productionType)
        {
            if (productionType == "8")
            {
                this.popPictureButton3.TagPage = "DbSettingView_LY";
                ViewCollectionCommon.Views[3] = "DbSettingView_LY";
            }
            else
            {
                this.popPictureButton3.TagPage = "DbSettingView";
                ViewCollectionCommon.Views[3] = "DbSettingView";
            }
        }

        /// <summary>
        /// 当具体的PopPictureButton的SelectedItemEvent事件被触发时引发.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnSelectedItemEvent(object sender, Quanerel.O2O.Core.EventArgs<String> e)
        {
            // OnSelectedItem (Click, raised first) sets CurrentView only when the page passed its
            // validator; otherwise the page stays and its message is not shown a second time.
            if (CurrentView != e.Data) return;
            // Presenter.View is this control, set by the Presenter setter, so this stores the page
            // into this view's own CurrentView before the presenter shows it.
            Presenter.View.CurrentView = e.Data;
            Presenter.ShowView(e.Data);
        }


        /// <summary>
        /// 当按钮被点击时,尝试进行自定义验证(子级对父级的验证).
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnSelectedItem(object sender, EventArgs e)
        {
            // When validation fails nothing changes: CurrentView, the button styles and the image
            // stay as they were.
            if (Validate())
            {
                PopPictureButton ppButton = sender as PopPictureButton;
                CurrentView = ppButton.TagPage;
                SetSelectPage(ppButton.TagPage);
                // BranchSettingView is the page SetSelectPage marks as the end, and only it gets
                // SetImag(true).
                if (ppButton.TagPage == "BranchSettingView")
                {
                    Presenter.SetImag(true);
                }
                else
                {
                    Presenter.SetImag(false);
                }
            }
        }

        #region ISettingNavView Members
        private String _CurrentView;
        private String _UpView;
        private String _DownView;
        /// <summary>
        /// 当前视图页VirtualName
        /// </summary>
        public String CurrentView { get { return _CurrentView; } set { _CurrentView = value; } }
        /// <summary>
        /// 上一页VirtualName
        /// </summary>
        public String UpView { get { return _UpView; } set { _UpView = value; } }
        /// <summary>
        /// 下一页VirtualName
        /// </summary>
        public String DownView { get { return _DownView; } set { _DownView = value; } }

        /// <summary>
        /// 验证当前页面(前页面数据或格式是否符合跳转页面的要求,由具体页面的Presenter实现ISettingViewValidator).
        /// </summary>
        /// <returns>验证正确返回true,否则返回false</returns>
        public bool Validate()
        {
            if (Presenter.GetValidator().Validate())
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 设置选中后的样式.
        /// </summary>
        /// <param name="viewId">选中后页面名</param>
        public void SetSelectPage(String viewId)
        {
            // Without child controls no styling or up/down update happens, but IsFirst and IsEnd
            // are still set below.
            if (this.HasChildren)
            {
                System.Collections.IEnumerator iterator = this.Controls.GetEnumerator();
                while (iterator.MoveNext())
                {
                    if (iterator.Current is PopPictureButton)
                    {
                        // Each button goes to the presenter together with the chosen page name so
                        // it can be styled as selected or not.
                        Presenter.ApplySelectedPage(iterator.Current, viewId);
                    }
                }
                // A null page name still restyles the buttons but skips recomputing UpView and
                // DownView.
                if (viewId != null) Presenter.SetUpAndDownPage();
            }
            // Example: "WelcomeView" gives IsFirst true and IsEnd false, while "DbSettingView"
            // gives both false.
            if (viewId == "BranchSettingView")
            {
                IsFirst = false;
                IsEnd = true;
            }
            else if (viewId == "WelcomeView")
            {
                IsFirst = true;
                IsEnd = false;
            }
            else
            {
                IsFirst = false;
                IsEnd = false;
            }
        }
        private bool _IsFirst;
        private bool _IsEnd;
        /// <summary>
        /// Private setters, so only SetSelectPage changes these flags.
        /// </summary>
        public bool IsFirst { get { return _IsFirst; } private set { _IsFirst = value; } }
        public bool IsEnd { get { return _IsEnd; } private set { _IsEnd = value; } }
        #endregion

    }
}
