/*
 * Fills a fixed dialog with localized captions and licence values taken from shared global state,
 * then lets the user open the purchase page or close with OK. The constructor reads the globals
 * once, so they must be set before the form is created.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

using Telerik.WinControls.UI;

namespace FolderProtect {
    public partial class frmLicenseResult : RadForm {
        /// <summary>
        /// Used only to turn the stored expiry timestamp into a date.
        /// </summary>
        private clsCommon.main refCommon = new clsCommon.main();

        /// <summary>
        /// Shows the licence the registration gave: serial number, product type and expiry date.
        /// bIsEvaluation marks an evaluation copy, which is also offered the purchase page.
        /// </summary>
        public frmLicenseResult(bool bIsEvaluation) {
            InitializeComponent();

            this.panBottom.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;
            Text = clsLang.clsLang.msg_product_information;
            lblSerialNo_c.Text = clsLang.clsLang.msg_serialno;
            lblProductType_c.Text = clsLang.clsLang.msg_product_type;
            lblExpireDate_c.Text = clsLang.clsLang.msg_expire_date;
            lblPurchase.Text = clsLang.clsLang.msg_purchase_using;
            cmdPurchase.Text = clsLang.clsLang.msg_purchase;
            cmdOK.Text = clsLang.clsLang.msg_ok;

            lblSerialNo.Text = clsGlobal.clsGlobal.g_SerialNo;
            lblProductType.Text = bIsEvaluation ? clsLang.clsLang.msg_product_type_evaluation : clsLang.clsLang.msg_product_type_genuine;
            // An unlimited licence shows text in place of a date, so g_UnixExpireDate is not read.
            if (clsGlobal.clsGlobal.g_IsUnlimitedLicense == true) {
                lblExpireDate.Text = clsLang.clsLang.msg_unlimited_license;
            }
            else {
                lblExpireDate.Text = refCommon.UnixTimeStampToDateTime(clsGlobal.clsGlobal.g_UnixExpireDate).ToShortDateString();
            }
            lblPurchase.Visible = bIsEvaluation;
            // With no purchase page set, the button stays hidden even for an evaluation copy,
            // while the label is still shown.
            cmdPurchase.Visible = bIsEvaluation && clsGlobal.clsGlobal.g_PayPage.Length > 0;
        }

        private void cmdPurchase_Click(object sender, EventArgs e) {
            try {
                Process.Start(clsGlobal.clsGlobal.g_PayPage);
            }
            catch (Exception ex) {
                // A launch failure is only logged; the user sees nothing and the form stays open.
                new clsLog.main().WriteLogFile("Fail to open the purchase page " + ex.Message, clsLog.main.LogType.Error);
            }
        }

        private void cmdOK_Click(object sender, EventArgs e) {
            // On a modal dialog, setting DialogResult closes it and returns OK to the caller.
            this.DialogResult = DialogResult.OK;
        }
    }
}
