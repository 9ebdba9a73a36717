/*
 * Turns a page's check message into pass or fail, and shows the message box only when the page
 * fails.
 */
using System.Windows.Forms;
using Quanerel.MSG.Assistant.UI.Controls;

namespace Quanerel.MSG.Assistant
{
    /// <summary>
    /// 向导页校验：有提示时弹出提示并不通过
    /// </summary>
    internal static class ValidatorPrompt
    {
        public static bool Pass(string message)
        {
            if (message == null)
                return true;
            MessageBoxEx.Show(message, "通讯助手", MessageBoxButtons.OK);
            return false;
        }
    }
}
