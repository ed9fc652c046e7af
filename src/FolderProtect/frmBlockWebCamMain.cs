/*
 * Declares the state of the main window: policy lists, helper objects, flags, two User32 imports
 * and the controls of its pages, plus the constructor that builds it. Field initializers run first
 * and create the helper objects and the empty policy lists. The constructor then hides an instance
 * that is not the master, starts a separate thread that shows a splash form for the master
 * instance, and calls six setup methods in a fixed order, beginning with InitializeComponent. The
 * splash runs its own message loop on that thread while setup continues on the calling thread, so
 * the two run at the same time. clsGlobal.g_IsMaster is read on both threads and decides both
 * whether the window hides and whether a splash appears.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using Microsoft.Win32;
using Microsoft.Win32.SafeHandles;
using System.Web;
using System.Security.Principal;
using System.Runtime.InteropServices;
using System.Data.SQLite;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml.Drawing.Charts;

using clsGlobal;

namespace FolderProtect
{
    public partial class frmBlockWebCamMain : Telerik.WinControls.UI.RadForm, IMyWebCamCloseInterface
    {
        //Local Constants
        private const int g_History_For_WebCam = 4;
        private const int g_FileMon_For_WebCamRegister = 5;
        /// <summary>
        /// Three tab characters in a row. Text that holds only one or two consecutive tabs does not
        /// match it, so such tabs inside a value are not taken for this delimiter.
        /// </summary>
        private const string g_delimeter = "\t\t\t";

        /// <summary>
        /// These strings name the two kinds of policy entry, pre-defined and user-defined.
        /// </summary>
        private const string c_Type_PreDefined = "Pre-Defined";
        private const string c_Type_UserDefined = "User-Defined";

        /// <summary>
        /// GetLastInputInfo returns the time of the last keyboard or mouse input in the session.
        /// That tick is what idle-time blocking compares against the minutes in mainOption.iIdleTime.
        /// </summary>
        [DllImport("User32.dll")]
        private static extern bool GetLastInputInfo(ref LASTINPUTINFO plii);

        /// <summary>
        /// The process that owns a window: a WM_COPYDATA is taken only from a window of this
        /// process, where the driver library runs.
        /// </summary>
        [DllImport("User32.dll")]
        private static extern uint GetWindowThreadProcessId(IntPtr hWnd, out uint lpdwProcessId);

        /// <summary>
        /// Unlike c_Type_PreDefined and c_Type_UserDefined, these five are instance fields and not
        /// constants, so each form instance holds its own copy, and any code in the class may
        /// reassign them.
        /// </summary>
        private string c_Type_Company = "Company";
        private string c_Type_Application = "Application";
        private string c_Type_Folder = "Folder";
        private string c_Type_Drive = "Drive";
        private string c_Type_Pattern = "Pattern";

        /// <summary>
        /// Stays null until something assigns it, whereas the helpers below are created eagerly
        /// with the form.
        /// </summary>
        private clsPipeServer.main refPipeServer = null;

        /// <summary>
        /// Field initializers run before the constructor body, so every one of these helpers, and
        /// the three policy lists below, exists before InitializeComponent and InitializeStep are
        /// called. An exception thrown by any helper's constructor propagates out of the form's
        /// constructor, and no form is created.
        /// </summary>
        private clsComFile.main refComFile = new clsComFile.main();
        private clsCommon.main refCommon = new clsCommon.main();
        private clsRegProtect.clsRegProtect refRegProtect = new clsRegProtect.clsRegProtect();
        private clsComTelerik.clsComTelerik refComTelerik = new clsComTelerik.clsComTelerik();
        private clsSQLite.clsSQLite refSQLite = new clsSQLite.clsSQLite();
        private clsLog.main refLog = new clsLog.main();

        /// <summary>
        /// All three lists start empty. Allow entries and disallow entries of the user-defined kind
        /// are held in separate lists, so adding an entry to one list leaves the other unchanged.
        /// </summary>
        private List<PreDefinedType> gPreDefinedLists = new List<PreDefinedType>();
        private List<UserDefinedType> gUserDefinedLists_allow = new List<UserDefinedType>();
        private List<UserDefinedType> gUserDefinedLists_disallow = new List<UserDefinedType>();

        /// <summary>
        /// contextMenu1 has no initializer and is null until assigned. The two menu items are
        /// created here with their captions, but nothing in this code attaches them to a menu.
        /// </summary>
        private ContextMenu contextMenu1;
        private MenuItem mnuExit = new System.Windows.Forms.MenuItem("Exit");
        private MenuItem mnuViewConsole = new System.Windows.Forms.MenuItem("View Console");

        /// <summary>
        /// Built once when the form object is created. For example, a g_ProgramDataProdFolder of
        /// C:\Data gives C:\Data\Log. A later change to g_ProgramDataProdFolder does not alter this
        /// value.
        /// </summary>
        private string szDataLogFolder = clsGlobal.clsGlobal.g_ProgramDataProdFolder + "\\Log";
        private string szIntroPDFFile = "";

        /// <summary>
        /// All five flags start false. The constructor code does not set any of them.
        /// </summary>
        private bool bFormLoaded = false;
        private bool bIsIgnore = false;
        private bool bDisabledCloseMenu = false;
        private bool bCloseByUninstall = false;
        private bool bErrorForceStopByDriver = false;

        /// <summary>
        /// These two tags begin each policy key that ApplyLocking hands to the registry driver:
        /// the product name, then the webcam callback marker.
        /// </summary>
        private string L_Division = "[" + clsGlobal.clsGlobal.g_ProductName + "]";

        private string L_WebCamCallback = "[BlockWebCamCallback]";

        /// <summary>
        /// These three groups have no initializer and stay null until assigned. Code that adds list
        /// items to a group must run only after the group has been assigned.
        /// </summary>
        private Telerik.WinControls.UI.ListViewDataItemGroup PreDefinedGroup;
        private Telerik.WinControls.UI.ListViewDataItemGroup UserDefinedGroup_allow;
        private Telerik.WinControls.UI.ListViewDataItemGroup UserDefinedGroup_disallow;

        /// <summary>
        /// Neither field has an initializer, so they take the language defaults: false and 0.
        /// curPanelIndex has no access modifier and is therefore private, like the fields around
        /// it.
        /// </summary>
        bool bIsChangedPolicy = false;
        int curPanelIndex;

        private MainOptionType mainOption;

        /// <summary>
        /// Both start at zero and false with every new form instance.
        /// </summary>
        private int dwVersionCount = 0;
        private bool bIsMenuWaiting = false;

        /// <summary>
        /// This button element is placed in the form's title bar by InitializeStep.
        /// </summary>
        private Telerik.WinControls.UI.RadButtonElement TraybarButton = new Telerik.WinControls.UI.RadButtonElement();

        /// <summary>
        /// A second form laid over this window while one of its dialogs is open; it is closed and
        /// set to null when the dialog returns.
        /// </summary>
        private Form ShadowTransForm;

        /// <summary>
        /// No initializer, so it starts at 0.
        /// </summary>
        private int dwRetryCount;

        /// <summary>
        /// Holds non-visual components whose lifetime is tied to the form. It is null until
        /// assigned.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Every control field from here down to the end of the list is null until assigned. The
        /// constructor calls InitializeComponent before its other setup calls, so code reached
        /// earlier in the constructor, such as the master check, must not touch these fields.
        /// </summary>
        private Telerik.WinControls.UI.RadPageView mainPage;
        private Telerik.WinControls.UI.RadPageViewPage mainPage_CurrentPolicy;
        private Telerik.WinControls.UI.RadPageViewPage mainPage_EditPolicy;
        private Telerik.WinControls.UI.RadPageViewPage mainPage_ViewLog;
        private Telerik.WinControls.UI.RadPageViewPage mainPage_Option;
        private Telerik.WinControls.UI.RadDropDownList cboLanguage;
        private Telerik.WinControls.UI.RadDropDownList cboHotKey;
        private Telerik.WinControls.UI.RadCheckBox chkShift;
        private Telerik.WinControls.UI.RadCheckBox chkAlt;
        private Telerik.WinControls.UI.RadCheckBox chkCtrl;
        private Telerik.WinControls.UI.RadCheckBox chkUsingHotKey;
        private Telerik.WinControls.UI.RadCheckBox chkDisplayPopup;
        private Telerik.WinControls.UI.RadCheckBox chkAutoRun;
        private Telerik.WinControls.UI.RadButton cmdOptionApply;
        private Telerik.WinControls.UI.RadPageViewPage mainPage_Exit;
        private Telerik.WinControls.UI.RadGroupBox grpCurrentPolicy;
        private Telerik.WinControls.UI.RadToggleSwitch chkBlockMicrophone_Current;
        private Telerik.WinControls.UI.RadToggleSwitch chkBlockWebCam_Current;
        private Telerik.WinControls.UI.RadGridView gridUserDefined_allow;
        private Telerik.WinControls.UI.RadButton cmdDeleteItems;
        private Telerik.WinControls.UI.RadButton cmdAddItems;
        private Telerik.WinControls.UI.RadButton cmdAddSelectAll;
        private Telerik.WinControls.UI.RadListView lstBlockControl;
        private Telerik.WinControls.UI.RadButton cmdOptionCancel;
        private Telerik.WinControls.UI.RadButton cmdClose;
        /// <summary>
        /// A tray icon is separate from the form's own window. Hiding or minimizing the form does
        /// not remove the icon.
        /// </summary>
        private System.Windows.Forms.NotifyIcon MyNotify;
        private System.Windows.Forms.Panel panMain;
        private System.Windows.Forms.Panel panEdit;
        private Telerik.WinControls.UI.RadGridView gridPreDefined;
        private System.Windows.Forms.Panel pan01_Top;
        private Telerik.WinControls.Themes.TelerikMetroBlueTheme telerikMetroBlueTheme1;
        private Telerik.WinControls.UI.RadGridView gridUserDefined_disallow;
        private Telerik.WinControls.UI.RadButton cmdAddSelectAll_DA;
        private Telerik.WinControls.UI.RadButton cmdDeleteItems_DA;
        private Telerik.WinControls.UI.RadButton cmdAddItems_DA;
        private Telerik.WinControls.UI.RadCheckBox chkKillProcess;
        private Telerik.WinControls.UI.RadSplitButton cmdToFile;
        private Telerik.WinControls.UI.RadMenuItem mnuExportToExcel;
        private Telerik.WinControls.UI.RadMenuItem mnuExportToCSV;
        private Telerik.WinControls.UI.RadButton cmdSearch;
        private Telerik.WinControls.UI.RadGridView gridViewLog;
        private Telerik.WinControls.UI.RadDateTimePicker dateTo;
        private Telerik.WinControls.UI.RadDateTimePicker dateFrom;
        private Telerik.WinControls.UI.RadButton cmdToHome01;
        private Telerik.WinControls.Themes.TelerikMetroTheme telerikMetroTheme1;
        private Telerik.WinControls.UI.RadPageViewPage mainPage_ChangePassword;
        private Telerik.WinControls.UI.RadButton cmdChangePassword;
        private Telerik.WinControls.UI.RadTextBox txtCurPassword;
        private Telerik.WinControls.UI.RadTextBox txtPassword;
        private Telerik.WinControls.UI.RadTextBox txtPasswordConfirm;
        private Telerik.WinControls.UI.RadCheckBox chkSavePassword;
        private Telerik.WinControls.UI.RadToggleSwitch chkBlockMicrophone;
        private Telerik.WinControls.UI.RadToggleSwitch chkBlockWebCam;
        private Telerik.WinControls.UI.RadTextBox txtUpdateEMail;
        private Telerik.WinControls.UI.RadButton cmdUpdateEMail;
        private Telerik.WinControls.UI.RadGroupBox grpEMail;
        private Telerik.WinControls.UI.RadGroupBox grpPassword;
        private System.Windows.Forms.Panel panBackGround01;
        private Telerik.WinControls.UI.RadLabel lblBlockMicrophone_Status;
        private Telerik.WinControls.UI.RadLabel lblBlockWebcam_Status;
        private Telerik.WinControls.UI.RadLabel lblBlockMicrophone;
        private Telerik.WinControls.UI.RadLabel lblBlockWebcam;
        private Telerik.WinControls.UI.RadLabel lblBlockMicrophone_Status_Current;
        private Telerik.WinControls.UI.RadLabel lblBlockWebcam_Status_Current;
        private Telerik.WinControls.UI.RadLabel lblBlockMicrophone_Current;
        private Telerik.WinControls.UI.RadLabel lblBlockWebcam_Current;
        private Telerik.WinControls.UI.RadLabel lblInterval;
        private Telerik.WinControls.UI.RadLabel lblUpdateEMail;
        private Telerik.WinControls.UI.RadLabel lblChangeEMail;
        private Telerik.WinControls.UI.RadLabel lblConfirmPassword;
        private Telerik.WinControls.UI.RadLabel lblPassword;
        private Telerik.WinControls.UI.RadLabel lblCurPassword;
        private Telerik.WinControls.UI.RadLabel lblChangePassword;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadLabel lblUsingHotKey;
        private Telerik.WinControls.UI.RadLabel lblAutoRun;
        private Telerik.WinControls.UI.RadLabel lblQuitApplication;
        private Telerik.WinControls.UI.RadLabel lblDropUserAllow;
        private Telerik.WinControls.UI.RadLabel lblDropUserDisallow;
        private System.Windows.Forms.Panel panLog_Top;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panEdit_Middle;
        private System.Windows.Forms.Panel panEdit_Top;
        private Telerik.WinControls.UI.RadLabel lblComment;
        private System.Windows.Forms.Panel panEdit_Menu;
        private Telerik.WinControls.UI.RadLabel lblMenu03;
        private Telerik.WinControls.UI.RadLabel lblMenu02;
        private Telerik.WinControls.UI.RadLabel lblMenu01;
        private Telerik.WinControls.UI.RadLabel lblMenu00;
        private System.Windows.Forms.PictureBox picMenuMark;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer1;
        private Microsoft.VisualBasic.PowerPacks.LineShape lineShape1;
        private System.Windows.Forms.Panel panEdit_Bottom;
        private Telerik.WinControls.UI.RadButton cmdNext;
        private Telerik.WinControls.UI.RadButton cmdCancel;
        private Telerik.WinControls.UI.RadButton cmdPrev;
        private System.Windows.Forms.Panel pan00;
        private System.Windows.Forms.Panel pan00_Top;
        private System.Windows.Forms.Panel pan01;
        private System.Windows.Forms.Panel pan03;
        private System.Windows.Forms.Panel pan02;
        private Telerik.WinControls.UI.RadCheckBox chkDisplayPopup_Current;
        private Telerik.WinControls.UI.RadCheckBox chkKillProcess_Current;
        private System.Windows.Forms.Panel pan00_Middle;
        private System.Windows.Forms.Panel pan01_Middle;
        /// <summary>
        /// Timers of System.Windows.Forms raise Tick on the thread that runs the form's message
        /// loop. Tick handlers can therefore touch the form's controls directly, and a long handler
        /// blocks the window while it runs.
        /// </summary>
        private System.Windows.Forms.Timer tmrVersionUp;
        private Telerik.WinControls.UI.RadPageViewPage mainPage_Purchase;
        private Telerik.WinControls.UI.RadLabel lblProductType;
        private Telerik.WinControls.UI.RadLabel lblProductType_c;
        private Telerik.WinControls.UI.RadLabel lblExpireDate;
        private Telerik.WinControls.UI.RadLabel lblExpireDate_c;
        private Telerik.WinControls.UI.RadLabel lblSerialNo_c;
        private Telerik.WinControls.UI.RadButton cmdPurchase;
        private Telerik.WinControls.UI.RadLabel lblPurchase;
        private Telerik.WinControls.UI.RadGroupBox grpAllowList;
        private Telerik.WinControls.UI.RadPageViewPage mainPage_Intro;
        private Telerik.WinControls.UI.RadPdfViewer pdfIntro;
        /// <summary>
        /// Same kind of timer as tmrVersionUp. It ticks only after Enabled is set or Start is
        /// called.
        /// </summary>
        private System.Windows.Forms.Timer tmrCheckRegisterUntilSuccess;
        private Telerik.WinControls.UI.RadCheckBox chkUsingIdleTime;
        private Telerik.WinControls.UI.RadSpinEditor intIdleTime;
        private Telerik.WinControls.UI.RadLabel lblMinutes;
        private Telerik.WinControls.UI.RadLabel lblUsingIdleTime;
        /// <summary>
        /// Its tick can compare the tick returned by GetLastInputInfo with the minutes chosen in
        /// intIdleTime. For example, 5 minutes corresponds to 300000 milliseconds of idle input.
        /// </summary>
        private System.Windows.Forms.Timer tmrIdleTime;
        private System.Windows.Forms.Timer tmrCloseMain;
        private Telerik.WinControls.UI.RadCheckBox chkBlockLogOnly;
        private Telerik.WinControls.UI.RadLabel linkMainPage;
        private Telerik.WinControls.UI.RadCheckBox chkDenyPopup_Current;
        private Telerik.WinControls.UI.RadCheckBox chkDenyPopup;
        private Telerik.WinControls.UI.RadLabel lblDropShadow;
        private Telerik.WinControls.UI.RadButton cmdDelete;
        private Telerik.WinControls.UI.RadButton cmdLicense;
        private System.Windows.Forms.Panel panLicense;
        private System.Windows.Forms.Panel panLicense_Bottom;
        private Telerik.WinControls.UI.RadButton cmdLicenseCancel;
        private System.Windows.Forms.Panel panLicense_Action;
        private Telerik.WinControls.UI.RadButton cmdLicenseOK;
        private Telerik.WinControls.UI.RadMaskedEditBox txtLicenseKey;
        private Telerik.WinControls.UI.RadLabel lblLicLicensekey_c;
        private System.Windows.Forms.Panel panLicense_Middle;
        private System.Windows.Forms.Panel panLicense_Title;
        private Telerik.WinControls.UI.RadButton cmdToHomeLicense;
        private Telerik.WinControls.UI.RadLabel lblLicMessage;
        private Telerik.WinControls.UI.RadLabel lblLicSerialNo_c;
        private Telerik.WinControls.UI.RadLabel lblLicLinkDate;
        private Telerik.WinControls.UI.RadLabel lblLicLinkDate_c;
        private Telerik.WinControls.UI.RadLabel lblLicPurchaseCount;
        private Telerik.WinControls.UI.RadLabel lblLicPurchaseCount_c;
        private Telerik.WinControls.UI.RadLabel lblLicPurchaseDate;
        private Telerik.WinControls.UI.RadLabel lblLicPurchaseDate_c;
        private Telerik.WinControls.UI.RadLabel lblLicProductType;
        private Telerik.WinControls.UI.RadLabel lblLicProductType_c;
        private Telerik.WinControls.UI.RadLabel lblLicExpireDate;
        private Telerik.WinControls.UI.RadLabel lblLicExpireDate_c;
        private Telerik.WinControls.UI.RadLabel linkGetLicenseKey;
        private System.Windows.Forms.Panel panLicense_Current;
        private Telerik.WinControls.UI.RadLabel lblProductInformation;
        private Telerik.WinControls.UI.RadLabel lblLicenseKeyInformation;
        private System.Windows.Forms.Panel panLicense_Middle_2;
        private Telerik.WinControls.UI.RadTextBox txtSerialNo;
        private Telerik.WinControls.UI.RadTextBox txtLicSerialNo;
        private Telerik.WinControls.UI.RadLabel lblLicenseKeyInformation_2;
        private Telerik.WinControls.UI.RadTextBox txtLatestLicenseKey;
        private Telerik.WinControls.UI.RadLabel lblLicLicensekey_c2;
        private System.Windows.Forms.Panel panLicense_Info;
        private System.Windows.Forms.Panel panLicense_Middle_3;
        private System.Windows.Forms.Panel pan00_Middle_01;
        private Telerik.WinControls.UI.RadLabel lblDefaultAllowed;
        private System.Windows.Forms.Panel pan00_Middle_02;
        private Telerik.WinControls.UI.RadLabel lblBlock_Info_02;
        private Telerik.WinControls.UI.RadLabel lblBlock_Info_01;
        private System.Windows.Forms.Panel panReportSub_log;
        private System.Windows.Forms.Panel panReportMain_log;
        private Telerik.WinControls.UI.RadLabel lblLogDeleteInfo_log;
        private Telerik.WinControls.UI.RadButton cmdCloseReport_log;
        private Telerik.WinControls.UI.RadButton cmdCloseReport_allowed;

        /// <summary>
        /// The order of steps matters here. The master check and the splash thread come before any
        /// control exists, and the five setup calls that follow InitializeComponent all run after
        /// the controls have been created.
        /// </summary>
        public frmBlockWebCamMain()
        {
            // A non-master instance is minimized, given an empty title and hidden before its
            // controls are built, so it has no visible window while it starts.
            if (clsGlobal.clsGlobal.g_IsMaster == false)
            {
                this.WindowState = FormWindowState.Minimized;
                this.Text = "";
                this.Hide();  //hide slave copy
            }

            // The thread is started without IsBackground being set, so it is a foreground thread.
            // While the splash's message loop runs on it, that thread alone keeps the process
            // alive. The thread is also started for a non-master instance, but there it ends right
            // after its short sleep.
            System.Threading.Thread t = new System.Threading.Thread(() => ShowSplash());
            t.Start();

            // Runs on the constructing thread at the same time as the splash thread, so the order
            // of events between the two threads is not fixed.
            InitializeComponent();
            InitializeStep();
            InitializeLanguage();
            InitializeLanguage_License();
            SetToolbarFrame();
            SetImageToControls();
        }
        void ShowSplash()
        {
            // The thread pauses briefly and then reads g_IsMaster again on this thread, rather
            // than taking the value the constructor read.
            Thread.Sleep(10);
            if (clsGlobal.clsGlobal.g_IsMaster)
            {
                // The splash form is created on this thread and owned by it. Application.Run
                // blocks here until the form closes, so code on other threads must marshal through
                // the form, for example with Invoke, to close or update SplashForm.
                clsGlobal.clsGlobal.SplashForm = new frmSplash();
                Application.Run(clsGlobal.clsGlobal.SplashForm);
            }
        }
        /// <summary>
        /// The dialog for adding allow-list or block-list entries, created anew by each click of
        /// cmdAddItems or cmdAddItems_DA. It stays null until it is first opened.
        /// </summary>
        private frmFolderOrUser frmAddAllowedCam = null;

        /// <summary>
        /// Starts false for each new form instance and is not set anywhere in the constructor.
        /// </summary>
        private bool bAlreadyDisplayLogonWindow = false;

    }
}
