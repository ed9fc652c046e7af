using System;
using System.Threading.Tasks;
using System.Windows.Forms;

using Telerik.WinControls.UI;

namespace FolderProtect {
    public partial class frmRegisterCheck : RadForm {
        private clsCommon.main refCommon = new clsCommon.main();

        /// <summary>
        /// Once shown, checks the stored registration (clsGlobal.g_SerialNo) with the server and
        /// closes itself with the outcome: OK when it holds, or when the server can't be reached
        /// and its last answer had confirmed it (g_IsCheckedRegister stays false, so the main
        /// form's tmrCheckRegisterUntilSuccess asks again later); Cancel when the program is to
        /// quit (licence expired, or no server and no confirmed registration); Retry when the
        /// server no longer confirms this registration and the product is to be registered again.
        /// </summary>
        public frmRegisterCheck() {
            InitializeComponent();

            Text = clsLang.clsLang.msg_register;
            lblMessage.Text = clsLang.clsLang.msg_register_checking;
        }

        private async void frmRegisterCheck_Shown(object sender, EventArgs e) {
            this.Cursor = Cursors.WaitCursor;

            // The status kept from the server's last answer: 0 when it confirmed the registration.
            int dwStatus = 0;
            clsSQLite.clsSQLite refSQLite = new clsSQLite.clsSQLite();
            refSQLite.GetStatusCode(ref dwStatus);

            // The server is asked off the UI thread, so the form stays painted while it waits.
            string szRetEMail = "";
            clsRegister.clsRegister refRegister = new clsRegister.clsRegister();
            clsRegister.clsRegister.RegisterType dwRet = await Task.Run(() => refRegister.GetProdInformationFromSite(clsGlobal.clsGlobal.g_SerialNo, "", false, ref szRetEMail));

            this.Cursor = Cursors.Default;
            this.DialogResult = CheckResult(dwRet, dwStatus);
        }

        private DialogResult CheckResult(clsRegister.clsRegister.RegisterType dwRet, int dwStatus) {
            switch (dwRet) {
                case clsRegister.clsRegister.RegisterType.Normal:
                    clsGlobal.clsGlobal.g_IsCheckedRegister = true;
                    return DialogResult.OK;
                case clsRegister.clsRegister.RegisterType.Error_Network:
                case clsRegister.clsRegister.RegisterType.Error_DB:
                    if (dwStatus == 0) {
                        return DialogResult.OK;
                    }
                    refCommon.ShowMyMessageBox(this, dwRet == clsRegister.clsRegister.RegisterType.Error_Network ? clsLang.clsLang.msg_register_network_fail : clsLang.clsLang.msg_register_internal_error, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                    return DialogResult.Cancel;
                case clsRegister.clsRegister.RegisterType.Expired:
                    clsGlobal.clsGlobal.g_IsCheckedRegister = true;
                    refCommon.ShowMyMessageBox(this, clsLang.clsLang.msg_register_expired, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                    return DialogResult.Cancel;
                default:
                    // Wrong or duplicate serial number: frmRegisterInitial("NeedActivation") follows.
                    clsGlobal.clsGlobal.g_IsCheckedRegister = true;
                    return DialogResult.Retry;
            }
        }
    }
}
