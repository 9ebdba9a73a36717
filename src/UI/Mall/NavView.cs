/*
 * Mall navigation bar with two picture buttons, each with a TagPage naming the page it opens. On
 * load it shows the first button's page through the presenter. A click makes the clicked button
 * the only active one and passes the event's page name to ShowView. Both buttons share one Paint
 * handler that writes their Text over the image.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;
using Microsoft.Practices.ObjectBuilder;
using Quanerel.MSG.Assistant.UI.Mall.Presenters;

namespace Quanerel.MSG.Assistant.UI.Mall
{
    /// <summary>
    /// 商城版导航：订单列表、系统设置
    /// </summary>
    [SmartPart]
    public partial class NavView : UserControl, Interfaces.INavView
    {
        private NavViewPresenter _presenter;

        [CreateNew]
        public NavViewPresenter Presenter
        {
            get { return _presenter; }
            set
            {
                // The injected presenter receives this view as soon as it is assigned, before
                // OnLoad calls it.
                _presenter = value;
                _presenter.View = this;
            }
        }

        public NavView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 默认显示订单列表
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Presenter.ShowView(popPictureButton1.TagPage);
        }

        /// <summary>
        /// 激活被点击的按钮并显示对应页面
        /// </summary>
        private void OnSelectedItemEvent(object sender, Quanerel.O2O.Core.EventArgs<String> e)
        {
            // Comparing against sender leaves exactly one button active, whichever one raised the
            // event.
            popPictureButton1.IsActived = sender == popPictureButton1;
            popPictureButton2.IsActived = sender == popPictureButton2;
            Presenter.ShowView(e.Data);
        }

        /// <summary>
        /// 在按钮图片上写出按钮名称
        /// </summary>
        private void OnPaintButtonText(object sender, PaintEventArgs e)
        {
            PopPictureButton ppButton = (PopPictureButton)sender;
            // Uses the bar's own Font and ForeColor and the button's whole ClientRectangle, so the
            // text is centred over the entire image.
            TextRenderer.DrawText(e.Graphics, ppButton.Text, Font, ppButton.ClientRectangle, ForeColor,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
