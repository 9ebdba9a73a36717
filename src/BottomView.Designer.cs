using Quanerel.MSG.Assistant.WinForm.UI.Controls.ButtonEx;

namespace Quanerel.MSG.Assistant
{
    public partial class BottomView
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
            this.btnUp = new ButtonEx();
            this.btnDown = new ButtonEx();
            this.btnFinash = new ButtonEx();
            this.btnExit = new ButtonEx();
            this.SuspendLayout();
            // 
            // btnUp
            // 
            this.btnUp.Enabled = false;
            this.btnUp.Location = new System.Drawing.Point(130, 18);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(90, 30);
            this.btnUp.TabIndex = 0;
            this.btnUp.Text = "上一步";
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // btnDown
            // 
            this.btnDown.Location = new System.Drawing.Point(230, 18);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(90, 30);
            this.btnDown.TabIndex = 1;
            this.btnDown.Text = "下一步";
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnFinash
            // 
            this.btnFinash.Enabled = false;
            this.btnFinash.Location = new System.Drawing.Point(330, 18);
            this.btnFinash.Name = "btnFinash";
            this.btnFinash.Size = new System.Drawing.Size(90, 30);
            this.btnFinash.TabIndex = 2;
            this.btnFinash.Text = "完成";
            this.btnFinash.Click += new System.EventHandler(this.btnFinash_Click);
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(430, 18);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(70, 30);
            this.btnExit.TabIndex = 3;
            this.btnExit.Text = "退出";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // BottomView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnUp);
            this.Controls.Add(this.btnDown);
            this.Controls.Add(this.btnFinash);
            this.Controls.Add(this.btnExit);
            this.Name = "BottomView";
            this.Size = new System.Drawing.Size(640, 64);
            this.ResumeLayout(false);
        }

        #endregion

        private ButtonEx btnUp;
        private ButtonEx btnDown;
        private ButtonEx btnFinash;
        private ButtonEx btnExit;
    }
}
