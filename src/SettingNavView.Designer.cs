using Quanerel.MSG.Assistant.UI;
using Quanerel.MSG.Assistant.WinForm.UI.Controls.ButtonEx;
using Quanerel.MSG.Assistant.WinForm.UI.Controls.FormEx;

namespace Quanerel.MSG.Assistant
{
    public partial class SettingNavView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingNavView));
            this.popPictureButton4 = new PopPictureButton();
            this.popPictureButton3 = new PopPictureButton();
            this.popPictureButton2 = new PopPictureButton();
            this.popPictureButton1 = new PopPictureButton();
            ((System.ComponentModel.ISupportInitialize)(this.popPictureButton4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popPictureButton3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popPictureButton2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popPictureButton1)).BeginInit();
            this.SuspendLayout();
            // 
            // popPictureButton4
            // 
            this.popPictureButton4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.popPictureButton4.DefaultImage = ((System.Drawing.Image)(resources.GetObject("popPictureButton4.DefaultImage")));
            this.popPictureButton4.Dock = System.Windows.Forms.DockStyle.Top;
            this.popPictureButton4.Image = ((System.Drawing.Image)(resources.GetObject("popPictureButton4.Image")));
            this.popPictureButton4.IsActived = false;
            this.popPictureButton4.Location = new System.Drawing.Point(0, 189);
            this.popPictureButton4.Name = "popPictureButton4";
            this.popPictureButton4.SelectedImage = ((System.Drawing.Image)(resources.GetObject("popPictureButton4.SelectedImage")));
            this.popPictureButton4.Size = new System.Drawing.Size(164, 63);
            this.popPictureButton4.TabIndex = 3;
            this.popPictureButton4.TabStop = false;
            this.popPictureButton4.TagPage = "BranchSettingView";
            this.popPictureButton4.Click += new System.EventHandler(this.OnSelectedItem);
            // 
            // popPictureButton3
            // 
            this.popPictureButton3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.popPictureButton3.DefaultImage = ((System.Drawing.Image)(resources.GetObject("popPictureButton3.DefaultImage")));
            this.popPictureButton3.Dock = System.Windows.Forms.DockStyle.Top;
            this.popPictureButton3.Image = ((System.Drawing.Image)(resources.GetObject("popPictureButton3.Image")));
            this.popPictureButton3.IsActived = false;
            this.popPictureButton3.Location = new System.Drawing.Point(0, 126);
            this.popPictureButton3.Name = "popPictureButton3";
            this.popPictureButton3.SelectedImage = ((System.Drawing.Image)(resources.GetObject("popPictureButton3.SelectedImage")));
            this.popPictureButton3.Size = new System.Drawing.Size(164, 63);
            this.popPictureButton3.TabIndex = 2;
            this.popPictureButton3.TabStop = false;
            this.popPictureButton3.TagPage = "DbSettingView";
            this.popPictureButton3.Click += new System.EventHandler(this.OnSelectedItem);
            // 
            // popPictureButton2
            // 
            this.popPictureButton2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.popPictureButton2.DefaultImage = ((System.Drawing.Image)(resources.GetObject("popPictureButton2.DefaultImage")));
            this.popPictureButton2.Dock = System.Windows.Forms.DockStyle.Top;
            this.popPictureButton2.Image = ((System.Drawing.Image)(resources.GetObject("popPictureButton2.Image")));
            this.popPictureButton2.IsActived = false;
            this.popPictureButton2.Location = new System.Drawing.Point(0, 63);
            this.popPictureButton2.Name = "popPictureButton2";
            this.popPictureButton2.SelectedImage = ((System.Drawing.Image)(resources.GetObject("popPictureButton2.SelectedImage")));
            this.popPictureButton2.Size = new System.Drawing.Size(164, 63);
            this.popPictureButton2.TabIndex = 1;
            this.popPictureButton2.TabStop = false;
            this.popPictureButton2.TagPage = "ServiceSettingView";
            this.popPictureButton2.Click += new System.EventHandler(this.OnSelectedItem);
            // 
            // popPictureButton1
            // 
            this.popPictureButton1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.popPictureButton1.DefaultImage = ((System.Drawing.Image)(resources.GetObject("popPictureButton1.DefaultImage")));
            this.popPictureButton1.Dock = System.Windows.Forms.DockStyle.Top;
            this.popPictureButton1.Image = global::Quanerel.MSG.Assistant.Properties.Resources._01;
            this.popPictureButton1.IsActived = true;
            this.popPictureButton1.Location = new System.Drawing.Point(0, 0);
            this.popPictureButton1.Name = "popPictureButton1";
            this.popPictureButton1.SelectedImage = ((System.Drawing.Image)(resources.GetObject("popPictureButton1.SelectedImage")));
            this.popPictureButton1.Size = new System.Drawing.Size(164, 63);
            this.popPictureButton1.TabIndex = 0;
            this.popPictureButton1.TabStop = false;
            this.popPictureButton1.TagPage = "WelcomeView";
            this.popPictureButton1.Click += new System.EventHandler(this.OnSelectedItem);
            // 
            // SettingNavView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.popPictureButton4);
            this.Controls.Add(this.popPictureButton3);
            this.Controls.Add(this.popPictureButton2);
            this.Controls.Add(this.popPictureButton1);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "SettingNavView";
            this.Size = new System.Drawing.Size(164, 445);
            ((System.ComponentModel.ISupportInitialize)(this.popPictureButton4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popPictureButton3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popPictureButton2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popPictureButton1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private PopPictureButton popPictureButton1;
        private PopPictureButton popPictureButton2;
        private PopPictureButton popPictureButton3;
        private PopPictureButton popPictureButton4;
    }
}
