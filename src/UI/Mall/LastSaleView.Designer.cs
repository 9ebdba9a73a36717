namespace Quanerel.MSG.Assistant.UI.Mall
{
    public partial class LastSaleView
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
            this.lblPayAmt = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblSaleAmt = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblOwtAmt = new System.Windows.Forms.Label();
            this.btnOk = new Quanerel.MSG.Assistant.WinForm.UI.Controls.ButtonEx.ButtonEx();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(40, 50);
            this.label1.Name = "label1";
            this.label1.Text = "实收：";
            // 
            // lblPayAmt
            // 
            this.lblPayAmt.AutoSize = true;
            this.lblPayAmt.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPayAmt.ForeColor = System.Drawing.Color.DarkOrange;
            this.lblPayAmt.Location = new System.Drawing.Point(100, 45);
            this.lblPayAmt.Name = "lblPayAmt";
            this.lblPayAmt.Text = "0.00";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(40, 85);
            this.label2.Name = "label2";
            this.label2.Text = "应付：";
            // 
            // lblSaleAmt
            // 
            this.lblSaleAmt.AutoSize = true;
            this.lblSaleAmt.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblSaleAmt.ForeColor = System.Drawing.Color.DarkOrange;
            this.lblSaleAmt.Location = new System.Drawing.Point(100, 80);
            this.lblSaleAmt.Name = "lblSaleAmt";
            this.lblSaleAmt.Text = "0.00";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(40, 120);
            this.label3.Name = "label3";
            this.label3.Text = "找零：";
            // 
            // lblOwtAmt
            // 
            this.lblOwtAmt.AutoSize = true;
            this.lblOwtAmt.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblOwtAmt.ForeColor = System.Drawing.Color.DarkOrange;
            this.lblOwtAmt.Location = new System.Drawing.Point(100, 115);
            this.lblOwtAmt.Name = "lblOwtAmt";
            this.lblOwtAmt.Text = "0.00";
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.Transparent;
            this.btnOk.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(121)))), ((int)(((byte)(187)))));
            this.btnOk.BorderColor = System.Drawing.Color.Transparent;
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOk.ForeColor = System.Drawing.SystemColors.ButtonFace;
            this.btnOk.Location = new System.Drawing.Point(100, 160);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 30);
            this.btnOk.Text = "确 定";
            this.btnOk.UseVisualStyleBackColor = false;
            // 
            // LastSaleView
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnOk;
            this.ClientSize = new System.Drawing.Size(280, 210);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblPayAmt);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblSaleAmt);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblOwtAmt);
            this.Controls.Add(this.btnOk);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LastSaleView";
            this.ShowInTaskbar = false;
            this.ShowLimitData = false;
            this.Text = "结算完成";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblPayAmt;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblSaleAmt;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblOwtAmt;
        private Quanerel.MSG.Assistant.WinForm.UI.Controls.ButtonEx.ButtonEx btnOk;
    }
}
