using System.Drawing;
using System.Windows.Forms;

namespace WaitForms
{
    /// <summary>
    /// A small modeless "please wait" window over the owner while the UI thread works; Dispose closes it.
    /// </summary>
    public class WaitForm : Form
    {
        private readonly Label lblText = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };

        public WaitForm()
        {
            FormBorderStyle = FormBorderStyle.FixedSingle;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            ClientSize = new Size(260, 80);
            Controls.Add(lblText);
        }

        /// <summary>Shows the window centred on owner (null text: "Please wait...") and paints it at once.</summary>
        public void Show(Form owner, string text)
        {
            lblText.Text = string.IsNullOrEmpty(text) ? "Please wait..." : text;
            Text = owner != null ? owner.Text : "";
            Rectangle area = owner != null && owner.Visible ? owner.Bounds : Screen.PrimaryScreen.WorkingArea;
            Location = new Point(area.Left + (area.Width - Width) / 2, area.Top + (area.Height - Height) / 2);
            if (owner != null && owner.Visible)
                Show(owner);
            else
                Show();
            Refresh();
        }
    }
}
