/*
 * Builds the form's interface in one pass: it docks and colours the panels, adds a tray button to
 * the title bar, wires the tray icon's menu and starts the driver. It then sets up the log,
 * built-in and user-defined rule grids, loading each grid's data once its columns are set. Next it
 * builds the grouped current-policy list and fills the option controls. SetToolbarFrame gives
 * toolbar and option buttons the panel background with no border, and SetImageToControls puts
 * images on the page tabs and gives the intro tab a solid fill. The form's state lives in fields
 * and controls shared by all three methods; driver failure is recorded in a flag rather than
 * stopping setup.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using clsGlobal;
using System.Security.Cryptography;
using Microsoft.Win32;
using System.Data.SQLite;
using clsLog;
using Telerik.WinControls.Primitives;
using clsLang;

namespace FolderProtect
{
    public partial class frmBlockWebCamMain : RadForm, IMyWebCamCloseInterface
    {
        /// <summary>
        /// The setup runs top to bottom; each grid's columns are configured before its ReadData
        /// call, and the three list groups are added before DisplayDataToCurrentPolicy runs.
        /// </summary>
        private void InitializeStep()
        {
            // The pipe server is built with this form passed in as its argument, and the reference
            // is kept in a field.
            refPipeServer = new clsPipeServer.main(this);

            this.Text = ">> Block WebCam";

            // panMain and panEdit both fill the same area; the Visible flags set further down
            // decide which one shows first.
            mainPage.Dock = DockStyle.Fill;
            panMain.Dock = DockStyle.Fill;
            panEdit.Dock = DockStyle.Fill;

            // Where several siblings dock Top, WinForms stacks them by their z-order from the
            // designer, not by the order of these assignments.
            panEdit_Top.Dock = DockStyle.Top;
            panEdit_Middle.Dock = DockStyle.Top;
            panEdit_Menu.Dock = DockStyle.Left;
            panEdit_Bottom.Dock = DockStyle.Bottom;
            pan00.Dock = DockStyle.Fill;

            pan00_Top.Dock = DockStyle.Top;
            pan00_Middle.Dock = DockStyle.Top;
            pan00_Middle_01.Dock = DockStyle.Top;
            pan00_Middle_02.Dock = DockStyle.Top;
            gridUserDefined_allow.Dock = DockStyle.Fill;
            pan01.Dock = DockStyle.Fill;

            pan01_Top.Dock = DockStyle.Top;
            pan01_Middle.Dock = DockStyle.Top;
            gridUserDefined_disallow.Dock = DockStyle.Fill;

            pan02.Dock = DockStyle.Fill;
            gridPreDefined.Dock = DockStyle.Fill;

            pan03.Dock = DockStyle.Fill;

            panEdit_Top.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;
            panEdit_Bottom.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;

            pan00_Top.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;
            pan00_Middle_01.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;
            
            pan01_Top.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;

            panLog_Top.Dock = DockStyle.Top;

            panLicense.Dock = DockStyle.Fill;
            panLicense_Title.Dock = DockStyle.Top;
            panLicense_Middle.Dock = DockStyle.Top;
            panLicense_Middle_2.Dock = DockStyle.Top;
            panLicense_Middle_3.Dock = DockStyle.Top;
            panLicense_Action.Dock = DockStyle.Top;
            panLicense_Info.Dock = DockStyle.Top;
            panLicense_Current.Dock = DockStyle.Top;
            panLicense_Bottom.Dock = DockStyle.Bottom;

            panLicense_Title.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;
            panLicense_Action.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround_dark;
            panLicense_Info.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;
            panLicense_Current.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;
            panLicense_Bottom.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;

            // With its border collapsed and the panel background behind it, the text box blends
            // into the panel around it.
            txtLicSerialNo.TextBoxElement.Border.Visibility = ElementVisibility.Collapsed;
            txtLicSerialNo.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;
            txtLatestLicenseKey.TextBoxElement.Border.Visibility = ElementVisibility.Collapsed;
            txtLatestLicenseKey.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;

            txtSerialNo.TextBoxElement.Border.Visibility = ElementVisibility.Collapsed;

            // The form opens on the main panel, with the edit panel hidden.
            panMain.Visible = true;
            panEdit.Visible = false;

            TraybarButton.Text = "Move to TrayBar";
            // AutoSize is turned off so the fixed Size below takes effect.
            TraybarButton.AutoSize = false;
            // The width is fixed at 220 and the height is copied from the minimize button, so the
            // new button matches the system buttons in height.
            TraybarButton.Size = new Size(220, FormElement.TitleBar.MinimizeButton.Size.Height);
            TraybarButton.Click += TraybarButton_Click;
            // Inserting at index 0 makes this button the first child among the title bar's system
            // buttons.
            FormElement.TitleBar.SystemButtons.Children.Insert(0, TraybarButton);

            int nBarSize = FormElement.TitleBar.Size.Height;
            int nBorderSize = FormElement.BorderThickness.Top;
            // Y is the bar height less the button height less twice the top border; for example, a
            // 30 bar, 24 button and 2 border give 30 - 24 - 4 = 2.
            TraybarButton.Location = new Point(FormElement.TitleBar.MinimizeButton.Location.X, nBarSize - FormElement.TitleBar.MinimizeButton.Size.Height - nBorderSize*2);

            // The tray menu holds two items, Console then Exit, and the tray icon starts hidden.
            this.contextMenu1 = new ContextMenu();
            this.contextMenu1.MenuItems.AddRange(new MenuItem[] { mnuViewConsole, mnuExit });
            mnuExit.Click += new EventHandler(mnuExit_Click);
            mnuViewConsole.Click += new EventHandler(mnuViewConsole_Click);
            MyNotify.ContextMenu = contextMenu1;
            MyNotify.Visible = false;

            // If the driver does not initialize, the error is logged and bErrorForceStopByDriver
            // is set, but the rest of the setup still runs.
            if (!refRegProtect.RegProt_InitializeDriver())
            {
                refLog.WriteLogFile("Error Driver RegProt_InitializeDriver", clsLog.main.LogType.Error);
                bErrorForceStopByDriver = true;
            }

            mainPage_Intro.Item.TextWrap = true;
            mainPage_CurrentPolicy.Item.TextWrap = true;
            mainPage_EditPolicy.Item.TextWrap = true;
            mainPage_ViewLog.Item.TextWrap = true;
            mainPage_ChangePassword.Item.TextWrap = true;
            mainPage_Option.Item.TextWrap = true;
            mainPage_Purchase.Item.TextWrap = true;
            mainPage_Exit.Item.TextWrap = true;

            // Tabs cannot be dragged to a new order.
            mainPage.ViewElement.ItemDragMode = Telerik.WinControls.UI.PageViewItemDragMode.None;

            // The `as` cast gives null if the view element is not a strip element, so the page
            // view has to be in strip mode for this loop to run.
            foreach (RadPageViewItem viewItem in (mainPage.ViewElement as Telerik.WinControls.UI.RadPageViewStripElement).Items)
            {
                // Equal minimum and maximum sizes fix every tab at 250 by 50.
                viewItem.MinSize = new Size(250, 50);
                viewItem.MaxSize = new System.Drawing.Size(250, 50);
            }

            mainPage.ItemSizeMode = Telerik.WinControls.UI.PageViewItemSizeMode.EqualHeight;

            // The log filter starts at three months before today and ends today, both at midnight,
            // since DateTime.Today has no time part.
            dateFrom.Value = DateTime.Today.AddMonths(-3);
            dateTo.Value = DateTime.Today;

            // The column enums follow each grid's column order from the designer; reordering
            // columns there changes what is hidden, locked or sized here.
            gridViewLog.Columns[(int)ViewLog_Idx.RowID].ReadOnly = true;
            gridViewLog.Columns[(int)ViewLog_Idx.TypeCode].ReadOnly = true;
            gridViewLog.Columns[(int)ViewLog_Idx.TypeName].ReadOnly = true;
            gridViewLog.Columns[(int)ViewLog_Idx.Date].ReadOnly = true;
            gridViewLog.Columns[(int)ViewLog_Idx.ProcessName].ReadOnly = true;
            gridViewLog.Columns[(int)ViewLog_Idx.ProcessPath].ReadOnly = true;
            gridViewLog.Columns[(int)ViewLog_Idx.RowID].Width = 155;
            gridViewLog.Columns[(int)ViewLog_Idx.TypeCode].Width = 155;
            gridViewLog.Columns[(int)ViewLog_Idx.TypeName].Width = 84;
            gridViewLog.Columns[(int)ViewLog_Idx.Date].Width = 140;
            gridViewLog.Columns[(int)ViewLog_Idx.ProcessName].Width = 137;
            gridViewLog.Columns[(int)ViewLog_Idx.ProcessPath].Width = 344;

            // The row id and type code columns stay loaded but hidden; the date column shows its
            // date and time in short form.
            gridViewLog.Columns[(int)ViewLog_Idx.RowID].IsVisible = false;
            gridViewLog.Columns[(int)ViewLog_Idx.TypeCode].IsVisible = false;
            gridViewLog.Columns[(int)ViewLog_Idx.Date].FormatString = "{0:d} {0:t}";

            gridViewLog.TableElement.TableHeaderHeight = clsGlobal.clsGlobal.g_RowHeaderHeight_medium;
            gridViewLog.TableElement.RowHeight = clsGlobal.clsGlobal.g_RowHeight_medium;
            // With a null image, nothing is drawn in the row header for the current row.
            gridViewLog.TableElement.CurrentRowHeaderImage = null;
            gridViewLog.MasterTemplate.ShowRowHeaderColumn = true;
            gridViewLog.TableElement.RowHeaderColumnWidth = clsGlobal.clsGlobal.g_RowHeaderWidth;
            // Log rows cannot be deleted from the grid, and the user cannot reorder its columns.
            gridViewLog.AllowDeleteRow = false;
            gridViewLog.AllowColumnReorder = false;

            // Only the Apply column of the built-in rules can be edited, and it is pinned so it
            // stays in view while scrolling sideways.
            gridPreDefined.Columns[(int)PreDefined_Idx.Apply].ReadOnly = false;
            gridPreDefined.Columns[(int)PreDefined_Idx.TypeCode].ReadOnly = true;
            gridPreDefined.Columns[(int)PreDefined_Idx.TypeName].ReadOnly = true;
            gridPreDefined.Columns[(int)PreDefined_Idx.Name].ReadOnly = true;
            gridPreDefined.Columns[(int)PreDefined_Idx.Description].ReadOnly = true;
            gridPreDefined.Columns[(int)PreDefined_Idx.Language].ReadOnly = true;

            // SeqNo, TypeCode, Name and Language stay in the grid but are hidden; only Apply,
            // TypeName and Description are shown.
            gridPreDefined.Columns[(int)PreDefined_Idx.SeqNo].IsVisible = false;
            gridPreDefined.Columns[(int)PreDefined_Idx.TypeCode].IsVisible = false;
            gridPreDefined.Columns[(int)PreDefined_Idx.Name].IsVisible = false;
            gridPreDefined.Columns[(int)PreDefined_Idx.Language].IsVisible = false;

            gridPreDefined.Columns[(int)PreDefined_Idx.Apply].Width = 89;
            gridPreDefined.Columns[(int)PreDefined_Idx.TypeCode].Width = 50;
            gridPreDefined.Columns[(int)PreDefined_Idx.TypeName].Width = 106;
            gridPreDefined.Columns[(int)PreDefined_Idx.Name].Width = 50;
            gridPreDefined.Columns[(int)PreDefined_Idx.Description].Width = 527;
            gridPreDefined.Columns[(int)PreDefined_Idx.Language].Width = 50;

            gridPreDefined.MasterTemplate.Columns[(int)PreDefined_Idx.Apply].IsPinned = true;
            gridPreDefined.MasterTemplate.ShowRowHeaderColumn = false;
            gridPreDefined.TableElement.TableHeaderHeight = clsGlobal.clsGlobal.g_RowHeaderHeight_medium;
            gridPreDefined.TableElement.RowHeight = clsGlobal.clsGlobal.g_RowHeight_medium;
            gridPreDefined.AllowDeleteRow = false;
            gridPreDefined.AllowColumnReorder = false;
            // AutoSizeRows lets a row grow taller to fit its content, and the header row is kept
            // at least the medium row height.
            gridPreDefined.AutoSizeRows = true;
            gridPreDefined.MasterView.TableHeaderRow.MinHeight = clsGlobal.clsGlobal.g_RowHeight_medium;
            // The data is loaded only after the columns are configured, so the settings above are
            // in place when the rows arrive.
            ReadDataToPreDefined(true);

            // Every visible column of the allow grid is read-only. Unlike the log and built-in
            // grids, row deletion is not switched off here.
            gridUserDefined_allow.Columns[(int)UserDefined_Idx.TypeCode].ReadOnly = true;
            gridUserDefined_allow.Columns[(int)UserDefined_Idx.TypeName].ReadOnly = true;
            gridUserDefined_allow.Columns[(int)UserDefined_Idx.Name].ReadOnly = true;
            gridUserDefined_allow.Columns[(int)UserDefined_Idx.TargetName].ReadOnly = true;

            // TypeCode and TargetName are hidden but stay in the grid; the visible TypeName and
            // Name columns come to 115 + 585 = 700 wide.
            gridUserDefined_allow.Columns[(int)UserDefined_Idx.TypeCode].IsVisible = false;
            gridUserDefined_allow.Columns[(int)UserDefined_Idx.TargetName].IsVisible = false;
            gridUserDefined_allow.Columns[(int)UserDefined_Idx.TypeCode].Width = 50;
            gridUserDefined_allow.Columns[(int)UserDefined_Idx.TypeName].Width = 115;
            gridUserDefined_allow.Columns[(int)UserDefined_Idx.Name].Width = 585;

            gridUserDefined_allow.TableElement.TableHeaderHeight = clsGlobal.clsGlobal.g_RowHeaderHeight_medium;
            gridUserDefined_allow.TableElement.RowHeight = clsGlobal.clsGlobal.g_RowHeight_medium;
            gridUserDefined_allow.AllowColumnReorder = false;
            ReadDataToUserDefined_allow(true);

            // The disallow grid is set up exactly like the allow grid, since both are indexed
            // through UserDefined_Idx.
            gridUserDefined_disallow.Columns[(int)UserDefined_Idx.TypeCode].ReadOnly = true;
            gridUserDefined_disallow.Columns[(int)UserDefined_Idx.TypeName].ReadOnly = true;
            gridUserDefined_disallow.Columns[(int)UserDefined_Idx.Name].ReadOnly = true;
            gridUserDefined_disallow.Columns[(int)UserDefined_Idx.TargetName].ReadOnly = true;

            gridUserDefined_disallow.Columns[(int)UserDefined_Idx.TypeCode].IsVisible = false;
            gridUserDefined_disallow.Columns[(int)UserDefined_Idx.TargetName].IsVisible = false;
            gridUserDefined_disallow.Columns[(int)UserDefined_Idx.TypeCode].Width = 50;
            gridUserDefined_disallow.Columns[(int)UserDefined_Idx.TypeName].Width = 115;
            gridUserDefined_disallow.Columns[(int)UserDefined_Idx.Name].Width = 585;

            gridUserDefined_disallow.TableElement.TableHeaderHeight = clsGlobal.clsGlobal.g_RowHeaderHeight_medium;
            gridUserDefined_disallow.TableElement.RowHeight = clsGlobal.clsGlobal.g_RowHeight_medium;
            gridUserDefined_disallow.AllowColumnReorder = false;
            ReadDataToUserDefined_disallow(true);

            ReadDataToBlockMain(true);

            // The current-policy list is view-only, with no editing or removal, but it can be
            // grouped and sorted by column. Items and group headers are 40 high.
            lstBlockControl.AllowEdit = false;
            lstBlockControl.EnableCustomGrouping = true;
            lstBlockControl.ShowGroups = true;
            lstBlockControl.ShowColumnHeaders = true;
            lstBlockControl.EnableSorting = true;
            lstBlockControl.EnableColumnSort = true;
            lstBlockControl.ItemSize = new System.Drawing.Size(0, 40);
            lstBlockControl.GroupItemSize = new System.Drawing.Size(0, 40);
            lstBlockControl.AllowRemove = false;

            // The groups show in the order they are added: user-defined allow, then user-defined
            // disallow, then built-in.
            UserDefinedGroup_allow = new ListViewDataItemGroup(">>User Defined (Allow)");
            UserDefinedGroup_disallow = new ListViewDataItemGroup(">>User Defined (Disallow)");
            PreDefinedGroup = new ListViewDataItemGroup(">>Pre Defined");

            lstBlockControl.Groups.Add(UserDefinedGroup_allow);
            lstBlockControl.Groups.Add(UserDefinedGroup_disallow);
            lstBlockControl.Groups.Add(PreDefinedGroup);
            
            lstBlockControl.Columns[0].Width = 130;
            // The second column takes the space left over: for a list 600 wide, 600 - 130 - 20 =
            // 450. This is worked out once here, from the width the list has at this moment.
            lstBlockControl.Columns[1].Width = lstBlockControl.Width - lstBlockControl.Columns[0].Width - 20;
            DisplayDataToCurrentPolicy();

            chkAutoRun.Checked = true;
            // The idle time field accepts values from 1 to 1440.
            intIdleTime.Minimum = 1;
            intIdleTime.Maximum = 1440;
            // bIsIgnore is raised while the language combo is filled and lowered right after, so
            // code that checks it can tell this fill apart from a user's choice.
            bIsIgnore = true;
            clsLang.clsLang refLang = new clsLang.clsLang();
            refLang.makeLanguageCode(cboLanguage);
            bIsIgnore = false;

            // The values of Keys.A to Keys.Z equal the character codes of 'A' to 'Z', so the cast
            // adds the 26 letters in order.
            for (int i = Convert.ToInt32(Keys.A); i <= Convert.ToInt32(Keys.Z); i++)
                cboHotKey.Items.Add(((char)i).ToString());

            // Stored options are read into the controls and ApplyLocking runs; after that, Apply
            // and Cancel start out disabled.
            ReadDataToOptionControl(true);
            ApplyLocking();

            cmdOptionApply.Enabled = false;
            cmdOptionCancel.Enabled = false;

            lblDropUserAllow.Visible = false;
            lblDropUserDisallow.Visible = false;

            refCommon.SetImageButton_Normal(cmdToHome01);
            refCommon.SetImageButton_Normal(cmdToHomeLicense);

            // Delete and To File start out disabled.
            cmdDelete.Enabled = false;
            cmdToFile.Enabled = false;

            txtCurPassword.ShowClearButton = true;
            txtPassword.ShowClearButton = true;
            txtPasswordConfirm.ShowClearButton = true;
            txtUpdateEMail.ShowClearButton = true;
            // ShortcutsEnabled is false on the three password boxes, which turns off keyboard
            // shortcuts such as copy and paste there. The e-mail box keeps its shortcuts.
            txtCurPassword.ShortcutsEnabled = false;
            txtPassword.ShortcutsEnabled = false;
            txtPasswordConfirm.ShortcutsEnabled = false;

            // The drop label is moved far off-screen at (-30000, -30000), so it stays on the form
            // but out of sight.
            lblDropShadow.Location = new System.Drawing.Point(-30000, -30000);

            lineShape1.BorderColor = clsGlobal.clsGlobal.g_BorderColor;

            // Each label's alignment is set twice in a row; TopLeft, the second value, is the one
            // that stays.
            lblAutoRun.TextAlignment = ContentAlignment.TopCenter;
            lblAutoRun.TextAlignment = ContentAlignment.TopLeft;
            lblUsingHotKey.TextAlignment = ContentAlignment.TopCenter;
            lblUsingHotKey.TextAlignment = ContentAlignment.TopLeft;
        }

        /// <summary>
        /// Gives the options and log panels, and both sets of add, delete and select-all buttons,
        /// the panel background colour. The plain and _DA button sets are styled the same way, and
        /// every button here has its border turned off.
        /// </summary>
        private void SetToolbarFrame()
        {
            panBackGround01.Dock = DockStyle.Top;
            panBackGround01.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;

            // The Apply and Cancel buttons take the panel colour and lose their borders, so they
            // blend into the strip behind them.
            cmdOptionApply.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;
            cmdOptionCancel.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;

            cmdOptionApply.ButtonElement.ShowBorder = false;
            cmdOptionCancel.ButtonElement.ShowBorder = false;

            panLog_Top.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;
            panReportMain_log.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;

            cmdAddItems.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;
            cmdDeleteItems.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;
            cmdAddSelectAll.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;

            cmdAddItems_DA.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;
            cmdDeleteItems_DA.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;
            cmdAddSelectAll_DA.BackColor = clsGlobal.clsGlobal.g_PanelColor_BackGround;

            cmdAddItems.ButtonElement.ShowBorder = false;
            cmdDeleteItems.ButtonElement.ShowBorder = false;
            cmdAddSelectAll.ButtonElement.ShowBorder = false;

            cmdAddItems_DA.ButtonElement.ShowBorder = false;
            cmdDeleteItems_DA.ButtonElement.ShowBorder = false;
            cmdAddSelectAll_DA.ButtonElement.ShowBorder = false;
        }

        /// <summary>
        /// Gives each of the eight page tabs its image from the project resources. Only the intro
        /// tab gets the "select" image and a solid fill in the green page colour; the other tabs
        /// keep their default item fill.
        /// </summary>
        private void SetImageToControls()
        {
            mainPage_Intro.Image = Properties.Resources.pv_intro_select;
            mainPage_CurrentPolicy.Image = Properties.Resources.pv_current_policy_green;
            mainPage_EditPolicy.Image = Properties.Resources.pv_edit_policy_green;
            mainPage_ViewLog.Image = Properties.Resources.pv_log_green;
            mainPage_ChangePassword.Image = Properties.Resources.pv_change_password;
            mainPage_Option.Image = Properties.Resources.pv_option;
            mainPage_Purchase.Image = Properties.Resources.pv_purchase;
            mainPage_Exit.Image = Properties.Resources.pv_exit;

            mainPage_Intro.Item.BackColor = clsGlobal.clsGlobal.g_PageView_BackColor_Green;
            // DrawFill has to be on for the BackColor to be painted, and the solid gradient style
            // paints it as one flat colour.
            mainPage_Intro.Item.DrawFill = true;
            mainPage_Intro.Item.GradientStyle = GradientStyles.Solid;

            // Only the two add buttons get an image here, both using the same enabled image.
            cmdAddItems.Image = Properties.Resources.tb_add_item_enable;
            cmdAddItems_DA.Image = Properties.Resources.tb_add_item_enable;

        }
    }
}
