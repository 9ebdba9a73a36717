using System;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.SmartParts;

namespace Quanerel.MSG.Assistant.UI.Mall
{
    public partial class TaskNotifier : Form, Interfaces.ITaskNotifier
    {
        public TaskNotifier()
        {
        }

        public void Show(string context, object tag, Action<string> callback) { throw new NotImplementedException("issue 7"); }
    }
}
