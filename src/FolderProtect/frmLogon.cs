using System;
using System.Windows.Forms;

using Telerik.WinControls.UI;

namespace FolderProtect {
    public partial class frmLogon : RadForm {
        private clsCommon.main refCommon = new clsCommon.main();

        /// <summary>
        /// Asks for the saved password (clsGlobal.g_Password) before what szTitle names (log on,
        /// exit, open the console); szTitle is the caption. OK only when the password matches,
        /// Cancel otherwise.
        /// </summary>
        public frmLogon(string szTitle) {
            InitializeComponent();

            this.panBottom.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;
            Text = szTitle;
            lblPassword.Text = clsLang.clsLang.msg_password;
            linkGetPassword.Text = clsLang.clsLang.msg_password_forgot;
            cmdOK.Text = clsLang.clsLang.msg_ok;
            cmdCancel.Text = clsLang.clsLang.msg_cancel;
        }

        private void cmdOK_Click(object sender, EventArgs e) {
            // A wrong password is told, cleared and asked again; the dialog stays open.
            if (txtPassword.Text != clsGlobal.clsGlobal.g_Password) {
                refCommon.ShowMyMessageBox(this, clsLang.clsLang.msg_password_wrong, MessageBoxButtons.OK, clsCommon.main.MessageType.Warning);
                txtPassword.Text = "";
                txtPassword.Focus();
                return;
            }
            this.DialogResult = DialogResult.OK;
        }

        private void cmdCancel_Click(object sender, EventArgs e) {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// The server mails the password saved for this serial number to the registered address;
        /// clsRegister.GetPassword tells the outcome.
        /// </summary>
        private void linkGetPassword_Click(object sender, EventArgs e) {
            clsRegister.clsRegister refRegister = new clsRegister.clsRegister();
            refRegister.GetPassword(this);
        }
    }
}
