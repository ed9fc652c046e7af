/*
 * Dialog that lets the user add a file, a folder or drive, or a typed pattern under the allow or
 * disallow action it was opened with. The result is not returned through DialogResult but raised
 * through the GetData event, after which the form closes itself. The constructor stores the parent
 * and action, builds the controls, then applies colours and localized strings over the designer
 * text. On load the dialog takes the parent's width and centres itself on the parent.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using Telerik.WinControls.UI;
using FolderDialog.dalmeTix;

namespace FolderProtect {
    public partial class frmFolderOrUser : RadForm {
        /// <summary>
        /// Receives the kind of item, the action passed to the constructor, and the chosen path or
        /// pattern.
        /// </summary>
        public delegate void GetDataHandler(clsComFile.main.FileFolderType dwFileFolderType, clsCommon.main.ActionType dwActionType, string szSelectFile);

        //
        public event GetDataHandler GetData;
        private clsCommon.main refCommon = new clsCommon.main();

        //
        private Form parentWnd = null;
        private clsCommon.main.ActionType dwActionType;
        /// <summary>
        /// parent may be null, in which case Load skips sizing the dialog to it.
        /// </summary>
        public frmFolderOrUser(Form parent, clsCommon.main.ActionType dwActionType) {
            this.parentWnd = parent;
            this.dwActionType = dwActionType;

            InitializeComponent();

            InitializeStep();
            InitializeLanguage();
        }

        private void InitializeStep() {
            this.panBottom.Dock = DockStyle.Bottom;
            this.panBottom.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;
        }

        private void InitializeLanguage() {
            Text = clsLang.clsLang.msg_additem;

            optFile.Text = clsLang.clsLang.msg_select_file;
            optFolder.Text = clsLang.clsLang.msg_select_folder;
            optUserDefine.Text = clsLang.clsLang.msg_item_userdefined;
            txtUserDefined.NullText = clsLang.clsLang.msg_select_file_sample_2;

            lblInfoMessage.Text = clsLang.clsLang.msg_select_file_info;

            cmdOK.Text = clsLang.clsLang.msg_ok;
            cmdCancel.Text = clsLang.clsLang.msg_cancel;
        }

        /// <summary>
        /// One branch runs, picked by the checked radio button, which is File by default.
        /// Cancelling a picker still reaches Close without raising GetData. Only the long-path and
        /// short-pattern checks return early and keep the dialog open.
        /// </summary>
        private void cmdOK_Click(object sender, EventArgs e) {
            string szSelectFile;

            if (optFile.CheckState == CheckState.Checked) {
                OpenFileDialog dlg = new OpenFileDialog();
                dlg.Filter = clsLang.clsLang.msg_select_allfiles_exe + "|" + clsComFile.main.g_ExeFilter;

                if (dwActionType == clsCommon.main.ActionType.allow) {
                    dlg.Title = clsLang.clsLang.msg_allow_application;
                }
                else {
                    dlg.Title = clsLang.clsLang.msg_disallow_application;
                }

                // Choosing a shortcut yields the path of its target rather than of the .lnk file.
                dlg.DereferenceLinks = true;
                dlg.FileName = null;
                dlg.Multiselect = false;

                if (dlg.ShowDialog() == DialogResult.OK) {
                    szSelectFile = dlg.FileName;

                    if (GetData != null) {
                        GetData(clsComFile.main.FileFolderType.File, this.dwActionType, szSelectFile);
                    }
                }
            }
            else if (optFolder.CheckState == CheckState.Checked) {
                // Error is only a starting value; both outcomes below overwrite it before GetData
                // is raised.
                clsComFile.main.FileFolderType dwType = clsComFile.main.FileFolderType.Error;

                FolderSelectDialog dlg = new FolderSelectDialog();
                dlg.InitialDirectory = clsGlobal.clsGlobal.g_InitialDialog;
                dlg.Title = clsLang.clsLang.msg_select_folder;
                if (dlg.Show(this.Handle)) {
                    string szFileFolder = dlg.FileName;

                    if (refCommon.checkTooLongFile(this, szFileFolder, true) == false) {
                        return;
                    }

                    szSelectFile = szFileFolder;

                    // Three characters or fewer, as in "C:\", means a drive; "C:\A" has four and
                    // counts as a folder.
                    if (szSelectFile.Length <= 3) {
                        dwType = clsComFile.main.FileFolderType.Drive;
                    }
                    else {
                        dwType = clsComFile.main.FileFolderType.Folder;
                    }

                    if (GetData != null) {
                        GetData(dwType, this.dwActionType, szSelectFile);
                    }

                    // Updated only after a pick that passed the length check, so the next folder
                    // dialog opens there.
                    clsGlobal.clsGlobal.g_InitialDialog = szFileFolder;
                }
            }
            else if (optUserDefine.CheckState == CheckState.Checked) {
                // A pattern trimmed to 0 or 1 characters, such as "*", draws a warning and leaves
                // the dialog open for another try.
                szSelectFile = txtUserDefined.Text.Trim();
                if (szSelectFile.Length <= 1) {
                    string szMsg = clsLang.clsLang.msg_select_input_pattern;

                    refCommon.ShowMyMessageBox(this, szMsg, MessageBoxButtons.OK, clsCommon.main.MessageType.Warning);

                    return;
                }

                if (GetData != null) {
                    GetData(clsComFile.main.FileFolderType.Pattern, this.dwActionType, szSelectFile);
                }
            }

            this.Close();
        }

        private void cmdCancel_Click(object sender, EventArgs e) {
            this.Close();
        }

        /// <summary>
        /// Because the form previews keys, Enter and Escape arrive here even while the text box has
        /// focus, and each acts only when its button is enabled and visible.
        /// </summary>
        private void frmFolderOrUser_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Escape) {
                if (cmdCancel.Enabled && cmdCancel.Visible) {
                    cmdCancel_Click(sender, null);
                }
            }
            if (e.KeyCode == Keys.Enter) {
                if (cmdOK.Enabled && cmdOK.Visible) {
                    cmdOK_Click(sender, null);
                }
            }
        }

        /// <summary>
        /// Example: a parent at Top 100 with Height 600 and this dialog at 315 gives a Top of 100 +
        /// 142 = 242. If that sum is not above zero, the parent's Top is used instead. The panel is
        /// then centred above panBottom, and its None anchor keeps it centred when the form is
        /// resized.
        /// </summary>
        private void frmFolderOrUser_Load(object sender, EventArgs e) {
            if (this.parentWnd != null) {
                if (parentWnd.WindowState != FormWindowState.Minimized) {
                    this.Size = new Size(this.parentWnd.Size.Width, this.Height);
                    this.Location = new Point(this.parentWnd.Left, this.parentWnd.Top + (this.parentWnd.Height - this.Height) / 2 > 0 ? this.parentWnd.Top + (this.parentWnd.Height - this.Height) / 2 : this.parentWnd.Top);
                }
            }

            panCenter.Location = new Point((this.ClientSize.Width - panCenter.Size.Width) / 2, (this.ClientSize.Height - panBottom.Height - panCenter.Size.Height) / 2);
            panCenter.Anchor = AnchorStyles.None;

            refCommon.buttonToCenter(2, this, cmdOK, cmdCancel);
        }

        /// <summary>
        /// Keeps the pattern box usable only while User Defined is checked, matching its initially
        /// disabled state.
        /// </summary>
        private void optUserDefine_ToggleStateChanged(object sender, StateChangedEventArgs args) {
            txtUserDefined.Enabled = optUserDefine.IsChecked;
        }
    }
}
