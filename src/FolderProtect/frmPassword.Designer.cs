namespace FolderProtect
{
    partial class frmPassword
    {
        private System.ComponentModel.IContainer components;
        private Telerik.WinControls.UI.RadLabel lblPassword;
        private Telerik.WinControls.UI.RadTextBox txtPassword;
        private Telerik.WinControls.UI.RadLabel lblConfirm;
        private Telerik.WinControls.UI.RadTextBox txtConfirm;
        private Telerik.WinControls.UI.RadCheckBox chkSaveToServer;
        private System.Windows.Forms.Panel panBottom;
        private Telerik.WinControls.UI.RadButton cmdOK;
        private Telerik.WinControls.UI.RadButton cmdCancel;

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
            this.lblPassword = new Telerik.WinControls.UI.RadLabel();
            this.txtPassword = new Telerik.WinControls.UI.RadTextBox();
            this.lblConfirm = new Telerik.WinControls.UI.RadLabel();
            this.txtConfirm = new Telerik.WinControls.UI.RadTextBox();
            this.chkSaveToServer = new Telerik.WinControls.UI.RadCheckBox();
            this.panBottom = new System.Windows.Forms.Panel();
            this.cmdOK = new Telerik.WinControls.UI.RadButton();
            this.cmdCancel = new Telerik.WinControls.UI.RadButton();
            this.panBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = false;
            this.lblPassword.Location = new System.Drawing.Point(24, 28);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(150, 24);
            this.lblPassword.TabIndex = 0;
            this.lblPassword.Text = "Password";
            this.lblPassword.ThemeName = "TelerikMetro";
            // 
            // txtPassword
            // 
            this.txtPassword.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtPassword.Location = new System.Drawing.Point(180, 26);
            this.txtPassword.MaxLength = 64;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(270, 26);
            this.txtPassword.TabIndex = 1;
            this.txtPassword.ThemeName = "TelerikMetro";
            // 
            // lblConfirm
            // 
            this.lblConfirm.AutoSize = false;
            this.lblConfirm.Location = new System.Drawing.Point(24, 66);
            this.lblConfirm.Name = "lblConfirm";
            this.lblConfirm.Size = new System.Drawing.Size(150, 24);
            this.lblConfirm.TabIndex = 2;
            this.lblConfirm.Text = "Confirm password";
            this.lblConfirm.ThemeName = "TelerikMetro";
            // 
            // txtConfirm
            // 
            this.txtConfirm.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtConfirm.Location = new System.Drawing.Point(180, 64);
            this.txtConfirm.MaxLength = 64;
            this.txtConfirm.Name = "txtConfirm";
            this.txtConfirm.PasswordChar = '*';
            this.txtConfirm.Size = new System.Drawing.Size(270, 26);
            this.txtConfirm.TabIndex = 3;
            this.txtConfirm.ThemeName = "TelerikMetro";
            // 
            // chkSaveToServer
            // 
            this.chkSaveToServer.Location = new System.Drawing.Point(180, 104);
            this.chkSaveToServer.Name = "chkSaveToServer";
            this.chkSaveToServer.Size = new System.Drawing.Size(240, 21);
            this.chkSaveToServer.TabIndex = 4;
            this.chkSaveToServer.Text = "Also save the password to the server";
            this.chkSaveToServer.ThemeName = "TelerikMetro";
            // 
            // panBottom
            // 
            this.panBottom.Controls.Add(this.cmdOK);
            this.panBottom.Controls.Add(this.cmdCancel);
            this.panBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panBottom.Location = new System.Drawing.Point(0, 140);
            this.panBottom.Name = "panBottom";
            this.panBottom.Size = new System.Drawing.Size(474, 50);
            this.panBottom.TabIndex = 7;
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(110, 9);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(120, 32);
            this.cmdOK.TabIndex = 5;
            this.cmdOK.Text = "OK";
            this.cmdOK.ThemeName = "TelerikMetro";
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(244, 9);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(120, 32);
            this.cmdCancel.TabIndex = 6;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.ThemeName = "TelerikMetro";
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // frmPassword
            // 
            this.AcceptButton = this.cmdOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(474, 190);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.lblConfirm);
            this.Controls.Add(this.txtConfirm);
            this.Controls.Add(this.chkSaveToServer);
            this.Controls.Add(this.panBottom);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPassword";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "";
            this.ThemeName = "TelerikMetro";
            this.panBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
