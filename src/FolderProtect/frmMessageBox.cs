using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Telerik.WinControls.UI;

namespace FolderProtect {
    /// <summary>
    /// The program's message box (clsCommon.ShowMyMessageBox / ShowMyMessage): a text, the icon of
    /// its MessageType, the buttons of OK or YesNo, each closing the box with its DialogResult.
    /// Enter clicks the first button, Esc the last one. With dwSeconds > 0 the box closes by itself
    /// after that many seconds as if the last button (OK or No) were clicked, its text counting
    /// down the seconds left.
    /// </summary>
    public partial class frmMessageBox : RadForm {
        private clsCommon.main refCommon = new clsCommon.main();

        private RadButton[] buttons;
        private int dwRemainSeconds;
        private string szTimeoutButtonText;

        public frmMessageBox(string szMessage, MessageBoxButtons msgButtons, clsCommon.main.MessageType msgType, string szCaption, Image icon, int dwSeconds) {
            InitializeComponent();

            this.panBottom.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;
            Text = string.IsNullOrEmpty(szCaption) ? clsLang.clsLang.msg_product_block_webcam : szCaption;
            lblMessage.Text = szMessage ?? "";
            picIcon.Image = icon ?? IconOfType(msgType);

            DialogResult[] results = msgButtons == MessageBoxButtons.YesNo ? new[] { DialogResult.Yes, DialogResult.No } : new[] { DialogResult.OK };
            RadButton[] all = { cmdButton1, cmdButton2 };
            buttons = all.Take(results.Length).ToArray();
            for (int i = 0; i < all.Length; i++) {
                all[i].Visible = i < results.Length;
                if (i < results.Length) {
                    all[i].DialogResult = results[i];
                    all[i].Text = results[i] == DialogResult.OK ? clsLang.clsLang.msg_ok : results[i] == DialogResult.Yes ? clsLang.clsLang.msg_yes : clsLang.clsLang.msg_no;
                }
            }
            this.AcceptButton = buttons[0];
            this.CancelButton = buttons[buttons.Length - 1];

            dwRemainSeconds = dwSeconds;
        }

        private static Image IconOfType(clsCommon.main.MessageType msgType) {
            switch (msgType) {
                case clsCommon.main.MessageType.Warning:
                    return SystemIcons.Warning.ToBitmap();
                case clsCommon.main.MessageType.Error:
                    return SystemIcons.Error.ToBitmap();
                default:
                    return SystemIcons.Information.ToBitmap();
            }
        }

        /// <summary>
        /// Sizes the box to its text (wrapped at 480 pixels, no narrower than its buttons), centres
        /// the buttons and starts the count-down.
        /// </summary>
        private void frmMessageBox_Load(object sender, EventArgs e) {
            const int iMargin = 24;
            Size sizeText = TextRenderer.MeasureText(lblMessage.Text, lblMessage.Font, new Size(480, int.MaxValue), TextFormatFlags.WordBreak);
            int iTextHeight = Math.Min(Math.Max(sizeText.Height, picIcon.Height), Screen.PrimaryScreen.WorkingArea.Height * 2 / 3);
            lblMessage.Size = new Size(sizeText.Width + 8, iTextHeight);

            int iButtonsWidth = buttons.Sum(b => b.Width) + 16 * (buttons.Length - 1);
            int iWidth = Math.Max(Math.Max(lblMessage.Right + iMargin, iButtonsWidth + 2 * iMargin), 320);
            this.ClientSize = new Size(iWidth, lblMessage.Bottom + iMargin + panBottom.Height);
            // Centred again at the new size, on the owner or the screen, and kept on the screen.
            Rectangle rcWork = Screen.FromControl(this).WorkingArea;
            Rectangle rcCenter = (this.StartPosition == FormStartPosition.CenterParent && this.Owner != null) ? this.Owner.Bounds : rcWork;
            this.Location = new Point(Math.Max(rcWork.Left, Math.Min(rcWork.Right - this.Width, rcCenter.Left + (rcCenter.Width - this.Width) / 2)),
                                      Math.Max(rcWork.Top, Math.Min(rcWork.Bottom - this.Height, rcCenter.Top + (rcCenter.Height - this.Height) / 2)));

            refCommon.buttonToCenter(buttons.Length, this, buttons);

            if (dwRemainSeconds > 0) {
                szTimeoutButtonText = buttons[buttons.Length - 1].Text;
                ShowRemainSeconds();
                tmrAutoClose.Enabled = true;
            }
        }

        private void ShowRemainSeconds() {
            buttons[buttons.Length - 1].Text = szTimeoutButtonText + " (" + dwRemainSeconds.ToString() + ")";
        }

        private void tmrAutoClose_Tick(object sender, EventArgs e) {
            dwRemainSeconds--;
            if (dwRemainSeconds > 0) {
                ShowRemainSeconds();
                return;
            }
            tmrAutoClose.Enabled = false;
            this.DialogResult = buttons[buttons.Length - 1].DialogResult;
            this.Close();
        }
    }
}
