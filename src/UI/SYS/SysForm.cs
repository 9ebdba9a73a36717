using System.Windows.Forms;

namespace Quanerel.MSG.Assistant.UI.SYS
{
    /// <summary>
    /// 设置向导窗体(主工作区MainWorkspace显示LayoutView)
    /// </summary>
    public class SysForm : ParentForm, IMainView
    {
        public SysForm()
        {
            this.Text = "云启-通讯助手 设置向导";
            this.ClientSize = new System.Drawing.Size(806, 540);
            this.MaximizeBox = false;
        }

        public Form Self { get { return this; } }
    }
}
