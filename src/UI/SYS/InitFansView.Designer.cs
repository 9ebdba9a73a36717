namespace Quanerel.MSG.Assistant.UI.SYS
{
    public partial class InitFansView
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
            this.txtLogs = new System.Windows.Forms.TextBox();
            this.btnOk = new Quanerel.MSG.Assistant.WinForm.UI.Controls.ButtonEx.ButtonEx();
            this.lbl_Total = new System.Windows.Forms.Label();
            this.linklblClear = new System.Windows.Forms.LinkLabel();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtLogs);
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Controls.Add(this.lbl_Total);
            this.panel1.Controls.Add(this.linklblClear);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 30);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(729, 425);
            this.panel1.TabIndex = 0;
            // 
            // txtLogs
            // 
            this.txtLogs.Location = new System.Drawing.Point(19, 84);
            this.txtLogs.Multiline = true;
            this.txtLogs.Name = "txtLogs";
            this.txtLogs.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtLogs.Size = new System.Drawing.Size(684, 327);
            this.txtLogs.TabIndex = 10;
            this.txtLogs.TextChanged += new System.EventHandler(this.txtLogs_TextChanged);
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.Transparent;
            this.btnOk.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(121)))), ((int)(((byte)(187)))));
            this.btnOk.BorderColor = System.Drawing.Color.Transparent;
            this.btnOk.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOk.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.btnOk.Location = new System.Drawing.Point(19, 17);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(65, 30);
            this.btnOk.TabIndex = 16;
            this.btnOk.Text = "导 入";
            this.btnOk.UseVisualStyleBackColor = false;
            // 
            // lbl_Total
            // 
            this.lbl_Total.AutoSize = true;
            this.lbl_Total.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_Total.ForeColor = System.Drawing.Color.Blue;
            this.lbl_Total.Location = new System.Drawing.Point(125, 24);
            this.lbl_Total.Name = "lbl_Total";
            this.lbl_Total.Size = new System.Drawing.Size(40, 16);
            this.lbl_Total.TabIndex = 12;
            this.lbl_Total.Text = "提示";
            // 
            // linklblClear
            // 
            this.linklblClear.AutoSize = true;
            this.linklblClear.Location = new System.Drawing.Point(650, 69);
            this.linklblClear.Name = "linklblClear";
            this.linklblClear.Size = new System.Drawing.Size(53, 12);
            this.linklblClear.TabIndex = 11;
            this.linklblClear.TabStop = true;
            this.linklblClear.Text = "清空日志";
            // 
            // InitFansView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(735, 458);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InitFansView";
            this.ShowIcon = true;
            this.ShowInTaskbar = false;
            this.ShowLimitData = false;
            this.Text = "一键初始化粉丝数据";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lbl_Total;
        private System.Windows.Forms.LinkLabel linklblClear;
        private System.Windows.Forms.TextBox txtLogs;
        private Quanerel.MSG.Assistant.WinForm.UI.Controls.ButtonEx.ButtonEx btnOk;
    }
}
