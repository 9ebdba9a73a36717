using Quanerel.MSG.Assistant.WinForm.UI.Controls.ButtonEx;

namespace Quanerel.MSG.Assistant.UI.SYS
{
    public partial class CusDialogForm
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.lblCustId = new System.Windows.Forms.Label();
            this.lblCustIdValue = new System.Windows.Forms.Label();
            this.lblCustName = new System.Windows.Forms.Label();
            this.lblCustNameValue = new System.Windows.Forms.Label();
            this.lblOrgan = new System.Windows.Forms.Label();
            this.lblOrganValue = new System.Windows.Forms.Label();
            this.lblType = new System.Windows.Forms.Label();
            this.lblTypeValue = new System.Windows.Forms.Label();
            this.btnOk = new ButtonEx();
            this.SuspendLayout();
            // 
            // lblCustId
            // 
            this.lblCustId.AutoSize = true;
            this.lblCustId.Location = new System.Drawing.Point(30, 56);
            this.lblCustId.Name = "lblCustId";
            this.lblCustId.TabIndex = 0;
            this.lblCustId.Text = "客户编号：";
            // 
            // lblCustIdValue
            // 
            this.lblCustIdValue.AutoSize = true;
            this.lblCustIdValue.Location = new System.Drawing.Point(110, 56);
            this.lblCustIdValue.Name = "lblCustIdValue";
            this.lblCustIdValue.TabIndex = 1;
            // 
            // lblCustName
            // 
            this.lblCustName.AutoSize = true;
            this.lblCustName.Location = new System.Drawing.Point(30, 92);
            this.lblCustName.Name = "lblCustName";
            this.lblCustName.TabIndex = 2;
            this.lblCustName.Text = "客户名称：";
            // 
            // lblCustNameValue
            // 
            this.lblCustNameValue.AutoSize = true;
            this.lblCustNameValue.Location = new System.Drawing.Point(110, 92);
            this.lblCustNameValue.Name = "lblCustNameValue";
            this.lblCustNameValue.TabIndex = 3;
            // 
            // lblOrgan
            // 
            this.lblOrgan.AutoSize = true;
            this.lblOrgan.Location = new System.Drawing.Point(30, 128);
            this.lblOrgan.Name = "lblOrgan";
            this.lblOrgan.TabIndex = 4;
            this.lblOrgan.Text = "机构：";
            // 
            // lblOrganValue
            // 
            this.lblOrganValue.AutoSize = true;
            this.lblOrganValue.Location = new System.Drawing.Point(110, 128);
            this.lblOrganValue.Name = "lblOrganValue";
            this.lblOrganValue.TabIndex = 5;
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Location = new System.Drawing.Point(30, 164);
            this.lblType.Name = "lblType";
            this.lblType.TabIndex = 6;
            this.lblType.Text = "软件类型：";
            // 
            // lblTypeValue
            // 
            this.lblTypeValue.AutoSize = true;
            this.lblTypeValue.Location = new System.Drawing.Point(110, 164);
            this.lblTypeValue.Name = "lblTypeValue";
            this.lblTypeValue.TabIndex = 7;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(160, 210);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(90, 30);
            this.btnOk.TabIndex = 8;
            this.btnOk.Text = "确定";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // CusDialogForm
            // 
            this.ClientSize = new System.Drawing.Size(400, 260);
            this.Controls.Add(this.lblCustId);
            this.Controls.Add(this.lblCustIdValue);
            this.Controls.Add(this.lblCustName);
            this.Controls.Add(this.lblCustNameValue);
            this.Controls.Add(this.lblOrgan);
            this.Controls.Add(this.lblOrganValue);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.lblTypeValue);
            this.Controls.Add(this.btnOk);
            this.MaximizeBox = false;
            this.Name = "CusDialogForm";
            this.Text = "平台客户信息";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lblCustId;
        private System.Windows.Forms.Label lblCustIdValue;
        private System.Windows.Forms.Label lblCustName;
        private System.Windows.Forms.Label lblCustNameValue;
        private System.Windows.Forms.Label lblOrgan;
        private System.Windows.Forms.Label lblOrganValue;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.Label lblTypeValue;
        private ButtonEx btnOk;
    }
}
