/*
 * Drives the main window end to end through reflection: private handlers are invoked directly,
 * private controls are read by field name, and a timer answers message boxes and save dialogs
 * while a handler runs. The constructor redirects every global the window uses to values unique to
 * this test: folders, password, product and pipe names, and the driver state file. It then seeds
 * the database and shows the window once its splash is up. Dispose closes the window without
 * prompting and restores each global. Assertions read the grids and lists on screen, the database
 * through Table, and the driver's state file.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Microsoft.Win32;
using Telerik.WinControls.UI;
using Xunit;
using G = clsGlobal.clsGlobal;
using Lang = clsLang.clsLang;
using Kind = clsComFile.main.FileFolderType;
using Act = clsCommon.main.ActionType;
using Timer = System.Windows.Forms.Timer;

namespace FolderProtect.Tests
{
    // The main window as Program.Main opens it once the registration check has passed: its own
    // program-data folder and database (with one allowed and one blocked entry, the last
    // predefined entry not applied), the driver stand-in writing to a file of its own.
    public class MainWindowTests : IDisposable
    {
        /// <summary>
        /// The per-user auto-run key. The test's value there is named after the unique product name
        /// and is deleted in Dispose.
        /// </summary>
        private const string RunKey = @"Software\Microsoft\Windows\CurrentVersion\Run";
        /// <summary>
        /// Makes folder, product and pipe names unique, so leftovers from another run cannot
        /// collide with this one.
        /// </summary>
        private readonly string id = Guid.NewGuid().ToString("N");
        private readonly string root, state;
        /// <summary>
        /// Captured in initializers before the constructor overwrites them; Dispose restores them
        /// by index, so the order here must match saved[0] to saved[6].
        /// </summary>
        private readonly string[] saved = { G.g_ProgramDataProdFolder, G.g_LogFolder, G.g_Password, G.g_ProductName, G.g_PipeNameOfMainApp, G.g_EMail, Environment.GetEnvironmentVariable("FINTDRV_STATE") };
        private readonly bool master = G.g_IsMaster, toServer = G.g_IsSavePasswordToServer;
        private readonly SQLiteConnection savedConn = clsSQLite.clsSQLite.sql_conn;
        private readonly clsSQLite.clsSQLite db;
        private readonly frmBlockWebCamMain form;

        public MainWindowTests()
        {
            // A folder of its own beside the tests.
            root = Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MainWindowTests-" + id)).FullName;
            // Kept inside the test folder, so deleting the folder in Dispose also removes the
            // state file.
            state = Path.Combine(root, "driver.txt");
            G.g_ProgramDataProdFolder = Directory.CreateDirectory(Path.Combine(root, "prod")).FullName;
            G.g_LogFolder = Path.Combine(root, "Log");
            G.g_IsMaster = true;
            G.g_Password = "old-pass";
            G.g_IsSavePasswordToServer = false;
            G.g_EMail = "me@example.com";
            G.g_ProductName = "FolderProtectTest-" + id;       // the name of its auto-run entry
            // A unique pipe name keeps the pipe tests from reaching another test's window.
            G.g_PipeNameOfMainApp = "FolderProtectTest-main-" + id;
            Environment.SetEnvironmentVariable("FINTDRV_STATE", state);
            // Loads Lang's static texts, which both the window and the expected values in the
            // assertions read.
            new Lang().GetLanguage();
            // Open leaves the static connection on this test's database, which the window and
            // Query then share.
            db = DatabaseTests.Open();
            // Seeds one allowed program (kind A) and one denied pattern (kind P), and unapplies
            // predefined entry 10, which the wizard test turns back on.
            DatabaseTests.Query(@"insert into tb_userdefined_process (seqno, allowtype, kind, name, targetname) values
                (1, 'A', 'A', 'C:\Tools\cam.exe', 'C:\Tools\cam.exe'), (1, 'D', 'P', '*\spy*', '*\spy*');
                update tb_predefined_process set apply = 0 where seqno = 10");

            // Cleared so the wait below sees this window's splash rather than one left from an
            // earlier test.
            G.SplashForm = null;
            form = new frmBlockWebCamMain();
            // Its splash is up before the window is shown, as the slow start of the program lets it be.
            SpinWait.SpinUntil(() => G.SplashForm != null && G.SplashForm.Visible, 10000);
            form.Show();
            Pump(() => G.SplashForm.IsDisposed);        // closed when the window is shown
            // No vendor server here: the update check and the registration retry are left out.
            F<Timer>("tmrVersionUp").Enabled = F<Timer>("tmrCheckRegisterUntilSuccess").Enabled = false;
        }

        public void Dispose()
        {
            // A test may already have closed the window, for example over the pipe, so only a live
            // one is closed here.
            if (!form.IsDisposed)
            {
                Field(form, "bCloseByUninstall", true);     // closes without asking
                form.Close();
                form.Dispose();
            }
            // Switched back only when a test changed the language, since SetLanguage also stores
            // the choice in the program-data folder.
            if (Lang.g_LanguageCode != "en")
                new Lang().SetLanguage("English", "en");
            db.SQL_Close();
            clsSQLite.clsSQLite.sql_conn = savedConn;
            // OpenSubKey gives null if the key is missing, hence ?.; false makes a missing value
            // no error.
            using (RegistryKey run = Registry.CurrentUser.OpenSubKey(RunKey, true))
                run?.DeleteValue(G.g_ProductName, false);
            G.g_ProgramDataProdFolder = saved[0]; G.g_LogFolder = saved[1]; G.g_Password = saved[2]; G.g_ProductName = saved[3];
            G.g_PipeNameOfMainApp = saved[4]; G.g_EMail = saved[5];
            Environment.SetEnvironmentVariable("FINTDRV_STATE", saved[6]);
            G.g_IsMaster = master;
            G.g_IsSavePasswordToServer = toServer;
            // Done last, after the window and connection are gone, since either could still hold
            // files in the folder.
            Directory.Delete(root, true);
        }

        // ---- helpers ----

        private static void Pump(Func<bool> done, int ms = 10000)
        {
            // Polls done every 10 ms while pumping window messages, so posted work and close
            // events can run. On timeout it returns silently, and the caller's next assertion
            // fails.
            for (DateTime end = DateTime.Now.AddMilliseconds(ms); !done() && DateTime.Now < end; Thread.Sleep(10))
                Application.DoEvents();
        }

        /// <summary>A private member of o's type or of a base type.</summary>
        private static T Member<T>(object o, Func<Type, T> find) where T : MemberInfo
        {
            // Walks up the base types because DeclaredOnly only finds members declared on the
            // exact type searched.
            for (Type type = o.GetType(); type != null; type = type.BaseType)
                if (find(type) is T member)
                    return member;
            // Null when no type in the chain has the member: Field then returns null, while Call
            // needs the member to exist.
            return null;
        }

        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly;

        /// <summary>A private field of o (set to value when one is given).</summary>
        private static object Field(object o, string name, object value = null)
        {
            FieldInfo field = Member(o, t => t.GetField(name, Private));
            // A null value means a read, so this helper can never set a field to null.
            if (value != null)
                field.SetValue(o, value);
            return field?.GetValue(o);
        }

        private T F<T>(string name) => (T)Field(form, name);

        /// <summary>Calls a private method of o; a handler (one name) gets (null, EventArgs.Empty).</summary>
        private static object Call(object o, string name, params object[] args)
        {
            try
            {
                // With no arguments the method is treated as an event handler; otherwise args are
                // passed as given, so a method with no parameters cannot be called this way.
                return Member(o, t => t.GetMethod(name, Private)).Invoke(o, args.Length == 0 ? new object[] { null, EventArgs.Empty } : args);
            }
            catch (TargetInvocationException e)
            {
                // Rethrows the handler's own exception so the test fails with its real type rather
                // than the reflection wrapper.
                throw e.InnerException;
            }
        }

        private void Call(string name, params object[] args) => Call(form, name, args);

        /// <summary>
        /// Runs action, answering each message box it shows with the button of result and a save
        /// dialog with the file saveAs (else cancelling it); returns the texts of the message boxes.
        /// </summary>
        private static List<string> Answer(DialogResult result, Action action, string saveAs = null)
        {
            var shown = new List<string>();
            // Forms already answered, so a box still closing on a later tick is not answered
            // twice.
            var done = new HashSet<Form>();
            // A WinForms timer ticks on the thread that created it, and it is disposed as soon as
            // action returns.
            using (var timer = new Timer { Interval = 50 })
            {
                // Each answer is posted, so a box opened by that answer finds the timer free.
                timer.Tick += (s, e) =>
                {
                    // Copied with ToArray because answering opens and closes forms, which would
                    // change OpenForms during the loop.
                    foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f.Visible && !done.Contains(f)).ToArray())
                    try
                    {
                        if (open is frmMessageBox box)
                        {
                            done.Add(box);
                            shown.Add(((System.Windows.Forms.Control)Field(box, "lblMessage")).Text);
                            // Takes the button whose DialogResult matches; if there is none, the
                            // posted action just closes the box.
                            Button button = ((Button[])Field(box, "buttons")).FirstOrDefault(b => b.DialogResult == result);
                            box.BeginInvoke(new Action(() => { if (button != null) button.PerformClick(); else box.Close(); }));
                        }
                        else if (Field(open, "owner") is FileDialog dialog)
                        {
                            // A common file dialog is recognised by its private owner field; the
                            // name is typed into its combo box and Save is pressed, or Cancel when
                            // saveAs is null.
                            done.Add(open);
                            ((ComboBox)Field(dialog, "fileNameComboBox")).Text = saveAs ?? "";
                            open.BeginInvoke(new Action(() => Call(dialog, saveAs != null ? "OnClickOpenSaveButton" : "OnClickCancelButton")));
                        }
                    }
                    catch (Exception x)     // thrown out of a tick, it would stop the timer
                    {
                        // The error text joins the returned list so the assertion on it fails
                        // visibly, and closing the form lets action return.
                        shown.Add(x.Message);
                        open.Close();
                    }
                };
                timer.Start();
                // Runs on this thread; each box it shows is modal, and the timer answers it from
                // inside that modal message loop.
                action();
            }
            return shown;
        }

        private static string[] Table(string sql)
        {
            var rows = new List<string>();
            // Each row is joined with "|" in column order; Convert.ToString turns a NULL cell into
            // an empty string.
            using (SQLiteDataReader reader = new SQLiteCommand(sql, clsSQLite.clsSQLite.sql_conn).ExecuteReader())
                while (reader.Read())
                    rows.Add(string.Join("|", Enumerable.Range(0, reader.FieldCount).Select(i => Convert.ToString(reader[i]))));
            return rows.ToArray();
        }

        /// <summary>
        /// Joins the chosen cell indexes of each grid row with "|", in the order of the Rows
        /// collection.
        /// </summary>
        private string[] Rows(string grid, params int[] cells) =>
            F<RadGridView>(grid).Rows.Select(r => string.Join("|", cells.Select(c => Convert.ToString(r.Cells[c].Value)))).ToArray();

        // The current-policy list: group|type|name.
        private string[] Policy() =>
            ((ListView)F<RadListView>("lstBlockControl")).Items.Cast<ListViewItem>().Select(i => i.Group.Header + "|" + i.SubItems[0].Text + "|" + i.SubItems[1].Text).ToArray();

        /// <summary>
        /// Writes a small file under the test folder and returns its full path.
        /// </summary>
        private string Touch(string name)
        {
            string path = Path.Combine(root, name);
            File.WriteAllText(path, "MZ");
            return path;
        }

        /// <summary>
        /// Three history lines: allowed a day ago, blocked now, and blocked five months ago. The
        /// last falls outside the range the first search covers, as the log tests show.
        /// </summary>
        private void AddHistory() => DatabaseTests.Query(@"insert into tb_history (type, process, processpath, transdate) values
            ('A', 'cam.exe', 'C:\Apps\cam.exe', datetime('now', 'localtime', '-1 day')), ('D', 'spy.exe', 'C:\Bad\spy.exe', datetime('now', 'localtime')),
            ('D', 'old.exe', 'C:\Old\old.exe', datetime('now', 'localtime', '-5 months'))");

        /// <summary>
        /// Selecting this page is what starts policy editing; the wizard and cancel tests depend on
        /// it.
        /// </summary>
        private void EditPolicy() => F<RadPageView>("mainPage").SelectedPage = F<RadPageViewPage>("mainPage_EditPolicy");

        // ---- tests ----

        [Fact]
        public void CurrentPolicyListsTheSwitchesAndTheAppliedEntriesByGroup()
        {
            // Expected order: user allow entries, then user deny entries, then the nine applied
            // predefined entries. Entry 10, unapplied in the constructor, is absent.
            Assert.Equal(new[] { $"{Lang.msg_item_custom_allow}|{Lang.msg_application}|C:\\Tools\\cam.exe", $"{Lang.msg_item_custom_disallow}|{Lang.msg_explorer_pattern}|*\\spy*" }
                .Concat(Enumerable.Repeat($"{Lang.msg_item_predefined}|{Lang.msg_application}|{Lang.msg_webcam_allow_browser}", 7))
                .Concat(Enumerable.Repeat($"{Lang.msg_item_predefined}|{Lang.msg_application}|{Lang.msg_predefined_allow_windows}", 2)), Policy());
            // The current-state controls show the schema's stored options: webcam and microphone
            // on, deny popup on, kill process off.
            Assert.True(F<RadToggleSwitch>("chkBlockWebCam_Current").Value);
            Assert.Equal(Lang.msg_activated, F<RadLabel>("lblBlockMicrophone_Status_Current").Text);
            Assert.True(F<RadCheckBox>("chkDenyPopup_Current").Checked);
            Assert.False(F<RadCheckBox>("chkKillProcess_Current").Checked);
        }

        [Fact]
        public void AddingEntriesTakesProgramsFoldersAndPatternsOnce()
        {
            string exe = Touch("cam2.exe"), txt = Touch("notes.txt"), folder = Directory.CreateDirectory(Path.Combine(root, "Shared")).FullName;
            // Each call feeds the add callback directly; an empty list of shown boxes means the
            // entry was accepted.
            Assert.Empty(Answer(DialogResult.OK, () => Call("frmAddAllowedCam_GetData", Kind.File, Act.allow, exe)));
            Assert.Empty(Answer(DialogResult.OK, () => Call("frmAddAllowedCam_GetData", Kind.Folder, Act.allow, folder)));

            // A pattern through the dialog, joined as cmdAddItems_Click joins it: one character is too short.
            var dialog = new frmFolderOrUser(form, Act.allow);
            // Binds the dialog's GetData event to the window's private handler, so pressing OK
            // goes the same way as the direct calls above.
            dialog.GetData += (frmFolderOrUser.GetDataHandler)Delegate.CreateDelegate(typeof(frmFolderOrUser.GetDataHandler), form, "frmAddAllowedCam_GetData");
            ((RadRadioButton)Field(dialog, "optFile")).IsChecked = false;
            ((RadRadioButton)Field(dialog, "optUserDefine")).IsChecked = true;
            ((RadTextBox)Field(dialog, "txtUserDefined")).Text = "*";
            Assert.Equal(new[] { Lang.msg_select_input_pattern }, Answer(DialogResult.OK, () => Call(dialog, "cmdOK_Click")));
            ((RadTextBox)Field(dialog, "txtUserDefined")).Text = "*\\zoom*";
            Assert.Empty(Answer(DialogResult.OK, () => Call(dialog, "cmdOK_Click")));

            // A second add of the same program is refused with its path in the message, and a
            // non-program file is refused whether added or dropped.
            Assert.Equal(new[] { string.Format(Lang.msg_already_register_data, exe) }, Answer(DialogResult.OK, () => Call("frmAddAllowedCam_GetData", Kind.File, Act.allow, exe)));
            Assert.Equal(new[] { Lang.msg_ransom_select_executable }, Answer(DialogResult.OK, () => Call("frmAddAllowedCam_GetData", Kind.File, Act.allow, txt)));
            var allow = F<RadGridView>("gridUserDefined_allow");
            Assert.Equal(new[] { Lang.msg_ransom_select_executable }, Answer(DialogResult.OK, () => Call("gridUserDefined_allow_ElevatedDragDrop", new ElevatedDrop.ElevatedDragDropArgs(allow.Handle, new[] { txt }))));
            // Kind codes: A for a program, F for a folder stored with "\*" appended, P for a
            // pattern. The seeded entry stays first.
            Assert.Equal(new[] { "A|C:\\Tools\\cam.exe", "A|" + exe, "F|" + folder + "\\*", "P|*\\zoom*" }, Rows("gridUserDefined_allow", 0, 2));
            // Skip(1) passes over the seeded row.
            Assert.Equal(new[] { Lang.msg_application, Lang.msg_explorer_folder, Lang.msg_explorer_pattern }, Rows("gridUserDefined_allow", 1).Skip(1));

            // A program dropped on the deny list.
            var deny = F<RadGridView>("gridUserDefined_disallow");
            // A program already on the allow list may still be dropped on the deny list.
            Assert.Empty(Answer(DialogResult.OK, () => Call("gridUserDefined_disallow_ElevatedDragDrop", new ElevatedDrop.ElevatedDragDropArgs(deny.Handle, new[] { exe }))));
            Assert.Equal(new[] { "P|*\\spy*", "A|" + exe }, Rows("gridUserDefined_disallow", 0, 2));
        }

        [Fact]
        public void DeletingRemovesTheSelectedEntries()
        {
            EditPolicy();
            foreach (string pattern in new[] { "*\\a*", "*\\b*" })
                Call("frmAddAllowedCam_GetData", Kind.Pattern, Act.allow, pattern);
            var allow = F<RadGridView>("gridUserDefined_allow");
            allow.ClearSelection();
            // Rows 0 and 2 are the seeded program and the second pattern, so only "*\a*" remains.
            allow.Rows[0].IsSelected = allow.Rows[2].IsSelected = true;
            Call("cmdDeleteItems_Click");
            Assert.Equal(new[] { "*\\a*" }, Rows("gridUserDefined_allow", 2));
        }

        [Fact]
        public void TheWizardSavesTheEditsAndHandsThePolicyToTheDriver()
        {
            EditPolicy();
            Assert.True(F<Panel>("panEdit").Visible);
            // A new deny pattern, expected later in both the database and the driver's webcam
            // list.
            Call("frmAddAllowedCam_GetData", Kind.Pattern, Act.disallow, "*\\rec*");
            var pre = F<RadGridView>("gridPreDefined");
            pre.Rows[0].Cells[1].Value = false;             // chrome.exe
            pre.Rows[9].Cells[1].Value = true;              // svchost.exe
            F<RadToggleSwitch>("chkBlockMicrophone").Value = false;
            F<RadCheckBox>("chkKillProcess").Checked = true;
            // Removing the state file shows that nothing reaches the driver before the final apply
            // step.
            File.Delete(state);
            // Three Next presses reach the last page, whose button reads Apply.
            for (int i = 0; i < 3; i++)
                Call("cmdNext_Click");
            Assert.Equal(Lang.msg_apply, F<RadButton>("cmdNext").Text);
            Assert.False(File.Exists(state));
            Assert.Empty(Answer(DialogResult.OK, () => Call("cmdNext_Click")));

            Assert.True(F<Panel>("panMain").Visible);
            // Ordered by allowtype then seqno, so the new deny pattern follows the seeded one.
            Assert.Equal(new[] { "A|A|C:\\Tools\\cam.exe", "D|P|*\\spy*", "D|P|*\\rec*" }, Table("select allowtype, kind, name from tb_userdefined_process order by allowtype, seqno"));
            // Entry 1 is now unapplied and entry 10 applied, as set in the grid.
            Assert.Equal(new[] { "1|0", "10|1" }, Table("select seqno, apply from tb_predefined_process where seqno in (1, 10) order by seqno"));
            Assert.Equal(new[] { "1|0|1|1|1" }, Table("select start_webcam, start_microphone, display_popup, deny_popup, kill_process from tb_webcam_option"));

            // The driver got the webcam rule alone (no microphone rule) and the lists.
            string[] Section(string name) => File.ReadAllLines(state).SkipWhile(l => l != name).Skip(1).TakeWhile(l => !l.StartsWith("[")).ToArray();
            Assert.Contains("DeviceClasses", Assert.Single(Section("[ARP]")));
            string[] cam = Section("[WebCam]");
            Assert.Contains("allow\tsignature\tMicrosoft Windows", cam);
            Assert.Contains("allow\tprocess\tsvchost.exe", cam);
            // An unapplied predefined entry is left out of the driver's list.
            Assert.DoesNotContain("allow\tprocess\tchrome.exe", cam);
            Assert.Contains("allow\tprocess\tC:\\Tools\\cam.exe", cam);
            Assert.Contains("disallow\tprocess\t*\\rec*", cam);
            Assert.Contains("KillProcess=1", Section("[Callback]"));

            Assert.Contains($"{Lang.msg_item_custom_disallow}|{Lang.msg_explorer_pattern}|*\\rec*", Policy());
            // Still nine predefined entries: chrome left and svchost came in.
            Assert.Equal(9, Policy().Count(p => p.StartsWith(Lang.msg_item_predefined + "|")));
            Assert.False(F<RadToggleSwitch>("chkBlockMicrophone_Current").Value);
        }

        [Fact]
        public void CancellingTheWizardAsksOnlyAfterAChangeAndDiscardsOnYes()
        {
            EditPolicy();
            // With no change made, cancel returns to the main panel without asking, even though
            // Yes would be given.
            Assert.Empty(Answer(DialogResult.Yes, () => Call("cmdCancel_Click")));
            Assert.True(F<Panel>("panMain").Visible);

            EditPolicy();
            Call("frmAddAllowedCam_GetData", Kind.Pattern, Act.allow, "*\\rec*");
            // Answering No keeps the edit panel and the added pattern.
            Assert.Equal(new[] { Lang.msg_policy_discard }, Answer(DialogResult.No, () => Call("cmdCancel_Click")));
            Assert.True(F<Panel>("panEdit").Visible);
            Assert.Contains("*\\rec*", Rows("gridUserDefined_allow", 2));
            Assert.Equal(new[] { Lang.msg_policy_discard }, Answer(DialogResult.Yes, () => Call("cmdCancel_Click")));
            Assert.True(F<Panel>("panMain").Visible);
            Assert.Equal(new[] { "C:\\Tools\\cam.exe" }, Rows("gridUserDefined_allow", 2));
            // The database was never written: it still holds only the two seeded entries.
            Assert.Equal("2", Table("select count(*) from tb_userdefined_process")[0]);
        }

        [Fact]
        public void LogSearchChecksTheRangeAndShowsBlockedOnlyOnRequest()
        {
            AddHistory();
            Assert.Empty(Answer(DialogResult.OK, () => Call("cmdSearch_Click")));
            // Cells 2 and 4 are the type text and the process name; old.exe is outside the first
            // search's range.
            Assert.Equal(new[] { Lang.msg_alert_allow + "|cam.exe", Lang.msg_alert_block + "|spy.exe" }, Rows("gridViewLog", 2, 4));
            F<RadCheckBox>("chkBlockLogOnly").Checked = true;
            Call("cmdSearch_Click");
            Assert.Equal(new[] { "spy.exe" }, Rows("gridViewLog", 4));

            // A start date after today is refused before searching, so the grid keeps its last
            // results.
            F<RadDateTimePicker>("dateFrom").Value = DateTime.Today.AddDays(1);
            Assert.Equal(new[] { Lang.msg_log_check_duration }, Answer(DialogResult.OK, () => Call("cmdSearch_Click")));
            Assert.Equal(new[] { "spy.exe" }, Rows("gridViewLog", 4));
        }

        [Fact]
        public void LogDeleteRemovesTheSelectedLinesAfterAsking()
        {
            AddHistory();
            DatabaseTests.Query(@"insert into tb_history (type, process, processpath, transdate) values ('A', 'new.exe', 'C:\Apps\new.exe', datetime('now', 'localtime'))");
            Call("cmdSearch_Click");
            var log = F<RadGridView>("gridViewLog");
            string[] shown = Rows("gridViewLog", 4);
            log.CurrentRow = log.Rows[1];               // Ctrl+click on two rows, the lower one last
            log.Rows[0].IsSelected = log.Rows[1].IsSelected = true;
            // Answering No leaves all four history rows in place.
            Assert.Equal(new[] { Lang.msg_log_delete_confirm }, Answer(DialogResult.No, () => Call("cmdDelete_Click")));
            Assert.Equal(4, Table("select * from tb_history").Length);
            var threads = new List<int>();      // the rows are read and deleted on the window's own thread
            // Update fires for each row changed on the connection and records which thread made
            // the change.
            clsSQLite.clsSQLite.sql_conn.Update += (s, e) => threads.Add(Thread.CurrentThread.ManagedThreadId);
            Assert.Equal(new[] { Lang.msg_log_delete_confirm }, Answer(DialogResult.Yes, () => Call("cmdDelete_Click")));
            // Two deletions, both on the test thread, which is also the window's thread.
            Assert.Equal(Enumerable.Repeat(Thread.CurrentThread.ManagedThreadId, 2), threads);
            // The unselected row and the out-of-range old.exe remain; the order by puts old.exe
            // last.
            Assert.Equal(new[] { shown[2], "old.exe" }, Table("select process from tb_history order by process = 'old.exe', process"));
            Assert.Equal(new[] { shown[2] }, Rows("gridViewLog", 4));
        }

        [Fact]
        public void LogExportsWriteTheShownLinesToTheChosenFiles()
        {
            AddHistory();
            Call("cmdSearch_Click");
            string xlsx = Path.Combine(root, "log.xlsx"), text = Path.Combine(root, "log.txt");
            // The save dialog gets the given path, then the success box is answered with OK.
            Assert.Equal(new[] { Lang.msg_log_success_export }, Answer(DialogResult.OK, () => Call("mnuExportToExcel_Click"), xlsx));
            Assert.Equal(new[] { Lang.msg_log_success_export }, Answer(DialogResult.OK, () => Call("mnuExportToCSV_Click"), text));

            using (var doc = SpreadsheetDocument.Open(xlsx, false))
            {
                WorkbookPart book = doc.WorkbookPart;
                Sheet sheet = book.Workbook.Descendants<Sheet>().Single();
                Assert.Equal("Block WebCam", sheet.Name.Value);
                var rows = ((WorksheetPart)book.GetPartById(sheet.Id)).Worksheet.Descendants<Row>().Select(r => r.Elements<Cell>().Select(c => c.InnerText).ToArray()).ToArray();
                Assert.Equal(new[] { Lang.msg_explorer_type, Lang.msg_log_trans_date, Lang.msg_process, Lang.msg_process_path }, rows[0]);
                // The date column (index 1) is skipped because it follows the clock; row 0 is the
                // header, so row 2 is spy.exe.
                Assert.Equal(new[] { Lang.msg_alert_block, "spy.exe", "C:\\Bad\\spy.exe" }, rows[2].Where((c, i) => i != 1));
            }
            // The text export is UTF-16 with no header line: one tab-separated line per shown row.
            string[] lines = File.ReadAllLines(text, Encoding.Unicode);
            Assert.Equal(2, lines.Length);
            Assert.Equal(new[] { Lang.msg_alert_allow, "cam.exe", "C:\\Apps\\cam.exe" }, lines[0].Split('\t').Where((c, i) => i != 1));

            // A name too long for the file system: the error is told and no wait window stays.
            string tooLong = Path.Combine(root, new string('x', 300));
            string[] told = { Lang.msg_folder_too_long + "\n\n" + Lang.msg_select_another_folder_file };
            Assert.Equal(told, Answer(DialogResult.OK, () => Call("mnuExportToExcel_Click"), tooLong + ".xlsx"));
            Assert.Equal(told, Answer(DialogResult.OK, () => Call("mnuExportToCSV_Click"), tooLong + ".txt"));
            // The export's wait window is closed on the error path as well.
            Assert.Empty(Application.OpenForms.OfType<WaitForms.WaitForm>());
        }

        [Fact]
        public void OptionsApplyAndCancelKeepAutoRunIdleTimerAndAHotKeyWithAModifier()
        {
            // The test's value in the per-user Run key, or null when there is none.
            string Run() { using (RegistryKey key = Registry.CurrentUser.OpenSubKey(RunKey)) return (string)key?.GetValue(G.g_ProductName); }
            var apply = F<RadButton>("cmdOptionApply");
            Assert.EndsWith(G.g_StartupProcessName + "\"", Run());      // the stored choice, put in force at start
            // Apply is enabled only by a change and disabled again after apply or cancel.
            Assert.False(apply.Enabled);

            F<RadCheckBox>("chkAutoRun").Checked = false;
            F<RadCheckBox>("chkUsingIdleTime").Checked = true;
            F<RadSpinEditor>("intIdleTime").Value = 5;
            Assert.True(apply.Enabled);
            Assert.Empty(Answer(DialogResult.OK, () => Call("cmdOptionApply_Click")));
            // Turning auto-run off removes the Run value.
            Assert.Null(Run());
            Assert.True(F<Timer>("tmrIdleTime").Enabled);
            Assert.Equal(new[] { "0|1|5|0" }, Table("select autorun, usingidletime, idletime, usinghotkey from tb_option"));
            Assert.False(apply.Enabled);

            F<RadCheckBox>("chkUsingIdleTime").Checked = false;
            // Cancel restores the controls from the last applied settings.
            Call("cmdOptionCancel_Click");
            Assert.True(F<RadCheckBox>("chkUsingIdleTime").Checked);
            Assert.False(apply.Enabled);

            F<RadCheckBox>("chkUsingHotKey").Checked = true;
            F<RadCheckBox>("chkCtrl").Checked = F<RadCheckBox>("chkAlt").Checked = false;
            // A hotkey with no modifier is refused, and the stored row keeps its earlier hotkey
            // settings.
            Assert.Equal(new[] { Lang.msg_hotkey_select_modifier }, Answer(DialogResult.OK, () => Call("cmdOptionApply_Click")));
            Assert.Equal(new[] { "0|1|1|0" }, Table("select usinghotkey, ctrl, alt, shift from tb_option"));
            F<RadCheckBox>("chkShift").Checked = F<RadCheckBox>("chkAutoRun").Checked = true;
            // Shift alone is accepted as the modifier, and auto-run comes back with it.
            Assert.Empty(Answer(DialogResult.OK, () => Call("cmdOptionApply_Click")));
            Assert.Equal(new[] { "1|0|0|1" }, Table("select usinghotkey, ctrl, alt, shift from tb_option"));
            Assert.NotNull(Run());
        }

        [Fact]
        public void LanguageSwitchRelabelsTheWindow()
        {
            var combo = F<RadDropDownList>("cboLanguage");
            // Items are found by the code in their Tag rather than by position.
            int Index(string code) => Enumerable.Range(0, combo.Items.Count).Single(i => (string)combo.Items[i].Tag == code);
            // Texts from three parts of the window: a page title, a button and a predefined grid
            // cell.
            string[] Texts() => new[] { F<RadPageViewPage>("mainPage_EditPolicy").Text, F<RadButton>("cmdSearch").Text, (string)F<RadGridView>("gridPreDefined").Rows[0].Cells[5].Value };
            string[] english = Texts();
            Assert.Equal(new[] { Lang.msg_page_policy_edit, Lang.msg_log_search, Lang.msg_webcam_allow_browser }, english);

            combo.SelectedIndex = Index("ko");
            Assert.Equal("ko", Lang.g_LanguageCode);
            // After the switch every text equals the new Lang value and differs from the English
            // one.
            Assert.Equal(new[] { Lang.msg_page_policy_edit, Lang.msg_log_search, Lang.msg_webcam_allow_browser }, Texts());
            Assert.NotEqual(english, Texts());
            combo.SelectedIndex = Index("en");
            Assert.Equal(english, Texts());
        }

        [Fact]
        public void PasswordChangeNeedsTheCurrentOneAndAConfirmationAndEMailAnAddress()
        {
            F<RadPageView>("mainPage").SelectedPage = F<RadPageViewPage>("mainPage_ChangePassword");
            // Starts unchecked because the constructor turned off saving the password to the
            // server.
            Assert.False(F<RadCheckBox>("chkSavePassword").Checked);
            string[] Change(string current, string password, string confirm)
            {
                F<RadTextBox>("txtCurPassword").Text = current;
                F<RadTextBox>("txtPassword").Text = password;
                F<RadTextBox>("txtPasswordConfirm").Text = confirm;
                return Answer(DialogResult.OK, () => Call("cmdChangePassword_Click")).ToArray();
            }
            // Checked in order: the current password, then a non-empty new one, then a matching
            // confirmation. No failure changes g_Password.
            Assert.Equal(new[] { Lang.msg_password_wrong }, Change("wrong", "new-pass", "new-pass"));
            Assert.Equal(new[] { Lang.msg_password_input }, Change("old-pass", "", ""));
            Assert.Equal(new[] { Lang.msg_password_mismatch }, Change("old-pass", "new-pass", "other"));
            Assert.Equal("old-pass", G.g_Password);
            Assert.Empty(Change("old-pass", "new-pass", "new-pass"));
            Assert.Equal("new-pass", G.g_Password);
            string stored = null;
            // The new password was also written to the database.
            db.GetPassword(ref stored);
            Assert.Equal("new-pass", stored);
            // The password fields are cleared after a successful change.
            Assert.Equal("", F<RadTextBox>("txtPassword").Text);

            Assert.Equal("me@example.com", F<RadTextBox>("txtUpdateEMail").Text);
            // A malformed and a blank address are both refused, and g_EMail keeps its old value.
            foreach (string email in new[] { "not-an-address", " " })
            {
                F<RadTextBox>("txtUpdateEMail").Text = email;
                Assert.Equal(new[] { Lang.msg_input_email_correctly }, Answer(DialogResult.OK, () => Call("cmdUpdateEMail_Click")));
            }
            Assert.Equal("me@example.com", G.g_EMail);
        }

        [Fact]
        public void RegistrationRetryCountsItsTriesWhileTheServerIsAway()
        {
            // The configured server URL is saved so the finally block can put it back.
            string url = System.Configuration.ConfigurationManager.AppSettings["ServerUrl"];
            bool bChecked = G.g_IsCheckedRegister;
            // Port 1 on the loopback address gets no answer, so each tick fails with a network
            // error.
            VendorServer.SetServerUrl("http://127.0.0.1:1");    // nobody answers
            G.g_IsCheckedRegister = false;
            try
            {
                Call("tmrCheckRegisterUntilSuccess_Tick");
                Call("tmrCheckRegisterUntilSuccess_Tick");
            }
            finally
            {
                VendorServer.SetServerUrl(url);
                G.g_IsCheckedRegister = bChecked;
            }
            // Every log file is read, since the file name is not fixed here.
            string log = string.Concat(Directory.GetFiles(G.g_LogFolder).Select(File.ReadAllText));
            Assert.Contains("try=1 :: Error_NetWork", log);
            Assert.Contains("try=2 :: Error_NetWork", log);
        }

        [Fact]
        public void MoveToTrayHidesTheWindowAndRestoreShowsIt()
        {
            // Moving to the tray hides the window, shows the notify icon and clears the title.
            Call("TraybarButton_Click");
            Assert.False(form.Visible);
            Assert.True(F<NotifyIcon>("MyNotify").Visible);
            Assert.Equal("", form.Text);
            Call("RestoreWindow", true);
            Assert.True(form.Visible);
            Assert.False(F<NotifyIcon>("MyNotify").Visible);
            Assert.Equal(FormWindowState.Normal, form.WindowState);
            Assert.Contains(Lang.msg_product_block_webcam, form.Text);

            // Back from the tray it is the same window: once closed, no pipe server of it is left
            // (each probe stops one that is).
            Field(form, "bCloseByUninstall", true);
            form.Close();
            string reply = "";
            var fields = new List<string>();
            int left = 0;
            // Each successful send is answered by a live server, so the loop counts how many are
            // left.
            while (new clsPIPE.Main().SendMessageToPipe(G.g_PipeNameOfMainApp, 1500, clsPIPE.Main.CloseCommand, ref reply, ref fields))
                left++;
            Assert.Equal(0, left);
        }

        [Fact]
        public void CopyDataMessagesAddABlockLogLineAndAUserDefinedEntry()
        {
            void Send(int kind, string text, IntPtr sender)
            {
                // cbData counts UTF-16 bytes including the terminating null: two per character.
                var data = new clsCommon.main.COPYDATASTRUCT { dwData = (IntPtr)kind, cbData = (text.Length + 1) * 2, lpData = text };
                IntPtr p = Marshal.AllocHGlobal(Marshal.SizeOf(data));
                try
                {
                    // false, because the fresh buffer holds no earlier structure to free.
                    Marshal.StructureToPtr(data, p, false);
                    // WndProc is called directly; the sender handle travels in WParam and the
                    // structure in LParam.
                    Call("WndProc", Message.Create(form.Handle, User32_N.WM_COPYDATA, sender, p));
                }
                finally
                {
                    // Frees the marshalled string inside the structure before freeing the block
                    // itself.
                    Marshal.DestroyStructure(p, typeof(clsCommon.main.COPYDATASTRUCT));
                    Marshal.FreeHGlobal(p);
                }
            }
            // Fields are separated by three tabs: type, process name and process path.
            Send(clsCommon.main.MY_COPYDATA_HISTORY, "D\t\t\tspy.exe\t\t\tC:\\Bad\\spy.exe", form.Handle);
            Send(clsCommon.main.MY_COPYDATA_HISTORY, "D\t\t\tspy.exe", form.Handle);  // a field short: dropped
            Assert.Equal(new[] { "D|spy.exe|C:\\Bad\\spy.exe" }, Table("select type, process, processpath from tb_history"));
            // Blocked, with the deny popup on: an alert names it.
            DesktopAlertPopup[] alerts = Application.OpenForms.OfType<DesktopAlertPopup>().ToArray();
            Assert.Contains(alerts, a => a.Controls.OfType<Label>().Any(l => l.Text == Lang.msg_process + ":spy.exe"));
            Array.ForEach(alerts, a => a.Close());

            // Sent by no window of this process: ignored.
            Send(clsCommon.main.MY_COPYDATA_USER_DEFINED, "A\t\t\tA\t\t\tC:\\Bad\\spy.exe", IntPtr.Zero);
            Assert.DoesNotContain("C:\\Bad\\spy.exe", Table("select name from tb_userdefined_process"));
            // For kind C the name is stored as both name and targetname.
            Send(clsCommon.main.MY_COPYDATA_USER_DEFINED, "A\t\t\tC\t\t\tContoso Ltd", form.Handle);
            Assert.Contains("A|C|Contoso Ltd|Contoso Ltd", Table("select allowtype, kind, name, targetname from tb_userdefined_process"));
            // The new entry appears at once in the current-policy list under the company type.
            Assert.Contains($"{Lang.msg_item_custom_allow}|{Lang.msg_company}|Contoso Ltd", Policy());
        }

        [Fact]
        public void CloseByUninstallOverThePipeClosesTheWindow()
        {
            var pipe = new clsPIPE.Main();
            string reply = "";
            var fields = new List<string>();
            // The window answers the uninstall close command with "true" before closing itself.
            Assert.True(pipe.SendMessageToPipe(G.g_PipeNameOfMainApp, 5000, clsPipeServer.main.CloseByUninstallCommand, ref reply, ref fields));
            Assert.Equal("true", reply);
            // Pumps messages so the close requested over the pipe can run on this thread.
            Pump(() => form.IsDisposed);
            Assert.True(form.IsDisposed);
            // Closing stopped its pipe server.
            Thread.Sleep(200);
            // With the window gone, no server answers within 500 ms, so the send fails.
            Assert.False(pipe.SendMessageToPipe(G.g_PipeNameOfMainApp, 500, "[StartPipe]", ref reply, ref fields));
        }
    }
}
