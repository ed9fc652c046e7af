namespace FolderProtect
{
    partial class frmLicenseResult
    {
        private System.ComponentModel.IContainer components;
        private Telerik.WinControls.UI.RadLabel lblSerialNo_c;
        private Telerik.WinControls.UI.RadLabel lblSerialNo;
        private Telerik.WinControls.UI.RadLabel lblProductType_c;
        private Telerik.WinControls.UI.RadLabel lblProductType;
        private Telerik.WinControls.UI.RadLabel lblExpireDate_c;
        private Telerik.WinControls.UI.RadLabel lblExpireDate;
        private Telerik.WinControls.UI.RadLabel lblPurchase;
        private Telerik.WinControls.UI.RadButton cmdPurchase;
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
            this.lblSerialNo_c = new Telerik.WinControls.UI.RadLabel();
            this.lblSerialNo = new Telerik.WinControls.UI.RadLabel();
            this.lblProductType_c = new Telerik.WinControls.UI.RadLabel();
            this.lblProductType = new Telerik.WinControls.UI.RadLabel();
            this.lblExpireDate_c = new Telerik.WinControls.UI.RadLabel();
            this.lblExpireDate = new Telerik.WinControls.UI.RadLabel();
            this.lblPurchase = new Telerik.WinControls.UI.RadLabel();
            this.cmdPurchase = new Telerik.WinControls.UI.RadButton();
            this.panBottom = new System.Windows.Forms.Panel();
            this.cmdOK = new Telerik.WinControls.UI.RadButton();
            this.panBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSerialNo_c
            // 
            this.lblSerialNo_c.AutoSize = false;
            this.lblSerialNo_c.ForeColor = System.Drawing.Color.Gray;
            this.lblSerialNo_c.Location = new System.Drawing.Point(24, 20);
            this.lblSerialNo_c.Name = "lblSerialNo_c";
            this.lblSerialNo_c.Size = new System.Drawing.Size(150, 24);
            this.lblSerialNo_c.TabIndex = 0;
            this.lblSerialNo_c.Text = "Serial No";
            this.lblSerialNo_c.ThemeName = "TelerikMetro";
            // 
            // lblSerialNo
            // 
            this.lblSerialNo.AutoSize = false;
            this.lblSerialNo.Location = new System.Drawing.Point(180, 20);
            this.lblSerialNo.Name = "lblSerialNo";
            this.lblSerialNo.Size = new System.Drawing.Size(280, 24);
            this.lblSerialNo.TabIndex = 1;
            this.lblSerialNo.ThemeName = "TelerikMetro";
            // 
            // lblProductType_c
            // 
            this.lblProductType_c.AutoSize = false;
            this.lblProductType_c.ForeColor = System.Drawing.Color.Gray;
            this.lblProductType_c.Location = new System.Drawing.Point(24, 50);
            this.lblProductType_c.Name = "lblProductType_c";
            this.lblProductType_c.Size = new System.Drawing.Size(150, 24);
            this.lblProductType_c.TabIndex = 2;
            this.lblProductType_c.Text = "Product type";
            this.lblProductType_c.ThemeName = "TelerikMetro";
            // 
            // lblProductType
            // 
            this.lblProductType.AutoSize = false;
            this.lblProductType.Location = new System.Drawing.Point(180, 50);
            this.lblProductType.Name = "lblProductType";
            this.lblProductType.Size = new System.Drawing.Size(280, 24);
            this.lblProductType.TabIndex = 3;
            this.lblProductType.ThemeName = "TelerikMetro";
            // 
            // lblExpireDate_c
            // 
            this.lblExpireDate_c.AutoSize = false;
            this.lblExpireDate_c.ForeColor = System.Drawing.Color.Gray;
            this.lblExpireDate_c.Location = new System.Drawing.Point(24, 80);
            this.lblExpireDate_c.Name = "lblExpireDate_c";
            this.lblExpireDate_c.Size = new System.Drawing.Size(150, 24);
            this.lblExpireDate_c.TabIndex = 4;
            this.lblExpireDate_c.Text = "Expires on";
            this.lblExpireDate_c.ThemeName = "TelerikMetro";
            // 
            // lblExpireDate
            // 
            this.lblExpireDate.AutoSize = false;
            this.lblExpireDate.Location = new System.Drawing.Point(180, 80);
            this.lblExpireDate.Name = "lblExpireDate";
            this.lblExpireDate.Size = new System.Drawing.Size(280, 24);
            this.lblExpireDate.TabIndex = 5;
            this.lblExpireDate.ThemeName = "TelerikMetro";
            // 
            // lblPurchase
            // 
            this.lblPurchase.AutoSize = false;
            this.lblPurchase.Location = new System.Drawing.Point(24, 118);
            this.lblPurchase.Name = "lblPurchase";
            this.lblPurchase.Size = new System.Drawing.Size(436, 24);
            this.lblPurchase.TabIndex = 6;
            this.lblPurchase.Text = "Purchase";
            this.lblPurchase.ThemeName = "TelerikMetro";
            // 
            // cmdPurchase
            // 
            this.cmdPurchase.Location = new System.Drawing.Point(24, 146);
            this.cmdPurchase.Name = "cmdPurchase";
            this.cmdPurchase.Size = new System.Drawing.Size(200, 32);
            this.cmdPurchase.TabIndex = 7;
            this.cmdPurchase.Text = "Purchase";
            this.cmdPurchase.ThemeName = "TelerikMetro";
            this.cmdPurchase.Click += new System.EventHandler(this.cmdPurchase_Click);
            // 
            // panBottom
            // 
            this.panBottom.Controls.Add(this.cmdOK);
            this.panBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panBottom.Location = new System.Drawing.Point(0, 196);
            this.panBottom.Name = "panBottom";
            this.panBottom.Size = new System.Drawing.Size(484, 50);
            this.panBottom.TabIndex = 9;
            // 
            // cmdOK
            // 
            this.cmdOK.Location = new System.Drawing.Point(182, 9);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new System.Drawing.Size(120, 32);
            this.cmdOK.TabIndex = 8;
            this.cmdOK.Text = "OK";
            this.cmdOK.ThemeName = "TelerikMetro";
            this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
            // 
            // frmLicenseResult
            // 
            this.AcceptButton = this.cmdOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdOK;
            this.ClientSize = new System.Drawing.Size(484, 246);
            this.Controls.Add(this.lblSerialNo_c);
            this.Controls.Add(this.lblSerialNo);
            this.Controls.Add(this.lblProductType_c);
            this.Controls.Add(this.lblProductType);
            this.Controls.Add(this.lblExpireDate_c);
            this.Controls.Add(this.lblExpireDate);
            this.Controls.Add(this.lblPurchase);
            this.Controls.Add(this.cmdPurchase);
            this.Controls.Add(this.panBottom);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLicenseResult";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "";
            this.ThemeName = "TelerikMetro";
            this.panBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
