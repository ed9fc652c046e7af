using System;
using System.Windows.Forms;

using Telerik.WinControls.UI;

namespace FolderProtect {
    public partial class frmPassword : RadForm {
        private clsCommon.main refCommon = new clsCommon.main();

        /// <summary>
        /// Sets the first password (none is saved yet): typed twice, saved in the database and kept
        /// in clsGlobal.g_Password. OK once saved, Cancel otherwise.
        /// </summary>
        public frmPassword() {
            InitializeComponent();

            this.panBottom.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;
            Text = clsLang.clsLang.msg_password_set;
            lblPassword.Text = clsLang.clsLang.msg_password;
            lblConfirm.Text = clsLang.clsLang.msg_confirmpassword;
            chkSaveToServer.Text = clsLang.clsLang.msg_change_save_to_server;
            cmdOK.Text = clsLang.clsLang.msg_ok;
            cmdCancel.Text = clsLang.clsLang.msg_cancel;
        }

        private void cmdOK_Click(object sender, EventArgs e) {
            string szPassword = txtPassword.Text;

            if (szPassword.Length == 0) {
                refCommon.ShowMyMessageBox(this, clsLang.clsLang.msg_password_input, MessageBoxButtons.OK, clsCommon.main.MessageType.Warning);
                txtPassword.Focus();
                return;
            }
            if (szPassword != txtConfirm.Text) {
                refCommon.ShowMyMessageBox(this, clsLang.clsLang.msg_password_mismatch, MessageBoxButtons.OK, clsCommon.main.MessageType.Warning);
                txtConfirm.Text = "";
                txtConfirm.Focus();
                return;
            }

            if (chkSaveToServer.Checked) {
                // Sent to the server first; SavePasswordToServer then saves it through
                // SetRegisterPassword and sets g_Password. The "current" password is the empty
                // g_Password, as none is set yet. On failure it has told why and the dialog stays.
                if (refCommon.SavePasswordToServer(this, clsGlobal.clsGlobal.g_Password, szPassword, szPassword, true) == false) {
                    return;
                }
            }
            else {
                clsSQLite.clsSQLite refSQLite = new clsSQLite.clsSQLite();
                refSQLite.SetRegisterPassword(szPassword, false);
                clsGlobal.clsGlobal.g_Password = szPassword;
            }
            this.DialogResult = DialogResult.OK;
        }

        private void cmdCancel_Click(object sender, EventArgs e) {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
