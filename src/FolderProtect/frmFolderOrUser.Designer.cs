namespace FolderProtect
{
    partial class frmFolderOrUser
    {
        private System.ComponentModel.IContainer components;
        private Telerik.WinControls.Themes.TelerikMetroTheme telerikMetroTheme1;
        private Telerik.WinControls.UI.RadButton cmdCancel;
        private Telerik.WinControls.UI.RadButton cmdOK;
        private Telerik.WinControls.UI.RadRadioButton optFile;
        private Telerik.WinControls.UI.RadRadioButton optUserDefine;
        private System.Windows.Forms.Panel panCenter;
        private System.Windows.Forms.Panel panBottom;
        private Telerik.WinControls.UI.RadLabel lblInfoMessage;
        private Telerik.WinControls.UI.RadTextBox txtUserDefined;
        private Telerik.WinControls.UI.RadRadioButton optFolder;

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
            this.telerikMetroTheme1 = new Telerik.WinControls.Themes.TelerikMetroTheme();
            this.cmdCancel = new Telerik.WinControls.UI.RadButton();
            this.cmdOK = new Telerik.WinControls.UI.RadButton();
            this.optFile = new Telerik.WinControls.UI.RadRadioButton();
            this.optUserDefine = new Telerik.WinControls.UI.RadRadioButton();
            this.panCenter = new System.Windows.Forms.Panel();
            this.optFolder = new Telerik.WinControls.UI.RadRadioButton();
            this.txtUserDefined = new Telerik.WinControls.UI.RadTextBox();
            this.lblInfoMessage = new Telerik.WinControls.UI.RadLabel();
            this.panBottom = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.cmdCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdOK)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.optFile)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.optUserDefine)).BeginInit();
            this.panCenter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.optFolder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserDefined)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblInfoMessage)).BeginInit();
            this.panBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // cmdCancel
            // 
            this.cmdCancel.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.cmdCancel.Location = new System.Drawing.Point(420, 8);
            this.cmdCancel.Name = "cmdCancel";
            // 
            // 
            // 
            this.cmdCancel.RootElement.ApplyShapeToControl = true;
            this.cmdCancel.Size = new System.Drawing.Size(120, 32);
            this.cmdCancel.TabIndex = 37;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.ThemeName = "TelerikMetro";
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdOK
            // 
            this.cmdOK.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.cmdOK.Location = new System.Drawing.Point(283, 8);
            this.cmdOK.Name = "cmdOK";
            // 
            // 
            // 
            this.cmdOK.RootElement.ApplyShapeToControl = true;
            this.cmdOK.Size = new System.Drawing.Size(120, 32);
            this.cmdOK.TabIndex = 36;
            this.cmdOK.Text = "OK";
            this.cmdOK.ThemeName = "TelerikMetro";
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // optFile
            // 
            this.optFile.CheckState = System.Windows.Forms.CheckState.Checked;
            this.optFile.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.optFile.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.optFile.Location = new System.Drawing.Point(14, 16);
            this.optFile.Name = "optFile";
            // 
            // 
            // 
            this.optFile.RootElement.ApplyShapeToControl = true;
            this.optFile.Size = new System.Drawing.Size(43, 21);
            this.optFile.TabIndex = 31;
            this.optFile.Text = "File";
            this.optFile.ThemeName = "TelerikMetro";
            this.optFile.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            // 
            // optUserDefine
            // 
            this.optUserDefine.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.optUserDefine.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.optUserDefine.Location = new System.Drawing.Point(14, 90);
            this.optUserDefine.Name = "optUserDefine";
            // 
            // 
            // 
            this.optUserDefine.RootElement.ApplyShapeToControl = true;
            this.optUserDefine.Size = new System.Drawing.Size(99, 21);
            this.optUserDefine.TabIndex = 33;
            this.optUserDefine.Text = "User Defined";
            this.optUserDefine.ThemeName = "TelerikMetro";
            this.optUserDefine.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.optUserDefine_ToggleStateChanged);
            // 
            // panCenter
            // 
            this.panCenter.Controls.Add(this.optFolder);
            this.panCenter.Controls.Add(this.txtUserDefined);
            this.panCenter.Controls.Add(this.lblInfoMessage);
            this.panCenter.Controls.Add(this.optFile);
            this.panCenter.Controls.Add(this.optUserDefine);
            this.panCenter.Location = new System.Drawing.Point(60, 29);
            this.panCenter.Name = "panCenter";
            this.panCenter.Size = new System.Drawing.Size(572, 204);
            this.panCenter.TabIndex = 30;
            // 
            // optFolder
            // 
            this.optFolder.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.optFolder.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.optFolder.Location = new System.Drawing.Point(14, 52);
            this.optFolder.Name = "optFolder";
            // 
            // 
            // 
            this.optFolder.RootElement.ApplyShapeToControl = true;
            this.optFolder.Size = new System.Drawing.Size(60, 21);
            this.optFolder.TabIndex = 32;
            this.optFolder.Text = "Folder";
            this.optFolder.ThemeName = "TelerikMetro";
            // 
            // txtUserDefined
            // 
            this.txtUserDefined.Enabled = false;
            this.txtUserDefined.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.txtUserDefined.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtUserDefined.Location = new System.Drawing.Point(42, 126);
            this.txtUserDefined.MaxLength = 64;
            this.txtUserDefined.Name = "txtUserDefined";
            this.txtUserDefined.Size = new System.Drawing.Size(511, 26);
            this.txtUserDefined.TabIndex = 34;
            this.txtUserDefined.ThemeName = "TelerikMetro";
            // 
            // lblInfoMessage
            // 
            this.lblInfoMessage.AutoSize = false;
            this.lblInfoMessage.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lblInfoMessage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblInfoMessage.Location = new System.Drawing.Point(50, 158);
            this.lblInfoMessage.Name = "lblInfoMessage";
            // 
            // 
            // 
            this.lblInfoMessage.RootElement.ApplyShapeToControl = true;
            this.lblInfoMessage.Size = new System.Drawing.Size(503, 43);
            this.lblInfoMessage.TabIndex = 98;
            this.lblInfoMessage.Text = "Type the file you want to control in the format \"*\\\\Fol\\\\ App*\" or \"F:\\\\Test\\\\*\"";
            this.lblInfoMessage.ThemeName = "ControlDefault";
            // 
            // panBottom
            // 
            this.panBottom.Controls.Add(this.cmdOK);
            this.panBottom.Controls.Add(this.cmdCancel);
            this.panBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panBottom.Location = new System.Drawing.Point(0, 265);
            this.panBottom.Name = "panBottom";
            this.panBottom.Size = new System.Drawing.Size(671, 50);
            this.panBottom.TabIndex = 35;
            // 
            // frmFolderOrUser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(671, 315);
            this.ControlBox = false;
            this.Controls.Add(this.panBottom);
            this.Controls.Add(this.panCenter);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.Name = "frmFolderOrUser";
            // 
            // 
            // 
            this.RootElement.ApplyShapeToControl = true;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "";
            this.ThemeName = "TelerikMetro";
            this.Load += new System.EventHandler(this.frmFolderOrUser_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmFolderOrUser_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.cmdCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.optFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.optUserDefine)).EndInit();
            this.panCenter.ResumeLayout(false);
            this.panCenter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.optFolder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserDefined)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblInfoMessage)).EndInit();
            this.panBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
