namespace Quanerel.MSG.Assistant.UI
{
    public partial class CloseChooseFrom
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblTips = new System.Windows.Forms.Label();
            this.rbHide = new System.Windows.Forms.RadioButton();
            this.rbExit = new System.Windows.Forms.RadioButton();
            this.cbRemind = new System.Windows.Forms.CheckBox();
            this.btnOk = new Quanerel.MSG.Assistant.WinForm.UI.Controls.ButtonEx.ButtonEx();
            this.btnCancel = new Quanerel.MSG.Assistant.WinForm.UI.Controls.ButtonEx.ButtonEx();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblTips);
            this.panel1.Controls.Add(this.rbHide);
            this.panel1.Controls.Add(this.rbExit);
            this.panel1.Controls.Add(this.cbRemind);
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Location = new System.Drawing.Point(3, 30);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(334, 167);
            this.panel1.TabIndex = 0;
            // 
            // lblTips
            // 
            this.lblTips.AutoSize = true;
            this.lblTips.Location = new System.Drawing.Point(20, 15);
            this.lblTips.Name = "lblTips";
            this.lblTips.Size = new System.Drawing.Size(149, 12);
            this.lblTips.TabIndex = 0;
            this.lblTips.Text = "您点击了关闭按钮，您是想：";
            // 
            // rbHide
            // 
            this.rbHide.AutoSize = true;
            this.rbHide.Checked = true;
            this.rbHide.Location = new System.Drawing.Point(40, 42);
            this.rbHide.Name = "rbHide";
            this.rbHide.Size = new System.Drawing.Size(185, 16);
            this.rbHide.TabIndex = 1;
            this.rbHide.TabStop = true;
            this.rbHide.Text = "最小化到系统托盘，不退出程序";
            // 
            // rbExit
            // 
            this.rbExit.AutoSize = true;
            this.rbExit.Location = new System.Drawing.Point(40, 68);
            this.rbExit.Name = "rbExit";
            this.rbExit.Size = new System.Drawing.Size(71, 16);
            this.rbExit.TabIndex = 2;
            this.rbExit.Text = "退出程序";
            // 
            // cbRemind
            // 
            this.cbRemind.AutoSize = true;
            this.cbRemind.Location = new System.Drawing.Point(22, 124);
            this.cbRemind.Name = "cbRemind";
            this.cbRemind.Size = new System.Drawing.Size(72, 16);
            this.cbRemind.TabIndex = 3;
            this.cbRemind.Text = "不再提醒";
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.Transparent;
            this.btnOk.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(121)))), ((int)(((byte)(187)))));
            this.btnOk.BorderColor = System.Drawing.Color.Transparent;
            this.btnOk.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.btnOk.Location = new System.Drawing.Point(170, 117);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(65, 30);
            this.btnOk.TabIndex = 4;
            this.btnOk.Text = "确 定";
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(121)))), ((int)(((byte)(187)))));
            this.btnCancel.BorderColor = System.Drawing.Color.Transparent;
            this.btnCancel.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Location = new System.Drawing.Point(250, 117);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(65, 30);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "取 消";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // CloseChooseFrom
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(340, 200);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CloseChooseFrom";
            this.ShowInTaskbar = false;
            this.ShowLimitData = false;
            this.Text = "关闭提示";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblTips;
        private System.Windows.Forms.RadioButton rbHide;
        private System.Windows.Forms.RadioButton rbExit;
        private System.Windows.Forms.CheckBox cbRemind;
        private Quanerel.MSG.Assistant.WinForm.UI.Controls.ButtonEx.ButtonEx btnOk;
        private Quanerel.MSG.Assistant.WinForm.UI.Controls.ButtonEx.ButtonEx btnCancel;
    }
}
