/*
 * Exposes the main window: two string data properties, the Form itself, modeless or modal showing
 * with an optional owner, hiding and closing.
 */
using System.Windows.Forms;

namespace Quanerel.MSG.Assistant
{
    public interface IMainView
    {
        string LimitData { get; set; }

        string OrganValues { get; set; }

        void Show();

        void Show(IWin32Window owner);

        Form Self { get; }

        DialogResult ShowDialog();

        DialogResult ShowDialog(IWin32Window owner);

        /// <summary>
        /// 隐藏
        /// </summary>
        void Hide();

        /// <summary>
        /// 关闭
        /// </summary>
        void Close();
    }
}
