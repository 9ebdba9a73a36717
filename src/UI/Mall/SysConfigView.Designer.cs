namespace Quanerel.MSG.Assistant.UI.Mall
{
    partial class SysConfigView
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
            this.grpSystem = new System.Windows.Forms.GroupBox();
            this.btnSysSetting = new Quanerel.MSG.Assistant.WinForm.UI.Controls.ButtonEx.ButtonEx();
            this.btnInitFans = new Quanerel.MSG.Assistant.WinForm.UI.Controls.ButtonEx.ButtonEx();
            this.chkAutoRun = new System.Windows.Forms.CheckBox();
            this.grpPayment = new System.Windows.Forms.GroupBox();
            this.chkStartAuto = new System.Windows.Forms.CheckBox();
            this.lblTimeOutUse = new System.Windows.Forms.Label();
            this.numTimeOutUse = new System.Windows.Forms.NumericUpDown();
            this.btnSave = new Quanerel.MSG.Assistant.WinForm.UI.Controls.ButtonEx.ButtonEx();
            this.grpSystem.SuspendLayout();
            this.grpPayment.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTimeOutUse)).BeginInit();
            this.SuspendLayout();
            // 
            // grpSystem
            // 
            this.grpSystem.Controls.Add(this.btnSysSetting);
            this.grpSystem.Controls.Add(this.btnInitFans);
            this.grpSystem.Controls.Add(this.chkAutoRun);
            this.grpSystem.Location = new System.Drawing.Point(20, 15);
            this.grpSystem.Name = "grpSystem";
            this.grpSystem.Size = new System.Drawing.Size(560, 110);
            this.grpSystem.TabIndex = 0;
            this.grpSystem.TabStop = false;
            this.grpSystem.Text = "系统";
            // 
            // btnSysSetting
            // 
            this.btnSysSetting.BackColor = System.Drawing.Color.Transparent;
            this.btnSysSetting.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(121)))), ((int)(((byte)(187)))));
            this.btnSysSetting.BorderColor = System.Drawing.Color.Transparent;
            this.btnSysSetting.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSysSetting.Location = new System.Drawing.Point(20, 28);
            this.btnSysSetting.Name = "btnSysSetting";
            this.btnSysSetting.Size = new System.Drawing.Size(110, 30);
            this.btnSysSetting.TabIndex = 0;
            this.btnSysSetting.Text = "设置向导";
            this.btnSysSetting.UseVisualStyleBackColor = false;
            this.btnSysSetting.Click += new System.EventHandler(this.btnSysSetting_Click);
            // 
            // btnInitFans
            // 
            this.btnInitFans.BackColor = System.Drawing.Color.Transparent;
            this.btnInitFans.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(121)))), ((int)(((byte)(187)))));
            this.btnInitFans.BorderColor = System.Drawing.Color.Transparent;
            this.btnInitFans.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.btnInitFans.Location = new System.Drawing.Point(150, 28);
            this.btnInitFans.Name = "btnInitFans";
            this.btnInitFans.Size = new System.Drawing.Size(110, 30);
            this.btnInitFans.TabIndex = 1;
            this.btnInitFans.Text = "一键导入粉丝";
            this.btnInitFans.UseVisualStyleBackColor = false;
            this.btnInitFans.Click += new System.EventHandler(this.btnInitFans_Click);
            // 
            // chkAutoRun
            // 
            this.chkAutoRun.AutoSize = true;
            this.chkAutoRun.Location = new System.Drawing.Point(20, 74);
            this.chkAutoRun.Name = "chkAutoRun";
            this.chkAutoRun.Size = new System.Drawing.Size(96, 16);
            this.chkAutoRun.TabIndex = 2;
            this.chkAutoRun.Text = "开机自动启动";
            this.chkAutoRun.UseVisualStyleBackColor = true;
            this.chkAutoRun.Click += new System.EventHandler(this.chkAutoRun_Click);
            // 
            // grpPayment
            // 
            this.grpPayment.Controls.Add(this.chkStartAuto);
            this.grpPayment.Controls.Add(this.lblTimeOutUse);
            this.grpPayment.Controls.Add(this.numTimeOutUse);
            this.grpPayment.Controls.Add(this.btnSave);
            this.grpPayment.Location = new System.Drawing.Point(20, 140);
            this.grpPayment.Name = "grpPayment";
            this.grpPayment.Size = new System.Drawing.Size(560, 110);
            this.grpPayment.TabIndex = 1;
            this.grpPayment.TabStop = false;
            this.grpPayment.Text = "在线支付超时自动记账";
            // 
            // chkStartAuto
            // 
            this.chkStartAuto.AutoSize = true;
            this.chkStartAuto.Location = new System.Drawing.Point(20, 30);
            this.chkStartAuto.Name = "chkStartAuto";
            this.chkStartAuto.Size = new System.Drawing.Size(108, 16);
            this.chkStartAuto.TabIndex = 0;
            this.chkStartAuto.Text = "启用自动记账";
            this.chkStartAuto.UseVisualStyleBackColor = true;
            // 
            // lblTimeOutUse
            // 
            this.lblTimeOutUse.AutoSize = true;
            this.lblTimeOutUse.Location = new System.Drawing.Point(18, 66);
            this.lblTimeOutUse.Name = "lblTimeOutUse";
            this.lblTimeOutUse.Size = new System.Drawing.Size(89, 12);
            this.lblTimeOutUse.TabIndex = 1;
            this.lblTimeOutUse.Text = "超时时间(秒)：";
            // 
            // numTimeOutUse
            // 
            this.numTimeOutUse.Location = new System.Drawing.Point(120, 62);
            this.numTimeOutUse.Maximum = new decimal(new int[] {
            86400,
            0,
            0,
            0});
            this.numTimeOutUse.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numTimeOutUse.Name = "numTimeOutUse";
            this.numTimeOutUse.Size = new System.Drawing.Size(90, 21);
            this.numTimeOutUse.TabIndex = 2;
            this.numTimeOutUse.Value = new decimal(new int[] {
            120,
            0,
            0,
            0});
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(121)))), ((int)(((byte)(187)))));
            this.btnSave.BorderColor = System.Drawing.Color.Transparent;
            this.btnSave.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSave.Location = new System.Drawing.Point(240, 58);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 30);
            this.btnSave.TabIndex = 3;
            this.btnSave.Text = "保 存";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // SysConfigView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.grpPayment);
            this.Controls.Add(this.grpSystem);
            this.Name = "SysConfigView";
            this.Size = new System.Drawing.Size(640, 397);
            this.grpSystem.ResumeLayout(false);
            this.grpSystem.PerformLayout();
            this.grpPayment.ResumeLayout(false);
            this.grpPayment.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTimeOutUse)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpSystem;
        private Quanerel.MSG.Assistant.WinForm.UI.Controls.ButtonEx.ButtonEx btnSysSetting;
        private Quanerel.MSG.Assistant.WinForm.UI.Controls.ButtonEx.ButtonEx btnInitFans;
        private System.Windows.Forms.CheckBox chkAutoRun;
        private System.Windows.Forms.GroupBox grpPayment;
        private System.Windows.Forms.CheckBox chkStartAuto;
        private System.Windows.Forms.Label lblTimeOutUse;
        private System.Windows.Forms.NumericUpDown numTimeOutUse;
        private Quanerel.MSG.Assistant.WinForm.UI.Controls.ButtonEx.ButtonEx btnSave;
    }
}
