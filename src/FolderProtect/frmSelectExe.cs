using System;
using System.Drawing;
using System.Windows.Forms;

using Telerik.WinControls.UI;

namespace FolderProtect {
    public partial class frmSelectExe : RadForm {
        private Form parentWnd = null;

        /// <summary>
        /// Asks what a signed program added to the allow or block list (dwActionType) stands for:
        /// OK for this program (szFile) only, Yes for every program of its signer (szSigner),
        /// Cancel for nothing. parent may be null; the dialog is centred on it.
        /// </summary>
        public frmSelectExe(Form parent, clsCommon.main.ActionType dwActionType, string szFile, string szSigner) {
            this.parentWnd = parent;

            InitializeComponent();

            this.panBottom.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;
            if (dwActionType == clsCommon.main.ActionType.allow) {
                Text = clsLang.clsLang.msg_allow_application;
            }
            else {
                Text = clsLang.clsLang.msg_disallow_application;
            }
            lblApplyTo.Text = clsLang.clsLang.msg_alert_apply_to;
            optApplication.Text = clsLang.clsLang.msg_alert_about_application;
            optCompany.Text = clsLang.clsLang.msg_alert_about_company;
            lblFile.Text = clsLang.clsLang.msg_application + " : " + szFile;
            lblSigner.Text = clsLang.clsLang.msg_company + " : " + szSigner;
            cmdOK.Text = clsLang.clsLang.msg_ok;
            cmdCancel.Text = clsLang.clsLang.msg_cancel;
        }

        private void cmdOK_Click(object sender, EventArgs e) {
            this.DialogResult = optCompany.IsChecked ? DialogResult.Yes : DialogResult.OK;
        }

        private void cmdCancel_Click(object sender, EventArgs e) {
            this.DialogResult = DialogResult.Cancel;
        }

        private void frmSelectExe_Load(object sender, EventArgs e) {
            if (this.parentWnd != null && parentWnd.WindowState != FormWindowState.Minimized) {
                this.Location = new Point(parentWnd.Left + (parentWnd.Width - this.Width) / 2, parentWnd.Top + (parentWnd.Height - this.Height) / 2);
            }
        }
    }
}
