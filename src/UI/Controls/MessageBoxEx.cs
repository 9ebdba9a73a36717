using System.Windows.Forms;

namespace Quanerel.MSG.Assistant.UI.Controls
{
    /// <summary>
    /// 消息框，统一程序里的提示入口，目前直接使用 MessageBox
    /// </summary>
    public static class MessageBoxEx
    {
        /// <summary>
        /// 显示只有“确定”按钮、没有标题的消息框
        /// </summary>
        /// <param name="text">消息内容</param>
        /// <returns>用户点击的按钮</returns>
        public static DialogResult Show(string text)
        {
            return MessageBox.Show(text);
        }

        /// <summary>
        /// 显示带标题和指定按钮的消息框
        /// </summary>
        /// <param name="text">消息内容</param>
        /// <param name="caption">标题</param>
        /// <param name="buttons">显示的按钮</param>
        /// <returns>用户点击的按钮</returns>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
        {
            return MessageBox.Show(text, caption, buttons);
        }
    }
}
