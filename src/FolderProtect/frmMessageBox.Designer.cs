namespace FolderProtect
{
    partial class frmMessageBox
    {
        private System.ComponentModel.IContainer components;
        private Telerik.WinControls.Themes.TelerikMetroTheme telerikMetroTheme1;
        private System.Windows.Forms.PictureBox picIcon;
        private Telerik.WinControls.UI.RadLabel lblMessage;
        private System.Windows.Forms.Panel panBottom;
        private Telerik.WinControls.UI.RadButton cmdButton1;
        private Telerik.WinControls.UI.RadButton cmdButton2;
        private System.Windows.Forms.Timer tmrAutoClose;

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
            this.components = new System.ComponentModel.Container();
            this.telerikMetroTheme1 = new Telerik.WinControls.Themes.TelerikMetroTheme();
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.lblMessage = new Telerik.WinControls.UI.RadLabel();
            this.panBottom = new System.Windows.Forms.Panel();
            this.cmdButton1 = new Telerik.WinControls.UI.RadButton();
            this.cmdButton2 = new Telerik.WinControls.UI.RadButton();
            this.tmrAutoClose = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMessage)).BeginInit();
            this.panBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmdButton1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdButton2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // picIcon
            // 
            this.picIcon.Location = new System.Drawing.Point(24, 24);
            this.picIcon.Name = "picIcon";
            this.picIcon.Size = new System.Drawing.Size(32, 32);
            this.picIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picIcon.TabIndex = 0;
            this.picIcon.TabStop = false;
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = false;
            this.lblMessage.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.lblMessage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblMessage.Location = new System.Drawing.Point(72, 24);
            this.lblMessage.Name = "lblMessage";
            // 
            // 
            // 
            this.lblMessage.RootElement.ApplyShapeToControl = true;
            this.lblMessage.Size = new System.Drawing.Size(400, 32);
            this.lblMessage.TabIndex = 1;
            this.lblMessage.ThemeName = "ControlDefault";
            // 
            // panBottom
            // 
            this.panBottom.Controls.Add(this.cmdButton1);
            this.panBottom.Controls.Add(this.cmdButton2);
            this.panBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panBottom.Location = new System.Drawing.Point(0, 80);
            this.panBottom.Name = "panBottom";
            this.panBottom.Size = new System.Drawing.Size(496, 50);
            this.panBottom.TabIndex = 2;
            // 
            // cmdButton1
            // 
            this.cmdButton1.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.cmdButton1.Location = new System.Drawing.Point(40, 8);
            this.cmdButton1.Name = "cmdButton1";
            // 
            // 
            // 
            this.cmdButton1.RootElement.ApplyShapeToControl = true;
            this.cmdButton1.Size = new System.Drawing.Size(120, 32);
            this.cmdButton1.TabIndex = 3;
            this.cmdButton1.Text = "OK";
            this.cmdButton1.ThemeName = "TelerikMetro";
            // 
            // cmdButton2
            // 
            this.cmdButton2.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.cmdButton2.Location = new System.Drawing.Point(188, 8);
            this.cmdButton2.Name = "cmdButton2";
            // 
            // 
            // 
            this.cmdButton2.RootElement.ApplyShapeToControl = true;
            this.cmdButton2.Size = new System.Drawing.Size(120, 32);
            this.cmdButton2.TabIndex = 4;
            this.cmdButton2.Text = "Cancel";
            this.cmdButton2.ThemeName = "TelerikMetro";
            // 
            // tmrAutoClose
            // 
            this.tmrAutoClose.Interval = 1000;
            this.tmrAutoClose.Tick += new System.EventHandler(this.tmrAutoClose_Tick);
            // 
            // frmMessageBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(496, 130);
            this.ControlBox = false;
            this.Controls.Add(this.panBottom);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.picIcon);
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMessageBox";
            // 
            // 
            // 
            this.RootElement.ApplyShapeToControl = true;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "";
            this.ThemeName = "TelerikMetro";
            this.Load += new System.EventHandler(this.frmMessageBox_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMessage)).EndInit();
            this.panBottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmdButton1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdButton2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
