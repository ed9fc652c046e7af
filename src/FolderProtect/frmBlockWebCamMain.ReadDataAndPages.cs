/*
 * Loads the webcam blocking options, predefined and user-defined process lists, general options
 * and history log from the SQLite database into the form's controls, and handles the tray icon,
 * idle timer, form load, page switching and adding items to the user-defined lists. Each
 * ReadDataTo method first checks the shared connection, then refills its controls. When the
 * method's isUpdateBuffer argument is true, it also copies the values into the in-memory
 * mainOption and list buffers. The Edit Policy tab is never shown directly: choosing it reloads
 * both user-defined lists and swaps in the edit panel instead. DecideUserDefined and the add-item
 * handlers share ShadowTransForm, a dimming overlay, so that nested dialogs do not stack overlays.
 */
using System;
using System.ComponentModel;
using System.Data.SQLite;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Windows.Forms;
using FolderProtect.Properties;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace FolderProtect
{
	public partial class frmBlockWebCamMain : RadForm, IMyWebCamCloseInterface
	{

		//---------------------------------------------------------------------
		// Function - Data Read
		//---------------------------------------------------------------------

		private void ReadDataToBlockMain(bool isUpdateBuffer)
		{
			// Every reader here returns without touching the controls when the connection check
			// fails, so the form keeps whatever it showed before.
			if (refSQLite.IsConnectionDB(true) == false)
				return;

			// These stay 0 if tb_webcam_option has no row, so an empty table shows every option as
			// deactivated and unchecked.
			Int32 iBlockWebcam = 0;
			Int32 iBlockMicrophone = 0;
			Int32 iDisplayPopup = 0;
			Int32 iDenyPopup = 0;
			Int32 iKillProcess = 0;

			string cmd_text = "";
			cmd_text = "select start_webcam, start_microphone, display_popup, deny_popup, kill_process  ";
			cmd_text += " from tb_webcam_option ";
			SQLiteCommand cmd = new SQLiteCommand(cmd_text, clsSQLite.clsSQLite.sql_conn);
			SQLiteDataReader dr = cmd.ExecuteReader();
			// The loop keeps overwriting the locals, so if the table holds several rows only the
			// last one read takes effect.
			while (dr.Read())
			{
				iBlockWebcam = (Int32)dr["start_webcam"];
				iBlockMicrophone = (Int32)dr["start_microphone"];
				iDisplayPopup = (Int32)dr["display_popup"];
				iDenyPopup = (Int32)dr["deny_popup"];
				iKillProcess = (Int32)dr["kill_process"];
			}
			dr.Close();

			// block webcam
			if (iBlockWebcam == 1)
			{
				// Each option has two controls: one on the edit panel and a _Current twin on the
				// current-policy view. Both are always set together so the two views agree.
				chkBlockWebCam.Value = true;
				chkBlockWebCam_Current.Value = true;
				lblBlockWebcam_Status.Text = clsLang.clsLang.msg_activated;
				lblBlockWebcam_Status_Current.Text = clsLang.clsLang.msg_activated;
			}
			else
			{
				chkBlockWebCam.Value = false;
				chkBlockWebCam_Current.Value = false;
				lblBlockWebcam_Status.Text = clsLang.clsLang.msg_deactivated;
				lblBlockWebcam_Status_Current.Text = clsLang.clsLang.msg_deactivated;
			}
			// The buffer is filled from the control after it is set, not from the raw column, so
			// it holds the same true/false the user sees.
			if (isUpdateBuffer == true)
			{
				mainOption.bBlockWebCam = chkBlockWebCam.Value;
			}
			// block microphone
			if (iBlockMicrophone == 1)
			{
				chkBlockMicrophone.Value = true;
				chkBlockMicrophone_Current.Value = true;
				lblBlockMicrophone_Status.Text = clsLang.clsLang.msg_activated;
				lblBlockMicrophone_Status_Current.Text = clsLang.clsLang.msg_activated;
			}
			else
			{
				chkBlockMicrophone.Value = false;
				chkBlockMicrophone_Current.Value = false;
				lblBlockMicrophone_Status.Text = clsLang.clsLang.msg_deactivated;
				lblBlockMicrophone_Status_Current.Text = clsLang.clsLang.msg_deactivated;
			}
			if (isUpdateBuffer == true)
			{
				mainOption.bBlockMicrophone = chkBlockMicrophone.Value;
			}
			// display popup
			chkDisplayPopup.Checked = true;
			chkDisplayPopup_Current.Checked = true;
			// deny approve button on the popup
			if (iDenyPopup == 1)
			{
				chkDenyPopup.Checked = true;
				chkDenyPopup_Current.Checked = true;
			}
			else
			{
				chkDenyPopup.Checked = false;
				chkDenyPopup_Current.Checked = false;
			}
			// The popup flags are copied together after both checkboxes are set, so the buffer
			// gets their final state.
			if (isUpdateBuffer == true)
			{
				mainOption.bDisplayPopup = chkDisplayPopup.Checked;
				mainOption.bDenyPopup = chkDenyPopup.Checked;
			}
			// kill browser process when approved webcam
			if (iKillProcess == 1)
			{
				chkKillProcess.Checked = true;
				chkKillProcess_Current.Checked = true;
			}
			else
			{
				chkKillProcess.Checked = false;
				chkKillProcess_Current.Checked = false;
			}
			if (isUpdateBuffer == true)
			{
				mainOption.bKillProcess = chkKillProcess.Checked;
			}
		}//void ReadDataToBlockMain()

		/// <summary>
		/// Returns localized text for the two known language keys and returns any other value,
		/// including an empty one, unchanged as the description.
		/// </summary>
		private string ConvertPreDefinedLanguage(string szLanguage)
		{
			string szConvert = szLanguage;
			if (szLanguage == "msg_webcam_allow_browser")
			{
				szConvert = clsLang.clsLang.msg_webcam_allow_browser;
				return szConvert;
			}
			if (szLanguage == "msg_predefined_allow_windows")
			{
				szConvert = clsLang.clsLang.msg_predefined_allow_windows;
				return szConvert;
			}
			return szConvert;
		}//private string ConvertPreDefinedLanguage(string szLanguage)


		/// <summary>
		/// The grid receives every predefined row, but the buffer keeps only rows whose apply
		/// column is "1". For example, three rows with apply 1, 0, 1 give three grid rows and two
		/// entries in gPreDefinedLists.
		/// </summary>
		private void ReadDataToPreDefined(bool isUpdateBuffer)
		{
			if (refSQLite.IsConnectionDB(true) == false)
				return;

			// The type captions are refreshed from the current language before rows are added, so
			// rows built during this load use the active language's text.
			c_Type_Company = clsLang.clsLang.msg_company;
			c_Type_Application = clsLang.clsLang.msg_application;

			if (isUpdateBuffer == true)
			{
				// The buffer is cleared only when it will be refilled. A display-only reload
				// leaves the last applied list in place.
				gPreDefinedLists.Clear();
			}

			gridPreDefined.Rows.Clear();
			gridPreDefined.ClearSelection();

			string seqno = "0";
			string apply = "";
			string type = "";
			string name = "";
			string description = "";

			string szLanguage = "";

			string cmd_text = "";
			//--------------------------------------------------------

			cmd_text = "select seqno, apply, kind, name, language ";
			cmd_text += " from tb_predefined_process ";
			cmd_text += " order by seqno";
			SQLiteCommand cmd = new SQLiteCommand(cmd_text, clsSQLite.clsSQLite.sql_conn);
			SQLiteDataReader dr = cmd.ExecuteReader();
			while (dr.Read())
			{
				seqno = dr["seqno"].ToString();
				apply = dr["apply"].ToString();
				type = dr["kind"].ToString();
				name = dr["name"].ToString();
				szLanguage = dr["language"].ToString();
				description = ConvertPreDefinedLanguage(szLanguage);

				// The raw language key is passed along with its translated description, so the
				// grid row keeps the key and can be translated again later.
				AddDataToPreDefined(seqno, (apply == "1" ? true : false), type, name, description, szLanguage);

				if (isUpdateBuffer == true)
				{
					if (apply == "1")
					{
						PreDefinedType pre = new PreDefinedType();
						pre.TypeCode = type;
						pre.Name = name;
						pre.Description = description;

						gPreDefinedLists.Add(pre);
					}
				}
			}
			dr.Close();

			// Minimum height is reset after loading so the grid's size follows the rows just
			// added.
			refCommon.SetMinHeight(gridPreDefined, clsGlobal.clsGlobal.g_RowHeight_medium);
			if (gridPreDefined.Rows.Count > 0)
			{
				// Selecting the first row gives the grid a current row after the reload. An empty
				// grid is left with no selection.
				gridPreDefined.CurrentRow = gridPreDefined.Rows[0];
			}
		}
		//void ReadDataToPreDefined()


		private void ReadDataToUserDefined_allow(bool isUpdateBuffer)
		{
			// The allow list is the rows of tb_userdefined_process with allowtype 'A'.
			// ReadDataToUserDefined_disallow reads the 'D' rows from the same table in the same
			// way.
			if (refSQLite.IsConnectionDB(true) == false)
				return;

			// All five type captions are refreshed because user-defined rows can be of company,
			// application, folder, drive or pattern kind.
			c_Type_Company = clsLang.clsLang.msg_company;
			c_Type_Application = clsLang.clsLang.msg_application;
			c_Type_Folder = clsLang.clsLang.msg_explorer_folder;
			c_Type_Drive = clsLang.clsLang.msg_explorer_drive;
			c_Type_Pattern = clsLang.clsLang.msg_explorer_pattern;

			if (isUpdateBuffer == true)
			{
				gUserDefinedLists_allow.Clear();
			}

			gridUserDefined_allow.Rows.Clear();
			gridUserDefined_allow.ClearSelection();

			// Controls are updated once against the emptied grid and again after loading, so
			// buttons that need a row stay disabled if no rows arrive.
			EnableDisableControls_UserDefined_allow();

			string type = "";
			string name = "";
			string targetname = "";

			string cmd_text = "";
			//--------------------------------------------------------

			cmd_text = "select seqno, kind, name, targetname ";
			cmd_text += " from tb_userdefined_process ";
			cmd_text += " where allowtype = 'A' ";
			cmd_text += " order by seqno";
			SQLiteCommand cmd = new SQLiteCommand(cmd_text, clsSQLite.clsSQLite.sql_conn);
			SQLiteDataReader dr = cmd.ExecuteReader();
			while (dr.Read())
			{
				type = dr["kind"].ToString();
				name = dr["name"].ToString();
				targetname = dr["targetname"].ToString();

				// The final false (isDisplayMessage) keeps a duplicate row quiet while loading.
				AddDataToUserDefined_allow(type, name, targetname, false);

				// Unlike the predefined list, every stored row goes into the buffer, with no apply
				// filter.
				if (isUpdateBuffer == true)
				{
					UserDefinedType cam = new UserDefinedType();
					cam.TypeCode = type;
					cam.Name = name;
					cam.TargetName = targetname;

					gUserDefinedLists_allow.Add(cam);
				}
			}
			dr.Close();

			if (gridUserDefined_allow.Rows.Count > 0)
			{
				gridUserDefined_allow.CurrentRow = gridUserDefined_allow.Rows[0];
			}

			EnableDisableControls_UserDefined_allow();
		}//void ReadDataToUserDefined_allow()


		/// <summary>
		/// Mirrors ReadDataToUserDefined_allow for the 'D' rows, filling the disallow grid and
		/// gUserDefinedLists_disallow.
		/// </summary>
		private void ReadDataToUserDefined_disallow(bool isUpdateBuffer)
		{
			if (refSQLite.IsConnectionDB(true) == false)
				return;

			c_Type_Company = clsLang.clsLang.msg_company;
			c_Type_Application = clsLang.clsLang.msg_application;
			c_Type_Folder = clsLang.clsLang.msg_explorer_folder;
			c_Type_Drive = clsLang.clsLang.msg_explorer_drive;
			c_Type_Pattern = clsLang.clsLang.msg_explorer_pattern;

			if (isUpdateBuffer == true)
			{
				gUserDefinedLists_disallow.Clear();
			}

			gridUserDefined_disallow.Rows.Clear();
			gridUserDefined_disallow.ClearSelection();

			EnableDisableControls_UserDefined_disallow();

			string type = "";
			string name = "";
			string targetname = "";

			string cmd_text = "";
			//--------------------------------------------------------

			cmd_text = "select seqno, kind, name, targetname ";
			cmd_text += " from tb_userdefined_process ";
			cmd_text += " where allowtype = 'D' ";
			cmd_text += " order by seqno";
			SQLiteCommand cmd = new SQLiteCommand(cmd_text, clsSQLite.clsSQLite.sql_conn);
			SQLiteDataReader dr = cmd.ExecuteReader();
			while (dr.Read())
			{
				type = dr["kind"].ToString();
				name = dr["name"].ToString();
				targetname = dr["targetname"].ToString();

				// The false argument has the same load-time role as in the allow list.
				AddDataToUserDefined_disallow(type, name, targetname, false);

				if (isUpdateBuffer == true)
				{
					UserDefinedType cam = new UserDefinedType();
					cam.TypeCode = type;
					cam.Name = name;
					cam.TargetName = targetname;

					gUserDefinedLists_disallow.Add(cam);
				}
			}
			dr.Close();

			if (gridUserDefined_disallow.Rows.Count > 0)
			{
				gridUserDefined_disallow.CurrentRow = gridUserDefined_disallow.Rows[0];
			}

			EnableDisableControls_UserDefined_disallow();
		}//void ReadDataToUserDefined_disallow()

		/// <summary>
		/// Reads tb_option into the autorun, idle-time and hotkey controls. With isUpdateBuffer
		/// set, it also applies them by installing or removing autorun and restarting the idle
		/// timer.
		/// </summary>
		private void ReadDataToOptionControl(bool isUpdateBuffer)
		{
			if (refSQLite.IsConnectionDB(true) == false)
				return;

			Int32 iAutoRun = 0;
			Int32 iUsingIdleTime = 0;
			Int32 iIdleTime = 0;
			Int32 iUsingHotKey = 0;
			Int32 iCtrl = 0;
			Int32 iAlt = 0;
			Int32 iShift = 0;
			// An enum's GetHashCode returns its underlying value, so this default is 83 - 65 = 18,
			// the distance from A to S. It is used as the combo index when tb_option has no row.
			Int32 iHotKeyIndex = Keys.S.GetHashCode() - Keys.A.GetHashCode();

			string cmd_text = "";
			cmd_text = "select autorun, usingidletime, idletime,   usinghotkey, ctrl, alt, shift, hotkey  ";
			cmd_text += " from tb_option ";
			SQLiteCommand cmd = new SQLiteCommand(cmd_text, clsSQLite.clsSQLite.sql_conn);
			SQLiteDataReader dr = cmd.ExecuteReader();
			while (dr.Read())
			{
				iAutoRun = (Int32)dr["autorun"];
				iUsingIdleTime = (Int32)dr["usingidletime"];
				iIdleTime = (Int32)dr["idletime"];
				iUsingHotKey = (Int32)dr["usinghotkey"];
				iCtrl = (Int32)dr["ctrl"];
				iAlt = (Int32)dr["alt"];
				iShift = (Int32)dr["shift"];
				iHotKeyIndex = (Int32)dr["hotkey"];
			}
			dr.Close();

			if (iAutoRun == 1)
			{
				chkAutoRun.Checked = true;
			}
			else
			{
				chkAutoRun.Checked = false;
			}
			if (isUpdateBuffer == true)
			{
				mainOption.bAutoRun = chkAutoRun.Checked;

				// Autorun is re-applied on every buffered load. The path is the startup folder
				// joined with the startup process name by a backslash.
				refCommon.AutoRunInstall(mainOption.bAutoRun, clsGlobal.clsGlobal.g_ProductName, Application.StartupPath + "\\" + clsGlobal.clsGlobal.g_StartupProcessName);
			}

			if (iUsingIdleTime == 1)
			{
				chkUsingIdleTime.Checked = true;
			}
			else
			{
				chkUsingIdleTime.Checked = false;
			}
			// A stored idle time of zero or less falls back to 10 minutes, so the numeric control
			// never shows a non-positive value.
			if (iIdleTime > 0)
			{
				intIdleTime.Value = iIdleTime;
			}
			else
			{
				intIdleTime.Value = 10;
			}
			if (isUpdateBuffer == true)
			{
				mainOption.bUsingIdleTime = chkUsingIdleTime.Checked;
				mainOption.iIdleTime = (int)intIdleTime.Value;

				// The timer is restarted only when the buffer changes, so a display-only reload
				// does not alter the running idle behavior.
				SetIdleTimer(mainOption.bUsingIdleTime, mainOption.iIdleTime);
			}
			// Enables the idle-time input according to the checkbox just set. That is why it runs
			// after chkUsingIdleTime is assigned.
			refCommon.EnableDisableControlOfCheckBoxPlusOneControl(chkUsingIdleTime, intIdleTime);

			if (iUsingHotKey == 1)
			{
				chkUsingHotKey.Checked = true;
			}
			else
			{
				chkUsingHotKey.Checked = false;
			}
			if (iCtrl == 1)
			{
				chkCtrl.Checked = true;
			}
			else
			{
				chkCtrl.Checked = false;
			}
			if (iAlt == 1)
			{
				chkAlt.Checked = true;
			}
			else
			{
				chkAlt.Checked = false;
			}
			if (iShift == 1)
			{
				chkShift.Checked = true;
			}
			else
			{
				chkShift.Checked = false;
			}
			// The stored hotkey is applied as a raw combo index, so it must fall inside
			// cboHotKey's item range.
			cboHotKey.SelectedIndex = iHotKeyIndex;
			// Runs after all hotkey controls are set, so their enabled state matches the loaded
			// usinghotkey flag.
			refCommon.EnableDisableControlOfHotKey(chkUsingHotKey, chkCtrl, chkAlt, chkShift, cboHotKey);
			if (isUpdateBuffer == true)
			{
				mainOption.bHotKey = chkUsingHotKey.Checked;
				mainOption.bHotKey_Ctrl = chkCtrl.Checked;
				mainOption.bHotKey_Alt = chkAlt.Checked;
				mainOption.bHotKey_Shift = chkShift.Checked;
				mainOption.HotKey_Index = cboHotKey.SelectedIndex;
			}
		}//void ReadDataToOptionControl()


		/// <summary>
		/// Lists tb_history entries whose transdate falls within the chosen day range, oldest
		/// first. With chkBlockLogOnly checked, it lists only type 'D' entries.
		/// </summary>
		private void ReadDataToViewLog()
		{
			if (refSQLite.IsConnectionDB(true) == false)
				return;

			gridViewLog.Rows.Clear();
			gridViewLog.ClearSelection();

			// The dates are built as zero-padded year-month-day text. The start gets 00:00:00 and
			// the end gets 23:59:59, so both whole days are included, and choosing the same day
			// for both shows that full day.
			string szFrom = dateFrom.Value.Year.ToString("D4") + "-" + dateFrom.Value.Month.ToString("D2") + "-" + dateFrom.Value.Day.ToString("D2") + " 00:00:00";
			string szTo = dateTo.Value.Year.ToString("D4") + "-" + dateTo.Value.Month.ToString("D2") + "-" + dateTo.Value.Day.ToString("D2") + " 23:59:59";

			// BeginUpdate and EndUpdate wrap the row adds so the grid repaints once after the loop
			// rather than after every row.
			gridViewLog.BeginUpdate();
			string strType = "";
			string cmd_text = "select rowid, type, transdate, process, processpath";
			cmd_text += " from tb_history ";
			cmd_text += " where transdate >= DateTime(@from) ";
			cmd_text += "   and transdate <= DateTime(@to) ";
			if (chkBlockLogOnly.Checked == true)
			{
				cmd_text += "  and type = 'D'";
			}
			cmd_text += " order by transdate";
			SQLiteCommand cmd = new SQLiteCommand(cmd_text, clsSQLite.clsSQLite.sql_conn);
			// The day bounds go in as parameters, and the query turns them into DateTime values
			// for comparison with transdate.
			cmd.Parameters.AddWithValue("@from", szFrom);
			cmd.Parameters.AddWithValue("@to", szTo);
			SQLiteDataReader dr = cmd.ExecuteReader();
			while (dr.Read())
			{
				strType = "";
				// Type 'A' shows the allow text. Every other type code shows the block text.
				if ((string)dr["type"] == "A")
				{
					strType = clsLang.clsLang.msg_alert_allow;
				}
				else
				{
					strType = clsLang.clsLang.msg_alert_block;
				}

				// The raw type code is kept in its own column next to the translated text, along
				// with rowid, so each row can be traced back to its history record.
				gridViewLog.Rows.Add(dr["rowid"], dr["type"], strType, dr["transdate"], dr["process"], dr["processpath"]);
			}
			dr.Close();
			gridViewLog.EndUpdate();

			if (gridViewLog.Rows.Count > 0)
			{
				gridViewLog.CurrentRow = gridViewLog.Rows[0];
			}
		}//void ReadDataToViewLog()

		//---------------------------------------------------------------------
		// Function - notify icon
		//---------------------------------------------------------------------

		private void tmrIdleTime_Tick(object sender, EventArgs e)
		{
			// Idle time is kept in minutes and converted to seconds here. For example, 10 minutes
			// gives 600 seconds.
			long iRestTime = mainOption.iIdleTime * 60; //seconds

			// Skip if idle time is disabled
			if (chkUsingIdleTime.Checked == false)
			{
				return;
			}
			// Skip if block main is hidden
			if (this.Visible == false)
			{
				return;
			}

			LASTINPUTINFO plii = new LASTINPUTINFO();
			// cbSize must hold the struct size before GetLastInputInfo is called, so the call can
			// recognize the structure.
			plii.cbSize = (uint)Marshal.SizeOf(plii);
			GetLastInputInfo(ref plii);                      // get_LastInput_Info & Put input-time into plii.

			// TickCount and dwTime are both milliseconds since boot. Their difference divided by
			// 1000 is idle seconds. With a 600-second limit, 601 idle seconds triggers
			// RestoreWindow(false).
			if ((Environment.TickCount - (long)plii.dwTime) / 1000 > iRestTime)
				RestoreWindow(false);
		}//private void tmrIdleTime_Tick(object sender, EventArgs e)

		private void MyNotify_MouseDown(object sender, MouseEventArgs e)
		{
			// While bIsMenuWaiting is set, the tray menu cannot open the console or exit.
			if (bIsMenuWaiting == true)
			{
				mnuViewConsole.Enabled = false;
				mnuExit.Enabled = false;
			}
			else
			{
				mnuViewConsole.Enabled = true;
				mnuExit.Enabled = true;
			}

			// View Console is offered only when the window is minimized. Otherwise it is hidden
			// before the menu appears.
			if (this.WindowState == FormWindowState.Minimized)
			{
				mnuViewConsole.Visible = true;
				return;
			}
			mnuViewConsole.Visible = false;
		}//private void MyNotify_MouseDown(object sender, MouseEventArgs e)

		// ----------------------------------
		// Code by User
		// ----------------------------------

		private void FinalizeStep()
		{
			// Shutdown regulator
			if (refRegProtect.RegProt_TerminateDriver() == false)
			{
				// A failed driver shutdown is only logged, and the pipe is still closed
				// afterwards.
				refLog.WriteLogFile("Fail to RegProt_TerminateDriver", clsLog.main.LogType.Error);
			}

			// Shutdown pipe
			clsPIPE.Main clspipe = new clsPIPE.Main();
			// Closes the main app's named pipe server using the shared global pipe name.
			clspipe.CloseLocalPipeServer(clsGlobal.clsGlobal.g_PipeNameOfMainApp);

			// ------------------
			// Commit last step
			// ------------------
			SetGridWidth();
		}

		// ----------------------------------
		// Form Event procedure
		// ----------------------------------

		private void frmBlockWebCamMain_Load(object sender, EventArgs e)
		{
			// start pipe server for gridview drag and drop
			refPipeServer.PipeServerStart();

			// Both user-defined grids are registered by window handle. The single ElevatedDragDrop
			// handler below uses that handle to route each drop to the right grid.
			ElevatedDrop.ElevatedDragDropManager.Instance.EnableDragDrop(gridUserDefined_allow.Handle);
			ElevatedDrop.ElevatedDragDropManager.Instance.EnableDragDrop(gridUserDefined_disallow.Handle);

			ElevatedDrop.ElevatedDragDropManager.Instance.ElevatedDragDrop += new EventHandler<ElevatedDrop.ElevatedDragDropArgs>(frmBlockWebCamMain_ElevatedDragDrop);

			// The drop hint label shows only while its grid is empty.
			if (gridUserDefined_allow.Rows.Count > 0)
			{
				lblDropUserAllow.Visible = false;
			}
			else
			{
				lblDropUserAllow.Visible = true;
			}

			if (gridUserDefined_disallow.Rows.Count > 0)
			{
				lblDropUserDisallow.Visible = false;
			}
			else
			{
				lblDropUserDisallow.Visible = true;
			}

			// The form's handle is passed to clsRegProtect here, after the handle exists.
			clsRegProtect.clsRegProtect.GetMainAppHWND(this.Handle);

			GetGridWidth();
			// bFormLoaded is set last, after the drag-drop hookup and grid widths are in place.
			bFormLoaded = true;
		}

		/// <summary>
		/// Sends a drop to the matching grid's handler by comparing the target window handle. Drops
		/// on any other handle are ignored.
		/// </summary>
		private void frmBlockWebCamMain_ElevatedDragDrop(object sender, ElevatedDrop.ElevatedDragDropArgs e)
		{
			if (e.HWnd == this.gridUserDefined_allow.Handle)
			{
				this.gridUserDefined_allow_ElevatedDragDrop(e);
			}
			else if (e.HWnd == this.gridUserDefined_disallow.Handle)
			{
				this.gridUserDefined_disallow_ElevatedDragDrop(e);
			}
		}

		private void mainPage_SelectedPageChanging(object sender, RadPageViewCancelEventArgs e)
		{
			// The incoming tab item gets a solid green fill, and the outgoing one has its local
			// overrides removed so it returns to its theme style.
			e.Page.Item.BackColor = clsGlobal.clsGlobal.g_PageView_BackColor_Green;
			e.Page.Item.DrawFill = true;
			e.Page.Item.GradientStyle = Telerik.WinControls.GradientStyles.Solid;

			mainPage.SelectedPage.Item.ResetValue(LightVisualElement.BackColorProperty, Telerik.WinControls.ValueResetFlags.Local);
			mainPage.SelectedPage.Item.ResetValue(LightVisualElement.DrawFillProperty, Telerik.WinControls.ValueResetFlags.Local);
			mainPage.SelectedPage.Item.ResetValue(LightVisualElement.GradientStyleProperty, Telerik.WinControls.ValueResetFlags.Local);

			// Edit Policy
			if (e.Page == mainPage_EditPolicy)
			{
				// Both lists are reloaded with buffer update before DisplayDataToCurrentPolicy
				// runs, so the edit panel starts from the stored policy. bIsChangedPolicy is then
				// cleared.
				ReadDataToUserDefined_allow(true);
				ReadDataToUserDefined_disallow(true);
				DisplayDataToCurrentPolicy();
				bIsChangedPolicy = false;

				cmdPrev.Enabled = true;
				cmdNext.Enabled = true;
				cmdCancel.Enabled = true;
				cmdToHome01.Enabled = true;
				// The edit panel always opens at its first step.
				curPanelIndex = 0;
				ShowPanel(curPanelIndex);
				// ----- select current page item ----------

				mainPage_CurrentPolicy.Item.BackColor = clsGlobal.clsGlobal.g_PageView_BackColor_Green;
				mainPage_CurrentPolicy.Item.DrawFill = true;
				mainPage_CurrentPolicy.Item.GradientStyle = Telerik.WinControls.GradientStyles.Solid;

				mainPage_EditPolicy.Item.ResetValue(LightVisualElement.BackColorProperty, Telerik.WinControls.ValueResetFlags.Local);
				mainPage_EditPolicy.Item.ResetValue(LightVisualElement.DrawFillProperty, Telerik.WinControls.ValueResetFlags.Local);
				mainPage_EditPolicy.Item.ResetValue(LightVisualElement.GradientStyleProperty, Telerik.WinControls.ValueResetFlags.Local);
				//---------------------------------------------------------

				e.Cancel = true;

				mainPage.SelectedPage = mainPage_CurrentPolicy;
				panMain.Visible = false;
				panEdit.Visible = true;
				// The close button follows panMain's visibility, so it is disabled while the edit
				// panel is shown.
				EnableCloseButton(panMain.Visible);
			}
			if (e.Page == mainPage_ChangePassword)
			{
				// The password fields are emptied and both buttons disabled each time the tab is
				// entered, so nothing typed earlier is kept.
				txtUpdateEMail.Text = clsGlobal.clsGlobal.g_EMail;
				cmdUpdateEMail.Enabled = false;

				txtCurPassword.Text = "";
				txtPassword.Text = "";
				txtPasswordConfirm.Text = "";
				chkSavePassword.Checked = clsGlobal.clsGlobal.g_IsSavePasswordToServer;
				cmdChangePassword.Enabled = false;
			}
		}//private void mainPage_SelectedPageChanging(object sender, Telerik.WinControls.UI.RadPageViewCancelEventArgs e)

		private void mainPage_SelectedPageChanged(object sender, EventArgs e)
		{
			// turn off all items
			mainPage_Intro.Image = Resources.pv_intro;
			// Every tab image is first reset to its plain version. Only the selected tab then gets
			// its _select image, so at most one tab looks selected.
			mainPage_CurrentPolicy.Image = Resources.pv_current_policy_green;
			mainPage_EditPolicy.Image = Resources.pv_edit_policy_green;
			mainPage_ViewLog.Image = Resources.pv_log_green;
			mainPage_ChangePassword.Image = Resources.pv_change_password;
			mainPage_Option.Image = Resources.pv_option;
			mainPage_Purchase.Image = Resources.pv_purchase;
			mainPage_Exit.Image = Resources.pv_exit;

			if (mainPage.SelectedPage == mainPage_Intro)
			{
				mainPage_Intro.Image = Resources.pv_intro_select;
			}
			else if (mainPage.SelectedPage == mainPage_CurrentPolicy)
			{
				mainPage_CurrentPolicy.Image = Resources.pv_current_policy_green_select;
			}
			else if (mainPage.SelectedPage == mainPage_EditPolicy)
			{
				mainPage_EditPolicy.Image = Resources.pv_edit_policy_green_select;
			}
			else if (mainPage.SelectedPage == mainPage_ViewLog)
			{
				mainPage_ViewLog.Image = Resources.pv_log_green_select;
			}
			else if (mainPage.SelectedPage == mainPage_ChangePassword)
			{
				mainPage_ChangePassword.Image = Resources.pv_change_password_select;
			}
			else if (mainPage.SelectedPage == mainPage_Option)
			{
				mainPage_Option.Image = Resources.pv_option_select;
			}
			else if (mainPage.SelectedPage == mainPage_Purchase)
			{
				mainPage_Purchase.Image = Resources.pv_purchase_select;
			}
			else if (mainPage.SelectedPage == mainPage_Exit)
			{
				mainPage_Exit.Image = Resources.pv_exit_select;
			}

			// Page - License
			if (mainPage.SelectedPage == mainPage_Purchase)
			{
				// The license labels are hidden while the license is read, so stale values are not
				// shown.
				lblProductType.Visible = false;
				lblExpireDate.Visible = false;

				WaitForms.WaitForm wait = new WaitForms.WaitForm();
				wait.Show(this, null);

				clsRegister.clsRegister clslicense = new clsRegister.clsRegister();
				// GetLicense runs on the UI thread while the wait form is shown, and the wait form
				// is disposed right after.
				clslicense.GetLicense();
				wait.Dispose();

				if (clsGlobal.clsGlobal.g_IsGenuine == true)
				{
					lblProductType.Text = clsLang.clsLang.msg_product_type_genuine;
				}
				else
				{
					lblProductType.Text = clsLang.clsLang.msg_product_type_evaluation;
				}

				// An unlimited license disables purchase and license entry. Otherwise the stored
				// Unix timestamp is shown as a short date.
				if (clsGlobal.clsGlobal.g_IsUnlimitedLicense == true)
				{
					lblExpireDate.Text = clsLang.clsLang.msg_unlimited_license;
					cmdPurchase.Enabled = false;
					cmdLicense.Enabled = false;
				}
				else
				{
					DateTime dt = refCommon.UnixTimeStampToDateTime(clsGlobal.clsGlobal.g_UnixExpireDate);
					lblExpireDate.Text = dt.ToShortDateString();
				}

				lblProductType.Visible = true;
				lblExpireDate.Visible = true;
			}
		}//private void mainPage_SelectedPageChanged(object sender, EventArgs e)

		/// <summary>
		/// Adds a dropped or chosen path to the allow or disallow list. Paths with no file
		/// signature name are added directly by path. Signed files open frmSelectExe, which chooses
		/// between adding by path and adding by signature name. It returns false only when that
		/// dialog gives neither OK nor Yes.
		/// </summary>
		private bool DecideUserDefined(clsComFile.main.FileFolderType dwFileFolderType, clsCommon.main.ActionType dwActionType, string szFile, string szTargetFile)
		{
			string szFileOrAppName = "";
			Int32 iFileOrAppTime = 0;

			// GetFileSignature fills szFileOrAppName. An empty result sends the item down the
			// path-based branch.
			refCommon.GetFileSignature(szFile, ref szFileOrAppName, ref iFileOrAppTime);
			if (szFileOrAppName.Length <= 0)
			{
				string szFileOrAppType;
				// Folder
				if (dwFileFolderType == clsComFile.main.FileFolderType.Folder)
				{
					// Folders get "\*" appended to both names, so a folder path X\Y is stored as
					// X\Y\*. Drives get only "*", and patterns keep the text as given.
					szFile += "\\*";
					szTargetFile += "\\*";
					szFileOrAppType = "F";
				}
				else if (dwFileFolderType == clsComFile.main.FileFolderType.Drive)
				{
					szFile += "*";
					szTargetFile += "*";
					szFileOrAppType = "D";
				}
				else if (dwFileFolderType == clsComFile.main.FileFolderType.Pattern)
				{
					szFileOrAppType = "P";
				}
				else
				{
					// Any other item type is stored with code "A" under its plain path.
					szFileOrAppType = "A";
				}

				if (dwActionType == clsCommon.main.ActionType.allow)
				{
					// The true argument here lets the add methods report a duplicate, unlike the
					// silent database load.
					AddDataToUserDefined_allow(szFileOrAppType, szFile, szTargetFile, true);
				}
				else
				{
					AddDataToUserDefined_disallow(szFileOrAppType, szFile, szTargetFile, true);
				}
				return true;
			}

			bool isAlreadyShadowForm = false;
			// An overlay already shown by a caller, such as cmdAddItems_Click, is reused. Only an
			// overlay created in this method is closed here, so the caller's overlay survives
			// until its own dialog ends.
			if (ShadowTransForm != null)
			{
				isAlreadyShadowForm = true;
			}

			if (isAlreadyShadowForm == false)
			{
				// Add shadow
				ShadowTransForm = new Form();
				ShadowTransForm.StartPosition = FormStartPosition.Manual;
				ShadowTransForm.Location = Location;
				ShadowTransForm.Size = Size;
				ShadowTransForm.ShowInTaskbar = false;
				ShadowTransForm.FormBorderStyle = FormBorderStyle.None;
				ShadowTransForm.BackColor = Color.Black;
				ShadowTransForm.Opacity = 0.6;
				ShadowTransForm.Show();
			}

			// The selection dialog gets the action type, the path and the signature name, and its
			// DialogResult picks the entry kind below.
			frmSelectExe frmSelect_exe = new frmSelectExe(this, dwActionType, szFile, szFileOrAppName);
			DialogResult ans = frmSelect_exe.ShowDialog();

			if (isAlreadyShadowForm == false)
			{
				if (ShadowTransForm != null)
				{
					ShadowTransForm.Close();
					ShadowTransForm = null;
				}
			}

			if (ans == DialogResult.OK)
			{
				if (dwActionType == clsCommon.main.ActionType.allow)
				{
					// OK stores the file itself as type "A" by path.
					AddDataToUserDefined_allow("A", szFile, szTargetFile, true);
				}
				else
				{
					AddDataToUserDefined_disallow("A", szFile, szTargetFile, true);
				}
				return true;
			}
			else if (ans == DialogResult.Yes)
			{
				if (dwActionType == clsCommon.main.ActionType.allow)
				{
					// Yes stores type "C" using the signature name for both name and target, so
					// the entry matches by signature rather than by path.
					AddDataToUserDefined_allow("C", szFileOrAppName, szFileOrAppName, true);
				}
				else
				{
					AddDataToUserDefined_disallow("C", szFileOrAppName, szFileOrAppName, true);
				}
				return true;
			}
			else
			{
				return false;
			}
		}//private bool DecideUserDefined(....)

		private void cmdAddItems_Click(object sender, EventArgs e)
		{
			// A borderless black form at 60% opacity, with the main form's size and location, dims
			// the window while the modal dialog is open.
			ShadowTransForm = new Form();
			ShadowTransForm.StartPosition = FormStartPosition.Manual;
			ShadowTransForm.Location = Location;
			ShadowTransForm.Size = Size;
			ShadowTransForm.ShowInTaskbar = false;
			ShadowTransForm.FormBorderStyle = FormBorderStyle.None;
			ShadowTransForm.BackColor = Color.Black;
			ShadowTransForm.Opacity = 0.6;
			ShadowTransForm.Show();

			frmAddAllowedCam = new frmFolderOrUser(this, clsCommon.main.ActionType.allow);
			// GetData is subscribed on the new frmFolderOrUser instance. That instance is stored
			// in frmAddAllowedCam, which is also used by the disallow button.
			frmAddAllowedCam.GetData += frmAddAllowedCam_GetData;
			frmAddAllowedCam.ShowDialog();

			// The overlay is closed only if it is still set. A nested DecideUserDefined call
			// leaves it in place because it was already present.
			if (ShadowTransForm != null)
			{
				ShadowTransForm.Close();
				ShadowTransForm = null;
			}
		}//private void cmdAddItems_Click(object sender, EventArgs e)

		/// <summary>
		/// Same as cmdAddItems_Click except the dialog is opened for the disallow list.
		/// </summary>
		private void cmdAddItems_DA_Click(object sender, EventArgs e)
		{
			ShadowTransForm = new Form();
			ShadowTransForm.StartPosition = FormStartPosition.Manual;
			ShadowTransForm.Location = Location;
			ShadowTransForm.Size = Size;
			ShadowTransForm.ShowInTaskbar = false;
			ShadowTransForm.FormBorderStyle = FormBorderStyle.None;
			ShadowTransForm.BackColor = Color.Black;
			ShadowTransForm.Opacity = 0.6;
			ShadowTransForm.Show();

			// The same frmAddAllowedCam field and GetData handler serve the disallow dialog, with
			// the action type passed in telling the two apart.
			frmAddAllowedCam = new frmFolderOrUser(this, clsCommon.main.ActionType.disallow);
			frmAddAllowedCam.GetData += frmAddAllowedCam_GetData;
			frmAddAllowedCam.ShowDialog();

			if (ShadowTransForm != null)
			{
				ShadowTransForm.Close();
				ShadowTransForm = null;
			}
		}//private void cmdAddItems_DA_Click(object sender, EventArgs e)
	}//public partial class frmBlockWebCamMain : Telerik.WinControls.UI.RadForm
}//namespace FolderProtect
