using System;
using System.Windows.Forms;

using Telerik.WinControls.UI;

namespace FolderProtect {
    public partial class frmModelessNotify : RadForm {
        /// <summary>
        /// A notice shown without waiting (Show). nTag tells notices apart (clsCommon.GetFormWithTag
        /// finds an open one by name and tag). Ticking szNotShownAgain saves NotShownAgain=1 in
        /// [Option] of Option.ini, which frmBlockWebCamMain_Shown reads before showing the notice.
        /// </summary>
        public frmModelessNotify(string szTitle, string szMessage, string szNotShownAgain, int nTag) {
            InitializeComponent();

            this.Tag = nTag;
            this.panBottom.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;
            Text = szTitle;
            lblMessage.Text = szMessage;
            chkNotShownAgain.Text = szNotShownAgain;
            cmdOK.Text = clsLang.clsLang.msg_ok;
        }

        private void chkNotShownAgain_ToggleStateChanged(object sender, StateChangedEventArgs args) {
            string strIniFileFullPathFileName = clsGlobal.clsGlobal.g_ProgramDataProdFolder + "\\" + "Option.ini";
            clsCommon.main.WritePrivateProfileString("Option", "NotShownAgain", chkNotShownAgain.Checked ? "1" : "0", strIniFileFullPathFileName);
        }

        private void cmdOK_Click(object sender, EventArgs e) {
            this.Close();
        }
    }
}
