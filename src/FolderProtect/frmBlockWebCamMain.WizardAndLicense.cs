/*
 * Runs the four-step policy editor, the info panels, the timers and the licence panel of the main
 * form. Cancel reloads the edit grids, while the last step's Next calls SavePolicy, which writes
 * all edits to SQLite in one transaction. After saving, the form reloads its data, applies it and
 * shows it. bIsChangedPolicy is set by every edit handler and cleared only by CloseEditPanel.
 * EnableCloseButton is called whenever the main panel is swapped for the edit or licence panel.
 * Option.ini holds grid column widths and the hidden state of the report panels across runs.
 */
using System;
using System.Data.SQLite;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace FolderProtect
{
    public partial class frmBlockWebCamMain : RadForm, IMyWebCamCloseInterface
    {
        /// <summary>
        /// An overlay behind a message box; nothing opens one at present, and RestoreWindow closes it
        /// with the shadow form when one is open.
        /// </summary>
        private Form MessageBoxTransForm;

        /// <summary>
        /// Index of pan03, the last of the four panels in ShowPanel's arrays; on that step Next
        /// shows the apply text and saves instead of moving on.
        /// </summary>
        private const int c_LastPanelIndex = 3;

        /// <summary>
        /// Built again on every access from the current folder global, joined with a single
        /// backslash.
        /// </summary>
        private string OptionIniFile
        {
            get { return clsGlobal.clsGlobal.g_ProgramDataProdFolder + "\\" + "Option.ini"; }
        }

        // ----------------------------------
        // Edit wizard: allow list, deny list, predefined list, block switches
        // ----------------------------------

        private void ShowPanel(int index)
        {
            // Both arrays are in step order, so index must be 0 to 3; any other value makes
            // menus[index] throw.
            Panel[] panels = { pan00, pan01, pan02, pan03 };
            RadLabel[] menus = { lblMenu00, lblMenu01, lblMenu02, lblMenu03 };
            for (int i = 0; i < panels.Length; i++)
            {
                panels[i].Visible = (i == index);
                // Each pass builds a new Font from the old one, so only the chosen step's label is
                // bold and the rest go back to regular.
                menus[i].Font = new Font(menus[i].Font, i == index ? FontStyle.Bold : FontStyle.Regular);
            }
            // The marker sits 2 pixels below the top of the chosen menu label.
            picMenuMark.Top = menus[index].Top + 2;
            cmdPrev.Enabled = index > 0;
            cmdNext.Text = (index == c_LastPanelIndex) ? clsLang.clsLang.msg_apply : clsLang.clsLang.msg_next;
        }

        private void cmdPrev_Click(object sender, EventArgs e)
        {
            if (curPanelIndex > 0)
            {
                // The index is lowered before ShowPanel reads it, so from step 2 the call shows
                // step 1.
                ShowPanel(--curPanelIndex);
            }
        }

        private void cmdNext_Click(object sender, EventArgs e)
        {
            // Before the last step Next only moves forward; the save runs only from step 3.
            if (curPanelIndex < c_LastPanelIndex)
            {
                ShowPanel(++curPanelIndex);
                return;
            }
            // When SavePolicy returns false, for example when there is no database connection, the
            // editor stays open with its edits.
            if (SavePolicy())
            {
                CloseEditPanel();
            }
        }

        /// <summary>
        /// Leaves the wizard; the edits are dropped, after asking when something was changed.
        /// </summary>
        private void cmdCancel_Click(object sender, EventArgs e)
        {
            // The question is asked only when something was changed; any answer but Yes keeps the
            // editor open.
            if (bIsChangedPolicy && refCommon.ShowMyMessageBox(this, clsLang.clsLang.msg_policy_discard, MessageBoxButtons.YesNo, clsCommon.main.MessageType.Notify, "", null, -1) != DialogResult.Yes)
            {
                return;
            }
            // Here the four loaders get false, while SavePolicy passes true after it has written
            // its data.
            ReadDataToPreDefined(false);
            ReadDataToUserDefined_allow(false);
            ReadDataToUserDefined_disallow(false);
            ReadDataToBlockMain(false);
            CloseEditPanel();
        }

        private void CloseEditPanel()
        {
            // Clearing the flag makes the next visit to the editor start unchanged, so Cancel will
            // not ask again without a new edit.
            bIsChangedPolicy = false;
            panEdit.Visible = false;
            panMain.Visible = true;
            // The main panel is visible here, so closing the window is allowed again.
            EnableCloseButton(panMain.Visible);
        }

        /// <summary>
        /// Writes the edited lists and switches to the database, reloads the buffers from it,
        /// hands the policy to the driver and refreshes the current-policy page.
        /// </summary>
        private bool SavePolicy()
        {
            // Without a connection nothing is written and the caller keeps the editor open.
            if (refSQLite.IsConnectionDB(true) == false)
            {
                return false;
            }

            // If a statement throws before Commit, the transaction is disposed without a commit,
            // so the table deletes below are rolled back with it.
            using (SQLiteTransaction tran = clsSQLite.clsSQLite.sql_conn.BeginTransaction())
            {
                // Every user-defined row is deleted and then rewritten from both grids, so rows
                // removed in a grid are gone after saving.
                new SQLiteCommand("delete from tb_userdefined_process", clsSQLite.clsSQLite.sql_conn, tran).ExecuteNonQuery();
                SaveUserDefined(gridUserDefined_allow, "A", tran);
                SaveUserDefined(gridUserDefined_disallow, "D", tran);

                foreach (GridViewRowInfo row in gridPreDefined.Rows)
                {
                    // Predefined rows are never inserted or deleted; only their apply flag is
                    // updated, matched by the seqno held in the grid.
                    SQLiteCommand cmd = new SQLiteCommand("update tb_predefined_process set apply = @apply where seqno = @seqno", clsSQLite.clsSQLite.sql_conn, tran);
                    cmd.Parameters.AddWithValue("@apply", Convert.ToBoolean(row.Cells[(int)PreDefined_Idx.Apply].Value) ? 1 : 0);
                    cmd.Parameters.AddWithValue("@seqno", Convert.ToInt32(row.Cells[(int)PreDefined_Idx.SeqNo].Value));
                    cmd.ExecuteNonQuery();
                }

                // The option table is emptied and one row inserted, so after a save it holds
                // exactly one row of 1/0 flags.
                new SQLiteCommand("delete from tb_webcam_option", clsSQLite.clsSQLite.sql_conn, tran).ExecuteNonQuery();
                SQLiteCommand cmdOption = new SQLiteCommand("insert into tb_webcam_option (start_webcam, start_microphone, display_popup, deny_popup, kill_process) values (@webcam, @microphone, @display, @deny, @kill)", clsSQLite.clsSQLite.sql_conn, tran);
                cmdOption.Parameters.AddWithValue("@webcam", chkBlockWebCam.Value ? 1 : 0);
                cmdOption.Parameters.AddWithValue("@microphone", chkBlockMicrophone.Value ? 1 : 0);
                cmdOption.Parameters.AddWithValue("@display", chkDisplayPopup.Checked ? 1 : 0);
                cmdOption.Parameters.AddWithValue("@deny", chkDenyPopup.Checked ? 1 : 0);
                cmdOption.Parameters.AddWithValue("@kill", chkKillProcess.Checked ? 1 : 0);
                cmdOption.ExecuteNonQuery();
                tran.Commit();
            }

            // The reload follows the commit, so it reads the rows just written.
            ReadDataToPreDefined(true);
            ReadDataToUserDefined_allow(true);
            ReadDataToUserDefined_disallow(true);
            ReadDataToBlockMain(true);
            ApplyLocking();
            DisplayDataToCurrentPolicy();
            refLog.WriteLogFile("Policy saved and applied", clsLog.main.LogType.Information);
            return true;
        }

        private void SaveUserDefined(RadGridView grid, string szAllowType, SQLiteTransaction tran)
        {
            // Numbering restarts at 1 in each grid and follows grid order, so three allow rows and
            // two deny rows get 1, 2, 3 and 1, 2; allowtype "A" or "D" keeps them apart.
            for (int i = 0; i < grid.Rows.Count; i++)
            {
                SQLiteCommand cmd = new SQLiteCommand("insert into tb_userdefined_process (seqno, allowtype, kind, name, targetname) values (@seqno, @allowtype, @kind, @name, @targetname)", clsSQLite.clsSQLite.sql_conn, tran);
                cmd.Parameters.AddWithValue("@seqno", i + 1);
                cmd.Parameters.AddWithValue("@allowtype", szAllowType);
                cmd.Parameters.AddWithValue("@kind", (string)grid.Rows[i].Cells[(int)UserDefined_Idx.TypeCode].Value);
                cmd.Parameters.AddWithValue("@name", (string)grid.Rows[i].Cells[(int)UserDefined_Idx.Name].Value);
                cmd.Parameters.AddWithValue("@targetname", (string)grid.Rows[i].Cells[(int)UserDefined_Idx.TargetName].Value);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// While a panel other than the main one shows, closing the window is refused.
        /// </summary>
        private void EnableCloseButton(bool bEnable)
        {
            // The field holds the inverse, so passing false sets it to true and closing is
            // refused.
            bDisabledCloseMenu = !bEnable;
        }

        // ----------------------------------
        // Edit wizard: controls
        // ----------------------------------

        private void chkDisplayPopup_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            bIsChangedPolicy = true;
        }

        private void chkKillProcess_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            bIsChangedPolicy = true;
        }

        private void gridPreDefined_CellFormatting(object sender, CellFormattingEventArgs e)
        {
            // Runs on every formatting pass, so each cell takes the shared grid font and colour
            // even after scrolling reuses it.
            e.CellElement.Font = clsGlobal.clsGlobal.g_grid_font;
            e.CellElement.ForeColor = clsGlobal.clsGlobal.g_grid_fontcolor;
        }

        private void gridPreDefined_CreateRow(object sender, GridViewCreateRowEventArgs e)
        {
            // New rows get the medium height as they are created; RowsChanged sets it again for
            // all rows after the collection changes.
            e.RowInfo.MinHeight = clsGlobal.clsGlobal.g_RowHeight_medium;
        }

        private void gridPreDefined_RowsChanged(object sender, GridViewCollectionChangedEventArgs e)
        {
            refCommon.SetMinHeight(gridPreDefined, clsGlobal.clsGlobal.g_RowHeight_medium);
        }

        private void gridPreDefined_ValueChanged(object sender, EventArgs e)
        {
            bIsChangedPolicy = true;
        }

        private void gridUserDefined_allow_RowsChanged(object sender, GridViewCollectionChangedEventArgs e)
        {
            // Adding or removing a row marks the policy as changed and updates the list's buttons.
            bIsChangedPolicy = true;
            EnableDisableControls_UserDefined_allow();
        }

        private void gridUserDefined_disallow_RowsChanged(object sender, GridViewCollectionChangedEventArgs e)
        {
            bIsChangedPolicy = true;
            EnableDisableControls_UserDefined_disallow();
        }

        private void gridUserDefined_allow_SelectionChanged(object sender, EventArgs e)
        {
            // Selection alone changes no data, so only the button state is updated here.
            EnableDisableControls_UserDefined_allow();
        }

        private void gridUserDefined_disallow_SelectionChanged(object sender, EventArgs e)
        {
            EnableDisableControls_UserDefined_disallow();
        }

        private void cmdAddItems_EnabledChanged(object sender, EventArgs e)
        {
            // The button image follows its Enabled state, so whatever enables or disables the
            // button also switches its picture.
            cmdAddItems.Image = cmdAddItems.Enabled ? Properties.Resources.tb_add_item_enable : Properties.Resources.tb_add_item_disable;
        }

        private void cmdDeleteItems_EnabledChanged(object sender, EventArgs e)
        {
            cmdDeleteItems.Image = cmdDeleteItems.Enabled ? Properties.Resources.tb_delete_item_enable : Properties.Resources.tb_delete_item_disable;
        }

        private void cmdAddSelectAll_EnabledChanged(object sender, EventArgs e)
        {
            cmdAddSelectAll.Image = cmdAddSelectAll.Enabled ? Properties.Resources.tb_select_all_enable : Properties.Resources.tb_select_all_disable;
        }

        // ----------------------------------
        // Info panels, window, timers
        // ----------------------------------

        private void cmdCloseReport_allowed_Click(object sender, EventArgs e)
        {
            pan00_Middle_01.Visible = false;
            pan00_Middle_02.Visible = false;
            // Writes "1" under HideLogInfo_Allowed in the [Option] section of Option.ini.
            clsCommon.main.WritePrivateProfileString("Option", "HideLogInfo_Allowed", "1", OptionIniFile);
        }

        private void cmdCloseReport_log_Click(object sender, EventArgs e)
        {
            panReportMain_log.Visible = false;
            panReportSub_log.Visible = false;
            // Same as above, under the key HideLogInfo_Log.
            clsCommon.main.WritePrivateProfileString("Option", "HideLogInfo_Log", "1", OptionIniFile);
        }

        private void frmBlockWebCamMain_Resize(object sender, EventArgs e)
        {
            // Column 1 fills the width left after column 0 and a 20-pixel margin: a list 500 wide
            // with column 0 at 200 gives column 1 a width of 280. At 220 or less the width stays
            // as it was.
            if (lstBlockControl.Width > lstBlockControl.Columns[0].Width + 20)
            {
                lstBlockControl.Columns[1].Width = lstBlockControl.Width - lstBlockControl.Columns[0].Width - 20;
            }
        }

        /// <summary>
        /// One clsRegister shared by every tick of tmrCheckRegisterUntilSuccess, so that its try count
        /// goes up.
        /// </summary>
        private readonly clsRegister.clsRegister refRetryRegister = new clsRegister.clsRegister();

        private void tmrCheckRegisterUntilSuccess_Tick(object sender, EventArgs e)
        {
            // The timer keeps ticking until the global flag is set, then switches itself off.
            dwRetryCount++;
            refRetryRegister.RetryCheckedRegisterUntilSuccess();
            if (clsGlobal.clsGlobal.g_IsCheckedRegister)
            {
                tmrCheckRegisterUntilSuccess.Enabled = false;
            }
        }

        /// <summary>
        /// The timer ticks every minute; the server is asked on the first tick and then once a day.
        /// </summary>
        private void tmrVersionUp_Tick(object sender, EventArgs e)
        {
            // The counter is tested before it goes up: values 0, 1440, 2880 and so on run the
            // check, and the 1439 ticks in between return.
            if (dwVersionCount++ % (24 * 60) != 0)
            {
                return;
            }
            new clsVersionUp.clsVersionUp().CheckVersionUp();
        }

        /// <summary>
        /// Column widths of the grids are kept in Option.ini between runs.
        /// </summary>
        private void GetGridWidth()
        {
            // The grid list and the key format here must match SetGridWidth, or saved widths land
            // on the wrong columns.
            foreach (RadGridView grid in new[] { gridPreDefined, gridUserDefined_allow, gridUserDefined_disallow, gridViewLog })
            {
                for (int i = 0; i < grid.Columns.Count; i++)
                {
                    StringBuilder sbWidth = new StringBuilder(16);
                    // Keys look like "gridViewLog_2" in the [GridWidth] section; a missing key
                    // reads as the empty default.
                    clsCommon.main.GetPrivateProfileString("GridWidth", grid.Name + "_" + i, "", sbWidth, sbWidth.Capacity, OptionIniFile);
                    int width;
                    // Empty, non-numeric, zero or negative values leave the column at its designer
                    // width, so "120" sets it to 120 and "" changes nothing.
                    if (int.TryParse(sbWidth.ToString(), out width) && width > 0)
                    {
                        grid.Columns[i].Width = width;
                    }
                }
            }
        }

        private void SetGridWidth()
        {
            foreach (RadGridView grid in new[] { gridPreDefined, gridUserDefined_allow, gridUserDefined_disallow, gridViewLog })
            {
                for (int i = 0; i < grid.Columns.Count; i++)
                {
                    clsCommon.main.WritePrivateProfileString("GridWidth", grid.Name + "_" + i, grid.Columns[i].Width.ToString(), OptionIniFile);
                }
            }
        }

        // ----------------------------------
        // Purchase and licence
        // ----------------------------------

        private void OpenWebPage(string szUrl)
        {
            try
            {
                // Passing a URL to Process.Start opens it through the shell; a failure is logged
                // and not shown to the user.
                Process.Start(szUrl);
            }
            catch (Exception ex)
            {
                refLog.WriteLogFile("Fail to open " + szUrl + " " + ex.Message, clsLog.main.LogType.Error);
            }
        }

        private void cmdPurchase_Click(object sender, EventArgs e)
        {
            // An empty pay page means the button does nothing.
            if (clsGlobal.clsGlobal.g_PayPage.Length > 0)
            {
                OpenWebPage(clsGlobal.clsGlobal.g_PayPage);
            }
        }

        private void linkMainPage_Click(object sender, EventArgs e)
        {
            OpenWebPage(clsWEB.clsWEB.g_szDomain);
        }

        private void linkGetLicenseKey_Click(object sender, EventArgs e)
        {
            new clsRegister.clsRegister().GetLicenseKey(this);
        }

        private string UnixDateText(long dwUnixTime)
        {
            // Zero or a negative value gives an empty label; any other value becomes a short date
            // in the current culture.
            return dwUnixTime > 0 ? refCommon.UnixTimeStampToDateTime(dwUnixTime).ToShortDateString() : "";
        }

        /// <summary>
        /// Opens the licence panel with the licence now in force.
        /// </summary>
        private void cmdLicense_Click(object sender, EventArgs e)
        {
            // Every field is filled from the globals each time the panel opens, so it shows the
            // licence now in force.
            txtLicSerialNo.Text = clsGlobal.clsGlobal.g_SerialNo;
            txtLatestLicenseKey.Text = clsGlobal.clsGlobal.g_Link_LicenseKey;
            lblLicProductType.Text = clsGlobal.clsGlobal.g_IsGenuine ? clsLang.clsLang.msg_product_type_genuine : clsLang.clsLang.msg_product_type_evaluation;
            lblLicPurchaseDate.Text = UnixDateText(clsGlobal.clsGlobal.g_Link_PurchaseDate);
            lblLicLinkDate.Text = UnixDateText(clsGlobal.clsGlobal.g_Link_LinkDate);
            lblLicPurchaseCount.Text = clsGlobal.clsGlobal.g_Link_YearCount.ToString();
            lblLicExpireDate.Text = clsGlobal.clsGlobal.g_IsUnlimitedLicense ? clsLang.clsLang.msg_unlimited_license : UnixDateText(clsGlobal.clsGlobal.g_UnixExpireDate);
            // The key box is cleared so that a key entered earlier is not sent again.
            txtLicenseKey.Text = "";

            panMain.Visible = false;
            panLicense.Visible = true;
            EnableCloseButton(false);
            txtLicenseKey.Focus();
        }

        private void cmdLicenseCancel_Click(object sender, EventArgs e)
        {
            // This handler is also called after a successful registration to go back to the main
            // panel.
            panLicense.Visible = false;
            panMain.Visible = true;
            EnableCloseButton(true);
        }

        private void cmdLicenseOK_Click(object sender, EventArgs e)
        {
            // Convert.ToString turns a null Value into an empty string, so a box that is empty or
            // holds only blanks gets the warning below.
            string szLicenseKey = Convert.ToString(txtLicenseKey.Value).Trim();
            if (szLicenseKey.Length == 0)
            {
                refCommon.ShowMyMessageBox(this, clsLang.clsLang.msg_register_licensekey, MessageBoxButtons.OK, clsCommon.main.MessageType.Warning);
                return;
            }

            // The wait form stays up while the licence call runs on this thread and is disposed
            // once the call returns.
            WaitForms.WaitForm wait = new WaitForms.WaitForm();
            wait.Show(this, null);
            clsRegister.clsRegister.LicenseType result = new clsRegister.clsRegister().SetLinkLicenseKey(clsGlobal.clsGlobal.g_SerialNo, szLicenseKey);
            wait.Dispose();

            switch (result)
            {
                case clsRegister.clsRegister.LicenseType.Success:
                    // On success the result dialog shows first, then the licence labels are
                    // refreshed and the main panel comes back; the return skips the refocus below.
                    new frmLicenseResult(false).ShowDialog(this);
                    InitializeLanguage_License();
                    cmdLicenseCancel_Click(sender, e);
                    return;
                case clsRegister.clsRegister.LicenseType.Error_Network:
                    refCommon.ShowMyMessageBox(this, clsLang.clsLang.msg_register_network_fail, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                    break;
                case clsRegister.clsRegister.LicenseType.Error_WrongSerialNo:
                    refCommon.ShowMyMessageBox(this, clsLang.clsLang.msg_register_wrong_serialno, MessageBoxButtons.OK, clsCommon.main.MessageType.Warning);
                    break;
                case clsRegister.clsRegister.LicenseType.Error_WrongLicenseKey:
                    refCommon.ShowMyMessageBox(this, clsLang.clsLang.msg_licensekey_wrong, MessageBoxButtons.OK, clsCommon.main.MessageType.Warning);
                    break;
                case clsRegister.clsRegister.LicenseType.AlreadyUsed:
                    // The message names the serial number that the key is already linked to, from
                    // g_Link_SerialNo.
                    refCommon.ShowMyMessageBox(this, string.Format(clsLang.clsLang.msg_licensekey_already_used, clsGlobal.clsGlobal.g_Link_SerialNo), MessageBoxButtons.OK, clsCommon.main.MessageType.Warning);
                    break;
                default:
                    refCommon.ShowMyMessageBox(this, clsLang.clsLang.msg_register_internal_error, MessageBoxButtons.OK, clsCommon.main.MessageType.Error);
                    break;
            }
            // After any failure the licence panel stays open with focus on the key box, ready for
            // another try.
            txtLicenseKey.Focus();
        }
    }
}
