/*
 * Shows a borderless splash window with a spinning loading ring and a status label while the
 * presenter loads startup data. Loading starts in OnLoad. A 500 ms WinForms timer then polls the
 * presenter's Msg and Result. While Result is false it animates trailing dots on the message; once
 * Result is true it stops, shows the final message, waits one second and closes the form with
 * DialogResult.OK. The form and the presenter share state only through Msg and Result.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Quanerel.MSG.Common.Views;
using Quanerel.MSG.Assistant.UI.Crating.Presenters;
using Microsoft.Practices.ObjectBuilder;
using Quanerel.MSG.Assistant.UI.Crating.Interfaces;
using Quanerel.MSG.Assistant.UI.Controls;

namespace Quanerel.MSG.Assistant.UI.Crating
{
    public class InitView : Form, IInitView
    {
        private InitViewPresenter _presenter;
        private System.Windows.Forms.Timer timer1;
        private Quanerel.MSG.Assistant.UI.Controls.LoadingProgress loadingProgress1;
        private System.Windows.Forms.Label lblTips;

        [CreateNew]
        public InitViewPresenter Presenter
        {
            get
            {
                return _presenter;
            }
            set
            {
                _presenter = value;
                // Assigning the presenter also points it back at this form, so the presenter can
                // reach the view as soon as it is injected.
                _presenter.View = this;
            }
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public InitView()
        {
            InitializeComponent();
            // The ring starts spinning in the constructor, before the form is shown, and OnClosed
            // stops it.
            loadingProgress1.Start();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
          
            // 数据初始化
            string productionType = Presenter.CustConfig.Customer.ProductionType;
            
            //启动定时器
            timer1.Start();
            // The timer is started before loading begins, but a WinForms timer ticks on the UI
            // message loop, so no tick can run until OnLoad returns.
            Presenter.OnLoadData(productionType);
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            //关闭提取加载
            loadingProgress1.Stop();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Nothing changes until the presenter sets a message; while Msg is null or empty the
            // label keeps its designer text.
            if (!string.IsNullOrEmpty(Presenter.Msg))
            {
                if (!Presenter.Result)
                {
                    // Dot animation, one step per tick: "Loading" becomes "Loading.", then
                    // "Loading..", then "Loading...", and the next tick strips the "..." back to
                    // "Loading". The animated text is written back into Presenter.Msg, so the
                    // presenter's message changes too.
                    if (Presenter.Msg.Contains("..."))
                    { 
                        Presenter.Msg = Presenter.Msg.Replace("...", "");
                    }
                    else 
                    {
                        Presenter.Msg = Presenter.Msg + ".";
                    }
                    lblTips.Text = Presenter.Msg;
                }
                else
                {
                    //停止计时器
                    timer1.Stop();
                    timer1.Dispose();
                    lblTips.Text = Presenter.Msg;
                    
                    //WCF初始化成功之后切换窗口
                    System.Threading.Thread.Sleep(1000);
                    ShowBusinessForm(); 
                }             
            }
        }

        /// <summary>
        /// 弹出商品选购界面
        /// </summary>
        private void ShowBusinessForm()
        {
            // Setting DialogResult on a form shown with ShowDialog ends its modal loop and hands
            // OK to the caller, so the check that follows is always true.
            DialogResult = DialogResult.OK;
            if (DialogResult == DialogResult.OK)
            {
                this.Hide();
                this.Close();
                this.Dispose();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.lblTips = new System.Windows.Forms.Label();
            this.loadingProgress1 = new Quanerel.MSG.Assistant.UI.Controls.LoadingProgress();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // lblTips
            // 
            this.lblTips.AutoSize = true;
            this.lblTips.BackColor = System.Drawing.Color.Transparent;
            this.lblTips.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTips.Location = new System.Drawing.Point(310, 246);
            this.lblTips.Name = "lblTips";
            this.lblTips.Size = new System.Drawing.Size(91, 14);
            this.lblTips.TabIndex = 3;
            this.lblTips.Text = "系统初始化中";
            // 
            // loadingProgress1
            // 
            this.loadingProgress1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.loadingProgress1.BackColor = System.Drawing.Color.Transparent;
            this.loadingProgress1.BaseColor = System.Drawing.Color.Lime;
            this.loadingProgress1.ForeColor = System.Drawing.Color.Lime;
            this.loadingProgress1.Location = new System.Drawing.Point(301, 133);
            this.loadingProgress1.Name = "loadingProgress1";
            this.loadingProgress1.RingThickness = 10;
            this.loadingProgress1.RotationSpeed = 40;
            this.loadingProgress1.Size = new System.Drawing.Size(100, 100);
            this.loadingProgress1.Style = Quanerel.MSG.Assistant.UI.Controls.LoadingProgressStyle.Circle;
            this.loadingProgress1.TabIndex = 2;
            this.loadingProgress1.Text = "Loading...";
            this.loadingProgress1.XPrefix = 15F;
            this.loadingProgress1.YPrefix = 15F;
            // 
            // InitView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(714, 385);
            this.Controls.Add(this.lblTips);
            this.Controls.Add(this.loadingProgress1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InitView";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "InitView";
            this.TransparencyKey = System.Drawing.Color.White;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
