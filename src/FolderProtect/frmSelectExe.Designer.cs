namespace FolderProtect
{
    partial class frmSelectExe
    {
        private System.ComponentModel.IContainer components;
        private Telerik.WinControls.UI.RadLabel lblApplyTo;
        private Telerik.WinControls.UI.RadRadioButton optApplication;
        private Telerik.WinControls.UI.RadLabel lblFile;
        private Telerik.WinControls.UI.RadRadioButton optCompany;
        private Telerik.WinControls.UI.RadLabel lblSigner;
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
            this.lblApplyTo = new Telerik.WinControls.UI.RadLabel();
            this.optApplication = new Telerik.WinControls.UI.RadRadioButton();
            this.lblFile = new Telerik.WinControls.UI.RadLabel();
            this.optCompany = new Telerik.WinControls.UI.RadRadioButton();
            this.lblSigner = new Telerik.WinControls.UI.RadLabel();
            this.panBottom = new System.Windows.Forms.Panel();
            this.cmdOK = new Telerik.WinControls.UI.RadButton();
            this.cmdCancel = new Telerik.WinControls.UI.RadButton();
            this.panBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblApplyTo
            // 
            this.lblApplyTo.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblApplyTo.Location = new System.Drawing.Point(24, 16);
            this.lblApplyTo.Name = "lblApplyTo";
            this.lblApplyTo.TabIndex = 0;
            this.lblApplyTo.Text = "Apply to";
            this.lblApplyTo.ThemeName = "TelerikMetro";
            // 
            // optApplication
            // 
            this.optApplication.CheckState = System.Windows.Forms.CheckState.Checked;
            this.optApplication.Location = new System.Drawing.Point(30, 46);
            this.optApplication.Name = "optApplication";
            this.optApplication.TabIndex = 1;
            this.optApplication.Text = "This program only";
            this.optApplication.ThemeName = "TelerikMetro";
            // 
            // lblFile
            // 
            this.lblFile.AutoSize = false;
            this.lblFile.ForeColor = System.Drawing.Color.Gray;
            this.lblFile.Location = new System.Drawing.Point(52, 72);
            this.lblFile.Name = "lblFile";
            this.lblFile.Size = new System.Drawing.Size(520, 24);
            this.lblFile.TabIndex = 2;
            this.lblFile.ThemeName = "TelerikMetro";
            // 
            // optCompany
            // 
            this.optCompany.Location = new System.Drawing.Point(30, 106);
            this.optCompany.Name = "optCompany";
            this.optCompany.TabIndex = 3;
            this.optCompany.Text = "All programs of this company";
            this.optCompany.ThemeName = "TelerikMetro";
            // 
            // lblSigner
            // 
            this.lblSigner.AutoSize = false;
            this.lblSigner.ForeColor = System.Drawing.Color.Gray;
            this.lblSigner.Location = new System.Drawing.Point(52, 132);
            this.lblSigner.Name = "lblSigner";
            this.lblSigner.Size = new System.Drawing.Size(520, 24);
            this.lblSigner.TabIndex = 4;
            this.lblSigner.ThemeName = "TelerikMetro";
            // 
            // panBottom
            // 
            this.panBottom.Controls.Add(this.cmdOK);
            this.panBottom.Controls.Add(this.cmdCancel);
            this.panBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panBottom.Location = new System.Drawing.Point(0, 172);
            this.panBottom.Name = "panBottom";
            this.panBottom.Size = new System.Drawing.Size(594, 50);
            this.panBottom.TabIndex = 7;
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(170, 9);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(120, 32);
            this.cmdOK.TabIndex = 5;
            this.cmdOK.Text = "OK";
            this.cmdOK.ThemeName = "TelerikMetro";
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(304, 9);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(120, 32);
            this.cmdCancel.TabIndex = 6;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.ThemeName = "TelerikMetro";
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // frmSelectExe
            // 
            this.AcceptButton = this.cmdOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(594, 222);
            this.ControlBox = false;
            this.Controls.Add(this.lblApplyTo);
            this.Controls.Add(this.optApplication);
            this.Controls.Add(this.lblFile);
            this.Controls.Add(this.optCompany);
            this.Controls.Add(this.lblSigner);
            this.Controls.Add(this.panBottom);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmSelectExe";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "";
            this.ThemeName = "TelerikMetro";
            this.Load += new System.EventHandler(this.frmSelectExe_Load);
            this.panBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
