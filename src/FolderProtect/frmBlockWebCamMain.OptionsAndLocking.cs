/*
 * Runs the main window's user-defined allow and disallow lists, the options tab, window closing
 * and incoming window messages, and turns the current settings into registry protection policies.
 * A path picked in a dialog (frmAddAllowedCam_GetData) or dropped on the allow grid passes the
 * same checks: length, executable extension, network, CD/DVD and virtual drive. DecideUserDefined
 * then stores it, and the grid moves to its last row and refreshes its buttons. Each option
 * control change compares the controls against mainOption, so Apply and Cancel are enabled only
 * while something differs; Apply writes mainOption and replaces the tb_option row. WndProc answers
 * hotkeys with a logon dialog and takes WM_COPYDATA from this same process to log history or add
 * user-defined entries. ApplyLocking rebuilds the webcam information lists and registry policies
 * from mainOption and the three lists.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using System.Reflection;
using System.Security.Principal;
using Microsoft.VisualBasic.PowerPacks;
using Newtonsoft.Json;
using Telerik.WinControls.UI;
using System.ServiceProcess;

using System.Drawing;
using System.Data.SQLite;

namespace FolderProtect
{
    public partial class frmBlockWebCamMain: Telerik.WinControls.UI.RadForm, IMyWebCamCloseInterface
    {
        // User-Defined Function - Registration List
        private void frmAddAllowedCam_GetData(clsComFile.main.FileFolderType dwFileFolderType, clsCommon.main.ActionType dwActionType, string szSelectFile)
        {
            // Only File, Folder and Drive go through the path checks. Pattern entries are stored
            // exactly as typed, with the pattern as both source and target. Any other type reaches
            // DecideUserDefined with an empty target path.
            string szMsg;
            string szTargetPathName = "";  // Make the substitute path
            string szTargetPathName_Ext = "";  // Make the substitute path with Extension
            string szSourcePathName = szSelectFile;

            // Exception Handling
            if ((dwFileFolderType == clsComFile.main.FileFolderType.File) ||
                (dwFileFolderType == clsComFile.main.FileFolderType.Folder) ||
                (dwFileFolderType == clsComFile.main.FileFolderType.Drive))
            {

                // Every check below gets this form as owner and returns a flag. A failed check
                // ends the method, so nothing is added and the grids are left untouched.
                if (!refCommon.checkTooLongFile(this, szSourcePathName, true))
                {
                    return;
                }

                // Only plain files must carry an executable extension; folders and drives pass
                // this step whatever their name.
                if ((dwFileFolderType == clsComFile.main.FileFolderType.File) && (!refComFile.IsExecutableExtension(szSourcePathName)))
                {
                    szMsg = clsLang.clsLang.msg_ransom_select_executable;
                    refCommon.ShowMyMessageBox(this, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Warning);
                    return;
                }

                // When GetTargetPathName yields an empty string, the source path stands in as the
                // target, so the location checks always receive a path.
                szTargetPathName = refCommon.GetTargetPathName(szSourcePathName);

                if (szTargetPathName != "")
                {
                    szTargetPathName_Ext = szTargetPathName;
                }
                else
                {
                    szTargetPathName_Ext = szSourcePathName;
                }

                // The network, CD/DVD and virtual drive checks each get both the resolved target
                // and the original source; a true result means the location is refused.
                if (refCommon.IsNetworkFolder(this, szTargetPathName_Ext, szSourcePathName, true))
                {
                    return;
                }

                if (refCommon.IsCDDVDFolder(this, szTargetPathName_Ext, szSourcePathName, true))
                {
                    return;
                }

                if (refCommon.IsVirtualDrive(this, szTargetPathName_Ext, szSourcePathName, true))
                {
                    return;
                }
            }
            else if (dwFileFolderType == clsComFile.main.FileFolderType.Pattern)
            {
                szSourcePathName = szSelectFile;
                szTargetPathName_Ext = szSelectFile;
            }

            // DecideUserDefined returns true only when the entry was accepted. Only then does the
            // grid for the matching action scroll to its last row, make it current and refresh its
            // buttons.
            if (DecideUserDefined(dwFileFolderType, dwActionType, szSourcePathName, szTargetPathName_Ext))
            {
                if (dwActionType == clsCommon.main.ActionType.allow)
                {
                    // The row count guard matters because Rows.Last() on an empty grid throws, and
                    // Count - 1 would be -1.
                    if (gridUserDefined_allow.Rows.Count > 0)
                    {
                        gridUserDefined_allow.TableElement.ScrollToRow(gridUserDefined_allow.Rows.Last());
                        gridUserDefined_allow.CurrentRow = gridUserDefined_allow.Rows[gridUserDefined_allow.Rows.Count - 1];
                    }

                    // Selection is set before the button refresh, so the delete button sees the
                    // selected row.
                    refCommon.SetSelectRow(gridUserDefined_allow);

                    EnableDisableControls_UserDefined_allow();
                }
                else if (dwActionType == clsCommon.main.ActionType.disallow)
                {
                    if (gridUserDefined_disallow.Rows.Count > 0)
                    {
                        gridUserDefined_disallow.TableElement.ScrollToRow(gridUserDefined_disallow.Rows.Last());
                        gridUserDefined_disallow.CurrentRow = gridUserDefined_disallow.Rows[gridUserDefined_disallow.Rows.Count - 1];
                    }

                    refCommon.SetSelectRow(gridUserDefined_disallow);

                    EnableDisableControls_UserDefined_disallow();
                }
            }         
        }

        /// <summary>
        /// EnableDisableControls reads SelectedRows, so calling it after SelectAll turns the delete
        /// button on when the grid has rows.
        /// </summary>
        private void cmdAddSelectAll_Click(object sender, EventArgs e)
        {
            gridUserDefined_allow.SelectAll();
            EnableDisableControls_UserDefined_allow();
        }

        private void cmdAddSelectAll_DA_Click(object sender, EventArgs e)
        {
            gridUserDefined_disallow.SelectAll();
            EnableDisableControls_UserDefined_disallow();
        }

        /// <summary>
        /// Removing a row changes SelectedRows, so the selection is copied to an array first.
        /// BeginUpdate and EndUpdate batch the removals into one redraw. With no selection nothing
        /// happens, and the button states stay as they were.
        /// </summary>
        private void cmdDeleteItems_Click(object sender, EventArgs e)
        {
            if (gridUserDefined_allow.SelectedRows.Count > 0)
            {
                GridViewDataRowInfo[] grv_rows = new GridViewDataRowInfo[gridUserDefined_allow.SelectedRows.Count];
                gridUserDefined_allow.SelectedRows.CopyTo(grv_rows, 0);

                gridUserDefined_allow.BeginUpdate();
                for (int i = 0; i < grv_rows.Length; i++)
                {
                    gridUserDefined_allow.Rows.Remove(grv_rows[i]);

                }
                gridUserDefined_allow.EndUpdate();

                refCommon.SetSelectRow(gridUserDefined_allow);

                EnableDisableControls_UserDefined_allow();
            }
        }
        /// <summary>
        /// Same as the allow grid's delete, for the disallow grid: the selection is copied first,
        /// removed in one update batch, then selection and buttons are refreshed.
        /// </summary>
        private void cmdDeleteItems_DA_Click(object sender, EventArgs e)
        {
            if (gridUserDefined_disallow.SelectedRows.Count > 0)
            {
                GridViewDataRowInfo[] grv_rows = new GridViewDataRowInfo[gridUserDefined_disallow.SelectedRows.Count];
                gridUserDefined_disallow.SelectedRows.CopyTo(grv_rows, 0);

                gridUserDefined_disallow.BeginUpdate();
                for (int i = 0; i < grv_rows.Length; i++)
                {
                    gridUserDefined_disallow.Rows.Remove(grv_rows[i]);

                }
                gridUserDefined_disallow.EndUpdate();

                refCommon.SetSelectRow(gridUserDefined_disallow);

                EnableDisableControls_UserDefined_disallow();
            }
        }
        /// <summary>
        /// Wrapping lets long process names or paths in the block list span several lines instead
        /// of being cut off.
        /// </summary>
        private void lstBlockControl_CellCreating(object sender, ListViewCellElementCreatingEventArgs e)
        {
            e.CellElement.TextWrap = true;
        }

        /// <summary>
        /// Every cell takes the shared grid font and colour from clsGlobal, so this list matches
        /// the other grids.
        /// </summary>
        private void lstBlockControl_CellFormatting(object sender, ListViewCellFormattingEventArgs e)
        {
            e.CellElement.Font = clsGlobal.clsGlobal.g_grid_font;
            e.CellElement.ForeColor = clsGlobal.clsGlobal.g_grid_fontcolor;
        }


        /// <summary>
        /// Compares all eight option controls with the saved mainOption values. Only when every one
        /// matches are Apply and Cancel disabled. The idle time spinner is cast to int before
        /// comparing, so a spinner at 5 equals a stored 5.
        /// </summary>
        private void CheckOptionsChanged()
        {
            if ((chkAutoRun.Checked == mainOption.bAutoRun) &&
                (chkUsingIdleTime.Checked == mainOption.bUsingIdleTime) && ((int)intIdleTime.Value == mainOption.iIdleTime) &&
                (chkUsingHotKey.Checked == mainOption.bHotKey) &&
                (chkCtrl.Checked == mainOption.bHotKey_Ctrl) &&
                (chkAlt.Checked == mainOption.bHotKey_Alt) &&
                (chkShift.Checked == mainOption.bHotKey_Shift) &&
                (cboHotKey.SelectedIndex == mainOption.HotKey_Index))
            {
                cmdOptionApply.Enabled = false;
                cmdOptionCancel.Enabled = false;
                return;
            }

            cmdOptionApply.Enabled = true;
            cmdOptionCancel.Enabled = true;
        }
        /// <summary>
        /// ReadDataToOptionControl puts values back into the controls, and their change handlers
        /// may run CheckOptionsChanged along the way. Disabling both buttons afterwards leaves them
        /// off either way.
        /// </summary>
        private void cmdOptionCancel_Click(object sender, EventArgs e)
        {
            ReadDataToOptionControl(false);

            cmdOptionApply.Enabled = false;
            cmdOptionCancel.Enabled = false;
        }
        /// <summary>
        /// The idle timer runs only when bSet is true and the minutes are above zero. For example,
        /// (true, 0) and (true, -3) both stop it, while (true, 10) starts it.
        /// </summary>
        private void SetIdleTimer(bool bSet, int iMinute)
        {
            if (iMinute > 0)
            {
                tmrIdleTime.Enabled = bSet;
            }
            else
            {
                tmrIdleTime.Enabled = false;
            }
        }
        /// <summary>
        /// Nothing is changed unless the database is connected and the hotkey control check passes.
        /// Both checks come before any mainOption field is written.
        /// </summary>
        private void cmdOptionApply_Click(object sender, EventArgs e)
        {
            if (!refSQLite.IsConnectionDB(true))
            {
                return;
            }

            int iAutoRun = 0;
            int iIdleTimeActive = 0;
            int iIdleTimeMinute = 0;
            int iHotKeyActive = 0;
            int iHotKeyCtrl = 0;
            int iHotKeyAlt = 0;
            int iHotKeyShift = 0;
            int iHotKeyIndex = Convert.ToInt16('S') - Convert.ToInt16('A');

            if (!refCommon.CheckControlOfHotKey(this, chkUsingHotKey, chkCtrl, chkAlt, chkShift))
            {
                return;
            }

            mainOption.bAutoRun = chkAutoRun.Checked;
            // AutoRunInstall runs on every Apply, whether or not the checkbox changed. It uses the
            // application folder joined to g_StartupProcessName as the program to start.
            refCommon.AutoRunInstall(mainOption.bAutoRun, clsGlobal.clsGlobal.g_ProductName, Application.StartupPath + "\\" + clsGlobal.clsGlobal.g_StartupProcessName);
            iAutoRun = (mainOption.bAutoRun == true) ? 1 : 0;


            // The idle timer is touched only when the idle flag or minutes changed, so an
            // unchanged running timer is left alone.
            if ((chkUsingIdleTime.Checked != mainOption.bUsingIdleTime) ||
                ((int)intIdleTime.Value != mainOption.iIdleTime))
            {
                mainOption.bUsingIdleTime = chkUsingIdleTime.Checked;

                mainOption.iIdleTime = (int)intIdleTime.Value;


                SetIdleTimer(mainOption.bUsingIdleTime, mainOption.iIdleTime);
            }

            iIdleTimeActive = (mainOption.bUsingIdleTime == true) ? 1 : 0;
            iIdleTimeMinute = mainOption.iIdleTime;


            // The hotkey fields are copied only when any of the five differ; the 0/1 values below
            // are taken from mainOption either way.
            if ((chkUsingHotKey.Checked != mainOption.bHotKey) ||
                (chkCtrl.Checked != mainOption.bHotKey_Ctrl) ||
                (chkAlt.Checked != mainOption.bHotKey_Alt) ||
                (chkShift.Checked != mainOption.bHotKey_Shift) ||
                (cboHotKey.SelectedIndex != mainOption.HotKey_Index))
            {
                mainOption.bHotKey = chkUsingHotKey.Checked;
                mainOption.bHotKey_Ctrl = chkCtrl.Checked;
                mainOption.bHotKey_Alt = chkAlt.Checked;
                mainOption.bHotKey_Shift = chkShift.Checked;
                mainOption.HotKey_Index = cboHotKey.SelectedIndex;
            }



            iHotKeyActive = (mainOption.bHotKey == true) ? 1 : 0;
            iHotKeyCtrl = (mainOption.bHotKey_Ctrl == true) ? 1 : 0;
            iHotKeyAlt = (mainOption.bHotKey_Alt == true) ? 1 : 0;
            iHotKeyShift = (mainOption.bHotKey_Shift == true) ? 1 : 0;
            iHotKeyIndex = mainOption.HotKey_Index;


            // Save Option Data to DB
            SQLiteCommand cmd1 = new SQLiteCommand("delete from tb_option ", clsSQLite.clsSQLite.sql_conn);
            // tb_option holds just the current settings. Every row is deleted and one row is
            // inserted from the integers built above. For example, auto run on, idle on at 10
            // minutes and hotkey off gives values (1, 1, 10, 0, ...) followed by the modifier
            // flags and key index.
            cmd1.ExecuteNonQuery();
            cmd1.Dispose();

            SQLiteCommand cmd2 = new SQLiteCommand("insert into tb_option  (autorun, usingidletime, idletime,    usinghotkey, ctrl, alt, shift, hotkey )   values ( " + iAutoRun.ToString() + ", " + iIdleTimeActive.ToString() + ", " + iIdleTimeMinute.ToString() + ", " + iHotKeyActive.ToString() + ", " + iHotKeyCtrl.ToString() + ", " + iHotKeyAlt.ToString() + ", " + iHotKeyShift.ToString() + ", " + iHotKeyIndex.ToString() + ") ", clsSQLite.clsSQLite.sql_conn);
            cmd2.ExecuteNonQuery();
            cmd2.Dispose();

            // After saving, the controls equal mainOption, so both buttons are disabled without
            // another comparison.
            cmdOptionApply.Enabled = false;
            cmdOptionCancel.Enabled = false;
        }

        /// <summary>
        /// A negative index means no item is selected and is ignored. Each item's Text is the
        /// language title and its Tag is the language code string.
        /// </summary>
        private void cboLanguage_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            int idx = cboLanguage.SelectedIndex;

            if (idx < 0)
            {
                return;
            }

            string szLangTitle = cboLanguage.Items[idx].Text;
            string szLangCode = (string)cboLanguage.Items[idx].Tag;

            // While bIsIgnore is set, the selection only moves. Otherwise a successful SetLanguage
            // re-runs the three initializers so the form, license texts and alert strings use the
            // new language.
            if (bIsIgnore == false)
            {
                if (new clsLang.clsLang().SetLanguage(szLangTitle, szLangCode) == true)
                {
                    InitializeLanguage();
                    InitializeLanguage_License();
                    InitializeWebCamPopupString();
                }
            }
        }
        private void cmdClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// The timer disables itself first so it fires only once. bCloseByUninstall is set before
        /// Close so FormClosing skips every prompt and cancel rule.
        /// </summary>
        private void tmrCloseMain_Tick(object sender, EventArgs e)
        {
            tmrCloseMain.Enabled = false;
            bCloseByUninstall = true;
            this.Close();
        }

        // IMyWebCamCloseInterface: the pipe server closes the window for an uninstall
        public void CloseByUninstall()
        {
            // Invoke runs the lambda on the form's UI thread, which is needed because the caller
            // may be on another thread. Enabling the timer rather than closing here lets the close
            // happen later from a timer tick, after Invoke has returned.
            this.Invoke(new MethodInvoker(() =>
            {
                tmrCloseMain.Enabled = true;
            }));
        }
        /// <summary>
        /// The order of the rules matters. Windows shutdown, an uninstall close and a driver error
        /// stop all finalize at once with no prompt. bDisabledCloseMenu then refuses to close a
        /// visible window. Task Manager closes are always refused, and a user close needs
        /// BeforeQuit to agree. Any other reason falls through to FinalizeStep.
        /// </summary>
        private void frmBlockWebCamMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.WindowsShutDown)
            {
                FinalizeStep();
                return;
            }

            if (bCloseByUninstall == true)
            {
                FinalizeStep();
                return;
            }

            if (bErrorForceStopByDriver == true)
            {
                FinalizeStep();
                return;
            }

            if (bDisabledCloseMenu)
            {
                // The close is refused only while the window is visible; a hidden window with
                // bDisabledCloseMenu set goes on to the later rules.
                if (this.Visible == true)
                {
                    e.Cancel = true;
                    return;
                }
            }

            if (e.CloseReason == CloseReason.TaskManagerClosing)
            {
                e.Cancel = true;
                return;
            }

            if (e.CloseReason == CloseReason.UserClosing)
            {
                if (BeforeQuit() == false)
                {
                    e.Cancel = true;
                    return;
                }
            }

            FinalizeStep();
        }

        /// <summary>
        /// Shows a small timed desktop alert naming the blocked process. It is fixed at 300 by 100,
        /// has a red-tinted background, is 90% opaque, has no options or pin button, and closes
        /// after an AutoCloseDelay of 5.
        /// </summary>
        private void DisplayBlockAlert(string szProcess)
        {
            RadDesktopAlert alert = new RadDesktopAlert();

            alert.ThemeName = "TelerikMetro";

            alert.CaptionText = clsLang.clsLang.msg_item_block_webcam;
            alert.ContentText = clsLang.clsLang.msg_process + ":" + szProcess;
            alert.FixedSize = new Size(300, 100);
            alert.Popup.AlertElement.BackColor = Color.FromArgb(255, 128, 128);
            alert.Opacity = 0.9f;
            alert.AutoCloseDelay = 5;
            alert.ShowOptionsButton = false;
            alert.ShowPinButton = false;
            alert.PopupAnimationDirection = RadDirection.Up;

            alert.Show();
        }

        /// <summary>
        /// Handles two messages, hotkey and WM_COPYDATA, before passing every message, these
        /// included, to the base handler.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // WM_HOTKEY is the standard Win32 message for a registered hotkey.
            const int WM_HOTKEY = 0x0312;
            int intMessage = m.Msg;


            if (intMessage == WM_HOTKEY)
            {
                // ShowDialog pumps messages, so the hotkey can arrive again while the logon dialog
                // is open. bAlreadyDisplayLogonWindow stops a second dialog from opening, and a
                // visible window ignores the hotkey entirely.
                if ((this.Visible == false) && (bAlreadyDisplayLogonWindow == false))
                {
                    bAlreadyDisplayLogonWindow = true;

                    int wparam = m.WParam.ToInt32();
                    int lparam = m.LParam.ToInt32();
                    int low = lparam & 0xFFFF;
                    int high = (lparam >> 16) & 0xFFFF;

                    frmLogon frmDlg = new frmLogon(clsLang.clsLang.msg_logon);
                    var result = frmDlg.ShowDialog();
                    frmDlg.Dispose();

                    // The flag is cleared before checking the result, so a failed logon still lets
                    // the next hotkey press open the dialog again.
                    bAlreadyDisplayLogonWindow = false;
                    if (result == DialogResult.OK)
                    {
                        // The window is restored only when the logon dialog returns OK.
                        RestoreWindow(true);
                    }
                }
            }
            else if (intMessage == User32_N.WM_COPYDATA)
            {
                // wParam is the window that sent the data; one of another process is ignored.
                uint dwSenderProcessId;
                // GetWindowThreadProcessId fills in the process id owning the sender window. Data
                // is read only when webcam or microphone blocking is on and the sender is this
                // process.
                GetWindowThreadProcessId(m.WParam, out dwSenderProcessId);
                if (((mainOption.bBlockMicrophone == true) || (mainOption.bBlockWebCam == true)) && (dwSenderProcessId == (uint)Process.GetCurrentProcess().Id))
                {
                    clsCommon.main.COPYDATASTRUCT cds;
                    // GetLParam marshals the pointer in LParam into a COPYDATASTRUCT; dwData
                    // selects which of the two message kinds follows.
                    cds = (clsCommon.main.COPYDATASTRUCT)m.GetLParam(typeof(clsCommon.main.COPYDATASTRUCT));

                    if (cds.dwData == (IntPtr)clsCommon.main.MY_COPYDATA_HISTORY)
                    {
                        string szCallbackMessage = cds.lpData;
                        string szCallbackType = "";
                        string szCallbackProcess = "";
                        string szCallbackProcessPath = "";

                        // A history message must split on g_delimeter into exactly three parts:
                        // type, process name and process path. Any other count is dropped, as are
                        // messages with an empty part or no database connection.
                        string[] szToken = szCallbackMessage.Split(new string[] { g_delimeter }, StringSplitOptions.None);
                        if (szToken.Length == 3)
                        {
                            szCallbackType = szToken[0];
                            szCallbackProcess = szToken[1];
                            szCallbackProcessPath = szToken[2];

                            if (szCallbackType.Length == 0 || szCallbackProcess.Length == 0 || szCallbackProcessPath.Length == 0)
                            {

                            }
                            else if (!refSQLite.IsConnectionDB(false))
                            {

                            }
                            else
                            {
                                // Long values are cut before storing: a 200-character process name
                                // keeps its first 128 characters, and a path keeps at most 1024.
                                if (szCallbackProcess.Length >= 128)
                                {
                                    szCallbackProcess = szCallbackProcess.Substring(0, 128);
                                }

                                if (szCallbackProcessPath.Length >= 1024)
                                {
                                    szCallbackProcessPath = szCallbackProcessPath.Substring(0, 1024);
                                }


                                // The three texts go in as parameters, so delimiters or quotes in
                                // a process path cannot change the statement. SQLite stamps
                                // transdate with its local time.
                                SQLiteCommand cmd_insert = new SQLiteCommand("insert into tb_history (type, process, processpath, transdate) values ( @type, @process, @processpath,  DATETIME('now', 'localtime'))", clsSQLite.clsSQLite.sql_conn);
                                cmd_insert.Parameters.AddWithValue("@type", szCallbackType);
                                cmd_insert.Parameters.AddWithValue("@process", szCallbackProcess);
                                cmd_insert.Parameters.AddWithValue("@processpath", szCallbackProcessPath);
                                cmd_insert.ExecuteNonQuery();
                                cmd_insert.Dispose();

                                // A popup is shown only when bDenyPopup is on and the type is "D";
                                // other types are logged silently.
                                if (mainOption.bDenyPopup)
                                {
                                    if (szCallbackType == "D")
                                    {
                                        DisplayBlockAlert(szCallbackProcess);
                                    }


                                }

                            }
                        }
                    }
                    else if (cds.dwData == (IntPtr)clsCommon.main.MY_COPYDATA_USER_DEFINED)
                    {
                        // A user-defined message splits into action, type code and process text,
                        // and needs exactly three non-empty parts plus a database connection.
                        string szCallbackMessage = cds.lpData;
                        string szCallbackAction = "";
                        string szCallbackType = "";
                        string szCallbackProcess = "";

                        string[] szToken = szCallbackMessage.Split(new string[] { g_delimeter }, StringSplitOptions.None);
                        if (szToken.Length == 3)
                        {
                            szCallbackAction = szToken[0];
                            szCallbackType = szToken[1];
                            szCallbackProcess = szToken[2];

                            if (szCallbackAction.Length == 0 || szCallbackType.Length == 0 || szCallbackProcess.Length == 0)
                            {

                            }
                            else if (!refSQLite.IsConnectionDB(true))
                            {

                            }
                            else
                            {
                                // Process text longer than 1024 characters keeps its first 1024.
                                if (szCallbackProcess.Length >= 1024)
                                {
                                    szCallbackProcess = szCallbackProcess.Substring(0, 1024);
                                }


                                // Every row gets seqno 1000, and the same process text is stored
                                // as both name and targetname.
                                SQLiteCommand cmd_insert = new SQLiteCommand("insert into tb_userdefined_process (seqno, allowtype, kind, name, targetname) values (1000, @allowtype, @kind, @name, @targetname)", clsSQLite.clsSQLite.sql_conn);
                                cmd_insert.Parameters.AddWithValue("@allowtype", szCallbackAction);
                                cmd_insert.Parameters.AddWithValue("@kind", szCallbackType);
                                cmd_insert.Parameters.AddWithValue("@name", szCallbackProcess);
                                cmd_insert.Parameters.AddWithValue("@targetname", szCallbackProcess);
                                cmd_insert.ExecuteNonQuery();
                                cmd_insert.Dispose();

                                // Action "A" adds to the allow list and "D" to the disallow list.
                                // Any other action is still inserted into the table but joins
                                // neither in-memory list.
                                if (szCallbackAction == "A")
                                {
                                    UserDefinedType itemAdd = new UserDefinedType();

                                    itemAdd.TypeCode = szCallbackType;
                                    itemAdd.Name = szCallbackProcess;
                                    itemAdd.TargetName = szCallbackProcess;

                                    gUserDefinedLists_allow.Add(itemAdd);
                                }
                                else if (szCallbackAction == "D")
                                {
                                    UserDefinedType itemAdd = new UserDefinedType();

                                    itemAdd.TypeCode = szCallbackType;
                                    itemAdd.Name = szCallbackProcess;
                                    itemAdd.TargetName = szCallbackProcess;

                                    gUserDefinedLists_disallow.Add(itemAdd);
                                }


                                // The block list is refreshed after every accepted user-defined
                                // message, whatever its action value.
                                Refresh_lstBlockControl();

                            }
                        }
                    }
                }
            }

            // Always reached, so default window processing still happens after the custom
            // handling.
            base.WndProc(ref m);

        }

        /// <summary>
        /// Each option control's change handler ends in CheckOptionsChanged so the Apply and Cancel
        /// state follows every edit.
        /// </summary>
        private void chkAutoRun_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            CheckOptionsChanged();

        }

        private void chkUsingIdleTime_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            // The idle minutes control is enabled or disabled with the checkbox before the
            // comparison runs.
            refCommon.EnableDisableControlOfCheckBoxPlusOneControl(chkUsingIdleTime, intIdleTime);

            CheckOptionsChanged();
        }

        private void chkUsingHotKey_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            // Turning the hotkey on or off also enables or disables the three modifier boxes and
            // the key list.
            refCommon.EnableDisableControlOfHotKey(chkUsingHotKey, chkCtrl, chkAlt, chkShift, cboHotKey);
            CheckOptionsChanged();
        }

        private void chkCtrl_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            CheckOptionsChanged();
        }

        private void chkAlt_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            CheckOptionsChanged();
        }

        private void chkShift_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs args)
        {
            CheckOptionsChanged();
        }

        private void intIdleTime_ValueChanged(object sender, EventArgs e)
        {
            CheckOptionsChanged();
        }


        private void cboHotKey_SelectedIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
        {
            CheckOptionsChanged();
        }

        /// <summary>
        /// Sends the alert settings and the current language's alert texts to clsRegProtect. Policy
        /// operation is always 1, and the display and kill flags come from mainOption as 0 or 1.
        /// Both the language change and ApplyLocking call it, so the alert texts stay current.
        /// </summary>
        private void InitializeWebCamPopupString()
        {
            int iPolicyOperation = 1;
            int iDisplayAlert = 0;
            int iKillProcess = 0;


            if (mainOption.bDisplayPopup == true)
            {
                iDisplayAlert = 1;
            }

            if (mainOption.bKillProcess == true)
            {
                iKillProcess = 1;
            }

            clsRegProtect.clsRegProtect.InitializeCallbackString(iPolicyOperation, iDisplayAlert, iKillProcess, clsLang.clsLang.msg_alert_title, clsLang.clsLang.msg_alert_program_detail, clsLang.clsLang.msg_alert_webcam_notify_message, clsLang.clsLang.msg_application, clsLang.clsLang.msg_company, clsLang.clsLang.msg_folder_location, clsLang.clsLang.msg_alert_apply_to, clsLang.clsLang.msg_alert_about_application, clsLang.clsLang.msg_alert_about_company, clsLang.clsLang.msg_alert_take_action, clsLang.clsLang.msg_alert_always, clsLang.clsLang.msg_alert_until_reboot, clsLang.clsLang.msg_alert_allow, clsLang.clsLang.msg_alert_block);
        }

        /// <summary>
        /// Turns mainOption and the three lists into protection state. When neither webcam nor
        /// microphone blocking is on, all policy entries are cleared and saved, and no webcam
        /// information is built.
        /// </summary>
        private void ApplyLocking()
        {

            string szMsg = "";

            if ((mainOption.bBlockWebCam == false) && (mainOption.bBlockMicrophone == false))
            {
                // Release Policy
                refRegProtect.RegProt_ClearEntries(clsRegProtect.clsRegProtect.g_ARP_Password);
                refRegProtect.RegProt_SaveToRegistry();

                refLog.WriteLogFile(@"Release Registry policy", clsLog.main.LogType.Information);
                return;
            }

            // The webcam information is reset before any entries are added, so repeated calls do
            // not pile up old entries.
            clsRegProtect.clsRegProtect.InitializeWebCamInformation();
            InitializeWebCamPopupString();

            // White List
            clsRegProtect.clsRegProtect.AddWebCamInformation(0, 0, "Microsoft Windows");

            // Predefined entries go in with first argument 0, like the allow list; kind "C" uses
            // second argument 0 and any other kind uses 1. Entries with an empty kind or name are
            // skipped.
            foreach (PreDefinedType itemDefine in gPreDefinedLists)
            {
                string szKind = itemDefine.TypeCode;

                if (szKind.Length <= 0)
                {
                    continue;
                }

                string szName = itemDefine.Name;

                if (szName.Length <= 0)
                {
                    continue;
                }

                if (szKind == "C")
                {
                    clsRegProtect.clsRegProtect.AddWebCamInformation(0, 0, szName);
                }
                else
                {
                    clsRegProtect.clsRegProtect.AddWebCamInformation(0, 1, szName);
                }
            }

            // User allow entries need a kind, name and target name, and the target name is what
            // gets registered. Disallow entries below follow the same rules with first argument 1.
            foreach (UserDefinedType itemAllow in gUserDefinedLists_allow)
            {
                string szKind = itemAllow.TypeCode;

                if (szKind.Length <= 0)
                {
                    continue;
                }

                if (itemAllow.Name.Length <= 0)
                {
                    continue;
                }

                string szTargetName = itemAllow.TargetName;

                if (szTargetName.Length <= 0)
                {
                    continue;
                }

                if (szKind == "C")
                {
                    clsRegProtect.clsRegProtect.AddWebCamInformation(0, 0, szTargetName);
                }
                else
                {
                    clsRegProtect.clsRegProtect.AddWebCamInformation(0, 1, szTargetName);
                }
            }

            foreach (UserDefinedType itemDisallow in gUserDefinedLists_disallow)
            {
                string szKind = itemDisallow.TypeCode;

                if (szKind.Length <= 0)
                {
                    continue;
                }

                if (itemDisallow.Name.Length <= 0)
                {
                    continue;
                }

                string szTargetName = itemDisallow.TargetName;

                if (szTargetName.Length <= 0)
                {
                    continue;
                }

                if (szKind == "C")
                {
                    clsRegProtect.clsRegProtect.AddWebCamInformation(1, 0, szTargetName);
                }
                else
                {
                    clsRegProtect.clsRegProtect.AddWebCamInformation(1, 1, szTargetName);
                }
            }


            // Display
            clsRegProtect.clsRegProtect.DisplayWebCamInformation();


            // Add entries
            refRegProtect.RegProt_ClearEntries(clsRegProtect.clsRegProtect.g_ARP_Password);

            // Both policies share these settings: enabled, read and write operations, alert value
            // 4 and delay 30000. They apply to every program ("*") except the default exclusions,
            // which are joined to the browser exclusions with '|'.
            bool bEnabled = true;
            UInt32 operation = clsRegProtect.clsRegProtect.G_OperationWrite | clsRegProtect.clsRegProtect.G_OperationRead;

            UInt32 iAlert_ProhibitedApplication = 4;
            UInt32 idelay = 30000;
            string szkey = @"";
            string szvalue = "";
            string szprog = "*";
            string szexcludeprogs = clsRegProtect.clsRegProtect.g_ARP_DefExcludeProcess + '|' + clsRegProtect.clsRegProtect.g_ARP_DefExcludeProcess_Browser;


            if (mainOption.bBlockWebCam == true)
            {
                // The key is '|'-separated: L_Division, L_WebCamCallback, then wildcard registry
                // path patterns that the policy watches.
                szkey = L_Division + "|" + L_WebCamCallback + "|*System\\CurrentControlSet\\Control\\DeviceClasses\\{65E8773D-8F56-11D0-A3B9-00A0C9223196}*" + "|*ClsID\\{BF87B6E1-8C27-11d0-B3F0-00AA003761C5}*";

                szkey += "|*ClsID\\{860BB310-5D01-11d0-BD3B-00A0C911CE86}*" + "|*ClsID\\{56a86895-0ad4-11ce-b03a-0020af0ba770}*" + "|*ClsID\\{fb6c4282-0353-11d1-905f-0000c0cc16ba}*";

                szkey += "|*ClsID\\{73646976-0000-0010-8000-00AA00389B71}*";

                // A negative result from RegProt_AddPolicy counts as failure. The error is shown
                // over the owner window and logged, and the method returns before
                // RegProt_SaveToRegistry.
                if (refRegProtect.RegProt_AddPolicy(clsRegProtect.clsRegProtect.g_ARP_Password, szkey, szvalue, szprog, szexcludeprogs,
                                        bEnabled, iAlert_ProhibitedApplication, idelay, operation) < 0)
                {
                    szMsg = string.Format(clsLang.clsLang.msg_com_error_01, "Fail to apply WebCam blocking");
                    refCommon.ShowMyMessageBox(this.Owner, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);

                    refLog.WriteLogFile("Fail to apply WebCam blocking", clsLog.main.LogType.Error);
                    return;
                }
            }

            // The microphone policy is added after the webcam one with the same settings, so with
            // both options on, both policies are in place before the single save.
            if (mainOption.bBlockMicrophone == true)
            {
                szkey = L_Division + "|" + L_WebCamCallback + "|*Microsoft\\windows\\currentversion\\mmdevices\\audio\\capture\\*" + "|*ClsID\\{33d9a762-90c8-11d0-bd43-00a0c911ce86}*";

                if (refRegProtect.RegProt_AddPolicy(clsRegProtect.clsRegProtect.g_ARP_Password, szkey, szvalue, szprog, szexcludeprogs,
                                        bEnabled, iAlert_ProhibitedApplication, idelay, operation) < 0)
                {
                    szMsg = string.Format(clsLang.clsLang.msg_com_error_01, "Fail to apply Microphone blocking");
                    refCommon.ShowMyMessageBox(this.Owner, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);

                    refLog.WriteLogFile("Fail to apply Microphone blocking", clsLog.main.LogType.Error);
                    return;
                }
            }

            // The save runs only when every requested policy was added.
            refRegProtect.RegProt_SaveToRegistry();
        }

        /// <summary>
        /// An empty grid shows the drop hint and disables both buttons; a non-empty grid hides the
        /// hint, enables select-all, and enables delete only while rows are selected.
        /// </summary>
        private void EnableDisableControls_UserDefined_allow()
        {
            if (gridUserDefined_allow.Rows.Count > 0)
            {
                cmdAddSelectAll.Enabled = true;
                lblDropUserAllow.Visible = false;
            }
            else
            {
                cmdDeleteItems.Enabled = false;
                cmdAddSelectAll.Enabled = false;

                lblDropUserAllow.Visible = true;
                return;
            }

            if (gridUserDefined_allow.SelectedRows.Count > 0)
            {
                cmdDeleteItems.Enabled = true;
            }
            else
            {
                cmdDeleteItems.Enabled = false;
            }

        }

        private void EnableDisableControls_UserDefined_disallow()
        {
            if (gridUserDefined_disallow.Rows.Count > 0)
            {
                cmdAddSelectAll_DA.Enabled = true;
                lblDropUserDisallow.Visible = false;
            }
            else
            {
                cmdDeleteItems_DA.Enabled = false;
                cmdAddSelectAll_DA.Enabled = false;

                lblDropUserDisallow.Visible = true;
                return;
            }

            if (gridUserDefined_disallow.SelectedRows.Count > 0)
            {
                cmdDeleteItems_DA.Enabled = true;
            }
            else
            {
                cmdDeleteItems_DA.Enabled = false;
            }

        }


        /// <summary>
        /// Accepts exactly one dropped item for the allow list. More than one is refused with a
        /// warning; an empty drop does nothing.
        /// </summary>
        private void gridUserDefined_allow_ElevatedDragDrop(ElevatedDrop.ElevatedDragDropArgs e)
        {
            string szMsg;
            string szSelectFile;
            string szSrcPath;
            string szTargetPathName = "";  // Make the substitute path
            string szTargetPathName_Ext = "";  // Make the substitute path with Extension

            if (e.Files.Count() > 1)
            {
                // Multiple Dropped
                szMsg = clsLang.clsLang.msg_ransom_drag_1_file;
                refCommon.ShowMyMessageBox(this, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Warning);
                return;
            }


            // Every path through the loop body returns, so only the single dropped item is
            // handled.
            foreach (string file in e.Files)
            {
                // Add Or Not + Registration Safe List
                string szFileOrFolder = "";
                string szFolder;

                szSelectFile = file;
                szFolder = file;
                // The length check runs on the dropped path itself, before any shortcut is
                // resolved.
                if (!refCommon.checkTooLongFile(this, szFolder, true))
                {
                    return;
                }

                // A .lnk file is replaced by its shortcut's path when GetShortcutPath succeeds; if
                // it fails, the .lnk path itself is checked and stored.
                if (Path.GetExtension(szFolder).Equals(".lnk", StringComparison.InvariantCultureIgnoreCase))
                {
                    szSrcPath = file;
                    if (refCommon.GetShortcutPath(file, ref szSrcPath))
                    {
                        szSelectFile = szSrcPath;
                        szFolder = szSrcPath;
                    }
                }

                // Like the dialog path, only plain files need an executable extension.
                if ((refComFile.IsFileOrFolder(szFolder) == clsComFile.main.FileFolderType.File) && (!refComFile.IsExecutableExtension(szFolder)))
                {
                    szMsg = clsLang.clsLang.msg_ransom_select_executable;
                    refCommon.ShowMyMessageBox(this, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Warning);
                    return;
                }

                // The target path falls back to the selected path when GetTargetPathName returns
                // an empty string.
                szTargetPathName = refCommon.GetTargetPathName(szSelectFile);

                if (szTargetPathName != "")
                {
                    szTargetPathName_Ext = szTargetPathName;
                }
                else
                {
                    szTargetPathName_Ext = szSelectFile;
                }

                if (refCommon.IsNetworkFolder(this, szTargetPathName_Ext, szSelectFile, true))
                {
                    return;
                }

                if (refCommon.IsCDDVDFolder(this, szTargetPathName_Ext, szSelectFile, true))
                {
                    return;
                }

                if (refCommon.IsVirtualDrive(this, szTargetPathName_Ext, szSelectFile, true))
                {
                    return;
                }


                // The file, folder or drive type is taken from the resolved target, not the
                // dropped path; a target of any other type is refused with the same warning as a
                // multiple drop.
                szFileOrFolder = szTargetPathName_Ext;

                if ((refComFile.IsFileOrFolder(szFileOrFolder) == clsComFile.main.FileFolderType.File) ||
                   (refComFile.IsFileOrFolder(szFileOrFolder) == clsComFile.main.FileFolderType.Folder) ||
                   (refComFile.IsFileOrFolder(szFileOrFolder) == clsComFile.main.FileFolderType.Drive))
                {
                    // File Check - Included Net File
                    clsComFile.main.FileFolderType dwFileFolderType;

                    if (refComFile.IsFileOrFolder(szFileOrFolder) == clsComFile.main.FileFolderType.File)
                    {
                        dwFileFolderType = clsComFile.main.FileFolderType.File;
                    }
                    else if (refComFile.IsFileOrFolder(szFileOrFolder) == clsComFile.main.FileFolderType.Folder)
                    {
                        dwFileFolderType = clsComFile.main.FileFolderType.Folder;
                    }
                    else if (refComFile.IsFileOrFolder(szFileOrFolder) == clsComFile.main.FileFolderType.Drive)
                    {
                        dwFileFolderType = clsComFile.main.FileFolderType.Drive;
                    }
                    else
                    {
                        dwFileFolderType = clsComFile.main.FileFolderType.File;
                    }


                    // DecideUserDefined always gets the allow action here, with the selected path
                    // as source and the resolved path as target.
                    if (DecideUserDefined(dwFileFolderType, clsCommon.main.ActionType.allow, szSelectFile, szTargetPathName_Ext))
                    {

                        if (gridUserDefined_allow.Rows.Count > 0)
                        {
                            gridUserDefined_allow.TableElement.ScrollToRow(gridUserDefined_allow.Rows.Last());
                            gridUserDefined_allow.CurrentRow = gridUserDefined_allow.Rows[gridUserDefined_allow.Rows.Count - 1];
                        }

                        refCommon.SetSelectRow(gridUserDefined_allow);

                        EnableDisableControls_UserDefined_allow();
                    }
                    return;
                }
                else
                {
                    szMsg = clsLang.clsLang.msg_ransom_drag_1_file;
                    refCommon.ShowMyMessageBox(this, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Warning);
                    return;
                }
            }
        }

        /// <summary>
        /// lblDropShadow takes the hint's text, then Application.DoEvents runs pending messages
        /// before its size is read. The hint is centred using the shadow's size: a 400 by 300 grid
        /// with a 200 by 20 shadow puts it at (100, 140).
        /// </summary>
        private void gridUserDefined_allow_Resize(object sender, EventArgs e)
        {
            lblDropShadow.Text = lblDropUserAllow.Text;
            Application.DoEvents();
            lblDropUserAllow.Location = new Point((gridUserDefined_allow.Width - lblDropShadow.Width) / 2, (gridUserDefined_allow.Height - lblDropShadow.Height) / 2);
        }
    }
}
