namespace FolderProtect
{
	using System;
	using System.ComponentModel;
	using System.Diagnostics;
	using System.Drawing;
	using System.IO;
	using System.Net.Mail;
	using System.Windows.Forms;

	using Ionic.Zip;

	using Microsoft.VisualBasic;
	using Microsoft.VisualBasic.CompilerServices;
	using Microsoft.VisualBasic.PowerPacks;

	using Newtonsoft.Json;

	using Newtonsoft.Json.Linq;

	using Telerik.WinControls;
	using Telerik.WinControls.Themes;
	using Telerik.WinControls.UI;

	using Timer = System.Windows.Forms.Timer;

	public partial class frmBlockWebCamMain : RadForm, IMyWebCamCloseInterface
	{
		/// <summary>
		/// Creates all controls and suspends layout, then leaves the rest of the setup to
		/// InitializeComponentPages, InitializeComponentEditPanel and InitializeComponentLicense,
		/// in that order.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Telerik.WinControls.UI.ListViewDetailColumn listViewDetailColumn3 = new Telerik.WinControls.UI.ListViewDetailColumn("Column 0", "TypeName");
			Telerik.WinControls.UI.ListViewDetailColumn listViewDetailColumn4 = new Telerik.WinControls.UI.ListViewDetailColumn("Column 1", "Name");
			Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn1 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
			Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn2 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
			Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn3 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
			Telerik.WinControls.UI.GridViewDateTimeColumn gridViewDateTimeColumn1 = new Telerik.WinControls.UI.GridViewDateTimeColumn();
			Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn4 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
			Telerik.WinControls.UI.GridViewTextBoxColumn gridViewTextBoxColumn5 = new Telerik.WinControls.UI.GridViewTextBoxColumn();
			Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
			this.mainPage = new Telerik.WinControls.UI.RadPageView();
			this.mainPage_Intro = new Telerik.WinControls.UI.RadPageViewPage();
			this.pdfIntro = new Telerik.WinControls.UI.RadPdfViewer();
			this.mainPage_CurrentPolicy = new Telerik.WinControls.UI.RadPageViewPage();
			this.grpAllowList = new Telerik.WinControls.UI.RadGroupBox();
			this.lstBlockControl = new Telerik.WinControls.UI.RadListView();
			this.grpCurrentPolicy = new Telerik.WinControls.UI.RadGroupBox();
			this.lblBlock_Info_02 = new Telerik.WinControls.UI.RadLabel();
			this.lblBlock_Info_01 = new Telerik.WinControls.UI.RadLabel();
			this.chkDenyPopup_Current = new Telerik.WinControls.UI.RadCheckBox();
			this.chkDisplayPopup_Current = new Telerik.WinControls.UI.RadCheckBox();
			this.chkKillProcess_Current = new Telerik.WinControls.UI.RadCheckBox();
			this.lblBlockMicrophone_Status_Current = new Telerik.WinControls.UI.RadLabel();
			this.chkBlockMicrophone_Current = new Telerik.WinControls.UI.RadToggleSwitch();
			this.lblBlockWebcam_Status_Current = new Telerik.WinControls.UI.RadLabel();
			this.chkBlockWebCam_Current = new Telerik.WinControls.UI.RadToggleSwitch();
			this.lblBlockMicrophone_Current = new Telerik.WinControls.UI.RadLabel();
			this.lblBlockWebcam_Current = new Telerik.WinControls.UI.RadLabel();
			this.mainPage_EditPolicy = new Telerik.WinControls.UI.RadPageViewPage();
			this.mainPage_ViewLog = new Telerik.WinControls.UI.RadPageViewPage();
			this.gridViewLog = new Telerik.WinControls.UI.RadGridView();
			this.panReportSub_log = new System.Windows.Forms.Panel();
			this.panReportMain_log = new System.Windows.Forms.Panel();
			this.lblLogDeleteInfo_log = new Telerik.WinControls.UI.RadLabel();
			this.cmdCloseReport_log = new Telerik.WinControls.UI.RadButton();
			this.panel4 = new System.Windows.Forms.Panel();
			this.panLog_Top = new System.Windows.Forms.Panel();
			this.cmdDelete = new Telerik.WinControls.UI.RadButton();
			this.chkBlockLogOnly = new Telerik.WinControls.UI.RadCheckBox();
			this.cmdSearch = new Telerik.WinControls.UI.RadButton();
			this.lblInterval = new Telerik.WinControls.UI.RadLabel();
			this.dateFrom = new Telerik.WinControls.UI.RadDateTimePicker();
			this.cmdToFile = new Telerik.WinControls.UI.RadSplitButton();
			this.mnuExportToExcel = new Telerik.WinControls.UI.RadMenuItem();
			this.mnuExportToCSV = new Telerik.WinControls.UI.RadMenuItem();
			this.dateTo = new Telerik.WinControls.UI.RadDateTimePicker();
			this.mainPage_ChangePassword = new Telerik.WinControls.UI.RadPageViewPage();
			this.grpEMail = new Telerik.WinControls.UI.RadGroupBox();
			this.lblUpdateEMail = new Telerik.WinControls.UI.RadLabel();
			this.lblChangeEMail = new Telerik.WinControls.UI.RadLabel();
			this.txtUpdateEMail = new Telerik.WinControls.UI.RadTextBox();
			this.cmdUpdateEMail = new Telerik.WinControls.UI.RadButton();
			this.grpPassword = new Telerik.WinControls.UI.RadGroupBox();
			this.lblConfirmPassword = new Telerik.WinControls.UI.RadLabel();
			this.lblPassword = new Telerik.WinControls.UI.RadLabel();
			this.lblCurPassword = new Telerik.WinControls.UI.RadLabel();
			this.lblChangePassword = new Telerik.WinControls.UI.RadLabel();
			this.cmdChangePassword = new Telerik.WinControls.UI.RadButton();
			this.txtPasswordConfirm = new Telerik.WinControls.UI.RadTextBox();
			this.txtPassword = new Telerik.WinControls.UI.RadTextBox();
			this.chkSavePassword = new Telerik.WinControls.UI.RadCheckBox();
			this.txtCurPassword = new Telerik.WinControls.UI.RadTextBox();
			this.mainPage_Option = new Telerik.WinControls.UI.RadPageViewPage();
			this.chkUsingIdleTime = new Telerik.WinControls.UI.RadCheckBox();
			this.intIdleTime = new Telerik.WinControls.UI.RadSpinEditor();
			this.lblMinutes = new Telerik.WinControls.UI.RadLabel();
			this.lblUsingIdleTime = new Telerik.WinControls.UI.RadLabel();
			this.lblAutoRun = new Telerik.WinControls.UI.RadLabel();
			this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
			this.lblUsingHotKey = new Telerik.WinControls.UI.RadLabel();
			this.panBackGround01 = new System.Windows.Forms.Panel();
			this.cmdOptionApply = new Telerik.WinControls.UI.RadButton();
			this.cmdOptionCancel = new Telerik.WinControls.UI.RadButton();
			this.cboLanguage = new Telerik.WinControls.UI.RadDropDownList();
			this.cboHotKey = new Telerik.WinControls.UI.RadDropDownList();
			this.chkShift = new Telerik.WinControls.UI.RadCheckBox();
			this.chkAlt = new Telerik.WinControls.UI.RadCheckBox();
			this.chkCtrl = new Telerik.WinControls.UI.RadCheckBox();
			this.chkUsingHotKey = new Telerik.WinControls.UI.RadCheckBox();
			this.chkAutoRun = new Telerik.WinControls.UI.RadCheckBox();
			this.mainPage_Purchase = new Telerik.WinControls.UI.RadPageViewPage();
			this.txtSerialNo = new Telerik.WinControls.UI.RadTextBox();
			this.cmdLicense = new Telerik.WinControls.UI.RadButton();
			this.linkMainPage = new Telerik.WinControls.UI.RadLabel();
			this.lblProductType = new Telerik.WinControls.UI.RadLabel();
			this.lblProductType_c = new Telerik.WinControls.UI.RadLabel();
			this.lblExpireDate = new Telerik.WinControls.UI.RadLabel();
			this.lblExpireDate_c = new Telerik.WinControls.UI.RadLabel();
			this.lblSerialNo_c = new Telerik.WinControls.UI.RadLabel();
			this.cmdPurchase = new Telerik.WinControls.UI.RadButton();
			this.lblPurchase = new Telerik.WinControls.UI.RadLabel();
			this.mainPage_Exit = new Telerik.WinControls.UI.RadPageViewPage();
			this.lblQuitApplication = new Telerik.WinControls.UI.RadLabel();
			this.cmdClose = new Telerik.WinControls.UI.RadButton();
			this.chkKillProcess = new Telerik.WinControls.UI.RadCheckBox();
			this.chkDisplayPopup = new Telerik.WinControls.UI.RadCheckBox();
			this.cmdAddSelectAll = new Telerik.WinControls.UI.RadButton();
			this.cmdAddItems = new Telerik.WinControls.UI.RadButton();
			this.cmdDeleteItems = new Telerik.WinControls.UI.RadButton();
			this.gridUserDefined_allow = new Telerik.WinControls.UI.RadGridView();
			this.lblDropUserAllow = new Telerik.WinControls.UI.RadLabel();
			this.MyNotify = new System.Windows.Forms.NotifyIcon(this.components);
			this.panMain = new System.Windows.Forms.Panel();
			this.panEdit = new System.Windows.Forms.Panel();
			this.pan03 = new System.Windows.Forms.Panel();
			this.chkDenyPopup = new Telerik.WinControls.UI.RadCheckBox();
			this.lblBlockMicrophone_Status = new Telerik.WinControls.UI.RadLabel();
			this.lblBlockWebcam = new Telerik.WinControls.UI.RadLabel();
			this.lblBlockWebcam_Status = new Telerik.WinControls.UI.RadLabel();
			this.chkBlockWebCam = new Telerik.WinControls.UI.RadToggleSwitch();
			this.lblBlockMicrophone = new Telerik.WinControls.UI.RadLabel();
			this.chkBlockMicrophone = new Telerik.WinControls.UI.RadToggleSwitch();
			this.pan02 = new System.Windows.Forms.Panel();
			this.gridPreDefined = new Telerik.WinControls.UI.RadGridView();
			this.pan01 = new System.Windows.Forms.Panel();
			this.gridUserDefined_disallow = new Telerik.WinControls.UI.RadGridView();
			this.lblDropUserDisallow = new Telerik.WinControls.UI.RadLabel();
			this.pan01_Middle = new System.Windows.Forms.Panel();
			this.pan01_Top = new System.Windows.Forms.Panel();
			this.cmdAddSelectAll_DA = new Telerik.WinControls.UI.RadButton();
			this.cmdDeleteItems_DA = new Telerik.WinControls.UI.RadButton();
			this.cmdAddItems_DA = new Telerik.WinControls.UI.RadButton();
			this.pan00 = new System.Windows.Forms.Panel();
			this.pan00_Middle_02 = new System.Windows.Forms.Panel();
			this.pan00_Middle_01 = new System.Windows.Forms.Panel();
			this.cmdCloseReport_allowed = new Telerik.WinControls.UI.RadButton();
			this.lblDefaultAllowed = new Telerik.WinControls.UI.RadLabel();
			this.pan00_Middle = new System.Windows.Forms.Panel();
			this.pan00_Top = new System.Windows.Forms.Panel();
			this.panEdit_Menu = new System.Windows.Forms.Panel();
			this.lblMenu03 = new Telerik.WinControls.UI.RadLabel();
			this.lblMenu02 = new Telerik.WinControls.UI.RadLabel();
			this.lblMenu01 = new Telerik.WinControls.UI.RadLabel();
			this.lblMenu00 = new Telerik.WinControls.UI.RadLabel();
			this.picMenuMark = new System.Windows.Forms.PictureBox();
			this.shapeContainer1 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
			this.lineShape1 = new Microsoft.VisualBasic.PowerPacks.LineShape();
			this.panEdit_Bottom = new System.Windows.Forms.Panel();
			this.cmdNext = new Telerik.WinControls.UI.RadButton();
			this.cmdCancel = new Telerik.WinControls.UI.RadButton();
			this.cmdPrev = new Telerik.WinControls.UI.RadButton();
			this.panEdit_Middle = new System.Windows.Forms.Panel();
			this.panEdit_Top = new System.Windows.Forms.Panel();
			this.lblComment = new Telerik.WinControls.UI.RadLabel();
			this.cmdToHome01 = new Telerik.WinControls.UI.RadButton();
			this.telerikMetroBlueTheme1 = new Telerik.WinControls.Themes.TelerikMetroBlueTheme();
			this.telerikMetroTheme1 = new Telerik.WinControls.Themes.TelerikMetroTheme();
			this.tmrVersionUp = new System.Windows.Forms.Timer(this.components);
			this.tmrCheckRegisterUntilSuccess = new System.Windows.Forms.Timer(this.components);
			this.tmrIdleTime = new System.Windows.Forms.Timer(this.components);
			this.tmrCloseMain = new System.Windows.Forms.Timer(this.components);
			this.lblDropShadow = new Telerik.WinControls.UI.RadLabel();
			this.panLicense = new System.Windows.Forms.Panel();
			this.panLicense_Bottom = new System.Windows.Forms.Panel();
			this.cmdLicenseCancel = new Telerik.WinControls.UI.RadButton();
			this.panLicense_Info = new System.Windows.Forms.Panel();
			this.lblLicenseKeyInformation_2 = new Telerik.WinControls.UI.RadLabel();
			this.txtLatestLicenseKey = new Telerik.WinControls.UI.RadTextBox();
			this.lblLicPurchaseCount = new Telerik.WinControls.UI.RadLabel();
			this.lblLicLicensekey_c2 = new Telerik.WinControls.UI.RadLabel();
			this.lblLicLinkDate_c = new Telerik.WinControls.UI.RadLabel();
			this.lblLicPurchaseCount_c = new Telerik.WinControls.UI.RadLabel();
			this.lblLicLinkDate = new Telerik.WinControls.UI.RadLabel();
			this.lblLicPurchaseDate = new Telerik.WinControls.UI.RadLabel();
			this.lblLicPurchaseDate_c = new Telerik.WinControls.UI.RadLabel();
			this.panLicense_Middle_3 = new System.Windows.Forms.Panel();
			this.panLicense_Action = new System.Windows.Forms.Panel();
			this.lblLicenseKeyInformation = new Telerik.WinControls.UI.RadLabel();
			this.cmdLicenseOK = new Telerik.WinControls.UI.RadButton();
			this.txtLicenseKey = new Telerik.WinControls.UI.RadMaskedEditBox();
			this.lblLicLicensekey_c = new Telerik.WinControls.UI.RadLabel();
			this.linkGetLicenseKey = new Telerik.WinControls.UI.RadLabel();
			this.panLicense_Middle_2 = new System.Windows.Forms.Panel();
			this.panLicense_Current = new System.Windows.Forms.Panel();
			this.lblProductInformation = new Telerik.WinControls.UI.RadLabel();
			this.txtLicSerialNo = new Telerik.WinControls.UI.RadTextBox();
			this.lblLicSerialNo_c = new Telerik.WinControls.UI.RadLabel();
			this.lblLicProductType_c = new Telerik.WinControls.UI.RadLabel();
			this.lblLicProductType = new Telerik.WinControls.UI.RadLabel();
			this.lblLicExpireDate_c = new Telerik.WinControls.UI.RadLabel();
			this.lblLicExpireDate = new Telerik.WinControls.UI.RadLabel();
			this.panLicense_Middle = new System.Windows.Forms.Panel();
			this.panLicense_Title = new System.Windows.Forms.Panel();
			this.cmdToHomeLicense = new Telerik.WinControls.UI.RadButton();
			this.lblLicMessage = new Telerik.WinControls.UI.RadLabel();
			((System.ComponentModel.ISupportInitialize)(this.mainPage)).BeginInit();
			this.mainPage.SuspendLayout();
			this.mainPage_Intro.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pdfIntro)).BeginInit();
			this.mainPage_CurrentPolicy.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grpAllowList)).BeginInit();
			this.grpAllowList.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lstBlockControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grpCurrentPolicy)).BeginInit();
			this.grpCurrentPolicy.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lblBlock_Info_02)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblBlock_Info_01)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkDenyPopup_Current)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkDisplayPopup_Current)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkKillProcess_Current)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblBlockMicrophone_Status_Current)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkBlockMicrophone_Current)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblBlockWebcam_Status_Current)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkBlockWebCam_Current)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblBlockMicrophone_Current)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblBlockWebcam_Current)).BeginInit();
			this.mainPage_ViewLog.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridViewLog)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridViewLog.MasterTemplate)).BeginInit();
			this.panReportMain_log.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lblLogDeleteInfo_log)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmdCloseReport_log)).BeginInit();
			this.panLog_Top.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cmdDelete)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkBlockLogOnly)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmdSearch)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblInterval)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dateFrom)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmdToFile)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dateTo)).BeginInit();
			this.mainPage_ChangePassword.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.grpEMail)).BeginInit();
			this.grpEMail.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lblUpdateEMail)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblChangeEMail)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtUpdateEMail)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmdUpdateEMail)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.grpPassword)).BeginInit();
			this.grpPassword.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lblConfirmPassword)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblPassword)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblCurPassword)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblChangePassword)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmdChangePassword)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPasswordConfirm)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPassword)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkSavePassword)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtCurPassword)).BeginInit();
			this.mainPage_Option.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chkUsingIdleTime)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.intIdleTime)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblMinutes)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblUsingIdleTime)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblAutoRun)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblUsingHotKey)).BeginInit();
			this.panBackGround01.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cmdOptionApply)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmdOptionCancel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cboLanguage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cboHotKey)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkShift)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkAlt)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkCtrl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkUsingHotKey)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkAutoRun)).BeginInit();
			this.mainPage_Purchase.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtSerialNo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmdLicense)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.linkMainPage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblProductType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblProductType_c)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblExpireDate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblExpireDate_c)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblSerialNo_c)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmdPurchase)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblPurchase)).BeginInit();
			this.mainPage_Exit.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lblQuitApplication)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmdClose)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkKillProcess)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkDisplayPopup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmdAddSelectAll)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmdAddItems)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmdDeleteItems)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridUserDefined_allow)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridUserDefined_allow.MasterTemplate)).BeginInit();
			this.gridUserDefined_allow.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lblDropUserAllow)).BeginInit();
			this.panMain.SuspendLayout();
			this.panEdit.SuspendLayout();
			this.pan03.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chkDenyPopup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblBlockMicrophone_Status)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblBlockWebcam)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblBlockWebcam_Status)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkBlockWebCam)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblBlockMicrophone)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkBlockMicrophone)).BeginInit();
			this.pan02.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridPreDefined)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridPreDefined.MasterTemplate)).BeginInit();
			this.pan01.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridUserDefined_disallow)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridUserDefined_disallow.MasterTemplate)).BeginInit();
			this.gridUserDefined_disallow.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lblDropUserDisallow)).BeginInit();
			this.pan01_Top.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cmdAddSelectAll_DA)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmdDeleteItems_DA)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmdAddItems_DA)).BeginInit();
			this.pan00.SuspendLayout();
			this.pan00_Middle_01.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cmdCloseReport_allowed)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblDefaultAllowed)).BeginInit();
			this.pan00_Top.SuspendLayout();
			this.panEdit_Menu.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lblMenu03)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblMenu02)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblMenu01)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblMenu00)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picMenuMark)).BeginInit();
			this.panEdit_Bottom.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cmdNext)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmdCancel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmdPrev)).BeginInit();
			this.panEdit_Top.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lblComment)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmdToHome01)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblDropShadow)).BeginInit();
			this.panLicense.SuspendLayout();
			this.panLicense_Bottom.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cmdLicenseCancel)).BeginInit();
			this.panLicense_Info.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lblLicenseKeyInformation_2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtLatestLicenseKey)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblLicPurchaseCount)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblLicLicensekey_c2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblLicLinkDate_c)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblLicPurchaseCount_c)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblLicLinkDate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblLicPurchaseDate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblLicPurchaseDate_c)).BeginInit();
			this.panLicense_Action.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lblLicenseKeyInformation)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmdLicenseOK)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtLicenseKey)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblLicLicensekey_c)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.linkGetLicenseKey)).BeginInit();
			this.panLicense_Current.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lblProductInformation)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtLicSerialNo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblLicSerialNo_c)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblLicProductType_c)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblLicProductType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblLicExpireDate_c)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblLicExpireDate)).BeginInit();
			this.panLicense_Title.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cmdToHomeLicense)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblLicMessage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// mainPage
			// 
			this.mainPage.Controls.Add(this.mainPage_Intro);
			this.mainPage.Controls.Add(this.mainPage_CurrentPolicy);
			this.mainPage.Controls.Add(this.mainPage_EditPolicy);
			this.mainPage.Controls.Add(this.mainPage_ViewLog);
			this.mainPage.Controls.Add(this.mainPage_ChangePassword);
			this.mainPage.Controls.Add(this.mainPage_Option);
			this.mainPage.Controls.Add(this.mainPage_Purchase);
			this.mainPage.Controls.Add(this.mainPage_Exit);
			this.mainPage.DefaultPage = this.mainPage_Intro;
			this.mainPage.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.mainPage.ItemSize = new System.Drawing.Size(250, 50);
			this.mainPage.ItemSizeMode = Telerik.WinControls.UI.PageViewItemSizeMode.EqualSize;
			this.mainPage.Location = new System.Drawing.Point(19, 32);
			this.mainPage.MinimumSize = new System.Drawing.Size(250, 50);
			this.mainPage.Name = "mainPage";
			this.mainPage.RootElement.MinSize = new System.Drawing.Size(250, 50);
			this.mainPage.SelectedPage = this.mainPage_Intro;
			this.mainPage.Size = new System.Drawing.Size(992, 665);
			this.mainPage.TabIndex = 28;
			this.mainPage.Text = "radPageView1";
			this.mainPage.ThemeName = "TelerikMetro";
			this.mainPage.SelectedPageChanging += new System.EventHandler<Telerik.WinControls.UI.RadPageViewCancelEventArgs>(this.mainPage_SelectedPageChanging);
			this.mainPage.SelectedPageChanged += new System.EventHandler(this.mainPage_SelectedPageChanged);
			this.mainPage.Click += new System.EventHandler(this.mainPage_Click);
			((Telerik.WinControls.UI.RadPageViewStripElement)(this.mainPage.GetChildAt(0))).StripButtons = unchecked((Telerik.WinControls.UI.StripViewButtons)(-1));
			((Telerik.WinControls.UI.RadPageViewStripElement)(this.mainPage.GetChildAt(0))).StripAlignment = Telerik.WinControls.UI.StripViewAlignment.Left;
			((Telerik.WinControls.UI.RadPageViewStripElement)(this.mainPage.GetChildAt(0))).ItemDragMode = Telerik.WinControls.UI.PageViewItemDragMode.Preview;
			((Telerik.WinControls.UI.RadPageViewStripElement)(this.mainPage.GetChildAt(0))).ItemSizeMode = Telerik.WinControls.UI.PageViewItemSizeMode.EqualSize;
			((Telerik.WinControls.UI.RadPageViewStripElement)(this.mainPage.GetChildAt(0))).ItemContentOrientation = Telerik.WinControls.UI.PageViewContentOrientation.Horizontal;
			// 
			// mainPage_Intro
			// 
			this.mainPage_Intro.Controls.Add(this.pdfIntro);
			this.mainPage_Intro.ItemSize = new System.Drawing.SizeF(250F, 50F);
			this.mainPage_Intro.Location = new System.Drawing.Point(256, 5);
			this.mainPage_Intro.Name = "mainPage_Intro";
			this.mainPage_Intro.Size = new System.Drawing.Size(731, 655);
			this.mainPage_Intro.Text = "Intro";
			// 
			// pdfIntro
			// 
			this.pdfIntro.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pdfIntro.EnableKeyMap = true;
			this.pdfIntro.EnableThumbnails = false;
			this.pdfIntro.Location = new System.Drawing.Point(0, 0);
			this.pdfIntro.Name = "pdfIntro";
			this.pdfIntro.Size = new System.Drawing.Size(731, 655);
			this.pdfIntro.TabIndex = 109;
			this.pdfIntro.Text = "radPdfViewer1";
			this.pdfIntro.ThemeName = "TelerikMetro";
			this.pdfIntro.ThumbnailsScaleFactor = 0.15F;
			// 
			// mainPage_CurrentPolicy
			// 
			this.mainPage_CurrentPolicy.Controls.Add(this.grpAllowList);
			this.mainPage_CurrentPolicy.Controls.Add(this.grpCurrentPolicy);
			this.mainPage_CurrentPolicy.ItemSize = new System.Drawing.SizeF(250F, 50F);
			this.mainPage_CurrentPolicy.Location = new System.Drawing.Point(256, 5);
			this.mainPage_CurrentPolicy.Name = "mainPage_CurrentPolicy";
			this.mainPage_CurrentPolicy.Size = new System.Drawing.Size(731, 655);
			this.mainPage_CurrentPolicy.Text = "Current policy";
			// 
			// grpAllowList
			// 
			this.grpAllowList.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this.grpAllowList.Controls.Add(this.lstBlockControl);
			this.grpAllowList.HeaderText = "Current Policy";
			this.grpAllowList.Location = new System.Drawing.Point(30, 287);
			this.grpAllowList.Name = "grpAllowList";
			this.grpAllowList.Size = new System.Drawing.Size(677, 361);
			this.grpAllowList.TabIndex = 53;
			this.grpAllowList.Text = "Current Policy";
			this.grpAllowList.ThemeName = "TelerikMetro";
			// 
			// lstBlockControl
			// 
			listViewDetailColumn3.HeaderText = "TypeName";
			listViewDetailColumn4.HeaderText = "Name";
			this.lstBlockControl.Columns.AddRange(new Telerik.WinControls.UI.ListViewDetailColumn[] {
            listViewDetailColumn3,
            listViewDetailColumn4});
			this.lstBlockControl.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lstBlockControl.ItemSpacing = -1;
			this.lstBlockControl.Location = new System.Drawing.Point(16, 37);
			this.lstBlockControl.Name = "lstBlockControl";
			this.lstBlockControl.ShowGridLines = true;
			this.lstBlockControl.ShowGroups = true;
			this.lstBlockControl.Size = new System.Drawing.Size(644, 307);
			this.lstBlockControl.TabIndex = 54;
			this.lstBlockControl.Text = "radListView1";
			this.lstBlockControl.ThemeName = "TelerikMetro";
			this.lstBlockControl.ViewType = Telerik.WinControls.UI.ListViewType.DetailsView;
			this.lstBlockControl.CellCreating += new Telerik.WinControls.UI.ListViewCellElementCreatingEventHandler(this.lstBlockControl_CellCreating);
			this.lstBlockControl.CellFormatting += new Telerik.WinControls.UI.ListViewCellFormattingEventHandler(this.lstBlockControl_CellFormatting);
			// 
			// grpCurrentPolicy
			// 
			this.grpCurrentPolicy.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this.grpCurrentPolicy.Controls.Add(this.lblBlock_Info_02);
			this.grpCurrentPolicy.Controls.Add(this.lblBlock_Info_01);
			this.grpCurrentPolicy.Controls.Add(this.chkDenyPopup_Current);
			this.grpCurrentPolicy.Controls.Add(this.chkDisplayPopup_Current);
			this.grpCurrentPolicy.Controls.Add(this.chkKillProcess_Current);
			this.grpCurrentPolicy.Controls.Add(this.lblBlockMicrophone_Status_Current);
			this.grpCurrentPolicy.Controls.Add(this.chkBlockMicrophone_Current);
			this.grpCurrentPolicy.Controls.Add(this.lblBlockWebcam_Status_Current);
			this.grpCurrentPolicy.Controls.Add(this.chkBlockWebCam_Current);
			this.grpCurrentPolicy.Controls.Add(this.lblBlockMicrophone_Current);
			this.grpCurrentPolicy.Controls.Add(this.lblBlockWebcam_Current);
			this.grpCurrentPolicy.HeaderText = "Summary";
			this.grpCurrentPolicy.Location = new System.Drawing.Point(30, 22);
			this.grpCurrentPolicy.Name = "grpCurrentPolicy";
			this.grpCurrentPolicy.Size = new System.Drawing.Size(677, 244);
			this.grpCurrentPolicy.TabIndex = 53;
			this.grpCurrentPolicy.Text = "Summary";
			this.grpCurrentPolicy.ThemeName = "TelerikMetro";
			// 
			// lblBlock_Info_02
			// 
			this.lblBlock_Info_02.AutoSize = false;
			this.lblBlock_Info_02.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblBlock_Info_02.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.lblBlock_Info_02.Location = new System.Drawing.Point(28, 196);
			this.lblBlock_Info_02.Name = "lblBlock_Info_02";
			this.lblBlock_Info_02.Size = new System.Drawing.Size(644, 38);
			this.lblBlock_Info_02.TabIndex = 108;
			this.lblBlock_Info_02.Text = "Microsoft Windows O/S Preinstalled programs can always use WebCam/Microphone.";
			this.lblBlock_Info_02.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblBlock_Info_02.ThemeName = "ControlDefault";
			// 
			// lblBlock_Info_01
			// 
			this.lblBlock_Info_01.AutoSize = false;
			this.lblBlock_Info_01.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblBlock_Info_01.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.lblBlock_Info_01.Location = new System.Drawing.Point(28, 152);
			this.lblBlock_Info_01.Name = "lblBlock_Info_01";
			this.lblBlock_Info_01.Size = new System.Drawing.Size(644, 38);
			this.lblBlock_Info_01.TabIndex = 107;
			this.lblBlock_Info_01.Text = "WebCam/Microphone running in a web browser is always allowed. (Internet Explorer" +
    ", Edge, Chrome, Safari, Opera, Firefox)";
			this.lblBlock_Info_01.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblBlock_Info_01.ThemeName = "ControlDefault";
			// 
			// chkDenyPopup_Current
			// 
			this.chkDenyPopup_Current.AutoSize = false;
			this.chkDenyPopup_Current.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkDenyPopup_Current.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chkDenyPopup_Current.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.chkDenyPopup_Current.Location = new System.Drawing.Point(28, 113);
			this.chkDenyPopup_Current.Name = "chkDenyPopup_Current";
			this.chkDenyPopup_Current.ReadOnly = true;
			this.chkDenyPopup_Current.Size = new System.Drawing.Size(615, 38);
			this.chkDenyPopup_Current.TabIndex = 106;
			this.chkDenyPopup_Current.Text = "Shows the notification window when a blocked program tries to use webcam/microph" +
    "one.";
			this.chkDenyPopup_Current.TextWrap = true;
			this.chkDenyPopup_Current.ThemeName = "TelerikMetro";
			this.chkDenyPopup_Current.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
			// 
			// chkDisplayPopup_Current
			// 
			this.chkDisplayPopup_Current.AutoSize = false;
			this.chkDisplayPopup_Current.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkDisplayPopup_Current.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chkDisplayPopup_Current.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.chkDisplayPopup_Current.Location = new System.Drawing.Point(232, 6);
			this.chkDisplayPopup_Current.Name = "chkDisplayPopup_Current";
			this.chkDisplayPopup_Current.ReadOnly = true;
			this.chkDisplayPopup_Current.Size = new System.Drawing.Size(42, 38);
			this.chkDisplayPopup_Current.TabIndex = 51;
			this.chkDisplayPopup_Current.Text = "Show an alert when the program attempts to use the webcam/microphone.";
			this.chkDisplayPopup_Current.TextWrap = true;
			this.chkDisplayPopup_Current.ThemeName = "TelerikMetro";
			this.chkDisplayPopup_Current.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
			this.chkDisplayPopup_Current.Visible = false;
			// 
			// chkKillProcess_Current
			// 
			this.chkKillProcess_Current.AutoSize = false;
			this.chkKillProcess_Current.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkKillProcess_Current.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chkKillProcess_Current.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.chkKillProcess_Current.Location = new System.Drawing.Point(174, 6);
			this.chkKillProcess_Current.Name = "chkKillProcess_Current";
			this.chkKillProcess_Current.ReadOnly = true;
			this.chkKillProcess_Current.Size = new System.Drawing.Size(50, 38);
			this.chkKillProcess_Current.TabIndex = 52;
			this.chkKillProcess_Current.Text = "kill process if denied";
			this.chkKillProcess_Current.TextWrap = true;
			this.chkKillProcess_Current.ThemeName = "TelerikMetro";
			this.chkKillProcess_Current.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
			this.chkKillProcess_Current.Visible = false;
			// 
			// lblBlockMicrophone_Status_Current
			// 
			this.lblBlockMicrophone_Status_Current.AutoSize = false;
			this.lblBlockMicrophone_Status_Current.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblBlockMicrophone_Status_Current.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.lblBlockMicrophone_Status_Current.Location = new System.Drawing.Point(375, 67);
			this.lblBlockMicrophone_Status_Current.Name = "lblBlockMicrophone_Status_Current";
			this.lblBlockMicrophone_Status_Current.Size = new System.Drawing.Size(270, 38);
			this.lblBlockMicrophone_Status_Current.TabIndex = 105;
			this.lblBlockMicrophone_Status_Current.Text = "Start policy";
			this.lblBlockMicrophone_Status_Current.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblBlockMicrophone_Status_Current.ThemeName = "ControlDefault";
			// 
			// chkBlockMicrophone_Current
			// 
			this.chkBlockMicrophone_Current.Location = new System.Drawing.Point(280, 76);
			this.chkBlockMicrophone_Current.Name = "chkBlockMicrophone_Current";
			this.chkBlockMicrophone_Current.ReadOnly = true;
			this.chkBlockMicrophone_Current.Size = new System.Drawing.Size(50, 20);
			this.chkBlockMicrophone_Current.TabIndex = 50;
			this.chkBlockMicrophone_Current.Text = "radToggleSwitch2";
			this.chkBlockMicrophone_Current.ThemeName = "TelerikMetro";
			this.chkBlockMicrophone_Current.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.Click;
			// 
			// lblBlockWebcam_Status_Current
			// 
			this.lblBlockWebcam_Status_Current.AutoSize = false;
			this.lblBlockWebcam_Status_Current.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblBlockWebcam_Status_Current.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.lblBlockWebcam_Status_Current.Location = new System.Drawing.Point(375, 24);
			this.lblBlockWebcam_Status_Current.Name = "lblBlockWebcam_Status_Current";
			this.lblBlockWebcam_Status_Current.Size = new System.Drawing.Size(270, 38);
			this.lblBlockWebcam_Status_Current.TabIndex = 104;
			this.lblBlockWebcam_Status_Current.Text = "Start policy";
			this.lblBlockWebcam_Status_Current.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblBlockWebcam_Status_Current.ThemeName = "ControlDefault";
			// 
			// chkBlockWebCam_Current
			// 
			this.chkBlockWebCam_Current.Location = new System.Drawing.Point(280, 33);
			this.chkBlockWebCam_Current.Name = "chkBlockWebCam_Current";
			this.chkBlockWebCam_Current.ReadOnly = true;
			this.chkBlockWebCam_Current.Size = new System.Drawing.Size(50, 20);
			this.chkBlockWebCam_Current.TabIndex = 49;
			this.chkBlockWebCam_Current.Text = "radToggleSwitch2";
			this.chkBlockWebCam_Current.ThemeName = "TelerikMetro";
			this.chkBlockWebCam_Current.ToggleStateMode = Telerik.WinControls.UI.ToggleStateMode.Click;
			// 
			// lblBlockMicrophone_Current
			// 
			this.lblBlockMicrophone_Current.AutoSize = false;
			this.lblBlockMicrophone_Current.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblBlockMicrophone_Current.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.lblBlockMicrophone_Current.Location = new System.Drawing.Point(28, 67);
			this.lblBlockMicrophone_Current.Name = "lblBlockMicrophone_Current";
			this.lblBlockMicrophone_Current.Size = new System.Drawing.Size(234, 38);
			this.lblBlockMicrophone_Current.TabIndex = 103;
			this.lblBlockMicrophone_Current.Text = "Block Microphone";
			this.lblBlockMicrophone_Current.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblBlockMicrophone_Current.ThemeName = "ControlDefault";
			// 
			// lblBlockWebcam_Current
			// 
			this.lblBlockWebcam_Current.AutoSize = false;
			this.lblBlockWebcam_Current.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblBlockWebcam_Current.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.lblBlockWebcam_Current.Location = new System.Drawing.Point(28, 24);
			this.lblBlockWebcam_Current.Name = "lblBlockWebcam_Current";
			this.lblBlockWebcam_Current.Size = new System.Drawing.Size(234, 38);
			this.lblBlockWebcam_Current.TabIndex = 102;
			this.lblBlockWebcam_Current.Text = "Block WebCam";
			this.lblBlockWebcam_Current.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblBlockWebcam_Current.ThemeName = "ControlDefault";
			// 
			// mainPage_EditPolicy
			// 
			this.mainPage_EditPolicy.ItemSize = new System.Drawing.SizeF(250F, 50F);
			this.mainPage_EditPolicy.Location = new System.Drawing.Point(256, 5);
			this.mainPage_EditPolicy.Name = "mainPage_EditPolicy";
			this.mainPage_EditPolicy.Size = new System.Drawing.Size(731, 655);
			this.mainPage_EditPolicy.Text = "Edit Policy";
			// 
			// mainPage_ViewLog
			// 
			this.mainPage_ViewLog.Controls.Add(this.gridViewLog);
			this.mainPage_ViewLog.Controls.Add(this.panReportSub_log);
			this.mainPage_ViewLog.Controls.Add(this.panReportMain_log);
			this.mainPage_ViewLog.Controls.Add(this.panel4);
			this.mainPage_ViewLog.Controls.Add(this.panLog_Top);
			this.mainPage_ViewLog.ItemSize = new System.Drawing.SizeF(250F, 50F);
			this.mainPage_ViewLog.Location = new System.Drawing.Point(256, 5);
			this.mainPage_ViewLog.Name = "mainPage_ViewLog";
			this.mainPage_ViewLog.Size = new System.Drawing.Size(731, 655);
			this.mainPage_ViewLog.Text = "View Log";
			// 
			// gridViewLog
			// 
			this.gridViewLog.AllowDrop = true;
			this.gridViewLog.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridViewLog.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gridViewLog.Location = new System.Drawing.Point(0, 215);
			this.gridViewLog.MasterTemplate.AllowAddNewRow = false;
			this.gridViewLog.MasterTemplate.AllowCellContextMenu = false;
			this.gridViewLog.MasterTemplate.AllowColumnHeaderContextMenu = false;
			this.gridViewLog.MasterTemplate.AllowDragToGroup = false;
			this.gridViewLog.MasterTemplate.AllowRowHeaderContextMenu = false;
			gridViewTextBoxColumn1.HeaderText = "RowID";
			gridViewTextBoxColumn1.Multiline = true;
			gridViewTextBoxColumn1.Name = "RowID";
			gridViewTextBoxColumn1.WrapText = true;
			gridViewTextBoxColumn2.HeaderText = "TypeCode";
			gridViewTextBoxColumn2.Multiline = true;
			gridViewTextBoxColumn2.Name = "TypeCode";
			gridViewTextBoxColumn2.WrapText = true;
			gridViewTextBoxColumn3.HeaderText = "TypeName";
			gridViewTextBoxColumn3.Multiline = true;
			gridViewTextBoxColumn3.Name = "TypeName";
			gridViewTextBoxColumn3.WrapText = true;
			gridViewDateTimeColumn1.HeaderText = "Date";
			gridViewDateTimeColumn1.Name = "Date";
			gridViewDateTimeColumn1.WrapText = true;
			gridViewTextBoxColumn4.HeaderText = "Process Name";
			gridViewTextBoxColumn4.Multiline = true;
			gridViewTextBoxColumn4.Name = "ProcessName";
			gridViewTextBoxColumn4.ReadOnly = true;
			gridViewTextBoxColumn4.Width = 60;
			gridViewTextBoxColumn4.WrapText = true;
			gridViewTextBoxColumn5.HeaderText = "Process Path";
			gridViewTextBoxColumn5.Multiline = true;
			gridViewTextBoxColumn5.Name = "ProcessPath";
			gridViewTextBoxColumn5.ReadOnly = true;
			gridViewTextBoxColumn5.Width = 200;
			gridViewTextBoxColumn5.WrapText = true;
			this.gridViewLog.MasterTemplate.Columns.Add(gridViewTextBoxColumn1);
			this.gridViewLog.MasterTemplate.Columns.Add(gridViewTextBoxColumn2);
			this.gridViewLog.MasterTemplate.Columns.Add(gridViewTextBoxColumn3);
			this.gridViewLog.MasterTemplate.Columns.Add(gridViewDateTimeColumn1);
			this.gridViewLog.MasterTemplate.Columns.Add(gridViewTextBoxColumn4);
			this.gridViewLog.MasterTemplate.Columns.Add(gridViewTextBoxColumn5);
			this.gridViewLog.MasterTemplate.MultiSelect = true;
			this.gridViewLog.MasterTemplate.ShowGroupedColumns = true;
			this.gridViewLog.MasterTemplate.ViewDefinition = tableViewDefinition1;
			this.gridViewLog.Name = "gridViewLog";
			this.gridViewLog.ShowGroupPanel = false;
			this.gridViewLog.ShowNoDataText = false;
			this.gridViewLog.Size = new System.Drawing.Size(731, 440);
			this.gridViewLog.TabIndex = 95;
			this.gridViewLog.ThemeName = "TelerikMetro";
			this.gridViewLog.ViewCellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(this.gridViewLog_ViewCellFormatting);
			this.gridViewLog.CellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(this.gridPreDefined_CellFormatting);
			// 
			// panReportSub_log
			// 
			this.panReportSub_log.Dock = System.Windows.Forms.DockStyle.Top;
			this.panReportSub_log.Location = new System.Drawing.Point(0, 205);
			this.panReportSub_log.Name = "panReportSub_log";
			this.panReportSub_log.Size = new System.Drawing.Size(731, 10);
			this.panReportSub_log.TabIndex = 98;
			// 
			// panReportMain_log
			// 
			this.panReportMain_log.Controls.Add(this.lblLogDeleteInfo_log);
			this.panReportMain_log.Controls.Add(this.cmdCloseReport_log);
			this.panReportMain_log.Dock = System.Windows.Forms.DockStyle.Top;
			this.panReportMain_log.Location = new System.Drawing.Point(0, 125);
			this.panReportMain_log.Name = "panReportMain_log";
			this.panReportMain_log.Size = new System.Drawing.Size(731, 80);
			this.panReportMain_log.TabIndex = 93;
			// 
			// lblLogDeleteInfo_log
			// 
			this.lblLogDeleteInfo_log.AutoSize = false;
			this.lblLogDeleteInfo_log.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblLogDeleteInfo_log.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.lblLogDeleteInfo_log.Location = new System.Drawing.Point(23, 6);
			this.lblLogDeleteInfo_log.Name = "lblLogDeleteInfo_log";
			this.lblLogDeleteInfo_log.Size = new System.Drawing.Size(529, 68);
			this.lblLogDeleteInfo_log.TabIndex = 86;
			this.lblLogDeleteInfo_log.Text = "Data older than 3 months will be automatically deleted.";
			this.lblLogDeleteInfo_log.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cmdCloseReport_log
			// 
			this.cmdCloseReport_log.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmdCloseReport_log.Location = new System.Drawing.Point(565, 20);
			this.cmdCloseReport_log.Name = "cmdCloseReport_log";
			this.cmdCloseReport_log.Size = new System.Drawing.Size(150, 28);
			this.cmdCloseReport_log.TabIndex = 94;
			this.cmdCloseReport_log.Text = "hide";
			this.cmdCloseReport_log.ThemeName = "TelerikMetro";
			this.cmdCloseReport_log.Click += new System.EventHandler(this.cmdCloseReport_log_Click);
			// 
			// panel4
			// 
			this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel4.Location = new System.Drawing.Point(0, 115);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(731, 10);
			this.panel4.TabIndex = 95;
			// 
			// panLog_Top
			// 
			this.panLog_Top.Controls.Add(this.cmdDelete);
			this.panLog_Top.Controls.Add(this.chkBlockLogOnly);
			this.panLog_Top.Controls.Add(this.cmdSearch);
			this.panLog_Top.Controls.Add(this.lblInterval);
			this.panLog_Top.Controls.Add(this.dateFrom);
			this.panLog_Top.Controls.Add(this.cmdToFile);
			this.panLog_Top.Controls.Add(this.dateTo);
			this.panLog_Top.Dock = System.Windows.Forms.DockStyle.Top;
			this.panLog_Top.Location = new System.Drawing.Point(0, 0);
			this.panLog_Top.Name = "panLog_Top";
			this.panLog_Top.Size = new System.Drawing.Size(731, 115);
			this.panLog_Top.TabIndex = 94;
			// 
			// cmdDelete
			// 
			this.cmdDelete.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmdDelete.Location = new System.Drawing.Point(565, 44);
			this.cmdDelete.Name = "cmdDelete";
			this.cmdDelete.Size = new System.Drawing.Size(150, 28);
			this.cmdDelete.TabIndex = 91;
			this.cmdDelete.Text = "Delete";
			this.cmdDelete.ThemeName = "TelerikMetro";
			this.cmdDelete.Click += new System.EventHandler(this.cmdDelete_Click);
			// 
			// chkBlockLogOnly
			// 
			this.chkBlockLogOnly.AutoSize = false;
			this.chkBlockLogOnly.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.chkBlockLogOnly.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.chkBlockLogOnly.Location = new System.Drawing.Point(23, 58);
			this.chkBlockLogOnly.Name = "chkBlockLogOnly";
			this.chkBlockLogOnly.Size = new System.Drawing.Size(432, 38);
			this.chkBlockLogOnly.TabIndex = 93;
			this.chkBlockLogOnly.Text = "View blocked logs only";
			this.chkBlockLogOnly.TextWrap = true;
			this.chkBlockLogOnly.ThemeName = "TelerikMetro";
			this.InitializeComponentPages();
			this.InitializeComponentEditPanel();
			this.InitializeComponentLicense();
		}
	}
}
