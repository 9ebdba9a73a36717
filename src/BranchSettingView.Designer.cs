using Quanerel.MSG.Assistant.WinForm.UI.Controls.ButtonEx;

namespace Quanerel.MSG.Assistant
{
    public partial class BranchSettingView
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
            this.lblBranch = new System.Windows.Forms.Label();
            this.lblBranchValue = new System.Windows.Forms.Label();
            this.lblCustomer = new System.Windows.Forms.Label();
            this.lblCustomerValue = new System.Windows.Forms.Label();
            this.lblOrgan = new System.Windows.Forms.Label();
            this.lblOrganValue = new System.Windows.Forms.Label();
            this.btnOrgan = new ButtonEx();
            this.btnCustomer = new ButtonEx();
            this.linkPlatform = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold);
            this.lblTitle.Location = new System.Drawing.Point(40, 40);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "网点设置";
            // 
            // lblBranch
            // 
            this.lblBranch.AutoSize = true;
            this.lblBranch.Location = new System.Drawing.Point(44, 104);
            this.lblBranch.Name = "lblBranch";
            this.lblBranch.TabIndex = 1;
            this.lblBranch.Text = "网点：";
            // 
            // lblBranchValue
            // 
            this.lblBranchValue.AutoSize = true;
            this.lblBranchValue.Location = new System.Drawing.Point(110, 104);
            this.lblBranchValue.Name = "lblBranchValue";
            this.lblBranchValue.TabIndex = 2;
            // 
            // lblCustomer
            // 
            this.lblCustomer.AutoSize = true;
            this.lblCustomer.Location = new System.Drawing.Point(44, 144);
            this.lblCustomer.Name = "lblCustomer";
            this.lblCustomer.TabIndex = 3;
            this.lblCustomer.Text = "客户：";
            // 
            // lblCustomerValue
            // 
            this.lblCustomerValue.AutoSize = true;
            this.lblCustomerValue.Location = new System.Drawing.Point(110, 144);
            this.lblCustomerValue.Name = "lblCustomerValue";
            this.lblCustomerValue.TabIndex = 4;
            // 
            // lblOrgan
            // 
            this.lblOrgan.AutoSize = true;
            this.lblOrgan.Location = new System.Drawing.Point(44, 184);
            this.lblOrgan.Name = "lblOrgan";
            this.lblOrgan.TabIndex = 5;
            this.lblOrgan.Text = "机构：";
            // 
            // lblOrganValue
            // 
            this.lblOrganValue.AutoSize = true;
            this.lblOrganValue.Location = new System.Drawing.Point(110, 184);
            this.lblOrganValue.Name = "lblOrganValue";
            this.lblOrganValue.TabIndex = 6;
            // 
            // btnOrgan
            // 
            this.btnOrgan.Location = new System.Drawing.Point(110, 230);
            this.btnOrgan.Name = "btnOrgan";
            this.btnOrgan.Size = new System.Drawing.Size(100, 30);
            this.btnOrgan.TabIndex = 7;
            this.btnOrgan.Text = "选择网点";
            this.btnOrgan.Click += new System.EventHandler(this.btnOrgan_Click);
            // 
            // btnCustomer
            // 
            this.btnCustomer.Location = new System.Drawing.Point(230, 230);
            this.btnCustomer.Name = "btnCustomer";
            this.btnCustomer.Size = new System.Drawing.Size(100, 30);
            this.btnCustomer.TabIndex = 8;
            this.btnCustomer.Text = "平台客户信息";
            this.btnCustomer.Click += new System.EventHandler(this.btnCustomer_Click);
            // 
            // linkPlatform
            // 
            this.linkPlatform.AutoSize = true;
            this.linkPlatform.Location = new System.Drawing.Point(44, 300);
            this.linkPlatform.Name = "linkPlatform";
            this.linkPlatform.TabIndex = 9;
            this.linkPlatform.TabStop = true;
            this.linkPlatform.Text = "打开微商城平台";
            this.linkPlatform.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkPlatform_LinkClicked);
            // 
            // BranchSettingView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblBranch);
            this.Controls.Add(this.lblBranchValue);
            this.Controls.Add(this.lblCustomer);
            this.Controls.Add(this.lblCustomerValue);
            this.Controls.Add(this.lblOrgan);
            this.Controls.Add(this.lblOrganValue);
            this.Controls.Add(this.btnOrgan);
            this.Controls.Add(this.btnCustomer);
            this.Controls.Add(this.linkPlatform);
            this.Name = "BranchSettingView";
            this.Size = new System.Drawing.Size(640, 397);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblBranch;
        private System.Windows.Forms.Label lblBranchValue;
        private System.Windows.Forms.Label lblCustomer;
        private System.Windows.Forms.Label lblCustomerValue;
        private System.Windows.Forms.Label lblOrgan;
        private System.Windows.Forms.Label lblOrganValue;
        private ButtonEx btnOrgan;
        private ButtonEx btnCustomer;
        private System.Windows.Forms.LinkLabel linkPlatform;
    }
}
