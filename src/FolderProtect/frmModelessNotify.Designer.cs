namespace FolderProtect
{
    partial class frmModelessNotify
    {
        private System.ComponentModel.IContainer components;
        private Telerik.WinControls.UI.RadLabel lblMessage;
        private Telerik.WinControls.UI.RadCheckBox chkNotShownAgain;
        private System.Windows.Forms.Panel panBottom;
        private Telerik.WinControls.UI.RadButton cmdOK;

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
            this.lblMessage = new Telerik.WinControls.UI.RadLabel();
            this.chkNotShownAgain = new Telerik.WinControls.UI.RadCheckBox();
            this.panBottom = new System.Windows.Forms.Panel();
            this.cmdOK = new Telerik.WinControls.UI.RadButton();
            this.panBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = false;
            this.lblMessage.Location = new System.Drawing.Point(20, 16);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(360, 64);
            this.lblMessage.TabIndex = 0;
            this.lblMessage.ThemeName = "TelerikMetro";
            // 
            // chkNotShownAgain
            // 
            this.chkNotShownAgain.Location = new System.Drawing.Point(20, 14);
            this.chkNotShownAgain.Name = "chkNotShownAgain";
            this.chkNotShownAgain.TabIndex = 2;
            this.chkNotShownAgain.ThemeName = "TelerikMetro";
            this.chkNotShownAgain.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.chkNotShownAgain_ToggleStateChanged);
            // 
            // panBottom
            // 
            this.panBottom.Controls.Add(this.chkNotShownAgain);
            this.panBottom.Controls.Add(this.cmdOK);
            this.panBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panBottom.Location = new System.Drawing.Point(0, 92);
            this.panBottom.Name = "panBottom";
            this.panBottom.Size = new System.Drawing.Size(400, 50);
            this.panBottom.TabIndex = 3;
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(290, 9);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(90, 32);
            this.cmdOK.TabIndex = 1;
            this.cmdOK.Text = "OK";
            this.cmdOK.ThemeName = "TelerikMetro";
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // frmModelessNotify
            // 
            this.AcceptButton = this.cmdOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 142);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.panBottom);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmModelessNotify";
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "";
            this.ThemeName = "TelerikMetro";
            this.TopMost = true;
            this.panBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
