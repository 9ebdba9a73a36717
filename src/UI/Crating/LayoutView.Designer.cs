namespace Quanerel.MSG.Assistant.UI.Crating
{
    partial class LayoutView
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
            this.picDbState = new System.Windows.Forms.PictureBox();
            this.lblDbState = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picDbState)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTitle.Location = new System.Drawing.Point(30, 30);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(120, 16);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "餐饮版通讯助手";
            // 
            // picDbState
            // 
            this.picDbState.Location = new System.Drawing.Point(30, 70);
            this.picDbState.Name = "picDbState";
            this.picDbState.Size = new System.Drawing.Size(16, 16);
            this.picDbState.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picDbState.TabIndex = 1;
            this.picDbState.TabStop = false;
            // 
            // lblDbState
            // 
            this.lblDbState.AutoSize = true;
            this.lblDbState.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDbState.Location = new System.Drawing.Point(52, 71);
            this.lblDbState.Name = "lblDbState";
            this.lblDbState.Size = new System.Drawing.Size(105, 14);
            this.lblDbState.TabIndex = 2;
            this.lblDbState.Text = "正在检测数据库";
            // 
            // LayoutView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblDbState);
            this.Controls.Add(this.picDbState);
            this.Controls.Add(this.lblTitle);
            this.Name = "LayoutView";
            this.Size = new System.Drawing.Size(804, 471);
            ((System.ComponentModel.ISupportInitialize)(this.picDbState)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.PictureBox picDbState;
        private System.Windows.Forms.Label lblDbState;
    }
}
