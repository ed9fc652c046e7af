using System;
using System.Windows.Forms;

using Telerik.WinControls.UI;

namespace FolderProtect {
    public partial class frmRegisterInitial : RadForm {
        private clsCommon.main refCommon = new clsCommon.main();
        private clsRegister.clsRegister refRegister = new clsRegister.clsRegister();

        /// <summary>
        /// Registers the product with the vendor's server. szMode "" is the first registration, with
        /// szSerialNo the serial number an earlier install left in the registry ("" when none).
        /// "NeedActivation" follows a stored registration the server no longer confirms: the stored
        /// serial number and e-mail are shown, and the reactivation key the server mails can be
        /// typed. OK only when the server has registered the product, Cancel otherwise.
        /// </summary>
        public frmRegisterInitial(string szMode, string szSerialNo) {
            InitializeComponent();

            this.panBottom.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;
            bool bNeedActivation = (szMode == "NeedActivation");

            Text = clsLang.clsLang.msg_register;
            lblInfo.Text = bNeedActivation ? clsLang.clsLang.msg_register_need_activation : clsLang.clsLang.msg_register_input;
            lblSerialNo.Text = clsLang.clsLang.msg_serialno;
            lblEMail.Text = clsLang.clsLang.msg_email;
            lblReActivateKey.Text = clsLang.clsLang.msg_register_reactivate_key;
            cmdOK.Text = clsLang.clsLang.msg_register;
            cmdCancel.Text = clsLang.clsLang.msg_cancel;

            txtSerialNo.Text = bNeedActivation ? clsGlobal.clsGlobal.g_SerialNo : szSerialNo;
            txtEMail.Text = clsGlobal.clsGlobal.g_EMail;
            ShowReActivateKey(bNeedActivation);
        }

        private void ShowReActivateKey(bool bShow) {
            lblReActivateKey.Visible = bShow;
            txtReActivateKey.Visible = bShow;
        }

        private void cmdOK_Click(object sender, EventArgs e) {
            string szSerialNo = txtSerialNo.Text.Trim();
            string szEMail = txtEMail.Text.Trim();
            string szReActivateKey = txtReActivateKey.Visible ? txtReActivateKey.Text.Trim() : "";

            // A serial number has 23 characters, the only length GetSerialNoToRegistry keeps.
            if (szSerialNo.Length != 23) {
                refCommon.ShowMyMessageBox(this, clsLang.clsLang.msg_register_wrong_serialno, MessageBoxButtons.OK, clsCommon.main.MessageType.Warning);
                txtSerialNo.Focus();
                return;
            }
            if (refCommon.IsValidEmail(szEMail) == false) {
                refCommon.ShowMyMessageBox(this, clsLang.clsLang.msg_input_email_correctly, MessageBoxButtons.OK, clsCommon.main.MessageType.Warning);
                txtEMail.Focus();
                return;
            }

            // Without a reactivation key the server is asked to mail one; it does so when the
            // serial number is registered on another PC (Error_DuplicateSerialNo).
            string szRetEMail = "";
            this.Cursor = Cursors.WaitCursor;
            clsRegister.clsRegister.RegisterType dwRet = refRegister.GetProdInformationFromSite(szSerialNo, szReActivateKey, szReActivateKey.Length == 0, ref szRetEMail);
            this.Cursor = Cursors.Default;

            switch (dwRet) {
                case clsRegister.clsRegister.RegisterType.Normal:
                    refRegister.SetSerialNoToRegistry(clsGlobal.clsGlobal.g_ProductType, szSerialNo);
                    // The typed address becomes the product's e-mail unless the server holds it
                    // already. A failure to save it is told and does not undo the registration.
                    if (szEMail != clsGlobal.clsGlobal.g_EMail) {
                        refCommon.SaveEMailToServer(this, szEMail, true);
                    }
                    refCommon.ShowMyMessageBox(this, clsLang.clsLang.msg_register_success, MessageBoxButtons.OK, clsCommon.main.MessageType.Notify);
                    this.DialogResult = DialogResult.OK;
                    break;
                case clsRegister.clsRegister.RegisterType.Expired:
                    refCommon.ShowMyMessageBox(this, clsLang.clsLang.msg_register_expired, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                    this.DialogResult = DialogResult.Cancel;
                    break;
                case clsRegister.clsRegister.RegisterType.Error_Network:
                    refCommon.ShowMyMessageBox(this, clsLang.clsLang.msg_register_network_fail, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                    break;
                case clsRegister.clsRegister.RegisterType.Error_DB:
                    refCommon.ShowMyMessageBox(this, clsLang.clsLang.msg_register_internal_error, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                    break;
                case clsRegister.clsRegister.RegisterType.Error_WrongSerialNo:
                    refCommon.ShowMyMessageBox(this, clsLang.clsLang.msg_register_wrong_serialno, MessageBoxButtons.OK, clsCommon.main.MessageType.Warning);
                    txtSerialNo.Focus();
                    break;
                case clsRegister.clsRegister.RegisterType.Error_DuplicateSerialNo:
                    refCommon.ShowMyMessageBox(this, String.Format(clsLang.clsLang.msg_register_duplicate_serialno, refCommon.SetEMailMask(szRetEMail ?? "")), MessageBoxButtons.OK, clsCommon.main.MessageType.Warning);
                    ShowReActivateKey(true);
                    txtReActivateKey.Focus();
                    break;
                case clsRegister.clsRegister.RegisterType.Error_WrongReActivateKey:
                    refCommon.ShowMyMessageBox(this, clsLang.clsLang.msg_register_wrong_reactivate_key, MessageBoxButtons.OK, clsCommon.main.MessageType.Warning);
                    txtReActivateKey.Focus();
                    break;
            }
        }

        private void cmdCancel_Click(object sender, EventArgs e) {
            this.DialogResult = DialogResult.Cancel;
        }
    }
}
