namespace Quanerel.MSG.Assistant.UI.SYS
{
    partial class SysForm
    {
        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // SysForm
            // 
            this.ClientSize = new System.Drawing.Size(806, 540);
            this.MainWorkspaceName = "MainWorkspace";
            this.MaximizeBox = false;
            this.Name = "SysForm";
            this.Text = "云启-通讯助手 设置向导";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
