/*
 * Applies the current language strings to the captions of the webcam-blocking main form, hides the
 * form to the tray or a hotkey and brings it back, and fills the policy list and the predefined
 * and user-defined grids. InitializeLanguage and DisplayDataToCurrentPolicy set the shared
 * c_Type_* labels, and every later method that builds a row or list item reads them. Each entry
 * carries a one-letter type code that is turned into a label. In the user lists C is company, A is
 * application, F is folder, D is drive, P is pattern, and any other code is application;
 * predefined entries only tell C from the rest. Both tray menu commands open a frmLogon dialog
 * first and raise bIsMenuWaiting while it is open.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using static clsLog.main;
using static clsCommon.main;
using clsLang;
using clsRegProtect;
using clsGlobal;


namespace FolderProtect
{
    public partial class frmBlockWebCamMain : RadForm, IMyWebCamCloseInterface
    {
        /// <summary>
        /// Rewrites every caption from clsLang, so it can run again after the language changes.
        /// Once the form has loaded it also re-translates the predefined grid rows in place. Last,
        /// it loads the intro PDF for the current language code.
        /// </summary>
        void InitializeLanguage()
		{
			// Hiding to the tray clears Text, so RestoreWindow(true) builds this same title again.
			Text = clsLang.clsLang.msg_company_name + " : " + clsLang.clsLang.msg_product_block_webcam + "     " +  clsLang.clsLang.msg_version_no + ": " + clsGlobal.clsGlobal.g_VersionNo;
			linkMainPage.Text = clsLang.clsLang.msg_visit_page + ": www.dalmeTix.com";

			// These cached labels are copied into rows and list items when they are added, so rows
			// added earlier keep the label that was current at that moment. Only the predefined
			// grid is re-translated below.
			c_Type_Company = clsLang.clsLang.msg_company;
			c_Type_Application = clsLang.clsLang.msg_application;
			c_Type_Folder = clsLang.clsLang.msg_explorer_folder;
			c_Type_Drive = clsLang.clsLang.msg_explorer_drive;
			c_Type_Pattern = clsLang.clsLang.msg_explorer_pattern;

			TraybarButton.Text = clsLang.clsLang.msg_movetotray;
			mnuExit.Text = clsLang.clsLang.msg_exit;
			mnuViewConsole.Text = clsLang.clsLang.msg_tray_viewconsole;

			MyNotify.Text = clsLang.clsLang.msg_product_block_webcam;
			MyNotify.BalloonTipText = clsLang.clsLang.msg_product_block_webcam;
			MyNotify.BalloonTipTitle = clsLang.clsLang.msg_product_block_webcam;

			// 탭 컨트롤의 탭 이름 다시 지정
			mainPage_Intro.Text = clsLang.clsLang.msg_introduce;
			mainPage_CurrentPolicy.Text = clsLang.clsLang.msg_page_policy_current;
			mainPage_EditPolicy.Text = clsLang.clsLang.msg_page_policy_edit;
			mainPage_ViewLog.Text = clsLang.clsLang.msg_page_view_log;
			mainPage_ChangePassword.Text = clsLang.clsLang.msg_page_change_email_and_password;
			mainPage_Option.Text = clsLang.clsLang.msg_page_option;
			mainPage_Purchase.Text = clsLang.clsLang.msg_purchase;
			mainPage_Exit.Text = clsLang.clsLang.msg_exit;

			// 설정 정책 - 편집 화면의 컨트롤들
			lblMenu00.Text = clsLang.clsLang.msg_item_custom_allow;
			lblMenu01.Text = clsLang.clsLang.msg_item_custom_disallow;
			lblMenu02.Text = clsLang.clsLang.msg_item_predefined;
			lblMenu03.Text = clsLang.clsLang.msg_item_block_webcam;

			cmdPrev.Text = clsLang.clsLang.msg_prev;
			cmdNext.Text = clsLang.clsLang.msg_next;
			cmdCancel.Text = clsLang.clsLang.msg_cancel;

			// 차단 도구 - 설정
			lblDefaultAllowed.Text = "* " + clsLang.clsLang.msg_webcam_allow_web_browser + "\n" + "* " + clsLang.clsLang.msg_webcam_allow_windows_os;
			cmdCloseReport_allowed.Text = clsLang.clsLang.msg_log_hide_part;

			// 로그보기
			lblInterval.Text = clsLang.clsLang.msg_log_duration;
			chkBlockLogOnly.Text = clsLang.clsLang.msg_view_block_log_only;
			cmdSearch.Text = clsLang.clsLang.msg_log_search;
			cmdDelete.Text = clsLang.clsLang.msg_log_delete;
			cmdToFile.Text = clsLang.clsLang.msg_log_export;

			mnuExportToExcel.Text = clsLang.clsLang.msg_log_export_excel;
			mnuExportToCSV.Text = clsLang.clsLang.msg_log_export_text;

			lblLogDeleteInfo_log.Text = clsLang.clsLang.msg_log_delete_info;
            cmdCloseReport_log.Text = clsLang.clsLang.msg_log_hide_part;

			// Column indexes come from ViewLog_Idx cast to int, so the enum order must match the
			// grid's column order.
			gridViewLog.Columns[(int)ViewLog_Idx.TypeName].HeaderText = clsLang.clsLang.msg_explorer_type;
			gridViewLog.Columns[(int)ViewLog_Idx.Date].HeaderText = clsLang.clsLang.msg_log_trans_date;
			gridViewLog.Columns[(int)ViewLog_Idx.ProcessName].HeaderText = clsLang.clsLang.msg_process;
			gridViewLog.Columns[(int)ViewLog_Idx.ProcessPath].HeaderText = clsLang.clsLang.msg_process_path;
			
			// 기본 지정 된 그리드
			gridPreDefined.Columns[(int)PreDefined_Idx.Apply].HeaderText = clsLang.clsLang.msg_apply;
			gridPreDefined.Columns[(int)PreDefined_Idx.TypeName].HeaderText = clsLang.clsLang.msg_explorer_type;
			gridPreDefined.Columns[(int)PreDefined_Idx.Name].HeaderText = clsLang.clsLang.msg_explorer_name;
			gridPreDefined.Columns[(int)PreDefined_Idx.Description].HeaderText = clsLang.clsLang.msg_explorer_name;

			// 사용자가 편집 가능한 그리드
			gridUserDefined_allow.Columns[(int)UserDefined_Idx.TypeName].HeaderText = clsLang.clsLang.msg_explorer_type;
			gridUserDefined_allow.Columns[(int)UserDefined_Idx.Name].HeaderText = clsLang.clsLang.msg_explorer_name;
			gridUserDefined_disallow.Columns[(int)UserDefined_Idx.TypeName].HeaderText = clsLang.clsLang.msg_explorer_type;
			gridUserDefined_disallow.Columns[(int)UserDefined_Idx.Name].HeaderText = clsLang.clsLang.msg_explorer_name;

			// The list has two columns, type then name, matching the two SubItems that
			// Refresh_lstBlockControl adds to each item. Predefined items put their description in
			// the second column.
			lstBlockControl.Columns[0].HeaderText = clsLang.clsLang.msg_explorer_type;
			lstBlockControl.Columns[1].HeaderText = clsLang.clsLang.msg_explorer_name;
			PreDefinedGroup.Text = clsLang.clsLang.msg_item_predefined;
			UserDefinedGroup_allow.Text = clsLang.clsLang.msg_item_custom_allow;
			UserDefinedGroup_disallow.Text = clsLang.clsLang.msg_item_custom_disallow;


			// 기본 요약 정책
			grpCurrentPolicy.Text = clsLang.clsLang.msg_summary;
			lblBlockWebcam_Current.Text = clsLang.clsLang.msg_block_webcam_only;
			lblBlockMicrophone_Current.Text = clsLang.clsLang.msg_block_microphone_only;

			lblBlock_Info_01.Text = "* " + clsLang.clsLang.msg_webcam_allow_web_browser;
			lblBlock_Info_02.Text = "* " + clsLang.clsLang.msg_webcam_allow_windows_os;
			grpAllowList.Text = clsLang.clsLang.msg_page_policy_current;
			chkDisplayPopup_Current.Text = clsLang.clsLang.msg_webcam_opt_alarm;
			chkDenyPopup_Current.Text = clsLang.clsLang.msg_webcam_deny_alarm;
			chkKillProcess_Current.Text = clsLang.clsLang.msg_ransom_kill_process;

			// The status text follows the edit page's chkBlockWebCam toggle as it is when this
			// runs, not mainOption. DisplayDataToCurrentPolicy sets the separate _Current labels
			// from mainOption.
			if (chkBlockWebCam.Value == true)
				lblBlockWebcam_Status.Text = clsLang.clsLang.msg_activated;
			else
				lblBlockWebcam_Status.Text = clsLang.clsLang.msg_deactivated;

			if (chkBlockMicrophone.Value == true)
				lblBlockMicrophone_Status.Text = clsLang.clsLang.msg_activated;
			else
				lblBlockMicrophone_Status.Text = clsLang.clsLang.msg_deactivated;

			// 설정 파일 - 편집
			cmdAddItems.Text = clsLang.clsLang.msg_short_additem;
			cmdDeleteItems.Text = clsLang.clsLang.msg_short_deleteitem;
			cmdAddSelectAll.Text = clsLang.clsLang.msg_short_selectallitem;
			cmdAddItems_DA.Text = clsLang.clsLang.msg_short_additem;
			cmdDeleteItems_DA.Text = clsLang.clsLang.msg_short_deleteitem;
			cmdAddSelectAll_DA.Text = clsLang.clsLang.msg_short_selectallitem;
			lblBlockWebcam.Text = clsLang.clsLang.msg_block_webcam_only;
			lblBlockMicrophone.Text = clsLang.clsLang.msg_block_microphone_only;

			// 설정 파일 - 이메일 암호 변경
			grpEMail.Text = clsLang.clsLang.msg_email_update;
			lblChangeEMail.Text = clsLang.clsLang.msg_change_email_title;
			lblUpdateEMail.Text = clsLang.clsLang.msg_email;
			cmdUpdateEMail.Text = clsLang.clsLang.msg_email_update;
			grpPassword.Text = clsLang.clsLang.msg_password_update;
			lblChangePassword.Text = clsLang.clsLang.msg_change_password_title;
			lblCurPassword.Text = clsLang.clsLang.msg_change_cur_password;
			lblPassword.Text = clsLang.clsLang.msg_change_chg_password;
			lblConfirmPassword.Text = clsLang.clsLang.msg_confirmpassword;
			chkSavePassword.Text = clsLang.clsLang.msg_change_save_to_server;
			cmdChangePassword.Text = clsLang.clsLang.msg_password_update;

			// 설정 파일 - 옵션
			cmdOptionApply.Text = clsLang.clsLang.msg_short_apply;
			cmdOptionCancel.Text = clsLang.clsLang.msg_short_cancel;
			chkAutoRun.Text = clsLang.clsLang.msg_restart_msg_01;
			lblAutoRun.Text = clsLang.clsLang.msg_restart_msg_02;

			chkUsingIdleTime.Text = clsLang.clsLang.msg_idle_msg;
			lblUsingIdleTime.Text = clsLang.clsLang.msg_idletime;
			lblMinutes.Text = clsLang.clsLang.msg_minutes;

			chkDisplayPopup.Text = clsLang.clsLang.msg_webcam_opt_alarm;
			chkDenyPopup.Text = clsLang.clsLang.msg_webcam_deny_alarm;
			chkKillProcess.Text = clsLang.clsLang.msg_ransom_kill_process;
			
			chkUsingHotKey.Text = clsLang.clsLang.msg_hide_msg_01;
			lblUsingHotKey.Text = clsLang.clsLang.msg_hide_msg_02;
			chkCtrl.Text = clsLang.clsLang.msg_ctrl;
			chkAlt.Text = clsLang.clsLang.msg_alt;
			chkShift.Text = clsLang.clsLang.msg_shift;

			lblQuitApplication.Text = clsLang.clsLang.msg_status_close;
			cmdClose.Text = clsLang.clsLang.msg_exit;

			lblDropUserAllow.Text = "\n\n" + clsLang.clsLang.msg_drop_process_control;
			lblDropUserDisallow.Text = "\n\n" + clsLang.clsLang.msg_drop_process_control;

			lblSerialNo_c.Text = clsLang.clsLang.msg_serialno;
			txtSerialNo.Text = clsGlobal.clsGlobal.g_SerialNo;
			lblProductType_c.Text = clsLang.clsLang.msg_product_type;
			lblExpireDate_c.Text = clsLang.clsLang.msg_expire_date;
			lblPurchase.Text = clsLang.clsLang.msg_purchase_using;
			cmdPurchase.Text = clsLang.clsLang.msg_purchase;
			cmdLicense.Text = clsLang.clsLang.msg_register_licensekey;

			// 기본 지정 그리드의 언어 표시 수정
			if (bFormLoaded == true)
			{
				string szLanguage;
				string szDescription;

				szLanguage = "";
				szDescription = "";

				int nRow;
				for (nRow = 0; nRow < gridPreDefined.Rows.Count; nRow++)
				{
					szLanguage = "";
					szDescription = "";

					szLanguage = (string)gridPreDefined.Rows[nRow].Cells[(int)PreDefined_Idx.Language].Value;
					// Rows are re-translated only after the form has loaded, since before that the
					// grid has no rows to fix. The Language cell holds the language key kept from
					// AddDataToPreDefined, and the Description cell is rewritten from it so
					// descriptions follow the current language.
					if (szLanguage != "")
                    {
						szDescription = ConvertPreDefinedLanguage(szLanguage);
						gridPreDefined.Rows[nRow].Cells[(int)PreDefined_Idx.Description].Value = szDescription;
                    }

					// The TypeCode cell keeps the raw type code, so the translated label in the
					// TypeName cell can be rebuilt: "C" becomes the company label and any other code
					// becomes the application label.
					if ((string)gridPreDefined.Rows[nRow].Cells[(int)PreDefined_Idx.TypeCode].Value == "C")
						gridPreDefined.Rows[nRow].Cells[(int)PreDefined_Idx.TypeName].Value = c_Type_Company;
					else
						gridPreDefined.Rows[nRow].Cells[(int)PreDefined_Idx.TypeName].Value = c_Type_Application;
				}
			}

			// The file name follows the pattern CMIntro_<code>.pdf. For example, with language
			// code "de" it looks for StartupPath\Language\CMIntro_de.pdf, falls back to
			// CMIntro_en.pdf when that file is missing, and loads nothing when neither exists, so
			// the viewer keeps whatever it already showed.
			szIntroPDFFile = Application.StartupPath + @"\Language\CMIntro_" + clsLang.clsLang.g_LanguageCode + ".pdf";
			if (File.Exists(szIntroPDFFile) == false)
            {
				szIntroPDFFile = Application.StartupPath + @"\Language\CMIntro_en.pdf";
			}

			if (File.Exists(szIntroPDFFile) == true)
            {
				pdfIntro.LoadDocument(szIntroPDFFile);
				// The viewer is put in text-selection mode only after a document has been loaded.
				pdfIntro.ViewerMode = FixedDocumentViewerMode.TextSelection;
			}
		}

		/// <summary>
		/// Captions for the license-key panel; it also copies the global serial number into
		/// txtLicSerialNo, as InitializeLanguage does for txtSerialNo.
		/// </summary>
		void InitializeLanguage_License()
        {
			lblLicMessage.Text = clsLang.clsLang.msg_register_licensekey_serialno;

			lblProductInformation.Text = clsLang.clsLang.msg_product_information;
			lblLicenseKeyInformation.Text = clsLang.clsLang.msg_licensekey_information;
			lblLicenseKeyInformation_2.Text = clsLang.clsLang.msg_licensekey_latest;

			lblLicSerialNo_c.Text = clsLang.clsLang.msg_serialno;
			txtLicSerialNo.Text = clsGlobal.clsGlobal.g_SerialNo;
			lblLicLicensekey_c.Text = clsLang.clsLang.msg_licensekey;
			lblLicLicensekey_c2.Text = clsLang.clsLang.msg_licensekey;
			lblLicProductType_c.Text = clsLang.clsLang.msg_product_type;
			linkGetLicenseKey.Text = clsLang.clsLang.msg_licensekey_forgot;
			lblLicPurchaseDate_c.Text = clsLang.clsLang.msg_purchase_date;
			lblLicLinkDate_c.Text = clsLang.clsLang.msg_register_date;
			lblLicPurchaseCount_c.Text = clsLang.clsLang.msg_purchase_period;
			lblLicExpireDate_c.Text = clsLang.clsLang.msg_expire_date;

			cmdLicenseOK.Text = clsLang.clsLang.msg_register;
			cmdLicenseCancel.Text = clsLang.clsLang.msg_cancel;
		}


		/// <summary>
		/// true shows the form, returns it to the taskbar, rebuilds the title and hides the tray
		/// icon. false closes any open overlay forms, hides the form and then leaves either the
		/// tray icon or a registered hotkey as the way back. Both branches end by passing the
		/// window handle to GetMainAppHWND.
		/// </summary>
		void RestoreWindow(bool isRestore)
		{
			if (isRestore == true)
			{
				this.Show();
				this.WindowState = FormWindowState.Normal;
				this.ShowInTaskbar = true;
				this.Text = clsLang.clsLang.msg_company_name + " : " + clsLang.clsLang.msg_product_block_webcam + "     " + clsLang.clsLang.msg_version_no + ": " + clsGlobal.clsGlobal.g_VersionNo;
				MyNotify.Visible = false;
			}
			else
			{
				// Each overlay form is closed and its field set to null before hiding, so later
				// null checks see it as gone and a second hide does not close it twice.
				if (ShadowTransForm != null)
				{
					ShadowTransForm.Close();
					ShadowTransForm = null;
				}

				if (MessageBoxTransForm != null)
				{
					MessageBoxTransForm.Close();
					MessageBoxTransForm = null;
				}

				this.ShowInTaskbar = false;
				this.WindowState = FormWindowState.Minimized;
				// The title is emptied while hidden; only the isRestore branch sets it again.
				this.Text = "";
				this.Hide();

				// With no hotkey configured the tray icon is the only way to return. With one, the
				// icon stays hidden and the hotkey is registered with its modifier flags. The key
				// is HotKey_Index added to Keys.A's value (65), so index 0 gives A and index 2
				// gives C.
				if (mainOption.bHotKey == false)
				{
					MyNotify.Visible = true;
				}
				else
				{
					refCommon.SetHotkey(this, this.Handle, 0, mainOption.bHotKey, mainOption.bHotKey_Ctrl, mainOption.bHotKey_Alt, mainOption.bHotKey_Shift, mainOption.HotKey_Index + Keys.A.GetHashCode());
					MyNotify.Visible = false;
				}
			}

			clsRegProtect.clsRegProtect.GetMainAppHWND(this.Handle);
		}

        /// <summary>
        /// The tray button goes through the same hide path as guest-mode start-up.
        /// </summary>
        private void TraybarButton_Click(object sender, EventArgs e)
        {
			RestoreWindow(false);
		}

		/// <summary>
		/// In guest mode (g_IsMaster false) the form is hidden before base.OnLoad raises the Load
		/// event, so it starts in the tray or behind the hotkey. Master mode only logs and loads
		/// normally.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			if (clsGlobal.clsGlobal.g_IsMaster == false)
			{
				refLog.WriteLogFile("Exec Application with guest mode", clsLog.main.LogType.Information);
				this.ShowInTaskbar = false;

				RestoreWindow(false);
			}
			else
            {
				refLog.WriteLogFile("Exec Application with master mode", clsLog.main.LogType.Information);
			}

			base.OnLoad(e);
		}

        /// <summary>
        /// bIsMenuWaiting stays true while the confirmation dialog is modal. The dialog is disposed
        /// as soon as ShowDialog returns, and any result other than OK clears the flag and returns.
        /// On OK the flag is cleared only after Close returns.
        /// </summary>
        private void mnuExit_Click(Object Sender, EventArgs e)
		{
			bIsMenuWaiting = true;

			frmLogon frmConfirm = new frmLogon(clsLang.clsLang.msg_exit);

			DialogResult dr;
			dr = frmConfirm.ShowDialog();
			frmConfirm.Dispose();
			if (dr != DialogResult.OK)
			{
				bIsMenuWaiting = false;
				return;
			}

			this.Close();
			bIsMenuWaiting = false;
		}

        /// <summary>
        /// Here the flag is cleared right after the dialog, before the result is checked. Only OK
        /// brings the hidden form back through RestoreWindow(true).
        /// </summary>
        private void mnuViewConsole_Click(Object Sender, EventArgs e)
		{
			bIsMenuWaiting = true;

			frmLogon frmConfirm = new frmLogon(clsLang.clsLang.msg_tray_viewconsole);

			DialogResult dr;
			dr = frmConfirm.ShowDialog();
			frmConfirm.Dispose();
			bIsMenuWaiting = false;

			if (dr != DialogResult.OK)
				return;

			RestoreWindow(true);
		}

		/// <summary>
		/// Returns true only when the user answers Yes to the close prompt; No or a dismissed box
		/// gives false.
		/// </summary>
		bool BeforeQuit()
		{
			string szMsg;
			szMsg = clsLang.clsLang.msg_status_close;
			DialogResult dr = refCommon.ShowMyMessageBox(this, szMsg, MessageBoxButtons.YesNo, MessageType.Notify, "", null, -1);
			if (dr != System.Windows.Forms.DialogResult.Yes)
				return false;

			return true;
		}

		/// <summary>
		/// Sets the c_Type_* labels again so the rebuilt list uses the current language. It then
		/// copies the mainOption flags into the read-only "current policy" controls and rebuilds
		/// lstBlockControl. It returns true on every path.
		/// </summary>
		private bool DisplayDataToCurrentPolicy()
		{
			c_Type_Company = clsLang.clsLang.msg_company;
			c_Type_Application = clsLang.clsLang.msg_application;
			c_Type_Folder = clsLang.clsLang.msg_explorer_folder;
			c_Type_Drive = clsLang.clsLang.msg_explorer_drive;
			c_Type_Pattern = clsLang.clsLang.msg_explorer_pattern;

			if (mainOption.bBlockWebCam == true)
			{
				chkBlockWebCam_Current.Value = true;
				lblBlockWebcam_Status_Current.Text = clsLang.clsLang.msg_activated;
			}
			else
			{
				chkBlockWebCam_Current.Value = false;
				lblBlockWebcam_Status_Current.Text = clsLang.clsLang.msg_deactivated;
			}

			if (mainOption.bBlockMicrophone == true)
			{
				chkBlockMicrophone_Current.Value = true;
				lblBlockMicrophone_Status_Current.Text = clsLang.clsLang.msg_activated;
			}
			else
			{
				chkBlockMicrophone_Current.Value = false;
				lblBlockMicrophone_Status_Current.Text = clsLang.clsLang.msg_deactivated;
			}

			if (mainOption.bDisplayPopup == true)
				chkDisplayPopup_Current.Checked = true;
			else
				chkDisplayPopup_Current.Checked = false;

			if (mainOption.bDenyPopup == true)
				chkDenyPopup_Current.Checked = true;
			else
				chkDenyPopup_Current.Checked = false;

			if (mainOption.bKillProcess == true)
				chkKillProcess_Current.Checked = true;
			else
				chkKillProcess_Current.Checked = false;

			
			Refresh_lstBlockControl();

			return true;
		}

		/// <summary>
		/// Rebuilds the whole list from three lists in a fixed order: allowed, then disallowed,
		/// then predefined. Each item is placed in its own group. The list is cleared before
		/// BeginUpdate, and EndUpdate runs after all three loops.
		/// </summary>
		void Refresh_lstBlockControl()
		{
			lstBlockControl.Items.Clear();
			lstBlockControl.BeginUpdate();

			string szType;
			string szTypeCode;
			string szName;
			string szDescription;
			ListViewDataItem item;

			// 사용자가 지정한 리스트(차단하지 않고 허용할 목록)
			int i;
			for (i = 0; i < gUserDefinedLists_allow.Count; i++)
			{
				UserDefinedType mySource;
				mySource = gUserDefinedLists_allow[i];

				szType = "";
				szTypeCode = "";
				szName = "";

				szTypeCode = mySource.TypeCode;
				// An entry with an empty type code or an empty name is skipped without a message.
				// The name is read only after the type code is found to be non-empty.
				if (szTypeCode.Length > 0)
				{
					szName = mySource.Name;
					if (szName.Length > 0)
					{
						// For example, an entry with code "F" is listed as a folder, and one with
						// an unknown code such as "X" falls to the application label.
						if (szTypeCode == "C")
							szType = c_Type_Company;
						else if (szTypeCode == "A")
							szType = c_Type_Application;
						else if (szTypeCode == "F")
							szType = c_Type_Folder;
						else if (szTypeCode == "D")
							szType = c_Type_Drive;
						else if (szTypeCode == "P")
							szType = c_Type_Pattern;
						else
							szType = c_Type_Application;

						item = new ListViewDataItem();
						item.SubItems.Add(szType);
						item.SubItems.Add(szName);
						item.Group = UserDefinedGroup_allow;

						lstBlockControl.Items.Add(item);
					}
				}
			}

			// 사용자가 지정한 블랙 리스트(차단 할 목록)
			for (i = 0; i < gUserDefinedLists_disallow.Count; i++)
			{
				UserDefinedType mySource;
				mySource = gUserDefinedLists_disallow[i];

				szType = "";
				szTypeCode = "";
				szName = "";

				szTypeCode = mySource.TypeCode;
				if (szTypeCode.Length > 0)
				{
					szName = mySource.Name;
					if (szName.Length > 0)
					{
						if (szTypeCode == "C")
							szType = c_Type_Company;
						else if (szTypeCode == "A")
							szType = c_Type_Application;
						else if (szTypeCode == "F")
							szType = c_Type_Folder;
						else if (szTypeCode == "D")
							szType = c_Type_Drive;
						else if (szTypeCode == "P")
							szType = c_Type_Pattern;
						else
							szType = c_Type_Application;

						item = new ListViewDataItem();
						item.SubItems.Add(szType);
						item.SubItems.Add(szName);
						item.Group = UserDefinedGroup_disallow;

						lstBlockControl.Items.Add(item);
					}
				}
			}

			// 기본 지정 리스트
			for (i = 0; i < gPreDefinedLists.Count; i++)
			{
				PreDefinedType mySource;
				mySource = gPreDefinedLists[i];

				szType = "";
				szTypeCode = "";
				szName = "";
				szDescription = "";

				szTypeCode = mySource.TypeCode;
				if (szTypeCode.Length > 0)
				{
					szName = mySource.Name;
					if (szName.Length > 0)
					{
						// Predefined items show their Description, not their Name, in the second
						// column. Their type is only company ("C") or application.
						szDescription = mySource.Description;

						if (szTypeCode == "C")
							szType = c_Type_Company;
						else
							szType = c_Type_Application;

						item = new ListViewDataItem();
						item.SubItems.Add(szType);
						item.SubItems.Add(szDescription);
						item.Group = PreDefinedGroup;

						lstBlockControl.Items.Add(item);
					}
				}
			}

			lstBlockControl.EndUpdate();
		}

		/// <summary>
		/// Appends one row whose values follow the grid's column order: sequence number, apply
		/// flag, raw type code, translated label, name, description and language key. Keeping the
		/// raw code and the language key in the row is what lets InitializeLanguage rebuild the
		/// label and description later. No duplicate check is made, and it returns true on every
		/// path.
		/// </summary>
		private bool AddDataToPreDefined(string szSeqNo, bool isApply, string szTypeCode, string szName, string szDescription, string szLanguage)
		{
			string szType;
			szType = "";
			if (szTypeCode == "C")
				szType = c_Type_Company;
			else
				szType = c_Type_Application;

			// BeginUpdate and EndUpdate are paired around the single add, so the grid redraws once
			// per call.
			gridPreDefined.BeginUpdate();

			gridPreDefined.Rows.Add(szSeqNo, isApply, szTypeCode, szType, szName, szDescription, szLanguage);

			gridPreDefined.EndUpdate();

			return true;
		}

		/// <summary>
		/// Duplicates are found by the Name column only, so the same name under a different
		/// type is rejected. Returns false on a duplicate and shows a message only when
		/// isDisplayMessage is set, so bulk adds can stay quiet.
		/// </summary>
		private bool AddDataToUserDefined_allow(string szTypeCode, string szName, string szTargetName, bool isDisplayMessage)
		{
			if (refComTelerik.IsDuplicateExist(gridUserDefined_allow, (int)UserDefined_Idx.Name, szName) == true)
			{
				if (isDisplayMessage == true)
				{
					string szMsg;
					szMsg = string.Format(clsLang.clsLang.msg_already_register_data, szName);
					refCommon.ShowMyMessageBox(this, szMsg, MessageBoxButtons.OK, MessageType.Notify, "", null, -1);
				}

				return false;
			}

			string szType;
			szType = "";

			// Uses the same code-to-label mapping as Refresh_lstBlockControl, so the grid and the
			// current-policy list show matching type names.
			if (szTypeCode == "C")
				szType = c_Type_Company;
			else if (szTypeCode == "A")
				szType = c_Type_Application;
			else if (szTypeCode == "F")
				szType = c_Type_Folder;
			else if (szTypeCode == "D")
				szType = c_Type_Drive;
			else if (szTypeCode == "P")
				szType = c_Type_Pattern;
			else
				szType = c_Type_Application;

			gridUserDefined_allow.BeginUpdate();

			// Row order is type code, label, name, target, as in UserDefined_Idx; the duplicate
			// check reads the Name column.
			gridUserDefined_allow.Rows.Add(szTypeCode, szType, szName, szTargetName);

			gridUserDefined_allow.EndUpdate();

			return true;
		}

		/// <summary>
		/// Mirrors AddDataToUserDefined_allow against the disallow grid. The duplicate check covers
		/// only this grid, so the same name can sit in both the allow and the disallow grids.
		/// </summary>
		private bool AddDataToUserDefined_disallow(string szTypeCode, string szName, string szTargetName, bool isDisplayMessage)
		{
			if (refComTelerik.IsDuplicateExist(gridUserDefined_disallow, (int)UserDefined_Idx.Name, szName) == true)
			{
				if (isDisplayMessage == true)
				{
					string szMsg;
					szMsg = string.Format(clsLang.clsLang.msg_already_register_data, szName);
					refCommon.ShowMyMessageBox(this, szMsg, MessageBoxButtons.OK, MessageType.Notify, "", null, -1);
				}

				return false;
			}

			string szType;
			szType = "";

			// An unknown type code gets the application label here too, while the raw code is
			// still stored in the first column.
			if (szTypeCode == "C")
				szType = c_Type_Company;
			else if (szTypeCode == "A")
				szType = c_Type_Application;
			else if (szTypeCode == "F")
				szType = c_Type_Folder;
			else if (szTypeCode == "D")
				szType = c_Type_Drive;
			else if (szTypeCode == "P")
				szType = c_Type_Pattern;
			else
				szType = c_Type_Application;

			gridUserDefined_disallow.BeginUpdate();

			// Same column order as the allow grid, type code, label, name, target, so one
			// UserDefined_Idx serves both grids.
			gridUserDefined_disallow.Rows.Add(szTypeCode, szType, szName, szTargetName);

			gridUserDefined_disallow.EndUpdate();

			return true;
		}
	}
}
