namespace FolderProtect
{
    partial class frmRegisterInitial
    {
        private System.ComponentModel.IContainer components;
        private Telerik.WinControls.UI.RadLabel lblInfo;
        private Telerik.WinControls.UI.RadLabel lblSerialNo;
        private Telerik.WinControls.UI.RadTextBox txtSerialNo;
        private Telerik.WinControls.UI.RadLabel lblEMail;
        private Telerik.WinControls.UI.RadTextBox txtEMail;
        private Telerik.WinControls.UI.RadLabel lblReActivateKey;
        private Telerik.WinControls.UI.RadTextBox txtReActivateKey;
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
            this.lblInfo = new Telerik.WinControls.UI.RadLabel();
            this.lblSerialNo = new Telerik.WinControls.UI.RadLabel();
            this.txtSerialNo = new Telerik.WinControls.UI.RadTextBox();
            this.lblEMail = new Telerik.WinControls.UI.RadLabel();
            this.txtEMail = new Telerik.WinControls.UI.RadTextBox();
            this.lblReActivateKey = new Telerik.WinControls.UI.RadLabel();
            this.txtReActivateKey = new Telerik.WinControls.UI.RadTextBox();
            this.panBottom = new System.Windows.Forms.Panel();
            this.cmdOK = new Telerik.WinControls.UI.RadButton();
            this.cmdCancel = new Telerik.WinControls.UI.RadButton();
            this.panBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblInfo
            // 
            this.lblInfo.AutoSize = false;
            this.lblInfo.Location = new System.Drawing.Point(24, 16);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(486, 44);
            this.lblInfo.TabIndex = 0;
            this.lblInfo.Text = "Register";
            this.lblInfo.ThemeName = "TelerikMetro";
            // 
            // lblSerialNo
            // 
            this.lblSerialNo.AutoSize = false;
            this.lblSerialNo.Location = new System.Drawing.Point(24, 74);
            this.lblSerialNo.Name = "lblSerialNo";
            this.lblSerialNo.Size = new System.Drawing.Size(150, 24);
            this.lblSerialNo.TabIndex = 1;
            this.lblSerialNo.Text = "Serial No";
            this.lblSerialNo.ThemeName = "TelerikMetro";
            // 
            // txtSerialNo
            // 
            this.txtSerialNo.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtSerialNo.Location = new System.Drawing.Point(180, 72);
            this.txtSerialNo.MaxLength = 23;
            this.txtSerialNo.Name = "txtSerialNo";
            this.txtSerialNo.NullText = "XXXXX-XXXXX-XXXXX-XXXXX";
            this.txtSerialNo.Size = new System.Drawing.Size(330, 26);
            this.txtSerialNo.TabIndex = 2;
            this.txtSerialNo.ThemeName = "TelerikMetro";
            // 
            // lblEMail
            // 
            this.lblEMail.AutoSize = false;
            this.lblEMail.Location = new System.Drawing.Point(24, 112);
            this.lblEMail.Name = "lblEMail";
            this.lblEMail.Size = new System.Drawing.Size(150, 24);
            this.lblEMail.TabIndex = 3;
            this.lblEMail.Text = "E-mail";
            this.lblEMail.ThemeName = "TelerikMetro";
            // 
            // txtEMail
            // 
            this.txtEMail.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtEMail.Location = new System.Drawing.Point(180, 110);
            this.txtEMail.MaxLength = 128;
            this.txtEMail.Name = "txtEMail";
            this.txtEMail.Size = new System.Drawing.Size(330, 26);
            this.txtEMail.TabIndex = 4;
            this.txtEMail.ThemeName = "TelerikMetro";
            // 
            // lblReActivateKey
            // 
            this.lblReActivateKey.AutoSize = false;
            this.lblReActivateKey.Location = new System.Drawing.Point(24, 150);
            this.lblReActivateKey.Name = "lblReActivateKey";
            this.lblReActivateKey.Size = new System.Drawing.Size(150, 24);
            this.lblReActivateKey.TabIndex = 5;
            this.lblReActivateKey.Text = "Reactivation key";
            this.lblReActivateKey.ThemeName = "TelerikMetro";
            // 
            // txtReActivateKey
            // 
            this.txtReActivateKey.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtReActivateKey.Location = new System.Drawing.Point(180, 148);
            this.txtReActivateKey.MaxLength = 64;
            this.txtReActivateKey.Name = "txtReActivateKey";
            this.txtReActivateKey.Size = new System.Drawing.Size(330, 26);
            this.txtReActivateKey.TabIndex = 6;
            this.txtReActivateKey.ThemeName = "TelerikMetro";
            // 
            // panBottom
            // 
            this.panBottom.Controls.Add(this.cmdOK);
            this.panBottom.Controls.Add(this.cmdCancel);
            this.panBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panBottom.Location = new System.Drawing.Point(0, 190);
            this.panBottom.Name = "panBottom";
            this.panBottom.Size = new System.Drawing.Size(534, 50);
            this.panBottom.TabIndex = 9;
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(140, 9);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(120, 32);
            this.cmdOK.TabIndex = 7;
            this.cmdOK.Text = "Register";
            this.cmdOK.ThemeName = "TelerikMetro";
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(274, 9);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(120, 32);
            this.cmdCancel.TabIndex = 8;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.ThemeName = "TelerikMetro";
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // frmRegisterInitial
            // 
            this.AcceptButton = this.cmdOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(534, 240);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.lblSerialNo);
            this.Controls.Add(this.txtSerialNo);
            this.Controls.Add(this.lblEMail);
            this.Controls.Add(this.txtEMail);
            this.Controls.Add(this.lblReActivateKey);
            this.Controls.Add(this.txtReActivateKey);
            this.Controls.Add(this.panBottom);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRegisterInitial";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "";
            this.ThemeName = "TelerikMetro";
            this.panBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
