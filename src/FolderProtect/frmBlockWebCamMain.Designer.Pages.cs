#pragma warning disable 1591

namespace FolderProtect
{
    using System;
    using FolderProtect.Properties;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.Data.SQLite;
    using System.Security.Principal;
    using System.Net.NetworkInformation;
    using System.Web.UI.WebControls;
    using Ionic.Zip;
    using System.Drawing.Drawing2D;
    using System.Drawing;
    using Telerik.WinControls.UI;
    using Telerik.WinControls.Data;
    using Telerik.WinControls.UI.Data;
    using WaitForms;

    public partial class frmBlockWebCamMain : Telerik.WinControls.UI.RadForm, IMyWebCamCloseInterface
    {
        #region 컨트롤 초기화

        /// <summary>
        /// Lays out the remaining pages. All three password boxes share one TextChanged handler.
        /// Idle time is capped at 1440 minutes, one day.
        /// </summary>
        private void InitializeComponentPages()
        { 
            // cmdSearch
            this.cmdSearch.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // The search button sits at x 565, the same column as cmdToFile at y 78, and both are
            // 150 px wide, so the two right-hand actions line up in one column. If either is moved
            // or resized, move the other with it to keep that edge straight.
            this.cmdSearch.Location = new System.Drawing.Point(565, 10);
            this.cmdSearch.Name = "cmdSearch";
            this.cmdSearch.Size = new System.Drawing.Size(150, 28);
            // TabIndex 88 and 89 go to the two date pickers and 90 to this button, so the order is
            // from, to, search. Both pickers set TabStop false, so the Tab key skips them and
            // lands on this button.
            this.cmdSearch.TabIndex = 90;
            this.cmdSearch.Text = "Search";
            this.cmdSearch.ThemeName = "TelerikMetro";
            this.cmdSearch.Click += new EventHandler(this.cmdSearch_Click);

            // lblInterval
            this.lblInterval.AutoSize = false;
            // AutoSize is off, so the label keeps its 191 by 38 box and MiddleLeft places the
            // caption at the box's vertical middle. The box spans y 4 to 42, middle 23, which is
            // also the middle of the 26 px date pickers placed at y 10 (10 + 13 = 23).
            this.lblInterval.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInterval.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblInterval.Location = new System.Drawing.Point(23, 4);
            this.lblInterval.Name = "lblInterval";
            this.lblInterval.Size = new System.Drawing.Size(191, 38);
            this.lblInterval.TabIndex = 92;
            this.lblInterval.Text = "Interval Date";
            this.lblInterval.TextAlignment = ContentAlignment.MiddleLeft;

            // dateFrom
            this.dateFrom.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // Short format shows only the date, in the current culture's short date pattern, but
            // Value below still carries a time of day. Code that reads Value for a range query
            // gets that time unless it takes the Date part.
            this.dateFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateFrom.Location = new System.Drawing.Point(232, 10);
            // MinDate and MaxDate are assigned before Value, so the starting value is set against
            // the final range. Any new design-time Value must fall between these two bounds.
            this.dateFrom.MaxDate = new System.DateTime(2050, 12, 31, 0, 0, 0, 0);
            this.dateFrom.MinDate = new System.DateTime(2017, 1, 1, 0, 0, 0, 0);
            this.dateFrom.Name = "dateFrom";
            this.dateFrom.Size = new System.Drawing.Size(106, 26);
            this.dateFrom.TabIndex = 88;
            this.dateFrom.TabStop = false;
            // Text and Value both name the starting day. Value is assigned after Text, so it
            // decides what the picker holds; change both together so the designer and the running
            // form agree.
            this.dateFrom.Text = "8/5/2017";
            this.dateFrom.ThemeName = "TelerikMetro";
            this.dateFrom.Value = new System.DateTime(2017, 8, 5, 13, 28, 14, 105);

            // cmdToFile
            this.cmdToFile.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // cmdToFile is a drop-down button. AddRange places the two export menu items in its
            // list, and each item carries its own Click handler, so the export format depends on
            // which item fires; the button itself has no Click handler here.
            this.cmdToFile.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.mnuExportToExcel,
            this.mnuExportToCSV});
            this.cmdToFile.Location = new System.Drawing.Point(565, 78);
            this.cmdToFile.Name = "cmdToFile";
            this.cmdToFile.Size = new System.Drawing.Size(150, 28);
            this.cmdToFile.TabIndex = 92;
            // The button caption is the same text as the Excel menu item. Nothing in this method
            // changes the caption when the CSV item is chosen.
            this.cmdToFile.Text = "Export to Excel";
            this.cmdToFile.ThemeName = "TelerikMetro";

            // mnuExportToExcel
            this.mnuExportToExcel.Name = "mnuExportToExcel";
            this.mnuExportToExcel.Text = "Export to Excel";
            // Both menu items set UseCompatibleTextRendering to false, so their captions use the
            // same text rendering path and look alike in the list.
            this.mnuExportToExcel.UseCompatibleTextRendering = false;
            this.mnuExportToExcel.Click += new System.EventHandler(this.mnuExportToExcel_Click);

            // mnuExportToCSV
            this.mnuExportToCSV.Name = "mnuExportToCSV";
            this.mnuExportToCSV.Text = "Export to CSV";
            this.mnuExportToCSV.UseCompatibleTextRendering = false;
            this.mnuExportToCSV.Click += new System.EventHandler(this.mnuExportToCSV_Click);

            // dateTo
            this.dateTo.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // dateTo repeats dateFrom's format, range, theme and starting value, so a fresh form
            // shows an interval of one day. It sits at x 349, 11 px right of dateFrom's right edge
            // at 232 + 106 = 338, and ends at 455, well left of the button column at 565.
            this.dateTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTo.Location = new System.Drawing.Point(349, 10);
            this.dateTo.MaxDate = new System.DateTime(2050, 12, 31, 0, 0, 0, 0);
            this.dateTo.MinDate = new System.DateTime(2017, 1, 1, 0, 0, 0, 0);
            this.dateTo.Name = "dateTo";
            this.dateTo.Size = new System.Drawing.Size(106, 26);
            this.dateTo.TabIndex = 89;
            this.dateTo.TabStop = false;
            this.dateTo.Text = "8/5/2017";
            this.dateTo.ThemeName = "TelerikMetro";
            this.dateTo.Value = new System.DateTime(2017, 8, 5, 13, 28, 14, 105);


            // mainPage_ChangePassword
            this.mainPage_ChangePassword.Controls.Add(this.grpEMail);
            // Every page in this method uses Location (256, 5) and Size 731 by 655, so all four
            // share one content area and the page view shows one at a time. ItemSize 250 by 50
            // sets the size of each page's entry in the page view's item strip.
            this.mainPage_ChangePassword.Controls.Add(this.grpPassword);
            this.mainPage_ChangePassword.ItemSize = new System.Drawing.SizeF(250F, 50F);
            this.mainPage_ChangePassword.Location = new System.Drawing.Point(256, 5);
            this.mainPage_ChangePassword.Name = "mainPage_ChangePassword";
            this.mainPage_ChangePassword.Size = new System.Drawing.Size(731, 655);
            this.mainPage_ChangePassword.Text = "Change Password";

            // grpEMail
            this.grpEMail.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            // The email group holds the prompt, caption, input and button. It spans y 34 to 228
            // (34 + 194), and the password group starts at 261, leaving a 33 px gap; both groups
            // start at x 30 and are 677 px wide, ending at 707 inside the 731 px page.
            this.grpEMail.Controls.Add(this.lblUpdateEMail);
            this.grpEMail.Controls.Add(this.lblChangeEMail);
            this.grpEMail.Controls.Add(this.txtUpdateEMail);
            this.grpEMail.Controls.Add(this.cmdUpdateEMail);
            this.grpEMail.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpEMail.HeaderText = "update email";
            this.grpEMail.Location = new System.Drawing.Point(30, 34);
            this.grpEMail.Name = "grpEMail";
            this.grpEMail.Size = new System.Drawing.Size(677, 194);
            this.grpEMail.TabIndex = 77;
            this.grpEMail.Text = "update email";
            this.grpEMail.ThemeName = "TelerikMetro";

            // lblUpdateEMail
            this.lblUpdateEMail.AutoSize = false;
            this.lblUpdateEMail.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUpdateEMail.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            // Captions and their input boxes share a vertical middle. This 38 px label at y 78 has
            // its middle at 97, and the 26 px txtUpdateEMail at y 84 also has its middle at 97.
            // The same 6 px offset pairs every caption with its box in both groups.
            this.lblUpdateEMail.Location = new System.Drawing.Point(44, 78);
            this.lblUpdateEMail.Name = "lblUpdateEMail";
            this.lblUpdateEMail.Size = new System.Drawing.Size(206, 38);
            this.lblUpdateEMail.TabIndex = 95;
            this.lblUpdateEMail.Text = "EMail";
            this.lblUpdateEMail.TextAlignment = ContentAlignment.MiddleLeft;
            this.lblUpdateEMail.ThemeName = "ControlDefault";

            // lblChangeEMail
            this.lblChangeEMail.AutoSize = false;
            this.lblChangeEMail.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChangeEMail.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblChangeEMail.Location = new System.Drawing.Point(35, 37);
            this.lblChangeEMail.Name = "lblChangeEMail";
            this.lblChangeEMail.Size = new System.Drawing.Size(602, 38);
            this.lblChangeEMail.TabIndex = 94;
            this.lblChangeEMail.Text = "Do you want to change Email on Server?";
            this.lblChangeEMail.TextAlignment = ContentAlignment.MiddleLeft;
            this.lblChangeEMail.ThemeName = "ControlDefault";

            // txtUpdateEMail
            this.txtUpdateEMail.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // ImeMode.Disable turns the input method editor off while the box has focus, so keys
            // go in as direct characters instead of composed text. The three password boxes and
            // the serial box use the same setting.
            this.txtUpdateEMail.ImeMode = ImeMode.Disable;
            this.txtUpdateEMail.Location = new System.Drawing.Point(259, 84);
            // MaxLength limits typed entry to 64 characters; every text box in this method uses
            // the same limit.
            this.txtUpdateEMail.MaxLength = 64;
            this.txtUpdateEMail.Name = "txtUpdateEMail";
            // Caption labels run from x 44 to 250 (44 + 206) and the input boxes start at 259. At
            // 378 px wide they end at 637, the same right edge as the prompt lines, since 35 + 602
            // = 637.
            this.txtUpdateEMail.Size = new System.Drawing.Size(378, 26);
            this.txtUpdateEMail.TabIndex = 78;
            this.txtUpdateEMail.ThemeName = "TelerikMetro";
            // Email edits go to their own TextChanged handler, separate from the one that serves
            // all three password boxes.
            this.txtUpdateEMail.TextChanged += new System.EventHandler(this.txtUpdateEMail_TextChanged);

            // cmdUpdateEMail
            this.cmdUpdateEMail.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // cmdUpdateEMail and cmdChangePassword share x 268 and a 200 by 32 size, so the two
            // action buttons line up vertically across the two groups.
            this.cmdUpdateEMail.Location = new System.Drawing.Point(268, 134);
            this.cmdUpdateEMail.Name = "cmdUpdateEMail";
            this.cmdUpdateEMail.Size = new System.Drawing.Size(200, 32);
            this.cmdUpdateEMail.TabIndex = 79;
            this.cmdUpdateEMail.Text = "Update EMail";
            this.cmdUpdateEMail.ThemeName = "TelerikMetro";
            this.cmdUpdateEMail.Click += new System.EventHandler(this.cmdUpdateEMail_Click);

            // grpPassword
            this.grpPassword.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            // Inside the group the rows run top to bottom: prompt at y 43, current password at
            // 108, new password at 148, confirmation at 189, the save check box at 230, and the
            // Change button at 301. The button ends at 333, inside the group's 365 px height.
            this.grpPassword.Controls.Add(this.lblConfirmPassword);
            this.grpPassword.Controls.Add(this.lblPassword);
            this.grpPassword.Controls.Add(this.lblCurPassword);
            this.grpPassword.Controls.Add(this.lblChangePassword);
            this.grpPassword.Controls.Add(this.cmdChangePassword);
            this.grpPassword.Controls.Add(this.txtPasswordConfirm);
            this.grpPassword.Controls.Add(this.txtPassword);
            this.grpPassword.Controls.Add(this.chkSavePassword);
            this.grpPassword.Controls.Add(this.txtCurPassword);
            this.grpPassword.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpPassword.HeaderText = "update password";
            this.grpPassword.Location = new System.Drawing.Point(30, 261);
            this.grpPassword.Name = "grpPassword";
            this.grpPassword.Size = new System.Drawing.Size(677, 365);
            this.grpPassword.TabIndex = 80;
            this.grpPassword.Text = "update password";
            this.grpPassword.ThemeName = "TelerikMetro";
            
            // lblConfirmPassword
            this.lblConfirmPassword.AutoSize = false;
            this.lblConfirmPassword.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblConfirmPassword.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblConfirmPassword.Location = new System.Drawing.Point(44, 183);
            this.lblConfirmPassword.Name = "lblConfirmPassword";
            this.lblConfirmPassword.Size = new System.Drawing.Size(206, 38);
            this.lblConfirmPassword.TabIndex = 105;
            this.lblConfirmPassword.Text = "Password Confirm";
            this.lblConfirmPassword.TextAlignment = ContentAlignment.MiddleLeft;
            this.lblConfirmPassword.ThemeName = "ControlDefault";

            // lblPassword
            this.lblPassword.AutoSize = false;
            this.lblPassword.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPassword.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblPassword.Location = new System.Drawing.Point(44, 142);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(206, 38);
            this.lblPassword.TabIndex = 104;
            this.lblPassword.Text = "Change Password";
            this.lblPassword.TextAlignment = ContentAlignment.MiddleLeft;
            this.lblPassword.ThemeName = "ControlDefault";

            // lblCurPassword
            this.lblCurPassword.AutoSize = false;
            this.lblCurPassword.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurPassword.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblCurPassword.Location = new System.Drawing.Point(44, 102);
            this.lblCurPassword.Name = "lblCurPassword";
            this.lblCurPassword.Size = new System.Drawing.Size(206, 38);
            this.lblCurPassword.TabIndex = 103;
            this.lblCurPassword.Text = "Current Password";
            this.lblCurPassword.TextAlignment = ContentAlignment.MiddleLeft;
            this.lblCurPassword.ThemeName = "ControlDefault";   
            
            // lblChangePassword
            this.lblChangePassword.AutoSize = false;
            this.lblChangePassword.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChangePassword.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblChangePassword.Location = new System.Drawing.Point(35, 43);
            this.lblChangePassword.Name = "lblChangePassword";
            this.lblChangePassword.Size = new System.Drawing.Size(602, 38);
            this.lblChangePassword.TabIndex = 102;
            this.lblChangePassword.Text = "Do you want to change password ?";
            this.lblChangePassword.TextAlignment = ContentAlignment.MiddleLeft;
            this.lblChangePassword.ThemeName = "ControlDefault";

            // cmdChangePassword
            this.cmdChangePassword.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdChangePassword.Location = new System.Drawing.Point(268, 301);
            this.cmdChangePassword.Name = "cmdChangePassword";
            this.cmdChangePassword.Size = new System.Drawing.Size(200, 32);
            this.cmdChangePassword.TabIndex = 85;
            this.cmdChangePassword.Text = "Change";
            // TextWrap lets a caption longer than the button's width break onto a second line
            // inside the fixed 200 by 32 button instead of being cut off at one line.
            this.cmdChangePassword.TextWrap = true;
            this.cmdChangePassword.ThemeName = "TelerikMetro";
            this.cmdChangePassword.Click += new System.EventHandler(this.cmdChangePassword_Click);

            // txtPasswordConfirm
            this.txtPasswordConfirm.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPasswordConfirm.ImeMode = ImeMode.Disable;
            this.txtPasswordConfirm.Location = new System.Drawing.Point(259, 189);
            this.txtPasswordConfirm.MaxLength = 64;
            this.txtPasswordConfirm.Name = "txtPasswordConfirm";
            // PasswordChar draws each typed character as an asterisk. The box's Text still holds
            // the real characters for the handlers to read.
            this.txtPasswordConfirm.PasswordChar = '*';
            this.txtPasswordConfirm.Size = new System.Drawing.Size(378, 26);
            this.txtPasswordConfirm.TabIndex = 83;
            this.txtPasswordConfirm.ThemeName = "TelerikMetro";
            // Because one handler serves all three boxes, it runs on a change to any of them, and
            // its sender argument is the box that changed, which may be txtPasswordConfirm or
            // txtPassword rather than the box the handler is named after.
            this.txtPasswordConfirm.TextChanged += new System.EventHandler(this.txtCurPassword_TextChanged);

            // txtPassword
            this.txtPassword.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPassword.ImeMode = ImeMode.Disable;
            this.txtPassword.Location = new System.Drawing.Point(259, 148);
            this.txtPassword.MaxLength = 64;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(378, 26);
            this.txtPassword.TabIndex = 82;
            this.txtPassword.ThemeName = "TelerikMetro";
            this.txtPassword.TextChanged += new System.EventHandler(this.txtCurPassword_TextChanged);

            // chkSavePassword
            this.chkSavePassword.AutoSize = false;
            // AutoSize is off and TextWrap is on, so the question wraps inside the fixed 594 by 54
            // box instead of the box growing sideways past the group's edge.
            this.chkSavePassword.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSavePassword.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.chkSavePassword.Location = new System.Drawing.Point(44, 230);
            this.chkSavePassword.Name = "chkSavePassword";
            this.chkSavePassword.Size = new System.Drawing.Size(594, 54);
            this.chkSavePassword.TabIndex = 84;
            this.chkSavePassword.Text = "Would you want to save password to server ?";
            this.chkSavePassword.TextWrap = true;
            this.chkSavePassword.ThemeName = "TelerikMetro";
        
            // txtCurPassword
            this.txtCurPassword.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCurPassword.ImeMode = ImeMode.Disable;
            this.txtCurPassword.Location = new System.Drawing.Point(259, 108);
            this.txtCurPassword.MaxLength = 64;
            this.txtCurPassword.Name = "txtCurPassword";
            this.txtCurPassword.PasswordChar = '*';
            this.txtCurPassword.Size = new System.Drawing.Size(378, 26);
            // Inputs take TabIndex 81 to 85 in the order current, new, confirm, save, Change,
            // which matches their top-to-bottom placement. The labels take 102 to 105, so they
            // come after every input in tab order.
            this.txtCurPassword.TabIndex = 81;
            this.txtCurPassword.ThemeName = "TelerikMetro";
            this.txtCurPassword.TextChanged += new System.EventHandler(this.txtCurPassword_TextChanged);

            // mainPage_Option
            this.mainPage_Option.Controls.Add(this.chkUsingIdleTime);
            // The options page stacks its rows below the 85 px button bar: auto-run at y 100 with
            // its note at 126, idle time at 179 with its value row at 208 to 211, tray hiding at
            // 254 with its note at 279, the hot-key row at 323 to 325, and language at 405 to 407.
            this.mainPage_Option.Controls.Add(this.intIdleTime);
            this.mainPage_Option.Controls.Add(this.lblMinutes);
            this.mainPage_Option.Controls.Add(this.lblUsingIdleTime);
            this.mainPage_Option.Controls.Add(this.lblAutoRun);
            this.mainPage_Option.Controls.Add(this.radLabel1);
            this.mainPage_Option.Controls.Add(this.lblUsingHotKey);
            this.mainPage_Option.Controls.Add(this.panBackGround01);
            this.mainPage_Option.Controls.Add(this.cboLanguage);
            this.mainPage_Option.Controls.Add(this.cboHotKey);
            this.mainPage_Option.Controls.Add(this.chkShift);
            this.mainPage_Option.Controls.Add(this.chkAlt);
            this.mainPage_Option.Controls.Add(this.chkCtrl);
            this.mainPage_Option.Controls.Add(this.chkUsingHotKey);
            this.mainPage_Option.Controls.Add(this.chkAutoRun);
            this.mainPage_Option.ItemSize = new System.Drawing.SizeF(250F, 50F);
            this.mainPage_Option.Location = new System.Drawing.Point(256, 5);
            this.mainPage_Option.Name = "mainPage_Option";
            this.mainPage_Option.Size = new System.Drawing.Size(731, 655);
            this.mainPage_Option.Text = "Option";

            // chkUsingIdleTime
            this.chkUsingIdleTime.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkUsingIdleTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            // Check boxes start at x 32 and their dependent captions at x 52. The 20 px indent
            // marks the idle-time row and the auto-run and tray notes as belonging to the check
            // box above each one.
            this.chkUsingIdleTime.Location = new System.Drawing.Point(32, 179);
            this.chkUsingIdleTime.Name = "chkUsingIdleTime";
            this.chkUsingIdleTime.Size = new System.Drawing.Size(324, 21);
            this.chkUsingIdleTime.TabIndex = 82;
            this.chkUsingIdleTime.Text = "If exceed given idle times, automatically protect PC";
            this.chkUsingIdleTime.ThemeName = "TelerikMetro";
            this.chkUsingIdleTime.ToggleStateChanged += new StateChangedEventHandler(this.chkUsingIdleTime_ToggleStateChanged);
           
            // intIdleTime
            this.intIdleTime.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.intIdleTime.Location = new System.Drawing.Point(281, 208);
            // The decimal(int[]) constructor takes a decimal's four 32-bit parts: low, middle,
            // high and a flags word. Here middle, high and flags are all zero, meaning scale 0 and
            // a positive sign, so the value is just the low part, 1440. No Minimum is set, so the
            // control's default lower bound applies.
            this.intIdleTime.Maximum = new decimal(new int[] {
            1440, 0, 0, 0});
            this.intIdleTime.Name = "intIdleTime";
            this.intIdleTime.Size = new System.Drawing.Size(58, 26);
            this.intIdleTime.TabIndex = 83;
            // TabStop false keeps the spin editor out of Tab navigation, as with the two date
            // pickers on the search bar.
            this.intIdleTime.TabStop = false;
            this.intIdleTime.TextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.intIdleTime.ThemeName = "TelerikMetro";
            // ThousandsSeparator shows a group separator once the value reaches 1000, so the
            // maximum 1440 displays as 1,440 in a culture whose group separator is a comma.
            this.intIdleTime.ThousandsSeparator = true;
            this.intIdleTime.ValueChanged += new System.EventHandler(this.intIdleTime_ValueChanged);

            // lblMinutes
            this.lblMinutes.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMinutes.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            // The spin editor runs from x 281 to 339 (281 + 58), and lblMinutes starts at 350,
            // leaving the same 11 px gap used between the two date pickers.
            this.lblMinutes.Location = new System.Drawing.Point(350, 211);
            this.lblMinutes.Name = "lblMinutes";
            this.lblMinutes.Size = new System.Drawing.Size(54, 21);
            this.lblMinutes.TabIndex = 101;
            this.lblMinutes.Text = "minutes";
            this.lblMinutes.ThemeName = "ControlDefault";
            
            // lblUsingIdleTime
            this.lblUsingIdleTime.AutoSize = false;
            this.lblUsingIdleTime.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUsingIdleTime.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            // This caption sits at y 211, in line with lblMinutes. The 26 px spin editor at y 208
            // sits 3 px higher, so its middle (208 + 13 = 221) matches the 21 px labels' middle
            // (211 + 10.5 = 221.5).
            this.lblUsingIdleTime.Location = new System.Drawing.Point(52, 211);
            this.lblUsingIdleTime.Name = "lblUsingIdleTime";
            this.lblUsingIdleTime.Size = new System.Drawing.Size(210, 21);
            this.lblUsingIdleTime.TabIndex = 100;
            this.lblUsingIdleTime.Text = "Ilde time";
            this.lblUsingIdleTime.ThemeName = "ControlDefault";

            // lblAutoRun
            this.lblAutoRun.AutoSize = false;
            this.lblAutoRun.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAutoRun.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            // The note is 658 px wide from x 52, so it ends at 710, inside the 731 px page;
            // lblUsingHotKey uses the same width and indent.
            this.lblAutoRun.Location = new System.Drawing.Point(52, 126);
            this.lblAutoRun.Name = "lblAutoRun";
            this.lblAutoRun.Size = new System.Drawing.Size(658, 38);
            this.lblAutoRun.TabIndex = 96;
            this.lblAutoRun.Text = "Evenif application is not loaded, protection is worked well";
            this.lblAutoRun.ThemeName = "ControlDefault";
            
            // radLabel1
            this.radLabel1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.radLabel1.Location = new System.Drawing.Point(32, 407);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(100, 21);
            this.radLabel1.TabIndex = 95;
            this.radLabel1.Text = "Select language";
            this.radLabel1.ThemeName = "ControlDefault";
        
            // lblUsingHotKey
            this.lblUsingHotKey.AutoSize = false;
            this.lblUsingHotKey.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUsingHotKey.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblUsingHotKey.Location = new System.Drawing.Point(52, 279);
            this.lblUsingHotKey.Name = "lblUsingHotKey";
            this.lblUsingHotKey.Size = new System.Drawing.Size(658, 38);
            this.lblUsingHotKey.TabIndex = 94;
            this.lblUsingHotKey.Text = "If hide application on System Tray, then must set hot-key for display main window";
            this.lblUsingHotKey.ThemeName = "ControlDefault";
            
            // panBackGround01
            this.panBackGround01.Controls.Add(this.cmdOptionApply);
            this.panBackGround01.Controls.Add(this.cmdOptionCancel);
            // Dock Top pins the panel to the page's top edge, at the page's full width and its own
            // 85 px height. Docking takes over from the (0, 0) location, and that height is why
            // the first option row starts at y 100.
            this.panBackGround01.Dock = System.Windows.Forms.DockStyle.Top;
            this.panBackGround01.Location = new System.Drawing.Point(0, 0);
            this.panBackGround01.Name = "panBackGround01";
            this.panBackGround01.Size = new System.Drawing.Size(731, 85);
            this.panBackGround01.TabIndex = 78;
            
            // cmdOptionApply
            this.cmdOptionApply.ImageAlignment = System.Drawing.ContentAlignment.TopCenter;
            // Apply and Cancel are 80 px tiles at x 560 and 640, side by side, ending at 720
            // inside the 731 px bar. Their 77 px height from y 5 ends at 82, inside the 85 px
            // panel.
            this.cmdOptionApply.Location = new System.Drawing.Point(560, 5);
            this.cmdOptionApply.Name = "cmdOptionApply";
            this.cmdOptionApply.Size = new System.Drawing.Size(80, 77);
            this.cmdOptionApply.TabIndex = 79;
            this.cmdOptionApply.Text = "Apply";
            // ImageAlignment TopCenter paired with TextAlignment BottomCenter puts the icon above
            // the caption inside the tile. All four tile buttons in this method use the same pair.
            this.cmdOptionApply.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdOptionApply.TextWrap = true;
            this.cmdOptionApply.ThemeName = "TelerikMetro";
            // Each tile has its own EnabledChanged handler, but MouseDown and MouseHover go to one
            // shared pair of handlers.
            this.cmdOptionApply.EnabledChanged += new System.EventHandler(this.cmdOptionApply_EnabledChanged);
            this.cmdOptionApply.Click += new System.EventHandler(this.cmdOptionApply_Click);
            // cmdOptionApply_MouseDown and cmdOptionApply_MouseHover are also attached to Cancel,
            // Add Item and Select Item, so they can receive any of these four buttons as sender
            // and must not assume it is cmdOptionApply.
            this.cmdOptionApply.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cmdOptionApply_MouseDown);
            this.cmdOptionApply.MouseHover += new System.EventHandler(this.cmdOptionApply_MouseHover);
            
            // cmdOptionCancel
            this.cmdOptionCancel.ImageAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.cmdOptionCancel.Location = new System.Drawing.Point(640, 5);
            this.cmdOptionCancel.Name = "cmdOptionCancel";
            this.cmdOptionCancel.Size = new System.Drawing.Size(80, 77);
            this.cmdOptionCancel.TabIndex = 80;
            this.cmdOptionCancel.Text = "Cancel";
            this.cmdOptionCancel.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdOptionCancel.TextWrap = true;
            this.cmdOptionCancel.ThemeName = "TelerikMetro";
            this.cmdOptionCancel.EnabledChanged += new System.EventHandler(this.cmdOptionCancel_EnabledChanged);
            this.cmdOptionCancel.Click += new System.EventHandler(this.cmdOptionCancel_Click);
            this.cmdOptionCancel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cmdOptionApply_MouseDown);
            this.cmdOptionCancel.MouseHover += new System.EventHandler(this.cmdOptionApply_MouseHover);

            // cboLanguage
            this.cboLanguage.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            this.cboLanguage.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboLanguage.Location = new System.Drawing.Point(281, 405);
            this.cboLanguage.Name = "cboLanguage";
            this.cboLanguage.Size = new System.Drawing.Size(248, 24);
            this.cboLanguage.TabIndex = 89;
            this.cboLanguage.ThemeName = "TelerikMetro";
            // The Telerik drop-down raises SelectedIndexChanged through a
            // PositionChangedEventHandler, so the handler takes PositionChangedEventArgs rather
            // than plain EventArgs.
            this.cboLanguage.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.cboLanguage_SelectedIndexChanged);
                        
            // cboHotKey
            this.cboHotKey.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            // The hot-key row reads left to right: Ctrl at x 50, Alt at 112, Shift at 169 and this
            // key list at 281, with tab indexes 85, 86, 87 and 88 in the same order. Each modifier
            // box reports to its own handler, so a change to any part of the combination arrives
            // at a different handler.
            this.cboHotKey.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cboHotKey.Location = new System.Drawing.Point(281, 323);
            this.cboHotKey.Name = "cboHotKey";
            this.cboHotKey.Size = new System.Drawing.Size(58, 24);
            this.cboHotKey.TabIndex = 88;
            this.cboHotKey.ThemeName = "TelerikMetro";
            this.cboHotKey.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.cboHotKey_SelectedIndexChanged);

            // chkShift
            this.chkShift.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkShift.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.chkShift.Location = new System.Drawing.Point(169, 325);
            this.chkShift.Name = "chkShift";
            this.chkShift.Size = new System.Drawing.Size(50, 21);
            this.chkShift.TabIndex = 87;
            this.chkShift.Text = "Shift";
            this.chkShift.ThemeName = "TelerikMetro";
            this.chkShift.ToggleStateChanged += new StateChangedEventHandler(this.chkShift_ToggleStateChanged);

            // chkAlt
            this.chkAlt.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkAlt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.chkAlt.Location = new System.Drawing.Point(112, 325);
            this.chkAlt.Name = "chkAlt";
            this.chkAlt.Size = new System.Drawing.Size(40, 21);
            this.chkAlt.TabIndex = 86;
            this.chkAlt.Text = "Alt";
            this.chkAlt.ThemeName = "TelerikMetro";
            this.chkAlt.ToggleStateChanged += new StateChangedEventHandler(this.chkAlt_ToggleStateChanged);

            // chkCtrl
            this.chkCtrl.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkCtrl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.chkCtrl.Location = new System.Drawing.Point(50, 325);
            this.chkCtrl.Name = "chkCtrl";
            this.chkCtrl.Size = new System.Drawing.Size(45, 21);
            this.chkCtrl.TabIndex = 85;
            this.chkCtrl.Text = "Ctrl";
            this.chkCtrl.ThemeName = "TelerikMetro";
            this.chkCtrl.ToggleStateChanged += new StateChangedEventHandler(this.chkCtrl_ToggleStateChanged);

            // chkUsingHotKey
            this.chkUsingHotKey.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkUsingHotKey.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.chkUsingHotKey.Location = new System.Drawing.Point(32, 254);
            this.chkUsingHotKey.Name = "chkUsingHotKey";
            this.chkUsingHotKey.Size = new System.Drawing.Size(241, 21);
            this.chkUsingHotKey.TabIndex = 84;
            this.chkUsingHotKey.Text = "Hide in System Tray when minimized";
            this.chkUsingHotKey.ThemeName = "TelerikMetro";
            this.chkUsingHotKey.ToggleStateChanged += new StateChangedEventHandler(this.chkUsingHotKey_ToggleStateChanged);

            // chkAutoRun
            this.chkAutoRun.CheckState = CheckState.Checked;
            this.chkAutoRun.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkAutoRun.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.chkAutoRun.Location = new System.Drawing.Point(32, 100);
            this.chkAutoRun.Name = "chkAutoRun";
            this.chkAutoRun.Size = new System.Drawing.Size(284, 21);
            this.chkAutoRun.TabIndex = 81;
            this.chkAutoRun.Text = "After Reboot, start application automatically";
            this.chkAutoRun.ThemeName = "TelerikMetro";
            this.chkAutoRun.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            this.chkAutoRun.ToggleStateChanged += new StateChangedEventHandler(this.chkAutoRun_ToggleStateChanged);
            
            // mainPage_Purchase
            this.mainPage_Purchase.Controls.Add(this.txtSerialNo);
            // The purchase page shows the serial, product type and expiry in rows at y 29 to 32,
            // 65 and 98, 33 px apart. Below them come the explanation at 164, Purchase at 310, the
            // link at 316 and License at 381.
            this.mainPage_Purchase.Controls.Add(this.cmdLicense);
            this.mainPage_Purchase.Controls.Add(this.linkMainPage);
            this.mainPage_Purchase.Controls.Add(this.lblProductType);
            this.mainPage_Purchase.Controls.Add(this.lblProductType_c);
            this.mainPage_Purchase.Controls.Add(this.lblExpireDate);
            this.mainPage_Purchase.Controls.Add(this.lblExpireDate_c);
            this.mainPage_Purchase.Controls.Add(this.lblSerialNo_c);
            this.mainPage_Purchase.Controls.Add(this.cmdPurchase);
            this.mainPage_Purchase.Controls.Add(this.lblPurchase);
            this.mainPage_Purchase.ItemSize = new System.Drawing.SizeF(250F, 50F);
            this.mainPage_Purchase.Location = new System.Drawing.Point(256, 5);
            this.mainPage_Purchase.Name = "mainPage_Purchase";
            this.mainPage_Purchase.Size = new System.Drawing.Size(731, 655);
            this.mainPage_Purchase.Text = "mainPage_Purchase";

            // txtSerialNo
            this.txtSerialNo.BackColor = System.Drawing.Color.Transparent;
            // With ReadOnly set, TabStop off and a transparent background, the serial box is a
            // display field: its text can be selected but not edited, and Tab does not stop on it.
            // This method gives it no text.
            this.txtSerialNo.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSerialNo.ImeMode = ImeMode.Disable;
            // The 26 px box at y 29 has its middle at 42, level with the middle of the 21 px
            // lblSerialNo_c caption at y 32 (42.5).
            this.txtSerialNo.Location = new System.Drawing.Point(323, 29);
            this.txtSerialNo.MaxLength = 64;
            this.txtSerialNo.Name = "txtSerialNo";
            this.txtSerialNo.ReadOnly = true;
            this.txtSerialNo.Size = new System.Drawing.Size(284, 26);
            this.txtSerialNo.TabIndex = 114;
            this.txtSerialNo.TabStop = false;
            this.txtSerialNo.ThemeName = "TelerikMetro";

            // cmdLicense
            this.cmdLicense.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdLicense.Location = new System.Drawing.Point(30, 381);
            this.cmdLicense.Name = "cmdLicense";
            this.cmdLicense.Size = new System.Drawing.Size(237, 32);
            this.cmdLicense.TabIndex = 113;
            this.cmdLicense.Text = "License";
            this.cmdLicense.ThemeName = "TelerikMetro";
            this.cmdLicense.Click += new System.EventHandler(this.cmdLicense_Click);

            // linkMainPage
            this.linkMainPage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.linkMainPage.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkMainPage.ForeColor = System.Drawing.Color.Blue;
            this.linkMainPage.Location = new System.Drawing.Point(323, 316);
            this.linkMainPage.Name = "linkMainPage";
            this.linkMainPage.Size = new System.Drawing.Size(191, 21);
            this.linkMainPage.TabIndex = 112;
            this.linkMainPage.Text = "Visit page: www.dalmeTix.example";
            this.linkMainPage.Click += new System.EventHandler(this.linkMainPage_Click);

            // lblProductType
            this.lblProductType.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProductType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            // Value labels start at x 323, past the caption column's right edge at 30 + 270 = 300.
            // Unlike the captions they do not turn AutoSize off, so their width follows whatever
            // text they hold.
            this.lblProductType.Location = new System.Drawing.Point(323, 65);
            this.lblProductType.Name = "lblProductType";
            this.lblProductType.Size = new System.Drawing.Size(56, 21);
            this.lblProductType.TabIndex = 110;
            this.lblProductType.Text = "Genuine";
            this.lblProductType.ThemeName = "ControlDefault";

            // lblProductType_c
            this.lblProductType_c.AutoSize = false;
            this.lblProductType_c.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProductType_c.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblProductType_c.Location = new System.Drawing.Point(30, 65);
            this.lblProductType_c.Name = "lblProductType_c";
            this.lblProductType_c.Size = new System.Drawing.Size(270, 21);
            this.lblProductType_c.TabIndex = 109;
            this.lblProductType_c.Text = "Product type";
            this.lblProductType_c.ThemeName = "ControlDefault";

            // lblExpireDate
            this.lblExpireDate.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExpireDate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblExpireDate.Location = new System.Drawing.Point(323, 98);
            this.lblExpireDate.Name = "lblExpireDate";
            this.lblExpireDate.Size = new System.Drawing.Size(75, 21);
            this.lblExpireDate.TabIndex = 108;
            this.lblExpireDate.Text = "0000-00-00";
            this.lblExpireDate.ThemeName = "ControlDefault";

            // lblExpireDate_c
            this.lblExpireDate_c.AutoSize = false;
            this.lblExpireDate_c.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExpireDate_c.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblExpireDate_c.Location = new System.Drawing.Point(30, 98);
            this.lblExpireDate_c.Name = "lblExpireDate_c";
            this.lblExpireDate_c.Size = new System.Drawing.Size(270, 21);
            this.lblExpireDate_c.TabIndex = 107;
            this.lblExpireDate_c.Text = "Expired at";
            this.lblExpireDate_c.ThemeName = "ControlDefault";

            // lblSerialNo_c
            this.lblSerialNo_c.AutoSize = false;
            this.lblSerialNo_c.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSerialNo_c.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblSerialNo_c.Location = new System.Drawing.Point(30, 32);
            this.lblSerialNo_c.Name = "lblSerialNo_c";
            this.lblSerialNo_c.Size = new System.Drawing.Size(270, 21);
            this.lblSerialNo_c.TabIndex = 105;
            this.lblSerialNo_c.Text = "Serial No";
            this.lblSerialNo_c.ThemeName = "ControlDefault";

            // cmdPurchase
            this.cmdPurchase.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // Purchase and License share x 30 and a 237 by 32 size, so the two buttons form one
            // left-aligned column.
            this.cmdPurchase.Location = new System.Drawing.Point(30, 310);
            this.cmdPurchase.Name = "cmdPurchase";
            this.cmdPurchase.Size = new System.Drawing.Size(237, 32);
            this.cmdPurchase.TabIndex = 104;
            this.cmdPurchase.Text = "Purchase";
            this.cmdPurchase.ThemeName = "TelerikMetro";
            this.cmdPurchase.Click += new System.EventHandler(this.cmdPurchase_Click);
            
            // lblPurchase
            this.lblPurchase.AutoSize = false;
            this.lblPurchase.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPurchase.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblPurchase.Location = new System.Drawing.Point(30, 164);
            this.lblPurchase.Name = "lblPurchase";
            // The 677 by 113 box gives the explanation room for several lines across nearly the
            // full page width, from x 30 to 707.
            this.lblPurchase.Size = new System.Drawing.Size(677, 113);
            this.lblPurchase.TabIndex = 103;
            this.lblPurchase.Text = "Do you want to extend your product life cycle?";
            this.lblPurchase.ThemeName = "ControlDefault";

            // mainPage_Exit
            this.mainPage_Exit.Controls.Add(this.lblQuitApplication);
            // The exit page holds only the question and an OK button. A click on the button goes
            // to cmdClose_Click.
            this.mainPage_Exit.Controls.Add(this.cmdClose);
            this.mainPage_Exit.ItemSize = new System.Drawing.SizeF(250F, 50F);
            this.mainPage_Exit.Location = new System.Drawing.Point(256, 5);
            this.mainPage_Exit.Name = "mainPage_Exit";
            this.mainPage_Exit.Size = new System.Drawing.Size(731, 655);
            this.mainPage_Exit.Text = "Exit";

            // lblQuitApplication
            this.lblQuitApplication.AutoSize = false;
            this.lblQuitApplication.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQuitApplication.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblQuitApplication.Location = new System.Drawing.Point(30, 156);
            this.lblQuitApplication.Name = "lblQuitApplication";
            this.lblQuitApplication.Size = new System.Drawing.Size(694, 83);
            this.lblQuitApplication.TabIndex = 99;
            this.lblQuitApplication.Text = "Really close application ?";
            this.lblQuitApplication.TextAlignment = ContentAlignment.MiddleLeft;
            this.lblQuitApplication.ThemeName = "ControlDefault";
            
            // cmdClose
            this.cmdClose.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdClose.Location = new System.Drawing.Point(30, 257);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Size = new System.Drawing.Size(200, 32);
            this.cmdClose.TabIndex = 48;
            this.cmdClose.Text = "OK";
            this.cmdClose.TextWrap = true;
            this.cmdClose.ThemeName = "TelerikMetro";
            this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
            
            // chkKillProcess
            this.chkKillProcess.AutoSize = false;
            // chkKillProcess and chkDisplayPopup start ticked but hidden, and neither is added to
            // a page's Controls in this method. Their handlers still run whenever their toggle
            // state changes after this point.
            this.chkKillProcess.CheckState = CheckState.Checked;
            this.chkKillProcess.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkKillProcess.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.chkKillProcess.Location = new System.Drawing.Point(29, 234);
            this.chkKillProcess.Name = "chkKillProcess";
            this.chkKillProcess.Size = new System.Drawing.Size(276, 42);
            this.chkKillProcess.TabIndex = 65;
            this.chkKillProcess.Text = "kill process if denied";
            this.chkKillProcess.TextWrap = true;
            this.chkKillProcess.ThemeName = "TelerikMetro";
            this.chkKillProcess.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            this.chkKillProcess.Visible = false;
            this.chkKillProcess.ToggleStateChanged += new StateChangedEventHandler(this.chkKillProcess_ToggleStateChanged);
            
            // chkDisplayPopup
            this.chkDisplayPopup.AutoSize = false;
            this.chkDisplayPopup.CheckState = CheckState.Checked;
            this.chkDisplayPopup.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkDisplayPopup.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.chkDisplayPopup.Location = new System.Drawing.Point(141, 273);
            this.chkDisplayPopup.Name = "chkDisplayPopup";
            this.chkDisplayPopup.Size = new System.Drawing.Size(177, 42);
            this.chkDisplayPopup.TabIndex = 63;
            // The long alert caption wraps inside the fixed 177 by 42 box because AutoSize is off
            // and TextWrap is on.
            this.chkDisplayPopup.Text = "Show an alert when the program attempts to use the webcam/microphone.";
            this.chkDisplayPopup.TextWrap = true;
            this.chkDisplayPopup.ThemeName = "TelerikMetro";
            this.chkDisplayPopup.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
            this.chkDisplayPopup.Visible = false;
            this.chkDisplayPopup.ToggleStateChanged += new StateChangedEventHandler(this.chkDisplayPopup_ToggleStateChanged);

            // cmdAddSelectAll
            this.cmdAddSelectAll.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdAddSelectAll.ImageAlignment = System.Drawing.ContentAlignment.TopCenter;
            // Select Item sits at x 170 and Add Item at x 10. That is 160 px apart, two 80 px tile
            // widths, so the space from x 90 to 170 fits exactly one more tile without overlap.
            this.cmdAddSelectAll.Location = new System.Drawing.Point(170, 5);
            this.cmdAddSelectAll.Name = "cmdAddSelectAll";
            this.cmdAddSelectAll.Size = new System.Drawing.Size(80, 77);
            this.cmdAddSelectAll.TabIndex = 25;
            this.cmdAddSelectAll.Text = "Select Item";
            this.cmdAddSelectAll.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
            this.cmdAddSelectAll.TextWrap = true;
            this.cmdAddSelectAll.ThemeName = "TelerikMetro";
            this.cmdAddSelectAll.EnabledChanged += new System.EventHandler(this.cmdAddSelectAll_EnabledChanged);
            this.cmdAddSelectAll.Click += new System.EventHandler(this.cmdAddSelectAll_Click);
            this.cmdAddSelectAll.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cmdOptionApply_MouseDown);
            this.cmdAddSelectAll.MouseHover += new System.EventHandler(this.cmdOptionApply_MouseHover);

            // cmdAddItems
            this.cmdAddItems.BackgroundImageLayout = ImageLayout.None;
            this.cmdAddItems.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdAddItems.ImageAlignment = ContentAlignment.TopCenter;
            this.cmdAddItems.Location = new System.Drawing.Point(10, 5);
            this.cmdAddItems.Name = "cmdAddItems";
            this.cmdAddItems.Size = new System.Drawing.Size(80, 77);
            this.cmdAddItems.TabIndex = 23;
            this.cmdAddItems.Text = "Add Item";
            this.cmdAddItems.TextAlignment = ContentAlignment.BottomCenter;
            this.cmdAddItems.TextWrap = true;
            this.cmdAddItems.ThemeName = "TelerikMetro";
            // As with the other tiles, Add Item has its own EnabledChanged and Click handlers and
            // shares the MouseDown and MouseHover pair named after cmdOptionApply.
            this.cmdAddItems.EnabledChanged += new System.EventHandler(this.cmdAddItems_EnabledChanged);
            this.cmdAddItems.Click += new System.EventHandler(this.cmdAddItems_Click);
            this.cmdAddItems.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cmdOptionApply_MouseDown);
            this.cmdAddItems.MouseHover += new System.EventHandler(this.cmdOptionApply_MouseHover);
        }

        #endregion
    }
}

#pragma warning restore 1591
