using System;
using System.Windows.Forms;

using Telerik.WinControls.UI;

namespace FolderProtect {
    /// <summary>
    /// The start-up picture. The main form's constructor runs it on a thread of its own through
    /// clsGlobal.SplashForm, and frmBlockWebCamMain_Shown closes it.
    /// </summary>
    public partial class frmSplash : RadForm {
        public frmSplash() {
            InitializeComponent();

            this.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;
            lblProduct.Text = clsLang.clsLang.msg_product_block_webcam;
            lblVersion.Text = clsLang.clsLang.msg_version_no + " " + clsGlobal.clsGlobal.g_VersionNo;
            lblCompany.Text = clsLang.clsLang.msg_company_name;
        }
    }
}
