using Quanerel.MSG.Assistant.Properties;
namespace Quanerel.MSG.Assistant.UI.Controls
{
    public partial class MessageAlertForm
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
            if (disposing)
            {
                timer.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // MessageAlertForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CaptionBackgroundImage = global::Quanerel.MSG.Assistant.Properties.Resources.headBg1;
            this.CaptionHeight = 20;
            this.ClientSize = new System.Drawing.Size(266, 154);
            this.ControlBoxOffset = new System.Drawing.Point(0, 0);
            this.DropDownBox = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MessageAlertForm";
            this.ShowIcon = false;
            this.Text = "MessageAlertForm";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
