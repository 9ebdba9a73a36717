namespace Quanerel.MSG.Assistant.UI.Mall
{
    public partial class DeliverChooseView
    {
        private System.ComponentModel.IContainer components = null;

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
            this.label1 = new System.Windows.Forms.Label();
            this.lbDeliveryMan = new System.Windows.Forms.ListBox();
            this.btnOk = new Quanerel.MSG.Assistant.WinForm.UI.Controls.ButtonEx.ButtonEx();
            this.btnCancel = new Quanerel.MSG.Assistant.WinForm.UI.Controls.ButtonEx.ButtonEx();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(25, 45);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "请选择送货人：";
            // 
            // lbDeliveryMan
            // 
            this.lbDeliveryMan.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbDeliveryMan.ItemHeight = 16;
            this.lbDeliveryMan.Location = new System.Drawing.Point(25, 65);
            this.lbDeliveryMan.Name = "lbDeliveryMan";
            this.lbDeliveryMan.Size = new System.Drawing.Size(250, 148);
            this.lbDeliveryMan.TabIndex = 1;
            this.lbDeliveryMan.DoubleClick += new System.EventHandler(this.btnOk_Click);
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.Transparent;
            this.btnOk.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(121)))), ((int)(((byte)(187)))));
            this.btnOk.BorderColor = System.Drawing.Color.Transparent;
            this.btnOk.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOk.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.btnOk.Location = new System.Drawing.Point(60, 225);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 30);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "确 定";
            this.btnOk.UseVisualStyleBackColor = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(121)))), ((int)(((byte)(187)))));
            this.btnCancel.BorderColor = System.Drawing.Color.Transparent;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.btnCancel.Location = new System.Drawing.Point(165, 225);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 30);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "取 消";
            this.btnCancel.UseVisualStyleBackColor = false;
            // 
            // DeliverChooseView
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(300, 275);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lbDeliveryMan);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DeliverChooseView";
            this.ShowInTaskbar = false;
            this.ShowLimitData = false;
            this.Text = "选择送货人";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListBox lbDeliveryMan;
        private Quanerel.MSG.Assistant.WinForm.UI.Controls.ButtonEx.ButtonEx btnOk;
        private Quanerel.MSG.Assistant.WinForm.UI.Controls.ButtonEx.ButtonEx btnCancel;
    }
}
