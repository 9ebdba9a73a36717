/*
 * A PictureBox used as a navigation button. DefaultImage, SelectedImage and IsActived together
 * decide which picture is shown. A click raises SelectedItemEvent carrying TagPage, so a listener
 * can tell which page was picked. Setting the image for the state that is not current only stores
 * it, and setting a null image never clears what is on screen.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Quanerel.O2O.Core;

namespace Quanerel.MSG.Assistant
{
    /// <summary>
    /// 导航用的图片按钮：激活时显示 SelectedImage，否则显示 DefaultImage；
    /// 点击后引发 SelectedItemEvent，参数为 TagPage（对应的页面名）。
    /// </summary>
    public class PopPictureButton : PictureBox
    {
        #region 字段

        private Image _defaultImage;
        private Image _selectedImage;
        private bool _isActived;
        private string _tagPage;

        #endregion

        #region 属性

        /// <summary>
        /// 未激活时显示的图片
        /// </summary>
        public Image DefaultImage
        {
            get { return _defaultImage; }
            set
            {
                _defaultImage = value;
                // The image is stored even while the button is active, so it appears the next time
                // IsActived is set to false.
                if (!_isActived && value != null)
                {
                    Image = value;
                }
            }
        }

        /// <summary>
        /// 激活时显示的图片
        /// </summary>
        public Image SelectedImage
        {
            get { return _selectedImage; }
            set
            {
                _selectedImage = value;
                if (_isActived && value != null)
                {
                    Image = value;
                }
            }
        }

        /// <summary>
        /// 是否激活。设置时把 Image 换成 SelectedImage 或 DefaultImage；
        /// 对应的图片还没设置（为 null）时保留当前 Image。
        /// </summary>
        public bool IsActived
        {
            get { return _isActived; }
            set
            {
                _isActived = value;
                // For example, setting IsActived to true while SelectedImage is null keeps the
                // default picture on screen even though the flag already reads active.
                Image image = value ? _selectedImage : _defaultImage;
                if (image != null)
                {
                    Image = image;
                }
            }
        }

        /// <summary>
        /// 按钮对应的页面名，随 SelectedItemEvent 传出
        /// </summary>
        public string TagPage
        {
            get { return _tagPage; }
            set { _tagPage = value; }
        }

        #endregion

        #region 事件

        /// <summary>
        /// 按钮被点击后引发（在 Click 事件之后），Data 为 TagPage
        /// </summary>
        public event EventHandler<EventArgs<string>> SelectedItemEvent;

        protected override void OnClick(EventArgs e)
        {
            // The base call runs first, so ordinary Click handlers run before SelectedItemEvent.
            base.OnClick(e);

            // The delegate is copied to a local so that a handler removed on another thread
            // between the null check and the call cannot leave a null delegate to invoke.
            EventHandler<EventArgs<string>> handler = SelectedItemEvent;
            if (handler != null)
            {
                handler(this, new EventArgs<string>(TagPage));
            }
        }

        #endregion
    }
}
