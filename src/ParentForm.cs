using System.Windows.Forms;
using Microsoft.Practices.CompositeUI.WinForms;

namespace Quanerel.MSG.Assistant
{
    /// <summary>
    /// 主窗体的基类：标题栏下方是填满窗体的主工作区（DeckWorkspace），底部是状态栏面板。
    /// 工作区以 MainWorkspaceName 为名，CAB 建好窗体后按这个名字注册工作区。
    /// </summary>
    public class ParentForm : BaseForm
    {
        #region 字段

        private DeckWorkspace _mainWorkspace;
        private Panel _statePanel;
        private bool _showOrgan;

        #endregion

        #region 构造函数

        public ParentForm()
        {
            InitializeComponent();
        }

        #endregion

        #region 属性

        /// <summary>
        /// 主工作区的名字（即 DeckWorkspace 的 Name），默认 "MainWorkspace"。
        /// 必须在构造函数里设置：CAB 在构造完成后按名字注册工作区。
        /// </summary>
        public string MainWorkspaceName
        {
            get { return _mainWorkspace.Name; }
            set { _mainWorkspace.Name = value; }
        }

        /// <summary>
        /// 底部的状态栏面板，默认不显示；派生窗体把状态栏放进来并设 Visible = true
        /// </summary>
        public Panel StatePanel
        {
            get { return _statePanel; }
        }

        /// <summary>
        /// 是否在标题栏显示组织信息（OrganValues），由派生窗体决定是否去取组织信息
        /// </summary>
        public bool ShowOrgan
        {
            get { return _showOrgan; }
            set { _showOrgan = value; }
        }

        #endregion

        #region Window 样式

        private void InitializeComponent()
        {
            this._mainWorkspace = new DeckWorkspace();
            this._statePanel = new Panel();
            this.SuspendLayout();
            // 
            // _mainWorkspace
            // 
            this._mainWorkspace.Dock = DockStyle.Fill;
            this._mainWorkspace.Name = "MainWorkspace";
            this._mainWorkspace.TabIndex = 0;
            // 
            // _statePanel
            // 
            this._statePanel.Dock = DockStyle.Bottom;
            this._statePanel.Height = 24;
            this._statePanel.Name = "StatePanel";
            this._statePanel.TabIndex = 1;
            this._statePanel.Visible = false;
            // 
            // ParentForm
            // 
            // The fill workspace is added first so that it stays behind the bottom panel in the
            // z-order and docking gives it only the space the panel leaves.
            this.Controls.Add(this._mainWorkspace);
            this.Controls.Add(this._statePanel);
            this.Name = "ParentForm";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
