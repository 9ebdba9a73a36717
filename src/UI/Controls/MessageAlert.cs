/*
 * Static helpers that open a MessageAlertForm with a title and either text or a control; the
 * one-argument overload uses an empty title.
 */
using System.Windows.Forms;


namespace Quanerel.MSG.Assistant.UI.Controls
{
    public static class MessageAlert
    {
        public static void Show(string content)
        {
            Show("", content);
        }

        public static void Show(string title, string content)
        {
            var box = new MessageAlertForm(title, content);
            // Show is modeless, so the call returns at once without waiting for the user.
            box.Show();
        }

        public static void Show(string title, Control control)
        {
            var box = new MessageAlertForm(title, control);
            box.Show();
        }
    }
}
