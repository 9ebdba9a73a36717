/*
 * A skinned window base class: the constructor applies a fixed caption, control-box, icon and
 * sizing style, some of it loaded from embedded resources, and Dispose frees the component
 * container before the base form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Quanerel.MSG.Business;
using Quanerel.MSG.Assistant.WinForm.UI.Controls.FormEx;

namespace Quanerel.MSG.Assistant
{
    public class BaseForm : SkinForm
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;
        public BaseForm()
        {
            InitializeComponent();
        }

        #region Window 样式
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseForm));
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Lavender;
            this.CaptionBackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.CaptionBackgroundImage")));
            this.CaptionFont = new System.Drawing.Font("微软雅黑", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))));
            this.CaptionHeight = 30;
            this.ClientSize = new System.Drawing.Size(729, 452);
            this.CloseBoxSize = new System.Drawing.Size(30, 18);
            this.ControlBoxOffset = new System.Drawing.Point(8, 6);
            this.ControlBoxSpace = 5;
            this.DropDownBox = false;
            this.DropDownBoxSize = new System.Drawing.Size(20, 18);
            this.DropDownSize = new System.Drawing.Size(10, 8);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.LimitData = "{2015-4-29}";
            this.LimitDataFont = new System.Drawing.Font("微软雅黑", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))));
            this.LimitLength = 100;
            this.OrganLength = 200;
            this.LimitToLeft = 0;
            this.OrganValues = "";
            this.LogoImage = ((System.Drawing.Image)(resources.GetObject("$this.LogoImage")));
            this.MaximizeBoxSize = new System.Drawing.Size(30, 18);
            this.MinimizeBoxSize = new System.Drawing.Size(30, 18);
            this.Name = "BaseForm";
            this.Radius = 4;
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BaseForm";
            this.Load += new System.EventHandler(BaseForm_Load);
            this.ResumeLayout(false);
        }
        #endregion

        private void BaseForm_Load(object sender, EventArgs e)
        {
           
        }

       
    }
}
