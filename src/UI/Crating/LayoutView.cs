/*
 * Catering layout that, when loaded, asks its presenter whether the database connects and shows a
 * success or failure icon and message. ObjectBuilder injects the presenter through the CreateNew
 * property, whose setter gives the view back to the presenter; OnLoad relies on this injection
 * having happened first.
 */
using System;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Quanerel.MSG.Assistant.UI.Crating.Presenters;

namespace Quanerel.MSG.Assistant.UI.Crating
{
    /// <summary>
    /// 餐饮版布局：显示门店数据库的连接状态
    /// </summary>
    [SmartPart]
    public partial class LayoutView : UserControl
    {
        private LayoutViewPresenter _presenter;

        [CreateNew]
        public LayoutViewPresenter Presenter
        {
            get { return _presenter; }
            set
            {
                _presenter = value;
                _presenter.View = this;
            }
        }

        public LayoutView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 检测数据库连接并显示结果
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The connection test runs synchronously on the UI thread, so the view waits until it
            // finishes.
            bool dbcheck = Presenter.TestDbConnection();
            picDbState.Image = dbcheck ? Properties.Resources.ico_SUCCESS : Properties.Resources.ico_FAIL;
            lblDbState.Text = dbcheck ? "数据库连接正常" : "数据库连接失败，请检测您的数据库连接";
        }
    }
}

