namespace Quanerel.MSG.Assistant
{
    public partial class WelcomeView
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblProductionType = new System.Windows.Forms.Label();
            this.cmbProductionType = new System.Windows.Forms.ComboBox();
            this.linkChooseVersion = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Bold);
            this.lblTitle.Location = new System.Drawing.Point(40, 40);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "欢迎使用云启-通讯助手设置向导";
            // 
            // lblProductionType
            // 
            this.lblProductionType.AutoSize = true;
            this.lblProductionType.Location = new System.Drawing.Point(44, 120);
            this.lblProductionType.Name = "lblProductionType";
            this.lblProductionType.TabIndex = 1;
            this.lblProductionType.Text = "客户软件类型：";
            // 
            // cmbProductionType
            // 
            this.cmbProductionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbProductionType.Items.AddRange(new object[] {
            "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13", "14", "15", "16", "17"});
            this.cmbProductionType.Location = new System.Drawing.Point(150, 116);
            this.cmbProductionType.Name = "cmbProductionType";
            this.cmbProductionType.Size = new System.Drawing.Size(160, 20);
            this.cmbProductionType.TabIndex = 2;
            this.cmbProductionType.SelectedIndexChanged += new System.EventHandler(this.cmbProductionType_SelectedIndexChanged);
            // 
            // linkChooseVersion
            // 
            this.linkChooseVersion.AutoSize = true;
            this.linkChooseVersion.Location = new System.Drawing.Point(44, 170);
            this.linkChooseVersion.Name = "linkChooseVersion";
            this.linkChooseVersion.TabIndex = 3;
            this.linkChooseVersion.TabStop = true;
            this.linkChooseVersion.Text = "选择版本(单机版/网络版)";
            this.linkChooseVersion.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkChooseVersion_LinkClicked);
            // 
            // WelcomeView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblProductionType);
            this.Controls.Add(this.cmbProductionType);
            this.Controls.Add(this.linkChooseVersion);
            this.Name = "WelcomeView";
            this.Size = new System.Drawing.Size(640, 397);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblProductionType;
        private System.Windows.Forms.ComboBox cmbProductionType;
        private System.Windows.Forms.LinkLabel linkChooseVersion;
    }
}
