namespace Quanerel.MSG.Assistant.UI.Mall
{
    partial class NavView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NavView));
            this.popPictureButton2 = new Quanerel.MSG.Assistant.PopPictureButton();
            this.popPictureButton1 = new Quanerel.MSG.Assistant.PopPictureButton();
            ((System.ComponentModel.ISupportInitialize)(this.popPictureButton2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popPictureButton1)).BeginInit();
            this.SuspendLayout();
            // 
            // popPictureButton2
            // 
            this.popPictureButton2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.popPictureButton2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.popPictureButton2.DefaultImage = ((System.Drawing.Image)(resources.GetObject("popPictureButton2.DefaultImage")));
            this.popPictureButton2.Dock = System.Windows.Forms.DockStyle.Top;
            this.popPictureButton2.IsActived = false;
            this.popPictureButton2.Location = new System.Drawing.Point(0, 63);
            this.popPictureButton2.Name = "popPictureButton2";
            this.popPictureButton2.SelectedImage = ((System.Drawing.Image)(resources.GetObject("popPictureButton2.SelectedImage")));
            this.popPictureButton2.Size = new System.Drawing.Size(164, 63);
            this.popPictureButton2.TabIndex = 1;
            this.popPictureButton2.TabStop = false;
            this.popPictureButton2.TagPage = "SysConfigView";
            this.popPictureButton2.Text = "系统设置";
            this.popPictureButton2.SelectedItemEvent += new System.EventHandler<Quanerel.O2O.Core.EventArgs<string>>(this.OnSelectedItemEvent);
            this.popPictureButton2.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPaintButtonText);
            // 
            // popPictureButton1
            // 
            this.popPictureButton1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.popPictureButton1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.popPictureButton1.DefaultImage = ((System.Drawing.Image)(resources.GetObject("popPictureButton1.DefaultImage")));
            this.popPictureButton1.Dock = System.Windows.Forms.DockStyle.Top;
            this.popPictureButton1.SelectedImage = ((System.Drawing.Image)(resources.GetObject("popPictureButton1.SelectedImage")));
            this.popPictureButton1.IsActived = true;
            this.popPictureButton1.Location = new System.Drawing.Point(0, 0);
            this.popPictureButton1.Name = "popPictureButton1";
            this.popPictureButton1.Size = new System.Drawing.Size(164, 63);
            this.popPictureButton1.TabIndex = 0;
            this.popPictureButton1.TabStop = false;
            this.popPictureButton1.TagPage = "OrderView";
            this.popPictureButton1.Text = "订单列表";
            this.popPictureButton1.SelectedItemEvent += new System.EventHandler<Quanerel.O2O.Core.EventArgs<string>>(this.OnSelectedItemEvent);
            this.popPictureButton1.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPaintButtonText);
            // 
            // NavView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.popPictureButton2);
            this.Controls.Add(this.popPictureButton1);
            this.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "NavView";
            this.Size = new System.Drawing.Size(164, 445);
            ((System.ComponentModel.ISupportInitialize)(this.popPictureButton2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popPictureButton1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Quanerel.MSG.Assistant.PopPictureButton popPictureButton1;
        private Quanerel.MSG.Assistant.PopPictureButton popPictureButton2;
    }
}
