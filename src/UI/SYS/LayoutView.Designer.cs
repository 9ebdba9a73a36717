namespace Quanerel.MSG.Assistant.UI.SYS
{
    partial class LayoutView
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

        private void InitializeComponent()
        {
            this._deckWorkspaceLeft = new Microsoft.Practices.CompositeUI.WinForms.DeckWorkspace();
            this._deckWorkspaceRight = new Microsoft.Practices.CompositeUI.WinForms.DeckWorkspace();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this._deckWorkspaceBottom = new Microsoft.Practices.CompositeUI.WinForms.DeckWorkspace();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // _deckWorkspaceLeft
            // 
            this._deckWorkspaceLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this._deckWorkspaceLeft.Location = new System.Drawing.Point(0, 0);
            this._deckWorkspaceLeft.Name = "_deckWorkspaceLeft";
            this._deckWorkspaceLeft.Size = new System.Drawing.Size(164, 471);
            this._deckWorkspaceLeft.TabIndex = 0;
            this._deckWorkspaceLeft.Text = "_deckWorkspaceLeft";
            // 
            // _deckWorkspaceRight
            // 
            this._deckWorkspaceRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this._deckWorkspaceRight.Location = new System.Drawing.Point(0, 0);
            this._deckWorkspaceRight.Name = "_deckWorkspaceRight";
            this._deckWorkspaceRight.Size = new System.Drawing.Size(640, 397);
            this._deckWorkspaceRight.TabIndex = 1;
            this._deckWorkspaceRight.Text = "_deckWorkspaceRight";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this._deckWorkspaceLeft);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(164, 471);
            this.panel1.TabIndex = 2;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this._deckWorkspaceRight);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 10);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(640, 397);
            this.panel2.TabIndex = 3;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this._deckWorkspaceBottom);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 407);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(640, 64);
            this.panel3.TabIndex = 4;
            // 
            // _deckWorkspaceBottom
            // 
            this._deckWorkspaceBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this._deckWorkspaceBottom.Location = new System.Drawing.Point(0, 0);
            this._deckWorkspaceBottom.Name = "_deckWorkspaceBottom";
            this._deckWorkspaceBottom.Size = new System.Drawing.Size(640, 64);
            this._deckWorkspaceBottom.TabIndex = 0;
            this._deckWorkspaceBottom.Text = "_deckWorkspaceBottom";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.panel2);
            this.panel4.Controls.Add(this.panel3);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(164, 0);
            this.panel4.Margin = new System.Windows.Forms.Padding(0);
            this.panel4.Name = "panel4";
            this.panel4.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.panel4.Size = new System.Drawing.Size(640, 471);
            this.panel4.TabIndex = 5;
            // 
            // LayoutView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel1);
            this.Name = "LayoutView";
            this.Size = new System.Drawing.Size(804, 471);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Microsoft.Practices.CompositeUI.WinForms.DeckWorkspace _deckWorkspaceLeft;
        private Microsoft.Practices.CompositeUI.WinForms.DeckWorkspace _deckWorkspaceRight;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private Microsoft.Practices.CompositeUI.WinForms.DeckWorkspace _deckWorkspaceBottom;
        private System.Windows.Forms.Panel panel4;
    }
}
