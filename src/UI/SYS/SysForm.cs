/*
 * The wizard's top-level form; Self exposes it to callers as a plain Form through IMainView.
 */
using System.Windows.Forms;

namespace Quanerel.MSG.Assistant.UI.SYS
{
    /// <summary>
    /// 设置向导窗体(主工作区MainWorkspace显示LayoutView)
    /// </summary>
    public partial class SysForm : ParentForm, IMainView
    {
        public SysForm()
        {
            InitializeComponent();
        }

        public Form Self { get { return this; } }
    }
}
