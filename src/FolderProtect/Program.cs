/*
 * Starts the desktop application and decides whether it may run. It sets the TLS protocols and
 * records elevation and bitness in static clsGlobal fields. It picks the pipe name from the OS
 * bitness, waits for the pipe to answer and uses a named global event to allow only one instance
 * across user sessions. Then it opens SQLite, runs post-update and registry steps and checks
 * registration and password before running the main form. Each early exit closes the splash window
 * and kills the startup process, and the exits after the database opens also close it.
 */
using CSUACSelfElevation;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Threading;
using System.Windows.Forms;

namespace FolderProtect
{
    static class Program
    {
        /// <summary>
        /// Kept in a static field so the named event stays referenced for the whole run, which lets
        /// later launches see that it already exists.
        /// </summary>
        private static EventWaitHandle s_event;

        // UserName 받기 위해..
        [DllImport("Wtsapi32.dll", EntryPoint = "WTSQuerySessionInformationW")]

        public static extern bool WTSQuerySessionInformationW(IntPtr hServer, int SessionId,
            int WTSInfoClass, out IntPtr ppBuffer, out IntPtr pBytesReturned);

        /// <summary>
        /// Frees the buffer that WTSQuerySessionInformationW allocates; GetApplicationAccountName
        /// calls it after copying the user name out.
        /// </summary>
        [DllImport("Wtsapi32.dll")]
        public static extern void WTSFreeMemory(IntPtr pMemory);

        /// <summary>
        /// Zero is the handle value that WTS calls treat as the local server.
        /// </summary>
        internal static IntPtr WTS_CURRENT_SERVER_HANDLE = IntPtr.Zero;
        /// <summary>
        /// Info class passed to WTSQuerySessionInformationW to request the session's user name,
        /// returned as a UTF-16 string.
        /// </summary>
        internal static int WTS_UserName = 5;


        /// <summary>
        /// 해당 응용 프로그램의 주 진입점입니다.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Set by the EventWaitHandle constructor: true only when this call created the event,
            // false when another process already holds it.
            bool appCreated;
            // The "Global\\" prefix places the event in the namespace shared by all sessions, so
            // an instance in another user's session is detected too.
            string eventName = "Global\\{3411a9b3-b6ea-46ee-8303-91413aec1d3f}"; // UI 메인프로그램 공통 이벤트 전역
            try
            {
                // The setter throws when the runtime does not support one of these protocols, and
                // the fallback then keeps plain Tls.
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls | System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls12;
            }
            catch (Exception)
            {
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls;
            }
            var elevation = new CSUACSelfElevation.Main();
            clsGlobal.clsGlobal.g_IsAdminGroup = elevation.IsUserInAdminGroup();
            clsGlobal.clsGlobal.g_IsAdmin = elevation.IsRunAsAdmin();
            clsGlobal.clsGlobal.g_Is64OS = elevation.Is64BitOperatingSystem();
            clsGlobal.clsGlobal.g_Is64App = elevation.Is64BitApplication();
            // Chosen by the OS bitness, not this process's bitness; the retry loop below sends to
            // this name.
            if (clsGlobal.clsGlobal.g_Is64OS) {
                clsCommon.main.G_PipeName = "FAcc-Pipe-x64";
            } else {
                clsCommon.main.G_PipeName = "FAcc-Pipe-x86";
            }

            var global = new clsGlobal.clsGlobal();
            global.GetProductClass();
            global.GetSpecialFolder();
            global.GetProductVersion();
            global.GetVersionInfo();

            var pipe = new clsPIPE.Main();
            clsLog.main log = new clsLog.main();
            log.WriteLogFile($"Version: Full name=[{clsGlobal.clsGlobal.g_ver_FullName}], PlatForm=[{clsGlobal.clsGlobal.g_ver_Platform}], MajorNo=[{clsGlobal.clsGlobal.g_ver_VersionMajor}], MinorNo=[{clsGlobal.clsGlobal.g_ver_VersionMinor}], ServicePack=[{clsGlobal.clsGlobal.g_ver_ServicePack}], Version=[{clsGlobal.clsGlobal.g_ver_Version}]", clsLog.main.LogType.Information);

            log.WriteLogFile("Is Pipe loaded (FIntServ) ?", clsLog.main.LogType.Information);
            // Up to 21 attempts, retry 0 through 20, each followed by a 500 ms sleep on failure,
            // so at least 10.5 s of sleeping before giving up; startup continues even when every
            // attempt fails.
            for (int retry = 0; retry <= 20; retry++)
            {
                string szCmd = "[StartPipe]";
                string szResult = "";
                List<string> lstResult = new List<string>();
                if (pipe.SendMessageToPipe(clsCommon.main.G_PipeName, 1000, szCmd, ref szResult, ref lstResult)) {
                    break;
                }
                else {
                    log.WriteLogFile($"StartPipe is not running yet. so waiting. retry count={retry}", clsLog.main.LogType.Warning);
                    Thread.Sleep(500);
                }
            }

            // Loaded before any clsLang.clsLang.msg_* text is formatted or shown below.
            clsLang.clsLang lang = new clsLang.clsLang();
            lang.GetLanguage();

            // Any exception here is treated as the case the trace calls fast user switching, and
            // the user is shown which account runs the app.
            try {
                s_event = new EventWaitHandle(
                    false,
                    EventResetMode.ManualReset,
                    eventName,
                    out appCreated);
            }
            catch (Exception) {
                // Splash window and startup process are removed first so neither remains after
                // Main returns.
                clsCommon.main common = new clsCommon.main();
                common.CloseApplication(clsGlobal.clsGlobal.g_SplashClassName);
                common.KillProcess(clsGlobal.clsGlobal.g_StartupProcessName);
                Trace.WriteLine("Exception when fast user switching...");

                // Gets "" when no other matching process is found or the query fails, and the
                // message is then formatted with an empty name.
                string runningAccount = GetApplicationAccountName(clsGlobal.clsGlobal.g_ProcessName);
                string currentAccount = Environment.UserName;
                Trace.WriteLine($"Account Info....Running Account=[{runningAccount}] Current Account=[{currentAccount}]");
                string msg = string.Format(clsLang.clsLang.msg_switch_user, runningAccount);
                common.ShowMyMessage(msg, MessageBoxButtons.OK, clsCommon.main.MessageType.Notify, 10);
                return;
            }

            // 프로그램이 이미 수행 중이면...
            if (appCreated == false) {
                clsCommon.main common = new clsCommon.main();
                common.CloseApplication(clsGlobal.clsGlobal.g_SplashClassName);
                common.KillProcess(clsGlobal.clsGlobal.g_StartupProcessName);

                string runningAccount = GetApplicationAccountName(clsGlobal.clsGlobal.g_ProcessName);
                string currentAccount = Environment.UserName;
                Trace.WriteLine($"Account Info (2)....Running Account=[{runningAccount}] Current Account=[{currentAccount}]");
                // Compared case-insensitively; the same account gets the already-running message,
                // and any other name, including "", gets the switch-user message.
                if (runningAccount.Equals(currentAccount, StringComparison.InvariantCultureIgnoreCase)) {
                    Trace.WriteLine("happen when already event is existed..");
                    common.ShowMyMessage(clsLang.clsLang.msg_already_running, MessageBoxButtons.OK, clsCommon.main.MessageType.Notify, 10);
                    return;
                }
                else {
                    Trace.WriteLine("happen when already event is existed..(another account)");
                    string msg = string.Format(clsLang.clsLang.msg_switch_user, runningAccount);
                    common.ShowMyMessage(msg, MessageBoxButtons.OK, clsCommon.main.MessageType.Notify, 10);
                    return;
                }
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            var sqlite = new clsSQLite.clsSQLite();
            // The connection opened here is closed on each later return path and after
            // Application.Run.
            sqlite.SQL_Connect(true);

            // 버전 업후 뒤처리 함수실행!!..
            var versionUp = new clsVersionUp.clsVersionUp();
            // Runs after the database is opened and before the registry and registration checks.
            versionUp.FinalizationPatch();

            // A 256-capacity StringBuilder is passed by ref as the value holder; afterwards only a
            // non-null, non-empty result is examined.
            System.Object regValue = new System.Text.StringBuilder(256);
            comRegistry.main registry = new comRegistry.main();
            registry.MyRegistryGetValue(Microsoft.Win32.RegistryHive.LocalMachine, "SOFTWARE\\" + clsGlobal.clsGlobal.g_RegistryKey, "DisplayVersionUpPage", ref regValue, Microsoft.Win32.RegistryValueKind.String);
            if (regValue != null && regValue.ToString().Length > 0) {
                // Only the value "1" opens the page, and the value is then deleted so the page
                // opens once; any other non-empty value is left untouched.
                if (regValue.ToString() == "1") {
                    Process.Start(@"https://www.vendor.example/Patch/VersionupPage/BlockWebCam.html");
                    registry.MyRegistryDeleteValue(Microsoft.Win32.RegistryHive.LocalMachine, "SOFTWARE\\" + clsGlobal.clsGlobal.g_RegistryKey, "DisplayVersionUpPage");
                }
            }

            Trace.WriteLine($"[F-Media] Is Current 64 O/S ? ={clsGlobal.clsGlobal.g_Is64OS}");
            var register = new clsRegister.clsRegister();
            bool isRegisted = register.CheckRegisterProduct();
            // A failed registration check ends startup with the same splash and process cleanup,
            // an error message and closing SQLite.
            if (isRegisted == false)
            {
                clsCommon.main common = new clsCommon.main();
                common.CloseApplication(clsGlobal.clsGlobal.g_SplashClassName);
                common.KillProcess(clsGlobal.clsGlobal.g_StartupProcessName);
                string szMsg = clsLang.clsLang.msg_register_reject;
                common.ShowMyMessage(szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Error, -1);
                sqlite.SQL_Close();
                
                return;
            }

            // Reached only after registration passed; a failed password check exits the same way.
            if (register.CheckPassword() == false)
            {
                clsCommon.main common = new clsCommon.main();
                common.CloseApplication(clsGlobal.clsGlobal.g_SplashClassName);
                common.KillProcess(clsGlobal.clsGlobal.g_StartupProcessName);
                
                string szMsg = clsLang.clsLang.msg_register_something_wrong;
                common.ShowMyMessage(szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Error, -1);
                sqlite.SQL_Close();

                return;
            }
            
            clsCommon.main startCommon = new clsCommon.main();
            // Log cleanup and the webcam list update run before the main form is created.
            startCommon.DeleteLogFiles();
            startCommon.UpdatePredefinedListOfWebcam();

            // Blocks until the main form closes; the cleanup below runs afterwards.
            Application.Run(new frmBlockWebCamMain());

            sqlite.SQL_Close();

            // Same splash and startup-process cleanup used on the early exits.
            clsCommon.main endCommon = new clsCommon.main();
            endCommon.CloseApplication(clsGlobal.clsGlobal.g_SplashClassName);
            endCommon.KillProcess(clsGlobal.clsGlobal.g_StartupProcessName);
        }

        /// <summary>
        /// Returns the session user name of the first other process named szProcessName, skipping
        /// this process's own id so a second launch finds the existing instance; returns "" when
        /// nothing matches, every query fails or an exception occurs.
        /// </summary>
        private static string GetApplicationAccountName(string szProcessName)
        {
            int iFAmediaProcessId = System.Diagnostics.Process.GetCurrentProcess().Id;

            try
            {
                foreach (System.Diagnostics.Process p in System.Diagnostics.Process.GetProcesses()) {
                    // ProcessName carries no file extension, and the comparison ignores case; when
                    // the query fails for a match, the loop moves to the next process.
                    if (iFAmediaProcessId != p.Id && p.ProcessName.Equals(szProcessName, StringComparison.InvariantCultureIgnoreCase)) {
                        IntPtr ppBuffer;
                        IntPtr pBytesReturned;
                        bool bSuccess = WTSQuerySessionInformationW(WTS_CURRENT_SERVER_HANDLE, p.SessionId, WTS_UserName, out ppBuffer, out pBytesReturned);
                        if (bSuccess) {
                            // The string is copied into managed memory before the buffer is freed,
                            // so the returned value does not depend on the freed memory.
                            string szUserName = Marshal.PtrToStringUni(ppBuffer);
                            WTSFreeMemory(ppBuffer);
                            return szUserName;
                        }
                    }
                }
                return "";
            }
            catch (Exception ex)
            {
                // Errors from enumerating or querying processes are only traced; callers receive
                // "" just as when no process matches.
                Trace.WriteLine($"Exception on GetApplicationAccountName. Message={ex.Message}");
                return "";
            }
        }


    }
}
