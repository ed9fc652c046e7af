/*
 * Handles the main form's drop target for the user-defined disallow list, the log page (search,
 * delete, export), account settings, policy toggles and first-show startup work. A drop on the
 * disallow grid is reduced to one item. It passes through shortcut resolution, an
 * executable-extension check and network, optical and virtual-drive checks, then goes to
 * DecideUserDefined. Log deletion runs in two steps that share the grid's current selection:
 * tb_history rows are removed through the shared SQLite connection, then the same rows are removed
 * from the grid. Long operations are bracketed by EnableDisable_Search(false/true) and a wait
 * form. On first show, Option.ini flags hide report panels and log entries older than three months
 * are deleted.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.Primitives;
using System.Data.SQLite;

namespace FolderProtect
{
    public partial class frmBlockWebCamMain : Telerik.WinControls.UI.RadForm, IMyWebCamCloseInterface
    {

        #region ElevatedDragDrop - User Defined Disallow

        /// <summary>
        /// Adds at most one dropped item as a disallow entry, and each check below ends the whole
        /// drop with a return when it rejects the path. A .lnk is replaced by its target when it
        /// resolves. A file must pass the executable-extension check. The mapped path must not be a
        /// network, CD/DVD or virtual-drive location. The path must classify as file, folder or
        /// drive before DecideUserDefined is called.
        /// </summary>
        private void gridUserDefined_disallow_ElevatedDragDrop(ElevatedDrop.ElevatedDragDropArgs e)
        {
            string strMessage;

            // Count() is checked before the loop, so more than one item gets a warning and nothing
            // is added; the loop then sees at most one name.
            if (e.Files.Count() > 1)
            {
                // Select 1 file
                strMessage = clsLang.clsLang.msg_ransom_drag_1_file;
                refCommon.ShowMyMessageBox(this, strMessage, MessageBoxButtons.OK, clsCommon.main.MessageType.Warning, "", null, -1);
                return;
            }

            foreach (var fileName in e.Files) // e.Files is IEnumerable<string> objects (containing all file names).
            {
                string outFileFolderName = "";
                // fileOrFolder starts as the dropped name and becomes the shortcut target when a
                // .lnk resolves; it is passed on as the item the user chose, while
                // outFileFolderName carries the mapped path.
                string fileOrFolder = fileName;
                // A false result from the length check ends the drop at once, before any shortcut
                // is resolved.
                if (!refCommon.checkTooLongFile(this, fileName, true))
                {
                    return;
                }
                // If .LNK then extract
                if (System.IO.Path.GetExtension(fileName).Equals(".lnk", StringComparison.InvariantCultureIgnoreCase))
                {
                    // When the shortcut cannot be resolved, the .lnk name itself is kept and goes
                    // through the same file checks as any plain file.
                    if (!refCommon.GetShortcutPath(fileName, ref fileOrFolder))
                    {
                        fileOrFolder = fileName;
                    }
                }

                // to block files with extensions only executable programs.
                if (refComFile.IsFileOrFolder(fileOrFolder) == clsComFile.main.FileFolderType.File)
                {
                    // Only items classified as File are filtered by extension; folders and drives
                    // go on without this check.
                    if (refComFile.IsExecutableExtension(fileOrFolder) == false)
                    {
                        // Select only executable programs.
                        strMessage = clsLang.clsLang.msg_ransom_select_executable;
                        refCommon.ShowMyMessageBox(this, strMessage, MessageBoxButtons.OK, clsCommon.main.MessageType.Warning, "", null, -1);
                        return;
                    }
                }

                // An empty result from GetTargetPathName means no mapping, so outFileFolderName
                // falls back to fileOrFolder; any non-empty result is used instead for the
                // location and type checks that follow.
                string strTargetPath = refCommon.GetTargetPathName(fileOrFolder);
                if (strTargetPath != "")
                {
                    outFileFolderName = strTargetPath;
                }
                else
                {
                    outFileFolderName = fileOrFolder;
                }

                // The three location checks each receive the mapped path and the chosen path with
                // the flag true; a true result from any of them ends the drop without adding
                // anything.
                if (refCommon.IsNetworkFolder(this, outFileFolderName, fileOrFolder, true))
                {
                    return;
                }

                if (refCommon.IsCDDVDFolder(this, outFileFolderName, fileOrFolder, true))
                {
                    return;
                }

                if (refCommon.IsVirtualDrive(this, outFileFolderName, fileOrFolder, true))
                {
                    return;
                }

                // Only a path that classifies as File, Folder or Drive is accepted; any other
                // FileFolderType result takes the else branch and gets the drag-one-item warning.
                if ((refComFile.IsFileOrFolder(outFileFolderName) == clsComFile.main.FileFolderType.File) ||
                    (refComFile.IsFileOrFolder(outFileFolderName) == clsComFile.main.FileFolderType.Folder) ||
                    (refComFile.IsFileOrFolder(outFileFolderName) == clsComFile.main.FileFolderType.Drive))
                {
                    // Normal folder or file
                    clsComFile.main.FileFolderType dwFileFolderType;

                    // This chain copies the classification into dwFileFolderType; the outer
                    // condition already limits it to the three types, so the last else branch is
                    // not reached.
                    if (refComFile.IsFileOrFolder(outFileFolderName) == clsComFile.main.FileFolderType.File)
                    {
                        dwFileFolderType = clsComFile.main.FileFolderType.File;
                    }
                    else if (refComFile.IsFileOrFolder(outFileFolderName) == clsComFile.main.FileFolderType.Folder)
                    {
                        dwFileFolderType = clsComFile.main.FileFolderType.Folder;
                    }
                    else if (refComFile.IsFileOrFolder(outFileFolderName) == clsComFile.main.FileFolderType.Drive)
                    {
                        dwFileFolderType = clsComFile.main.FileFolderType.Drive;
                    }
                    else
                    {
                        dwFileFolderType = clsComFile.main.FileFolderType.File; // Not executed
                    }

                    // DecideUserDefined gets the type, the disallow action, the chosen path and
                    // the mapped path. Only a true result scrolls the grid to its last row and
                    // makes that row current. The Count check keeps Rows.Last() and the index
                    // Count - 1 from running on an empty grid.
                    if (DecideUserDefined(dwFileFolderType, clsCommon.main.ActionType.disallow, fileOrFolder, outFileFolderName))
                    {
                        if (gridUserDefined_disallow.Rows.Count > 0)
                        {
                            gridUserDefined_disallow.TableElement.ScrollToRow(gridUserDefined_disallow.Rows.Last());
                            gridUserDefined_disallow.CurrentRow = gridUserDefined_disallow.Rows[gridUserDefined_disallow.Rows.Count - 1];
                        }
                        // Selection and button states are refreshed after the current row moves,
                        // so the buttons reflect the row just positioned.
                        refCommon.SetSelectRow(gridUserDefined_disallow);
                        EnableDisableControls_UserDefined_disallow();
                    }
                }
                else
                {
                    // Select 1 file or folder
                    strMessage = clsLang.clsLang.msg_ransom_drag_1_file;
                    refCommon.ShowMyMessageBox(this, strMessage, MessageBoxButtons.OK, clsCommon.main.MessageType.Warning, "", null, -1);
                    return;
                }
                break; // only the first item..
            }
        }

        /// <summary>
        /// Keeps the drop hint centred in the disallow grid. The hint text is copied to
        /// lblDropShadow and pending messages are processed before that label's size is read.
        /// lblDropUserDisallow is then placed at half the leftover width and height. For example, a
        /// 400x300 grid and a 200x20 label give the point (100, 140).
        /// </summary>
        private void gridUserDefined_disallow_Resize(object sender, EventArgs e)
        {
            // Drop Message Label
            this.lblDropShadow.Text = this.lblDropUserDisallow.Text;
            Application.DoEvents();
            this.lblDropUserDisallow.Location = new Point((this.gridUserDefined_disallow.Width - this.lblDropShadow.Width) / 2, (this.gridUserDefined_disallow.Height - this.lblDropShadow.Height) / 2);
        }

        #endregion



        // 설정현황 보이기
        private void mainPage_Click(object sender, EventArgs e)
        {

            // Only a switch to the current-policy page refreshes. Both user-defined lists are
            // reread with true, and DisplayDataToCurrentPolicy runs after both reads.
            if (mainPage.SelectedPage == mainPage_CurrentPolicy)
            {
                // 사용자정의

                this.ReadDataToUserDefined_allow(true);
                this.ReadDataToUserDefined_disallow(true);
                DisplayDataToCurrentPolicy();
            }
        }

        /// <summary>
        /// Delete and export follow the row count, so an empty search result disables both.
        /// </summary>
        private void EnableDisableControls_List()
        {
            // 목록보기
            if (gridViewLog.Rows.Count > 0)
            {
                cmdDelete.Enabled = true;
                cmdToFile.Enabled = true;
            }
            else
            {
                cmdDelete.Enabled = false;
                cmdToFile.Enabled = false;
            }
        }

        /// <summary>
        /// Sets all search and log-action controls together. On re-enable,
        /// EnableDisableControls_List narrows delete and export again, so they stay off for an
        /// empty grid; on disable no narrowing is needed. DoEvents lets the new enabled states
        /// repaint before a long operation starts.
        /// </summary>
        private void EnableDisable_Search(bool bEnabled)
        {
            // 목록보기
            dateFrom.Enabled = bEnabled;
            dateTo.Enabled = bEnabled;
            chkBlockLogOnly.Enabled = bEnabled;
            cmdSearch.Enabled = bEnabled;
            cmdDelete.Enabled = bEnabled;
            cmdToFile.Enabled = bEnabled;

            if (bEnabled == true)
            {
                EnableDisableControls_List();
            }
            Application.DoEvents();

        }

        private void cmdSearch_Click(object sender, EventArgs e)
        {
            // Both bounds are taken at midnight of their chosen day before conversion to Unix
            // seconds, so only calendar dates are compared; equal dates pass and only a start
            // after the end is rejected.
            Int64 intFromDate = refCommon.DateTimeToUnixTimeStamp(dateFrom.Value.Date);
            Int64 intToDate = refCommon.DateTimeToUnixTimeStamp(dateTo.Value.Date);
            if (intFromDate > intToDate)
            {
                string strMessage = clsLang.clsLang.msg_log_check_duration;
                refCommon.ShowMyMessageBox(this, strMessage, MessageBoxButtons.OK, clsCommon.main.MessageType.Warning, "", null, -1);
                return;
            }

            // ReadDataToViewLog runs synchronously on the UI thread, between disabling the search
            // controls with the wait form shown and disposing the form and re-enabling the
            // controls.
            EnableDisable_Search(false);

            WaitForms.WaitForm objWaitForm = new WaitForms.WaitForm();
            objWaitForm.Show(this, null);
            ReadDataToViewLog();
            objWaitForm.Dispose();

            EnableDisable_Search(true);
        }

        #region "Log Delete"

        /// <summary>
        /// Asks for confirmation and returns on anything but Yes. It then removes the selected log
        /// rows in two steps: DeleteWebCamLog deletes them from tb_history, and DeleteWebCamLogData
        /// removes the same rows from the grid.
        /// </summary>
        private void cmdDelete_Click(object sender, EventArgs e)
        {
            string strMessage = clsLang.clsLang.msg_log_delete_confirm;
            if (refCommon.ShowMyMessageBox(this, strMessage, MessageBoxButtons.YesNo, clsCommon.main.MessageType.Notify, "", null, -1) != DialogResult.Yes)
            { return; }

            EnableDisable_Search(false);
            this.gridViewLog.Enabled = false;
            WaitForms.WaitForm objWaitForm = new WaitForms.WaitForm();
            objWaitForm.Show(this, null);

            // The worker hands the delete back to this thread, which owns the grid and shows the
            // message boxes; this loop pumps messages until it is done. The grid was disabled
            // first so selection cannot change mid-delete.
            System.Threading.Thread thread = new System.Threading.Thread(() =>
            {
                // Invoke runs DeleteWebCamLog on the UI thread and blocks the worker until it
                // returns, so the worker is alive for as long as the database delete takes.
                this.Invoke(new MethodInvoker(DeleteWebCamLog));
            });
            thread.IsBackground = true;
            thread.Start();

            while (!thread.IsAlive) ;
            System.Threading.Thread.Sleep(1);
            // The loop just before waits for the worker to start. This loop pumps messages every
            // millisecond until the worker ends, which is what lets the queued Invoke run and
            // keeps the wait form painting.
            while (thread.IsAlive)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(1);
            }

            // Grid rows are removed only after the worker has ended, whatever the database step
            // did; this method makes its own current-row check.
            DeleteWebCamLogData();
            objWaitForm.Dispose();

            this.gridViewLog.Enabled = true;
            EnableDisable_Search(true);

        }


        /// <summary>
        /// Runs on the UI thread through Invoke. It needs a current row and an open connection,
        /// then deletes the tb_history entry of every selected grid row by rowid, one command per
        /// row. Any exception is shown and written to the log file, and rows after the failing one
        /// are not processed.
        /// </summary>
        private void DeleteWebCamLog()
        {
            System.Threading.Thread.Sleep(10);
            try
            {
                // IndexOf gives a negative value when CurrentRow is not one of the grid's rows,
                // such as when nothing is current; the delete then stops with a warning.
                if (gridViewLog.Rows.IndexOf(gridViewLog.CurrentRow) < 0)
                {
                    string strMessage = clsLang.clsLang.msg_log_delete_select;
                    refCommon.ShowMyMessageBox(this, strMessage, MessageBoxButtons.OK, clsCommon.main.MessageType.Warning, "", null, -1);
                    return;
                }


                // With true, the connection check is left to handle the failure case itself; this
                // method just returns without deleting.
                if (!refSQLite.IsConnectionDB(true))
                {
                    return;
                }

                // Rows are walked from the last index down, the same order DeleteWebCamLogData
                // uses; here the rows are only read, so no index shifts.
                for (int i = gridViewLog.RowCount - 1; i >= 0; i--)
                {
                    if (gridViewLog.Rows[i].IsSelected == true)
                    {
                        // The RowID cell holds the tb_history rowid of the log entry, as a string.
                        string strData = (string)gridViewLog.Rows[i].Cells[(int)ViewLog_Idx.RowID].Value;
                        SQLiteCommand objCommand = new SQLiteCommand("delete from tb_history where rowid = @rowid", clsSQLite.clsSQLite.sql_conn);
                        // The rowid string is bound as a parameter instead of being placed in the
                        // SQL text.
                        objCommand.Parameters.AddWithValue("@rowid", strData);
                        objCommand.ExecuteNonQuery();
                        objCommand.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                string strMessage = string.Format(clsLang.clsLang.msg_com_error_01, ex.Message) + "\n\nDeleteWebCamLog";
                refCommon.ShowMyMessageBox(this, strMessage, MessageBoxButtons.OK, clsCommon.main.MessageType.Error, "", null, -1);
                refLog.WriteLogFile(strMessage, clsLog.main.LogType.Error);
            }
        }

        /// <summary>
        /// Removes the selected rows from the grid after the database delete. Going from the
        /// highest index down keeps every lower index valid: with rows 1 and 3 selected, removing 3
        /// first leaves row 1 where it was. BeginUpdate and EndUpdate batch the removals into one
        /// refresh.
        /// </summary>
        private void DeleteWebCamLogData()
        {
            try
            {
                if (gridViewLog.Rows.IndexOf(gridViewLog.CurrentRow) < 0)
                {
                    string strMessage = clsLang.clsLang.msg_log_delete_select;
                    refCommon.ShowMyMessageBox(this, strMessage, MessageBoxButtons.OK, clsCommon.main.MessageType.Warning, "", null, -1);
                    return;
                }

                gridViewLog.BeginUpdate();
                for (int i = gridViewLog.RowCount - 1; i >= 0; i--)
                {
                    if (gridViewLog.Rows[i].IsSelected == true)
                    {
                        gridViewLog.Rows.RemoveAt(i);
                    }
                }
                gridViewLog.EndUpdate();
            }
            catch (Exception ex)
            {
                string strMessage = string.Format(clsLang.clsLang.msg_com_error_01, ex.Message) + "\n\nDeleteWebCamLogData";
                refCommon.ShowMyMessageBox(this, strMessage, MessageBoxButtons.OK, clsCommon.main.MessageType.Error, "", null, -1);
                refLog.WriteLogFile(strMessage, clsLog.main.LogType.Error);
            }
        }

        #endregion "Log Delete"

        /// <summary>
        /// Exports the log grid to an .xlsx file through a DataSet with one table named
        /// strSheetName. Returns at once for an empty grid or a cancelled dialog, before any
        /// control is disabled, so those paths need no restore.
        /// </summary>
        private void mnuExportToExcel_Click(object sender, EventArgs e)
        {
            if (gridViewLog.Rows.Count == 0) { return; } // nothing to save

            string strFileName;
            WaitForms.WaitForm objWaitForm = null;
            const string strSheetName = "Block WebCam";

            try
            {
                SaveFileDialog save_Dlg = new SaveFileDialog();
                save_Dlg.Filter = "Excel files (*.xlsx)|*.xlsx";
                save_Dlg.RestoreDirectory = true;
                save_Dlg.DefaultExt = "xlsx";
                save_Dlg.AddExtension = true;
                if (save_Dlg.ShowDialog() != DialogResult.OK)
                { return; }

                strFileName = save_Dlg.FileName;
                // From here on, success and both catch blocks dispose the wait form if it was
                // created and re-enable the search controls.
                EnableDisable_Search(false);

                objWaitForm = new WaitForms.WaitForm();
                objWaitForm.Show(this, null);

                DataSet objDataSet = new DataSet();
                objDataSet.Tables.Add(strSheetName);

                // Exports the TypeName to ProcessPath columns only; RowID and TypeCode (status) are
                // left out.
                objDataSet.Tables[strSheetName].Columns.Add(gridViewLog.Columns[(int)ViewLog_Idx.TypeName].HeaderText);
                objDataSet.Tables[strSheetName].Columns.Add(gridViewLog.Columns[(int)ViewLog_Idx.Date].HeaderText);
                objDataSet.Tables[strSheetName].Columns.Add(gridViewLog.Columns[(int)ViewLog_Idx.ProcessName].HeaderText);
                objDataSet.Tables[strSheetName].Columns.Add(gridViewLog.Columns[(int)ViewLog_Idx.ProcessPath].HeaderText);

                // One array is reused for every row; Rows.Add copies its values into a new
                // DataRow, so later rows do not overwrite earlier ones.
                string[] columnValueArray = new string[4];
                for (int i = 0; i < gridViewLog.Rows.Count; i++)
                {
                    // TypeName and Date are read with ToString, so a null value there throws and
                    // lands in the general catch; the two process columns are cast and can go
                    // through as null.
                    columnValueArray[0] = gridViewLog.Rows[i].Cells[(int)ViewLog_Idx.TypeName].Value.ToString();
                    columnValueArray[1] = gridViewLog.Rows[i].Cells[(int)ViewLog_Idx.Date].Value.ToString();
                    columnValueArray[2] = (string)gridViewLog.Rows[i].Cells[(int)ViewLog_Idx.ProcessName].Value;
                    columnValueArray[3] = (string)gridViewLog.Rows[i].Cells[(int)ViewLog_Idx.ProcessPath].Value;
                    objDataSet.Tables[strSheetName].Rows.Add(columnValueArray);
                }
                ExportToExcel.CreateExcelFile.CreateExcelDocument(objDataSet, strFileName);
                objWaitForm.Dispose();
                EnableDisable_Search(true);

                string strMessage = clsLang.clsLang.msg_log_success_export;
                refCommon.ShowMyMessageBox(this, strMessage, MessageBoxButtons.OK, clsCommon.main.MessageType.Notify, "", null, -1);
            }
            catch (System.IO.PathTooLongException)
            {
                // PathTooLongException is caught before the general handler, so an over-long save
                // path gets its own message and is not written to the log file.
                if (objWaitForm != null) { objWaitForm.Dispose(); }
                string strMessage = clsLang.clsLang.msg_folder_too_long + "\n\n" + clsLang.clsLang.msg_select_another_folder_file;
                refCommon.ShowMyMessageBox(this, strMessage, MessageBoxButtons.OK, clsCommon.main.MessageType.Error, "", null, -1);
                EnableDisable_Search(true);
            }
            catch (Exception ex)
            {
                if (objWaitForm != null) { objWaitForm.Dispose(); }
                string strMessage = string.Format(clsLang.clsLang.msg_com_error_01, ex.Message);
                refCommon.ShowMyMessageBox(this, strMessage, MessageBoxButtons.OK, clsCommon.main.MessageType.Error, "", null, -1);
                refLog.WriteLogFile(strMessage, clsLog.main.LogType.Error);
                EnableDisable_Search(true);
            }
        }

        /// <summary>
        /// Writes the same four columns as the Excel export to a UTF-16 text file
        /// (Encoding.Unicode), one tab-separated line per grid row with no header line. Append is
        /// false, so an existing file is overwritten.
        /// </summary>
        private void mnuExportToCSV_Click(object sender, EventArgs e)
        {
            if (gridViewLog.Rows.Count == 0) { return; } // nothing to save


            string strFileName;
            WaitForms.WaitForm objWaitForm = null;

            try
            {
                SaveFileDialog save_Dlg = new SaveFileDialog();
                save_Dlg.Filter = "Text files (*.txt)|*.txt";
                save_Dlg.RestoreDirectory = true;
                save_Dlg.DefaultExt = "txt";
                save_Dlg.AddExtension = true;
                if (save_Dlg.ShowDialog() != DialogResult.OK)
                { return; }

                strFileName = save_Dlg.FileName;
                EnableDisable_Search(false);

                objWaitForm = new WaitForms.WaitForm();
                objWaitForm.Show(this, null);

                // The using block closes the file before the wait form is disposed and the success
                // message is shown.
                using (System.IO.StreamWriter objStreamWriter = new System.IO.StreamWriter(strFileName, false, System.Text.Encoding.Unicode))
                {
                    for (int i = 0; i < gridViewLog.Rows.Count; i++)
                    {
                        string strRowValue;
                        strRowValue = gridViewLog.Rows[i].Cells[(int)ViewLog_Idx.TypeName].Value.ToString();
                        strRowValue = strRowValue + "\t" + gridViewLog.Rows[i].Cells[(int)ViewLog_Idx.Date].Value.ToString();
                        strRowValue = strRowValue + "\t" + (string)gridViewLog.Rows[i].Cells[(int)ViewLog_Idx.ProcessName].Value;
                        strRowValue = strRowValue + "\t" + (string)gridViewLog.Rows[i].Cells[(int)ViewLog_Idx.ProcessPath].Value;
                        objStreamWriter.WriteLine(strRowValue);
                    }
                }

                objWaitForm.Dispose();
                EnableDisable_Search(true);

                string strMessage = clsLang.clsLang.msg_log_success_export;
                refCommon.ShowMyMessageBox(this, strMessage, MessageBoxButtons.OK, clsCommon.main.MessageType.Notify, "", null, -1);
            }
            catch (System.IO.PathTooLongException)
            {
                if (objWaitForm != null) { objWaitForm.Dispose(); }
                string strMessage = clsLang.clsLang.msg_folder_too_long + "\n\n" + clsLang.clsLang.msg_select_another_folder_file;
                refCommon.ShowMyMessageBox(this, strMessage, MessageBoxButtons.OK, clsCommon.main.MessageType.Error, "", null, -1);
                EnableDisable_Search(true);
            }
            catch (Exception ex)
            {
                if (objWaitForm != null) { objWaitForm.Dispose(); }
                string strMessage = string.Format(clsLang.clsLang.msg_com_error_01, ex.Message);
                refCommon.ShowMyMessageBox(this, strMessage, MessageBoxButtons.OK, clsCommon.main.MessageType.Error, "", null, -1);
                refLog.WriteLogFile(strMessage, clsLog.main.LogType.Error);
                EnableDisable_Search(true);
            }
        }

        /// <summary>
        /// Numbers data rows in the row header from 1, so RowIndex 0 shows "1". On other cells it
        /// clears the local TextImageRelation, since the grid reuses cell elements that would
        /// otherwise keep a value set for a header cell.
        /// </summary>
        private void gridViewLog_ViewCellFormatting(object sender, CellFormattingEventArgs e)
        {
            if (e.CellElement is Telerik.WinControls.UI.GridRowHeaderCellElement && e.Row is GridViewDataRowInfo)
            {
                e.CellElement.Text = (e.CellElement.RowIndex + 1).ToString();
                e.CellElement.TextImageRelation = TextImageRelation.ImageBeforeText;
            }
            else
            {
                e.CellElement.ResetValue(LightVisualElement.TextImageRelationProperty, ValueResetFlags.Local);
            }

            if (e.CellElement.RowInfo is GridViewDataRowInfo)
            {
                // The TypeCode column holds the status; any value other than "A" is drawn in the
                // block colour.
                string strStatus = (string)e.CellElement.RowInfo.Cells[(int)ViewLog_Idx.TypeCode].Value;
                if (strStatus != "A")
                {

                    e.CellElement.ForeColor = clsGlobal.clsGlobal.g_Block_TextColor;
                }

                else
                {
                    // The reset is needed for the same reuse reason: without it, an element that
                    // last drew a non-"A" row would keep the block colour. A null status also
                    // differs from "A" and is drawn in the block colour.
                    e.CellElement.ResetValue(VisualElement.ForeColorProperty, ValueResetFlags.Local);
                }
            }
        }

        /// <summary>
        /// The home button only acts as cancel: it forwards to cmdCancel_Click when that button is
        /// both enabled and visible, and otherwise does nothing.
        /// </summary>
        private void cmdToHome01_Click(object sender, EventArgs e)
        {
            if (cmdCancel.Enabled == true && cmdCancel.Visible == true)
            {
                cmdCancel_Click(sender, e);
            }
        }

        /// <summary>
        /// The cmdToHome01 mouse and enabled handlers cast sender to RadButton and let refCommon
        /// swap its image for the pressed, hover, normal or disabled state.
        /// </summary>
        private void cmdToHome01_MouseDown(object sender, MouseEventArgs e)
        {
            RadButton cmdBtn;

            cmdBtn = (RadButton)sender;
            refCommon.SetImageButton_MouseDown(cmdBtn);
        }

        private void cmdToHome01_MouseEnter(object sender, EventArgs e)
        {
            RadButton cmdBtn;

            cmdBtn = (RadButton)sender;
            refCommon.SetImageButton_MouseEnter(cmdBtn);
        }

        private void cmdToHome01_MouseLeave(object sender, EventArgs e)
        {
            RadButton cmdBtn;

            cmdBtn = (RadButton)sender;
            refCommon.SetImageButton_Normal(cmdBtn);
        }

        /// <summary>
        /// The image follows the enabled state, so the button turns grey whenever code disables it,
        /// not only on mouse movement.
        /// </summary>
        private void cmdToHome01_EnabledChanged(object sender, EventArgs e)
        {
            RadButton cmdBtn;
            cmdBtn = (RadButton)sender;
            if (cmdBtn.Enabled == true)
            {
                refCommon.SetImageButton_Normal(cmdBtn);
            }
            else
            {
                refCommon.SetImageButton_Disable(cmdBtn);
            }
        }

        /// <summary>
        /// Sends the trimmed field values and the save-to-folder choice to SavePasswordToServer. On
        /// failure, focus returns to the current-password field and the fields keep their text.
        /// </summary>
        private void cmdChangePassword_Click(object sender, EventArgs e)
        {
            bool bIsSavePasswordToFolder = false;
            string strCurPassword = txtCurPassword.Text.Trim();
            string strNewPassword = txtPassword.Text.Trim();
            string strConfirmPassword = txtPasswordConfirm.Text.Trim();

            if (chkSavePassword.Checked == true)
            {
                bIsSavePasswordToFolder = true;
            }

            if (refCommon.SavePasswordToServer(this, strCurPassword, strNewPassword, strConfirmPassword, bIsSavePasswordToFolder) == true)
            {
                // The fields are cleared before the button is disabled because clearing
                // txtCurPassword raises TextChanged, which re-enables the button; the reverse
                // order would leave it enabled.
                txtCurPassword.Text = "";
                txtPassword.Text = "";
                txtPasswordConfirm.Text = "";
                cmdChangePassword.Enabled = false;
            }
            else
            {
                txtCurPassword.Focus();
            }
        }



        /// <summary>
        /// Updates the status label and sets bIsChangedPolicy. Any toggle, even one back to the
        /// earlier value, marks the policy as changed.
        /// </summary>
        private void chkBlockWebCam_ValueChanged(object sender, EventArgs e)
        {
            if (chkBlockWebCam.Value == true)
            {
                lblBlockWebcam_Status.Text = clsLang.clsLang.msg_activated;
            }
            else
            {
                lblBlockWebcam_Status.Text = clsLang.clsLang.msg_deactivated;
            }
            bIsChangedPolicy = true;
        }

        /// <summary>
        /// Same pattern as the webcam toggle, for the microphone policy and its status label.
        /// </summary>
        private void chkBlockMicrophone_ValueChanged(object sender, EventArgs e)
        {
            if (chkBlockMicrophone.Value == true)
            {
                lblBlockMicrophone_Status.Text = clsLang.clsLang.msg_activated;
            }
            else
            {
                lblBlockMicrophone_Status.Text = clsLang.clsLang.msg_deactivated;
            }
            bIsChangedPolicy = true;
        }

        /// <summary>
        /// Deletes tb_history rows whose transdate is on or before the end of the day three months
        /// back. It returns without deleting when the connection check fails. AddMonths(-3) keeps
        /// the day of month unless the target month is shorter, in which case it uses that month's
        /// last day.
        /// </summary>
        private void DeletePreviousLog()
        {
            if (refSQLite.IsConnectionDB(true) == false)
            {
                return;
            }

            DateTime dateLastDay = System.DateTime.Now.AddMonths(-3);

            // D4 and D2 padding give the fixed-width year-month-day form that SQLite's DateTime()
            // parses, with the time set to the last second of that day.
            string strLastDateTime = dateLastDay.Year.ToString("D4") + "-" + dateLastDay.Month.ToString("D2") + "-" + dateLastDay.Day.ToString("D2") + " 23:59:59";
            new SQLiteCommand("delete from tb_history  where transdate <= DateTime('" + strLastDateTime + "') ", clsSQLite.clsSQLite.sql_conn).ExecuteNonQuery();
        }



        /// <summary>
        /// Runs when the form is first shown. The splash is closed first when g_IsMaster is set. A
        /// driver load error stops everything and closes the form. Otherwise it shows the
        /// start-minimized notice, applies the two HideLogInfo options, prunes old log rows and
        /// lists any predefined items sent by the server.
        /// </summary>
        private void frmBlockWebCamMain_Shown(object sender, EventArgs e)
        {

            if (clsGlobal.clsGlobal.g_IsMaster == true)
            {
                clsGlobal.clsGlobal.SplashForm.Close();
            }
            Application.DoEvents();

            string strMessage = "";

            // The form closes here, before Option.ini is read or old log rows are pruned.
            if (this.bErrorForceStopByDriver)
            {
                strMessage = clsLang.clsLang.msg_com_missing_file;
                strMessage = string.Format(strMessage, "Registry Driver");
                refCommon.ShowMyMessageBox(this, strMessage, MessageBoxButtons.OK, clsCommon.main.MessageType.Error, "", null, -1);
                refLog.WriteLogFile("Error Registry Driver load", clsLog.main.LogType.Error);
                this.Close();
                return;
            }

            // ------------------------------------------
            // 프로그램 화면이 뜸.

            if (clsGlobal.clsGlobal.g_IsMaster == false)
            {
                // GetPrivateProfileString writes up to the buffer's Capacity and falls back to
                // "0", so a missing key or file counts as not suppressed and the notice is shown.
                string strIniFileFullPathFileName = clsGlobal.clsGlobal.g_ProgramDataProdFolder + "\\" + "Option.ini";
                StringBuilder strNotShownAgainValue = new StringBuilder(1024);
                clsCommon.main.GetPrivateProfileString("Option", "NotShownAgain", "0", strNotShownAgainValue, strNotShownAgainValue.Capacity, strIniFileFullPathFileName);
                if (strNotShownAgainValue.ToString() != "1")
                {
                    // Check if it is already shown
                    if (refCommon.GetFormWithTag("frmModelessNotify", clsGlobal.clsGlobal.tag_Notify_WM_RunWith_LogOff) == null)
                    {
                        new frmModelessNotify(clsLang.clsLang.msg_product_block_webcam, clsLang.clsLang.msg_app_start_minimized, clsLang.clsLang.msg_not_shown_again, clsGlobal.clsGlobal.tag_Notify_WM_RunWith_LogOff).Show();
                    }
                }
            }

            // < 설정값 불러오기 >***********************************************

            // 로그 보이기 유무
            string strIniFileName = clsGlobal.clsGlobal.g_ProgramDataProdFolder + "\\" + "Option.ini";
            StringBuilder sbHideLogInfo_log = new StringBuilder(32);
            clsCommon.main.GetPrivateProfileString("Option", "HideLogInfo_Log", "0", sbHideLogInfo_log, sbHideLogInfo_log.Capacity, strIniFileName);
            // Only an exact "1" hides the panels; the default "0" or any other text leaves them
            // visible.
            if (sbHideLogInfo_log.ToString() == "1")
            {
                panReportMain_log.Visible = false;
                panReportSub_log.Visible = false;
            }

            // The buffer is reused, so it is emptied before the second read and the comparison
            // sees only the HideLogInfo_Allowed value.
            if (sbHideLogInfo_log.Length > 0) { sbHideLogInfo_log.Remove(0, sbHideLogInfo_log.Length); }
            clsCommon.main.GetPrivateProfileString("Option", "HideLogInfo_Allowed", "0", sbHideLogInfo_log, sbHideLogInfo_log.Capacity, strIniFileName);
            if (sbHideLogInfo_log.ToString() == "1")
            {
                pan00_Middle_01.Visible = false;
                pan00_Middle_02.Visible = false;
            }

            // 3개월 지난 로그 제거
            DeletePreviousLog();

            // Nothing is shown when the server list is empty. Otherwise each item goes on its own
            // tab-indented line under the heading message.
            if (clsCommon.main.G_GetPredifinedListFromServer.Count > 0)
            {
                strMessage = clsLang.clsLang.msg_item_predefined_from_server + "\n" + "";

                for (int i = 0; i < clsCommon.main.G_GetPredifinedListFromServer.Count; i++)
                {
                    strMessage = strMessage + "\n" + "\t" + clsCommon.main.G_GetPredifinedListFromServer[i];
                }
                refCommon.ShowMyMessageBox(this, strMessage, MessageBoxButtons.OK, clsCommon.main.MessageType.Notify, "", null, 10);
            }

        }

        /// <summary>
        /// An empty or invalid address gets the same warning before SaveEMailToServer is called. On
        /// failure, focus returns to the address box.
        /// </summary>
        private void cmdUpdateEMail_Click(object sender, EventArgs e)
        {
            string strEmail = txtUpdateEMail.Text.Trim();
            string strMessage;

            if (strEmail.Length == 0)
            {
                strMessage = clsLang.clsLang.msg_input_email_correctly;
                refCommon.ShowMyMessageBox(this, strMessage, MessageBoxButtons.OK, clsCommon.main.MessageType.Warning, "", null, -1);
                return;
            }

            if (refCommon.IsValidEmail(strEmail) == false)
            {
                strMessage = clsLang.clsLang.msg_input_email_correctly;
                refCommon.ShowMyMessageBox(this, strMessage, MessageBoxButtons.OK, clsCommon.main.MessageType.Warning, "", null, -1);
                return;
            }

            if (refCommon.SaveEMailToServer(this, strEmail, true) == true)
            {
                // The text is set before the button is disabled because setting it raises
                // TextChanged, which enables the button again.
                txtUpdateEMail.Text = clsGlobal.clsGlobal.g_EMail;
                cmdUpdateEMail.Enabled = false;
            }
            else
            {
                txtUpdateEMail.Focus();
            }
        }

        /// <summary>
        /// Any edit, including the text reset after a successful save, re-enables the update
        /// button.
        /// </summary>
        private void txtUpdateEMail_TextChanged(object sender, EventArgs e)
        {
            cmdUpdateEMail.Enabled = true;
        }

        /// <summary>
        /// Only the current-password box re-enables the change button; edits to the new and confirm
        /// fields do not.
        /// </summary>
        private void txtCurPassword_TextChanged(object sender, EventArgs e)
        {
            cmdChangePassword.Enabled = true;
        }


        /// <summary>
        /// Escape closes whichever overlay is open: the edit panel through the home button and the
        /// license panel through its cancel button, each only when that button is enabled and
        /// visible. Both handlers receive a null EventArgs.
        /// </summary>
        private void frmBlockWebCamMain_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                if (this.panEdit.Visible == true && cmdToHome01.Enabled == true && cmdToHome01.Visible == true)
                {
                    cmdToHome01_Click(sender, null);
                }
                if (this.panLicense.Visible == true && cmdLicenseCancel.Enabled == true && cmdLicenseCancel.Visible == true)
                {
                    cmdLicenseCancel_Click(sender, null);
                }

            }

        }

        #region Change Button Color

        /// <summary>
        /// Sets the fill primitive's back colour for the button's "MouseDown" theme state to the
        /// shared pressed colour, whichever button raised the event.
        /// </summary>
        private void cmdOptionApply_MouseDown(object sender, MouseEventArgs e)
        {
            RadButtonElement cmdBtnElement = ((RadButton)sender).ButtonElement;
            cmdBtnElement.SetThemeValueOverride(VisualElement.BackColorProperty, clsGlobal.clsGlobal.g_PanelColor_MouseDown, "MouseDown", typeof(FillPrimitive));
        }


        /// <summary>
        /// Same override for the "MouseOver" state, with the shared hover colour.
        /// </summary>
        private void cmdOptionApply_MouseHover(object sender, EventArgs e)
        {
            RadButtonElement cmdBtnElement = ((RadButton)sender).ButtonElement;
            cmdBtnElement.SetThemeValueOverride(VisualElement.BackColorProperty, clsGlobal.clsGlobal.g_PanelColor_Hover, "MouseOver", typeof(FillPrimitive));
        }

        /// <summary>
        /// Each EnabledChanged handler in this region swaps between an enable and a disable image
        /// resource, so the icon follows the button's state when code changes it.
        /// </summary>
        private void cmdOptionApply_EnabledChanged(object sender, EventArgs e)
        {
            if (cmdOptionApply.Enabled == true)
            {
                cmdOptionApply.Image = Properties.Resources.tb_apply_enable;
            }
            else
            {
                cmdOptionApply.Image = Properties.Resources.tb_apply_disable;
            }
        }

        private void cmdOptionCancel_EnabledChanged(object sender, EventArgs e)
        {
            if (cmdOptionCancel.Enabled == true)
            {
                cmdOptionCancel.Image = Properties.Resources.tb_cancel_enable;
            }
            else
            {
                cmdOptionCancel.Image = Properties.Resources.tb_cancel_disable;
            }
        }

        /// <summary>
        /// Same image swap for the add-items button.
        /// </summary>
        private void cmdAddItems_DA_EnabledChanged(object sender, EventArgs e)
        {
            if (cmdAddItems_DA.Enabled == true)
            {
                cmdAddItems_DA.Image = Properties.Resources.tb_add_item_enable;
            }
            else
            {
                cmdAddItems_DA.Image = Properties.Resources.tb_add_item_disable;
            }
        }

        /// <summary>
        /// Same image swap for the delete-items button.
        /// </summary>
        private void cmdDeleteItems_DA_EnabledChanged(object sender, EventArgs e)
        {
            if (cmdDeleteItems_DA.Enabled == true)
            {
                cmdDeleteItems_DA.Image = Properties.Resources.tb_delete_item_enable;
            }
            else
            {
                cmdDeleteItems_DA.Image = Properties.Resources.tb_delete_item_disable;
            }
        }

        /// <summary>
        /// Same image swap for the select-all button.
        /// </summary>
        private void cmdAddSelectAll_DA_EnabledChanged(object sender, EventArgs e)
        {
            if (cmdAddSelectAll_DA.Enabled == true)
            {
                cmdAddSelectAll_DA.Image = Properties.Resources.tb_select_all_enable;
            }
            else
            {
                cmdAddSelectAll_DA.Image = Properties.Resources.tb_select_all_disable;
            }
        }


        #endregion Change Button Color



    }
}
