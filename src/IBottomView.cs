using System.Windows.Forms;
using System.Drawing;

namespace Quanerel.MSG.Assistant
{
    /// <summary>
    /// 底部视图抽象
    /// </summary>
    public interface IBottomView
    {
        /// <summary>
        /// 父窗体
        /// </summary>
        Form ParentForm { get; }

        /// <summary>
        /// 退出按钮
        /// </summary>
        Image Destory { get; }

        /// <summary>
        /// 设置结束按钮
        /// </summary>
        void SetFinashBtn(bool isEnd);
    }
}
