// Stands in for Telerik UI for WinForms: RadDesktopAlert, a small borderless popup in the lower right
// corner of the screen with a caption and a text, closing itself after AutoCloseDelay seconds.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class DesktopAlertElement : VisualElement { }

    public class DesktopAlertPopup : Form
    {
        private readonly Label caption = new Label { Dock = DockStyle.Top, Height = 24, Padding = new Padding(6, 4, 0, 0) };
        private readonly Label content = new Label { Dock = DockStyle.Fill, Padding = new Padding(6, 4, 6, 4) };
        private readonly Timer closeTimer = new Timer();

        internal DesktopAlertPopup()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            TopMost = true;
            StartPosition = FormStartPosition.Manual;
            BackColor = SystemColors.Info;
            caption.Font = new Font(Font, FontStyle.Bold);
            Button close = new Button { Text = "x", FlatStyle = FlatStyle.Flat, Width = 22, Dock = DockStyle.Right };
            close.FlatAppearance.BorderSize = 0;
            close.Click += (s, e) => Close();
            caption.Controls.Add(close);
            Controls.Add(content);
            Controls.Add(caption);
            AlertElement = new DesktopAlertElement();
            AlertElement.Changed += (s, e) => BackColor = AlertElement.BackColor.IsEmpty ? SystemColors.Info : AlertElement.BackColor;
            closeTimer.Tick += (s, e) => Close();
        }

        public DesktopAlertElement AlertElement { get; }
        protected override bool ShowWithoutActivation { get { return true; } }

        internal void ShowAlert(RadDesktopAlert alert)
        {
            caption.Text = alert.CaptionText;
            content.Text = alert.ContentText;
            Size = alert.FixedSize.IsEmpty ? new Size(300, 100) : alert.FixedSize;
            Opacity = alert.Opacity;
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            Location = new Point(area.Right - Width - 10, area.Bottom - Height - 10);
            if (alert.AutoCloseDelay > 0)
            {
                closeTimer.Interval = alert.AutoCloseDelay * 1000;
                closeTimer.Start();
            }
            Show();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) closeTimer.Dispose();
            base.Dispose(disposing);
        }
    }

    public class RadDesktopAlert : Component
    {
        public RadDesktopAlert() { Popup = new DesktopAlertPopup(); }

        public DesktopAlertPopup Popup { get; }
        public string ThemeName { get; set; }
        public string CaptionText { get; set; }
        public string ContentText { get; set; }
        public Size FixedSize { get; set; }
        public double Opacity { get; set; } = 1.0;
        /// <summary>Seconds until the popup closes itself; 0 keeps it open.</summary>
        public int AutoCloseDelay { get; set; } = 10;
        public bool ShowOptionsButton { get; set; }
        public bool ShowPinButton { get; set; }
        public RadDirection PopupAnimationDirection { get; set; }

        public void Show() { Popup.ShowAlert(this); }
    }
}
