/*
 * Lays out the form's edit screens and wires their events to handlers in this partial class.
 * panEdit holds four page panels, pan00 to pan03: the user allow grid, the user disallow grid, the
 * predefined grid and the block switches. Beside them sit a left menu whose labels lblMenu00 to
 * lblMenu03 match those pages by number, a header strip and a Prev/Next/Cancel bar. The method
 * also sets the notify icon, four timers, a spare drop prompt and the start of the license panel.
 * It never constructs the controls it configures, so those fields must already exist when it runs.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.Eventing.Reader;
using System.Drawing;
using System.Security.Cryptography;
using System.Web;
using System.Windows.Forms;

using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI;
using Telerik.WinControls.Layouts;
using Newtonsoft.Json;
using WaitForms;





namespace FolderProtect
{

  public partial class frmBlockWebCamMain : Telerik.WinControls.UI.RadForm, IMyWebCamCloseInterface
  {
    /// <summary>
    /// Handlers are shared: both user grids format through gridPreDefined_CellFormatting, and
    /// chkDenyPopup raises chkDisplayPopup_ToggleStateChanged.
    /// </summary>
    private void InitializeComponentEditPanel()
    {
      // The resource manager reads the form's embedded resources keyed by the frmBlockWebCamMain
      // type; in this method it supplies only MyNotify's icon, while the images come from
      // Properties.Resources.
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBlockWebCamMain));
      // cmdDeleteItems is one of the allow-side toolbar buttons in pan00_Top and has the same
      // 80x77 shape as the _DA buttons on the disallow toolbar: image at the top, wrapped caption
      // at the bottom.
      this.cmdDeleteItems.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.cmdDeleteItems.ImageAlignment = System.Drawing.ContentAlignment.TopCenter;
      // Toolbar buttons are 80 wide, so x 90 is the middle slot, the same one cmdDeleteItems_DA
      // uses between x 10 and x 170 on the disallow toolbar.
      this.cmdDeleteItems.Location = new System.Drawing.Point(90, 5);
      this.cmdDeleteItems.Name = "cmdDeleteItems";
      this.cmdDeleteItems.Size = new System.Drawing.Size(80, 77);
      this.cmdDeleteItems.TabIndex = 24;
      this.cmdDeleteItems.Text = "Delete Item";
      this.cmdDeleteItems.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
      this.cmdDeleteItems.TextWrap = true;
      this.cmdDeleteItems.ThemeName = "TelerikMetro";
      this.cmdDeleteItems.EnabledChanged += new System.EventHandler(cmdDeleteItems_EnabledChanged);
      this.cmdDeleteItems.Click += new System.EventHandler(cmdDeleteItems_Click);
      // Press and hover go to the cmdOptionApply_ handlers, which every toolbar button here
      // shares. EnabledChanged and Click are per button, so changing one button's click touches
      // one method, but changing press or hover behaviour affects all of them.
      this.cmdDeleteItems.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cmdOptionApply_MouseDown);
      this.cmdDeleteItems.MouseHover += new System.EventHandler(this.cmdOptionApply_MouseHover);
      // 
      // gridUserDefined_allow
      // 
      this.gridUserDefined_allow.Controls.Add(this.lblDropUserAllow);
      this.gridUserDefined_allow.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      // Inside pan00 the grid starts at y 227, below the stacked strips: pan00_Top from y 6 to 91,
      // the divider pan00_Middle at 98, the comment strip pan00_Middle_01 from 117 to 202 and the
      // divider pan00_Middle_02 at 208.
      this.gridUserDefined_allow.Location = new System.Drawing.Point(37, 227);
      // 
      // gridUserDefined_allow
      // 
      this.gridUserDefined_allow.MasterTemplate.AllowAddNewRow = false;
      // With the new-row line and the context menus switched off, users get no row to type into
      // and no built-in menus, so rows have to be added through the form's own handlers.
      this.gridUserDefined_allow.MasterTemplate.AllowCellContextMenu = false;
      this.gridUserDefined_allow.MasterTemplate.AllowColumnHeaderContextMenu = false;
      this.gridUserDefined_allow.MasterTemplate.AllowDragToGroup = false;
      this.gridUserDefined_allow.MasterTemplate.AllowRowHeaderContextMenu = false;
      // The local column numbers do not follow display order; the order of the Columns.Add calls
      // decides it, which gives TypeCode, TypeName, Name, TargetName.
      GridViewTextBoxColumn gridViewTextBoxColumn2 = new GridViewTextBoxColumn();
      GridViewTextBoxColumn gridViewTextBoxColumn14 = new GridViewTextBoxColumn();
      GridViewTextBoxColumn gridViewTextBoxColumn3 = new GridViewTextBoxColumn();
      GridViewTextBoxColumn gridViewTextBoxColumn4 = new GridViewTextBoxColumn();
      gridViewTextBoxColumn2.HeaderText = "Type Code";
      gridViewTextBoxColumn2.Multiline = true;
      gridViewTextBoxColumn2.Name = "TypeCode";
      gridViewTextBoxColumn2.WrapText = true;
      // TypeName and Name are marked read-only, while TypeCode and TargetName set no ReadOnly flag
      // and stay editable.
      gridViewTextBoxColumn14.HeaderText = "Type";
      gridViewTextBoxColumn14.Multiline = true;
      gridViewTextBoxColumn14.Name = "TypeName";
      gridViewTextBoxColumn14.ReadOnly = true;
      gridViewTextBoxColumn14.Width = 60;
      gridViewTextBoxColumn14.WrapText = true;
      gridViewTextBoxColumn3.HeaderText = "Name";
      // Name takes up to 1024 characters here and in the disallow grid, against 64 for Name and
      // Description in the predefined grid.
      gridViewTextBoxColumn3.MaxLength = 1024;
      gridViewTextBoxColumn3.Multiline = true;
      gridViewTextBoxColumn3.Name = "Name";
      gridViewTextBoxColumn3.ReadOnly = true;
      gridViewTextBoxColumn3.Width = 200;
      gridViewTextBoxColumn3.WrapText = true;
      gridViewTextBoxColumn4.HeaderText = "TargetName";
      gridViewTextBoxColumn4.Name = "TargetName";
      this.gridUserDefined_allow.MasterTemplate.Columns.Add(gridViewTextBoxColumn2);
      this.gridUserDefined_allow.MasterTemplate.Columns.Add(gridViewTextBoxColumn14);
      this.gridUserDefined_allow.MasterTemplate.Columns.Add(gridViewTextBoxColumn3);
      this.gridUserDefined_allow.MasterTemplate.Columns.Add(gridViewTextBoxColumn4);
      // A selection can hold several rows, so code that reads the selection or deletes selected
      // items must not assume there is a single row.
      this.gridUserDefined_allow.MasterTemplate.MultiSelect = true;
      this.gridUserDefined_allow.MasterTemplate.ShowGroupedColumns = true;
      // Each of the three grids gets its own TableViewDefinition instance instead of sharing one.
      TableViewDefinition tableViewDefinition1 = new TableViewDefinition();
      this.gridUserDefined_allow.MasterTemplate.ViewDefinition = tableViewDefinition1;
      this.gridUserDefined_allow.Name = "gridUserDefined_allow";
      this.gridUserDefined_allow.ShowGroupPanel = false;
      // With the group panel hidden and the no-data text off, an empty grid draws nothing of its
      // own; the hidden drop prompt placed inside it is the only placeholder set up for that
      // state.
      this.gridUserDefined_allow.ShowNoDataText = false;
      this.gridUserDefined_allow.Size = new System.Drawing.Size(287, 162);
      this.gridUserDefined_allow.TabIndex = 27;
      this.gridUserDefined_allow.ThemeName = "TelerikMetro";
      // The shared CellFormatting handler sees two column sets: TypeCode, TypeName, Name and
      // TargetName from the user grids, and SeqNo, Apply, TypeCode, TypeName, Name, Description
      // and Language from gridPreDefined. Any lookup by column name there has to cope with both.
      this.gridUserDefined_allow.CellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(this.gridPreDefined_CellFormatting);
      this.gridUserDefined_allow.SelectionChanged += new EventHandler(gridUserDefined_allow_SelectionChanged);
      this.gridUserDefined_allow.RowsChanged += new Telerik.WinControls.UI.GridViewCollectionChangedEventHandler(this.gridUserDefined_allow_RowsChanged);
      // Only the two user grids subscribe to Resize and SelectionChanged, and only gridPreDefined
      // subscribes to CreateRow and ValueChanged. RowsChanged is the one event all three grids
      // handle, each through its own method.
      this.gridUserDefined_allow.Resize += new System.EventHandler(this.gridUserDefined_allow_Resize);
      // 
      // lblDropUserAllow
      // 
      this.lblDropUserAllow.BackColor = System.Drawing.Color.White;
      // Bold 14.25 pt silver text on white with the DragDrop image; the other two drop prompts use
      // the same settings, so a change of look has to be repeated on all three.
      this.lblDropUserAllow.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblDropUserAllow.ForeColor = System.Drawing.Color.Silver;
      this.lblDropUserAllow.Image = global::FolderProtect.Properties.Resources.DragDrop;
      this.lblDropUserAllow.ImageAlignment = System.Drawing.ContentAlignment.TopCenter;
      // The label is a child of gridUserDefined_allow, so (13, 63) is measured from the grid's
      // top-left corner and the label moves with the grid.
      this.lblDropUserAllow.Location = new System.Drawing.Point(13, 63);
      this.lblDropUserAllow.Name = "lblDropUserAllow";
      this.lblDropUserAllow.Size = new System.Drawing.Size(485, 164);
      this.lblDropUserAllow.TabIndex = 52;
      // The leading "\r\n" leaves an empty line between the image above and the sentence.
      this.lblDropUserAllow.Text = "\r\nPlease drop the folder or files to be controlled here.";
      this.lblDropUserAllow.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
      this.lblDropUserAllow.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
      this.lblDropUserAllow.ThemeName = "ControlDefault";
      // The prompt starts hidden; to show it, set Visible on this label, not on the grid that
      // contains it.
      this.lblDropUserAllow.Visible = false;
      // 
      // MyNotify
      // 
      this.MyNotify.Icon = ((System.Drawing.Icon)(resources.GetObject("MyNotify.Icon")));
      // The hover text is the literal "MyNotify", and Visible is turned on during setup rather
      // than when the form is first shown.
      this.MyNotify.Text = "MyNotify";
      this.MyNotify.Visible = true;
      // Only MouseDown is wired, so presses of every mouse button reach MyNotify_MouseDown, which
      // has to tell them apart by e.Button if they should act differently.
      this.MyNotify.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MyNotify_MouseDown);
      // 
      // panMain
      // 
      this.panMain.Controls.Add(this.mainPage);
      // panMain wraps only mainPage; the edit screens live in panEdit, a separate container, so
      // the main page and the edit pages are different branches of the control tree.
      this.panMain.Location = new System.Drawing.Point(12, 9);
      this.panMain.Name = "panMain";
      this.panMain.Size = new System.Drawing.Size(99, 115);
      this.panMain.TabIndex = 29;
      // 
      // panEdit
      // 
      this.panEdit.Controls.Add(this.pan03);
      // Controls added first sit at the front of the z-order. Where panEdit's children overlap,
      // pan03 is drawn above pan02, pan01 and pan00, and the page panels are drawn above the menu,
      // bottom bar and header strips.
      this.panEdit.Controls.Add(this.pan02);
      this.panEdit.Controls.Add(this.pan01);
      this.panEdit.Controls.Add(this.pan00);
      this.panEdit.Controls.Add(this.panEdit_Menu);
      this.panEdit.Controls.Add(this.panEdit_Bottom);
      this.panEdit.Controls.Add(this.panEdit_Middle);
      this.panEdit.Controls.Add(this.panEdit_Top);
      // The x of -4 shifts panEdit four pixels past its parent's left edge. Inside it the header
      // runs from y 9 to 84, a strip sits at 90, the menu starts at 100 and the button bar at 515.
      this.panEdit.Location = new System.Drawing.Point(-4, 17);
      this.panEdit.Name = "panEdit";
      this.panEdit.Size = new System.Drawing.Size(893, 543);
      this.panEdit.TabIndex = 30;
      // 
      // pan03
      // 
      this.pan03.Controls.Add(this.chkDenyPopup);
      // pan03 is the page paired with the "Block" menu entry: two rows of caption, switch and
      // status text, plus the popup and process check boxes.
      this.pan03.Controls.Add(this.chkDisplayPopup);
      this.pan03.Controls.Add(this.chkKillProcess);
      this.pan03.Controls.Add(this.lblBlockMicrophone_Status);
      this.pan03.Controls.Add(this.lblBlockWebcam);
      this.pan03.Controls.Add(this.lblBlockWebcam_Status);
      this.pan03.Controls.Add(this.chkBlockWebCam);
      this.pan03.Controls.Add(this.lblBlockMicrophone);
      this.pan03.Controls.Add(this.chkBlockMicrophone);
      this.pan03.Location = new System.Drawing.Point(608, 116);
      this.pan03.Name = "pan03";
      this.pan03.Size = new System.Drawing.Size(343, 405);
      this.pan03.TabIndex = 35;
      // 
      // chkDenyPopup
      // 
      this.chkDenyPopup.AutoSize = false;
      this.chkDenyPopup.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chkDenyPopup.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      // RGB 64,64,64 is the dark grey used for the text of every plain label and check box in this
      // setup; the drop prompts use Silver instead.
      this.chkDenyPopup.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
      this.chkDenyPopup.Location = new System.Drawing.Point(32, 38);
      this.chkDenyPopup.Name = "chkDenyPopup";
      // With AutoSize off and TextWrap on, the box stays at 588x42, so the long caption wraps onto
      // a second line instead of widening the control.
      this.chkDenyPopup.Size = new System.Drawing.Size(588, 42);
      this.chkDenyPopup.TabIndex = 64;
      this.chkDenyPopup.Text = "Shows the notification window when a blocked program tries to use webcam/microphone.";
      this.chkDenyPopup.TextWrap = true;
      this.chkDenyPopup.ThemeName = "TelerikMetro";
      this.chkDenyPopup.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
      // The handler is subscribed after CheckState and ToggleState are set to on, so building the
      // form does not run it for this box. Because it is shared, it has to check the sender if the
      // two check boxes should behave differently.
      this.chkDenyPopup.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.chkDisplayPopup_ToggleStateChanged);
      // 
      // lblBlockMicrophone_Status
      // 
      this.lblBlockMicrophone_Status.AutoSize = false;
      this.lblBlockMicrophone_Status.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblBlockMicrophone_Status.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
      this.lblBlockMicrophone_Status.Location = new System.Drawing.Point(365, 189);
      this.lblBlockMicrophone_Status.Name = "lblBlockMicrophone_Status";
      this.lblBlockMicrophone_Status.Size = new System.Drawing.Size(251, 38);
      this.lblBlockMicrophone_Status.TabIndex = 101;
      // Both status labels start with "Start policy" and share x 365, each in the same row as its
      // "Block ..." caption.
      this.lblBlockMicrophone_Status.Text = "Start policy";
      this.lblBlockMicrophone_Status.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
      this.lblBlockMicrophone_Status.ThemeName = "ControlDefault";
      // 
      // lblBlockWebcam
      // 
      this.lblBlockWebcam.AutoSize = false;
      this.lblBlockWebcam.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblBlockWebcam.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
      // The block page is laid out in rows 48 pixels apart: webcam at y 141 and microphone at 189.
      // In each row the caption is at x 32 and 206 wide, the switch at 247 and the status text at
      // 365.
      this.lblBlockWebcam.Location = new System.Drawing.Point(32, 141);
      this.lblBlockWebcam.Name = "lblBlockWebcam";
      this.lblBlockWebcam.Size = new System.Drawing.Size(206, 38);
      this.lblBlockWebcam.TabIndex = 98;
      this.lblBlockWebcam.Text = "Block WebCam";
      this.lblBlockWebcam.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
      this.lblBlockWebcam.ThemeName = "ControlDefault";
      // 
      // lblBlockWebcam_Status
      // 
      this.lblBlockWebcam_Status.AutoSize = false;
      this.lblBlockWebcam_Status.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblBlockWebcam_Status.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
      this.lblBlockWebcam_Status.Location = new System.Drawing.Point(365, 141);
      this.lblBlockWebcam_Status.Name = "lblBlockWebcam_Status";
      this.lblBlockWebcam_Status.Size = new System.Drawing.Size(251, 38);
      this.lblBlockWebcam_Status.TabIndex = 100;
      this.lblBlockWebcam_Status.Text = "Start policy";
      this.lblBlockWebcam_Status.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
      this.lblBlockWebcam_Status.ThemeName = "ControlDefault";
      // 
      // chkBlockWebCam
      // 
      this.chkBlockWebCam.Location = new System.Drawing.Point(247, 150);
      this.chkBlockWebCam.Name = "chkBlockWebCam";
      // The 20-pixel switch sits 9 pixels below the top of its 38-pixel caption, which centres it:
      // 141 + (38 - 20) / 2 = 150 for the webcam, and 189 + 9 = 198 for the microphone.
      this.chkBlockWebCam.Size = new System.Drawing.Size(59, 20);
      this.chkBlockWebCam.TabIndex = 66;
      this.chkBlockWebCam.Text = "radToggleSwitch1";
      this.chkBlockWebCam.ThemeName = "TelerikMetro";
      // No starting value is assigned before ValueChanged is subscribed, so setup raises no
      // ValueChanged. Each switch has its own handler, chkBlockWebCam_ValueChanged here and
      // chkBlockMicrophone_ValueChanged for the other.
      this.chkBlockWebCam.ValueChanged += new System.EventHandler(this.chkBlockWebCam_ValueChanged);
      // 
      // lblBlockMicrophone
      // 
      this.lblBlockMicrophone.AutoSize = false;
      this.lblBlockMicrophone.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblBlockMicrophone.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
      this.lblBlockMicrophone.Location = new System.Drawing.Point(32, 189);
      this.lblBlockMicrophone.Name = "lblBlockMicrophone";
      this.lblBlockMicrophone.Size = new System.Drawing.Size(206, 38);
      this.lblBlockMicrophone.TabIndex = 99;
      this.lblBlockMicrophone.Text = "Block Microphone";
      this.lblBlockMicrophone.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
      this.lblBlockMicrophone.ThemeName = "ControlDefault";
      // 
      // chkBlockMicrophone
      // 
      this.chkBlockMicrophone.Location = new System.Drawing.Point(247, 198);
      this.chkBlockMicrophone.Name = "chkBlockMicrophone";
      this.chkBlockMicrophone.Size = new System.Drawing.Size(59, 20);
      this.chkBlockMicrophone.TabIndex = 67;
      this.chkBlockMicrophone.Text = "radToggleSwitch2";
      this.chkBlockMicrophone.ThemeName = "TelerikMetro";
      this.chkBlockMicrophone.ValueChanged += new System.EventHandler(this.chkBlockMicrophone_ValueChanged);
      // 
      // pan02
      // 
      this.pan02.Controls.Add(this.gridPreDefined);
      // pan02 is the page for the "Predefined allow" menu entry and holds nothing but
      // gridPreDefined.
      this.pan02.Location = new System.Drawing.Point(482, 110);
      this.pan02.Name = "pan02";
      this.pan02.Size = new System.Drawing.Size(103, 108);
      this.pan02.TabIndex = 34;
      // 
      // gridPreDefined
      // 
      this.gridPreDefined.AllowDrop = true;
      // AllowDrop, set just before, makes gridPreDefined a drop target; it is the only one of the
      // three grids this method sets that on.
      this.gridPreDefined.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.gridPreDefined.Location = new System.Drawing.Point(45, 18);
      // 
      // gridPreDefined
      // 
      this.gridPreDefined.MasterTemplate.AllowAddNewRow = false;
      this.gridPreDefined.MasterTemplate.AllowCellContextMenu = false;
      this.gridPreDefined.MasterTemplate.AllowColumnHeaderContextMenu = false;
      this.gridPreDefined.MasterTemplate.AllowDragToGroup = false;
      this.gridPreDefined.MasterTemplate.AllowRowHeaderContextMenu = false;
      // In add order the predefined columns are SeqNo, Apply, TypeCode, TypeName, Name,
      // Description and Language; the Apply check box is the only non-text column in any of the
      // three grids.
      GridViewTextBoxColumn gridViewTextBoxColumn5 = new GridViewTextBoxColumn();
      GridViewCheckBoxColumn gridViewCheckBoxColumn2 = new GridViewCheckBoxColumn();
      GridViewTextBoxColumn gridViewTextBoxColumn6 = new GridViewTextBoxColumn();
      GridViewTextBoxColumn gridViewTextBoxColumn7 = new GridViewTextBoxColumn();
      GridViewTextBoxColumn gridViewTextBoxColumn8 = new GridViewTextBoxColumn();
      GridViewTextBoxColumn gridViewTextBoxColumn9 = new GridViewTextBoxColumn();
      GridViewTextBoxColumn gridViewTextBoxColumn10 = new GridViewTextBoxColumn();
      gridViewTextBoxColumn5.HeaderText = "SeqNo";
      gridViewTextBoxColumn5.Name = "SeqNo";
      // EnableHeaderCheckBox puts a check box in the Apply header that checks or clears the Apply
      // cell of every row at once.
      gridViewCheckBoxColumn2.EnableHeaderCheckBox = true;
      gridViewCheckBoxColumn2.HeaderText = "Apply";
      gridViewCheckBoxColumn2.Name = "Apply";
      gridViewCheckBoxColumn2.Width = 60;
      gridViewTextBoxColumn6.HeaderText = "Type Code";
      gridViewTextBoxColumn6.Multiline = true;
      gridViewTextBoxColumn6.Name = "TypeCode";
      gridViewTextBoxColumn6.WrapText = true;
      // TypeName and Name are the only read-only columns in this grid; SeqNo, TypeCode,
      // Description, Language and the Apply box can be edited.
      gridViewTextBoxColumn7.HeaderText = "Type";
      gridViewTextBoxColumn7.Multiline = true;
      gridViewTextBoxColumn7.Name = "TypeName";
      gridViewTextBoxColumn7.ReadOnly = true;
      gridViewTextBoxColumn7.Width = 100;
      gridViewTextBoxColumn7.WrapText = true;
      gridViewTextBoxColumn8.HeaderText = "Name";
      // Name and Description accept at most 64 characters here, against 1024 for Name in the two
      // user grids.
      gridViewTextBoxColumn8.MaxLength = 64;
      gridViewTextBoxColumn8.Multiline = true;
      gridViewTextBoxColumn8.Name = "Name";
      gridViewTextBoxColumn8.ReadOnly = true;
      gridViewTextBoxColumn8.Width = 200;
      gridViewTextBoxColumn8.WrapText = true;
      gridViewTextBoxColumn9.HeaderText = "Description";
      gridViewTextBoxColumn9.MaxLength = 64;
      gridViewTextBoxColumn9.Multiline = true;
      gridViewTextBoxColumn9.Name = "Description";
      gridViewTextBoxColumn9.WrapText = true;
      gridViewTextBoxColumn10.HeaderText = "Language";
      gridViewTextBoxColumn10.Name = "Language";
      this.gridPreDefined.MasterTemplate.Columns.Add(gridViewTextBoxColumn5);
      this.gridPreDefined.MasterTemplate.Columns.Add(gridViewCheckBoxColumn2);
      this.gridPreDefined.MasterTemplate.Columns.Add(gridViewTextBoxColumn6);
      this.gridPreDefined.MasterTemplate.Columns.Add(gridViewTextBoxColumn7);
      this.gridPreDefined.MasterTemplate.Columns.Add(gridViewTextBoxColumn8);
      this.gridPreDefined.MasterTemplate.Columns.Add(gridViewTextBoxColumn9);
      this.gridPreDefined.MasterTemplate.Columns.Add(gridViewTextBoxColumn10);
      this.gridPreDefined.MasterTemplate.MultiSelect = true;
      this.gridPreDefined.MasterTemplate.ShowGroupedColumns = true;
      TableViewDefinition tableViewDefinition2 = new TableViewDefinition();
      this.gridPreDefined.MasterTemplate.ViewDefinition = tableViewDefinition2;
      this.gridPreDefined.Name = "gridPreDefined";
      this.gridPreDefined.ShowGroupPanel = false;
      this.gridPreDefined.ShowNoDataText = false;
      this.gridPreDefined.Size = new System.Drawing.Size(427, 286);
      this.gridPreDefined.TabIndex = 16;
      this.gridPreDefined.ThemeName = "TelerikMetro";
      // gridPreDefined_CreateRow runs as this grid builds the element for each row; no other grid
      // hooks this event.
      this.gridPreDefined.CreateRow += new Telerik.WinControls.UI.GridViewCreateRowEventHandler(this.gridPreDefined_CreateRow);
      this.gridPreDefined.CellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(this.gridPreDefined_CellFormatting);
      this.gridPreDefined.ValueChanged += new System.EventHandler(this.gridPreDefined_ValueChanged);
      this.gridPreDefined.RowsChanged += new Telerik.WinControls.UI.GridViewCollectionChangedEventHandler(this.gridPreDefined_RowsChanged);
      // 
      // pan01
      // 
      this.pan01.Controls.Add(this.gridUserDefined_disallow);
      this.pan01.Controls.Add(this.pan01_Middle);
      this.pan01.Controls.Add(this.pan01_Top);
      // pan01 is the page for "User Defined Disallow": the grid, a 5-pixel divider and the toolbar
      // strip with the _DA buttons.
      this.pan01.Location = new System.Drawing.Point(378, 110);
      this.pan01.Name = "pan01";
      this.pan01.Size = new System.Drawing.Size(87, 112);
      this.pan01.TabIndex = 33;
      // 
      // gridUserDefined_disallow
      // 
      this.gridUserDefined_disallow.Controls.Add(this.lblDropUserDisallow);
      this.gridUserDefined_disallow.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      // The disallow grid starts at y 102, below pan01_Top (y 6 to 91). It sits higher than the
      // allow grid because pan01 has no comment strip.
      this.gridUserDefined_disallow.Location = new System.Drawing.Point(18, 102);
      // 
      // gridUserDefined_disallow
      // 
      this.gridUserDefined_disallow.MasterTemplate.AllowAddNewRow = false;
      // These template switches match the allow grid, so both user grids behave the same for new
      // rows, context menus and grouping.
      this.gridUserDefined_disallow.MasterTemplate.AllowCellContextMenu = false;
      this.gridUserDefined_disallow.MasterTemplate.AllowColumnHeaderContextMenu = false;
      this.gridUserDefined_disallow.MasterTemplate.AllowDragToGroup = false;
      this.gridUserDefined_disallow.MasterTemplate.AllowRowHeaderContextMenu = false;
      // The columns repeat the allow grid's names and order, so code shared between the user grids
      // finds the same names. The one difference is that TypeCode here is plain, without the allow
      // grid's Multiline and WrapText.
      GridViewTextBoxColumn gridViewTextBoxColumn11 = new GridViewTextBoxColumn();
      GridViewTextBoxColumn gridViewTextBoxColumn15 = new GridViewTextBoxColumn();
      GridViewTextBoxColumn gridViewTextBoxColumn12 = new GridViewTextBoxColumn();
      GridViewTextBoxColumn gridViewTextBoxColumn13 = new GridViewTextBoxColumn();
      gridViewTextBoxColumn11.HeaderText = "Type Code";
      gridViewTextBoxColumn11.Name = "TypeCode";
      gridViewTextBoxColumn15.HeaderText = "Type";
      gridViewTextBoxColumn15.Multiline = true;
      gridViewTextBoxColumn15.Name = "TypeName";
      gridViewTextBoxColumn15.ReadOnly = true;
      gridViewTextBoxColumn15.Width = 60;
      gridViewTextBoxColumn15.WrapText = true;
      gridViewTextBoxColumn12.HeaderText = "Name";
      gridViewTextBoxColumn12.MaxLength = 1024;
      gridViewTextBoxColumn12.Multiline = true;
      gridViewTextBoxColumn12.Name = "Name";
      gridViewTextBoxColumn12.ReadOnly = true;
      gridViewTextBoxColumn12.Width = 200;
      gridViewTextBoxColumn12.WrapText = true;
      gridViewTextBoxColumn13.HeaderText = "TargetName";
      gridViewTextBoxColumn13.Name = "TargetName";
      this.gridUserDefined_disallow.MasterTemplate.Columns.Add(gridViewTextBoxColumn11);
      this.gridUserDefined_disallow.MasterTemplate.Columns.Add(gridViewTextBoxColumn15);
      this.gridUserDefined_disallow.MasterTemplate.Columns.Add(gridViewTextBoxColumn12);
      this.gridUserDefined_disallow.MasterTemplate.Columns.Add(gridViewTextBoxColumn13);
      this.gridUserDefined_disallow.MasterTemplate.MultiSelect = true;
      this.gridUserDefined_disallow.MasterTemplate.ShowGroupedColumns = true;
      TableViewDefinition tableViewDefinition3 = new TableViewDefinition();
      this.gridUserDefined_disallow.MasterTemplate.ViewDefinition = tableViewDefinition3;
      this.gridUserDefined_disallow.Name = "gridUserDefined_disallow";
      this.gridUserDefined_disallow.ShowGroupPanel = false;
      this.gridUserDefined_disallow.ShowNoDataText = false;
      // At 520x286 this grid is much larger than the allow grid's 287x162.
      this.gridUserDefined_disallow.Size = new System.Drawing.Size(520, 286);
      this.gridUserDefined_disallow.TabIndex = 30;
      this.gridUserDefined_disallow.ThemeName = "TelerikMetro";
      this.gridUserDefined_disallow.CellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(this.gridPreDefined_CellFormatting);
      // Selection, row and resize events go to _disallow handlers that are separate from the allow
      // grid's, so behaviour meant for both user grids has to be kept in step in both sets.
      this.gridUserDefined_disallow.SelectionChanged += new EventHandler(gridUserDefined_disallow_SelectionChanged);
      this.gridUserDefined_disallow.RowsChanged += new Telerik.WinControls.UI.GridViewCollectionChangedEventHandler(this.gridUserDefined_disallow_RowsChanged);
      this.gridUserDefined_disallow.Resize += new System.EventHandler(this.gridUserDefined_disallow_Resize);
      // 
      // lblDropUserDisallow
      // 
      this.lblDropUserDisallow.BackColor = System.Drawing.Color.White;
      this.lblDropUserDisallow.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblDropUserDisallow.ForeColor = System.Drawing.Color.Silver;
      this.lblDropUserDisallow.Image = global::FolderProtect.Properties.Resources.DragDrop;
      this.lblDropUserDisallow.ImageAlignment = System.Drawing.ContentAlignment.TopCenter;
      // The label is placed at (19, 85) inside gridUserDefined_disallow; 19 + 485 = 504 and 85 +
      // 164 = 249, so it fits within the 520x286 grid.
      this.lblDropUserDisallow.Location = new System.Drawing.Point(19, 85);
      this.lblDropUserDisallow.Name = "lblDropUserDisallow";
      this.lblDropUserDisallow.Size = new System.Drawing.Size(485, 164);
      this.lblDropUserDisallow.TabIndex = 53;
      this.lblDropUserDisallow.Text = "\r\nPlease drop the folder or files to be controlled here.";
      this.lblDropUserDisallow.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
      this.lblDropUserDisallow.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
      this.lblDropUserDisallow.ThemeName = "ControlDefault";
      this.lblDropUserDisallow.Visible = false;
      // 
      // pan01_Middle
      // 
      this.pan01_Middle.Location = new System.Drawing.Point(3, 85);
      // pan01_Middle, pan00_Middle and pan00_Middle_02 are childless 792x5 strips that act as
      // horizontal dividers; panEdit_Middle is the same shape at 10 pixels tall.
      this.pan01_Middle.Name = "pan01_Middle";
      this.pan01_Middle.Size = new System.Drawing.Size(792, 5);
      this.pan01_Middle.TabIndex = 30;
      // 
      // pan01_Top
      // 
      this.pan01_Top.Controls.Add(this.cmdAddSelectAll_DA);
      // The add order here is Select, Delete, Add, but the x positions 170, 90 and 10 lay the
      // buttons out left to right as Add, Delete, Select.
      this.pan01_Top.Controls.Add(this.cmdDeleteItems_DA);
      this.pan01_Top.Controls.Add(this.cmdAddItems_DA);
      this.pan01_Top.Location = new System.Drawing.Point(8, 6);
      this.pan01_Top.Name = "pan01_Top";
      this.pan01_Top.Size = new System.Drawing.Size(571, 85);
      this.pan01_Top.TabIndex = 0;
      // 
      // cmdAddSelectAll_DA
      // 
      this.cmdAddSelectAll_DA.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.cmdAddSelectAll_DA.ImageAlignment = System.Drawing.ContentAlignment.TopCenter;
      this.cmdAddSelectAll_DA.Location = new System.Drawing.Point(170, 5);
      this.cmdAddSelectAll_DA.Name = "cmdAddSelectAll_DA";
      this.cmdAddSelectAll_DA.Size = new System.Drawing.Size(80, 77);
      this.cmdAddSelectAll_DA.TabIndex = 29;
      this.cmdAddSelectAll_DA.Text = "Select Item";
      this.cmdAddSelectAll_DA.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
      this.cmdAddSelectAll_DA.TextWrap = true;
      this.cmdAddSelectAll_DA.ThemeName = "TelerikMetro";
      this.cmdAddSelectAll_DA.EnabledChanged += new System.EventHandler(cmdAddSelectAll_DA_EnabledChanged);
      this.cmdAddSelectAll_DA.Click += new System.EventHandler(cmdAddSelectAll_DA_Click);
      this.cmdAddSelectAll_DA.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cmdOptionApply_MouseDown);
      this.cmdAddSelectAll_DA.MouseHover += new System.EventHandler(this.cmdOptionApply_MouseHover);
      // 
      // cmdDeleteItems_DA
      // 
      this.cmdDeleteItems_DA.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.cmdDeleteItems_DA.ImageAlignment = System.Drawing.ContentAlignment.TopCenter;
      this.cmdDeleteItems_DA.Location = new System.Drawing.Point(90, 5);
      this.cmdDeleteItems_DA.Name = "cmdDeleteItems_DA";
      this.cmdDeleteItems_DA.Size = new System.Drawing.Size(80, 77);
      this.cmdDeleteItems_DA.TabIndex = 28;
      this.cmdDeleteItems_DA.Text = "Delete Item";
      this.cmdDeleteItems_DA.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
      this.cmdDeleteItems_DA.TextWrap = true;
      this.cmdDeleteItems_DA.ThemeName = "TelerikMetro";
      this.cmdDeleteItems_DA.EnabledChanged += new System.EventHandler(cmdDeleteItems_DA_EnabledChanged);
      this.cmdDeleteItems_DA.Click += new System.EventHandler(cmdDeleteItems_DA_Click);
      this.cmdDeleteItems_DA.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cmdOptionApply_MouseDown);
      this.cmdDeleteItems_DA.MouseHover += new System.EventHandler(this.cmdOptionApply_MouseHover);
      // 
      // cmdAddItems_DA
      // 
      this.cmdAddItems_DA.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
      this.cmdAddItems_DA.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.cmdAddItems_DA.ImageAlignment = System.Drawing.ContentAlignment.TopCenter;
      this.cmdAddItems_DA.Location = new System.Drawing.Point(10, 5);
      this.cmdAddItems_DA.Name = "cmdAddItems_DA";
      this.cmdAddItems_DA.Size = new System.Drawing.Size(80, 77);
      // TabIndex 27, 28 and 29 for Add, Delete and Select follow the same left-to-right order, so
      // Tab moves across the toolbar in the order it appears.
      this.cmdAddItems_DA.TabIndex = 27;
      this.cmdAddItems_DA.Text = "Add Item";
      this.cmdAddItems_DA.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
      this.cmdAddItems_DA.TextWrap = true;
      this.cmdAddItems_DA.ThemeName = "TelerikMetro";
      this.cmdAddItems_DA.EnabledChanged += new System.EventHandler(cmdAddItems_DA_EnabledChanged);
      this.cmdAddItems_DA.Click += new System.EventHandler(cmdAddItems_DA_Click);
      this.cmdAddItems_DA.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cmdOptionApply_MouseDown);
      this.cmdAddItems_DA.MouseHover += new System.EventHandler(this.cmdOptionApply_MouseHover);
      // 
      // pan00
      // 
      this.pan00.Controls.Add(this.gridUserDefined_allow);
      // pan00 is the page for "User Defined Allow": the grid, a comment strip between two
      // dividers, and the toolbar strip.
      this.pan00.Controls.Add(this.pan00_Middle_02);
      this.pan00.Controls.Add(this.pan00_Middle_01);
      this.pan00.Controls.Add(this.pan00_Middle);
      this.pan00.Controls.Add(this.pan00_Top);
      this.pan00.Location = new System.Drawing.Point(253, 106);
      this.pan00.Name = "pan00";
      this.pan00.Size = new System.Drawing.Size(105, 118);
      this.pan00.TabIndex = 32;
      // 
      // pan00_Middle_02
      // 
      this.pan00_Middle_02.Location = new System.Drawing.Point(15, 208);
      this.pan00_Middle_02.Name = "pan00_Middle_02";
      this.pan00_Middle_02.Size = new System.Drawing.Size(792, 5);
      this.pan00_Middle_02.TabIndex = 30;
      // 
      // pan00_Middle_01
      // 
      this.pan00_Middle_01.Controls.Add(this.cmdCloseReport_allowed);
      this.pan00_Middle_01.Controls.Add(this.lblDefaultAllowed);
      // The comment strip is 721x85 at y 117. Its label spans x 9 to 562, and the "hide" button
      // starts just after it at x 568.
      this.pan00_Middle_01.Location = new System.Drawing.Point(6, 117);
      this.pan00_Middle_01.Name = "pan00_Middle_01";
      this.pan00_Middle_01.Size = new System.Drawing.Size(721, 85);
      this.pan00_Middle_01.TabIndex = 31;
      // 
      // cmdCloseReport_allowed
      // 
      this.cmdCloseReport_allowed.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      // y 28 centres the 28-pixel button in the 85-pixel strip: (85 - 28) / 2 = 28.5, rounded
      // down.
      this.cmdCloseReport_allowed.Location = new System.Drawing.Point(568, 28);
      this.cmdCloseReport_allowed.Name = "cmdCloseReport_allowed";
      this.cmdCloseReport_allowed.Size = new System.Drawing.Size(150, 28);
      this.cmdCloseReport_allowed.TabIndex = 26;
      this.cmdCloseReport_allowed.Text = "hide";
      this.cmdCloseReport_allowed.ThemeName = "TelerikMetro";
      // This button has only a Click handler and shares none of the toolbar buttons' press or
      // hover handlers.
      this.cmdCloseReport_allowed.Click += new System.EventHandler(this.cmdCloseReport_allowed_Click);
      // 
      // lblDefaultAllowed
      // 
      this.lblDefaultAllowed.AutoSize = false;
      this.lblDefaultAllowed.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblDefaultAllowed.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
      this.lblDefaultAllowed.Location = new System.Drawing.Point(9, 5);
      this.lblDefaultAllowed.Name = "lblDefaultAllowed";
      this.lblDefaultAllowed.Size = new System.Drawing.Size(553, 75);
      this.lblDefaultAllowed.TabIndex = 100;
      this.lblDefaultAllowed.Text = "Comment";
      this.lblDefaultAllowed.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
      this.lblDefaultAllowed.ThemeName = "ControlDefault";
      // 
      // pan00_Middle
      // 
      this.pan00_Middle.Location = new System.Drawing.Point(15, 98);
      this.pan00_Middle.Name = "pan00_Middle";
      this.pan00_Middle.Size = new System.Drawing.Size(792, 5);
      this.pan00_Middle.TabIndex = 29;
      // 
      // pan00_Top
      // 
      this.pan00_Top.Controls.Add(this.cmdAddItems);
      this.pan00_Top.Controls.Add(this.cmdDeleteItems);
      this.pan00_Top.Controls.Add(this.cmdAddSelectAll);
      // The allow toolbar strip sits at x 23, while the disallow strip in pan01 is at x 8; both
      // are 571x85 at y 6.
      this.pan00_Top.Location = new System.Drawing.Point(23, 6);
      this.pan00_Top.Name = "pan00_Top";
      this.pan00_Top.Size = new System.Drawing.Size(571, 85);
      this.pan00_Top.TabIndex = 1;
      // 
      // panEdit_Menu
      // 
      this.panEdit_Menu.Controls.Add(this.lblMenu03);
      this.panEdit_Menu.Controls.Add(this.lblMenu02);
      this.panEdit_Menu.Controls.Add(this.lblMenu01);
      this.panEdit_Menu.Controls.Add(this.lblMenu00);
      this.panEdit_Menu.Controls.Add(this.picMenuMark);
      // shapeContainer1 is added last, so it sits at the back of the z-order and the menu labels
      // and mark are drawn over this full-size shape layer.
      this.panEdit_Menu.Controls.Add(this.shapeContainer1);
      // The menu column runs from y 100 to 515 (100 + 415): it starts just below the 10-pixel
      // strip at y 90 and ends where panEdit_Bottom begins.
      this.panEdit_Menu.Location = new System.Drawing.Point(0, 100);
      this.panEdit_Menu.Name = "panEdit_Menu";
      this.panEdit_Menu.Size = new System.Drawing.Size(250, 415);
      this.panEdit_Menu.TabIndex = 29;
      // 
      // lblMenu03
      // 
      this.lblMenu03.AutoSize = false;
      this.lblMenu03.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblMenu03.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
      // Menu entries are 41 pixels tall at y 18, 65, 112 and 156, steps of 47, 47 and 44.
      // lblMenu00 to lblMenu03 pair with pages pan00 to pan03.
      this.lblMenu03.Location = new System.Drawing.Point(21, 156);
      this.lblMenu03.Name = "lblMenu03";
      this.lblMenu03.Size = new System.Drawing.Size(211, 41);
      this.lblMenu03.TabIndex = 29;
      this.lblMenu03.Text = "Block";
      this.lblMenu03.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblMenu02
      // 
      this.lblMenu02.AutoSize = false;
      this.lblMenu02.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblMenu02.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
      this.lblMenu02.Location = new System.Drawing.Point(21, 112);
      this.lblMenu02.Name = "lblMenu02";
      this.lblMenu02.Size = new System.Drawing.Size(211, 41);
      this.lblMenu02.TabIndex = 28;
      this.lblMenu02.Text = "Predefined allow";
      this.lblMenu02.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblMenu01
      // 
      this.lblMenu01.AutoSize = false;
      this.lblMenu01.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblMenu01.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
      this.lblMenu01.Location = new System.Drawing.Point(21, 65);
      this.lblMenu01.Name = "lblMenu01";
      this.lblMenu01.Size = new System.Drawing.Size(211, 41);
      this.lblMenu01.TabIndex = 27;
      this.lblMenu01.Text = "User Defined Disallow";
      this.lblMenu01.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // lblMenu00
      // 
      this.lblMenu00.AutoSize = false;
      this.lblMenu00.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblMenu00.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
      this.lblMenu00.Location = new System.Drawing.Point(21, 18);
      this.lblMenu00.Name = "lblMenu00";
      this.lblMenu00.Size = new System.Drawing.Size(211, 41);
      this.lblMenu00.TabIndex = 26;
      this.lblMenu00.Text = "User Defined Allow";
      this.lblMenu00.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // picMenuMark
      // 
      this.picMenuMark.Location = new System.Drawing.Point(0, 20);
      // picMenuMark is a 5x41 bar at x 0 and y 20, the same height as a menu entry and two pixels
      // below lblMenu00's top at 18.
      this.picMenuMark.Name = "picMenuMark";
      this.picMenuMark.Size = new System.Drawing.Size(5, 41);
      // With AutoSize the picture box takes the size of any image assigned to it, so the 5x41 size
      // holds only while it has no image.
      this.picMenuMark.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
      this.picMenuMark.TabIndex = 16;
      this.picMenuMark.TabStop = false;
      // 
      // shapeContainer1
      // 
      this.shapeContainer1.Location = new System.Drawing.Point(0, 0);
      // The shape layer covers the whole 250x415 menu panel from (0, 0) and holds the single line
      // shape.
      this.shapeContainer1.Margin = new System.Windows.Forms.Padding(0);
      this.shapeContainer1.Name = "shapeContainer1";
      this.shapeContainer1.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] {
            this.lineShape1});
      this.shapeContainer1.Size = new System.Drawing.Size(250, 415);
      this.shapeContainer1.TabIndex = 18;
      this.shapeContainer1.TabStop = false;
      // 
      // lineShape1
      // 
      this.lineShape1.BorderColor = System.Drawing.Color.SeaGreen;
      this.lineShape1.BorderWidth = 2;
      this.lineShape1.Name = "lineShape1";
      this.lineShape1.X1 = 245;
      this.lineShape1.X2 = 245;
      this.lineShape1.Y1 = -4;
      this.lineShape1.Y2 = 2000;
      // 
      // panEdit_Bottom
      // 
      this.panEdit_Bottom.Controls.Add(this.cmdNext);
      this.panEdit_Bottom.Controls.Add(this.cmdCancel);
      this.panEdit_Bottom.Controls.Add(this.cmdPrev);
      this.panEdit_Bottom.Location = new System.Drawing.Point(0, 515);
      this.panEdit_Bottom.Name = "panEdit_Bottom";
      this.panEdit_Bottom.Size = new System.Drawing.Size(905, 50);
      this.panEdit_Bottom.TabIndex = 40;
      // 
      // cmdNext
      // 
      this.cmdNext.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      // Left to right the bar reads Prev (579), Next (714), Cancel (851), each 120 wide with gaps
      // of 15 and 17 pixels; TabIndex 37, 38 and 39 follow the same order.
      this.cmdNext.Location = new System.Drawing.Point(714, 8);
      this.cmdNext.Name = "cmdNext";
      this.cmdNext.Size = new System.Drawing.Size(120, 32);
      this.cmdNext.TabIndex = 38;
      this.cmdNext.Text = "Next";
      this.cmdNext.ThemeName = "TelerikMetro";
      this.cmdNext.Click += new System.EventHandler(this.cmdNext_Click);
      // 
      // cmdCancel
      // 
      this.cmdCancel.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.cmdCancel.Location = new System.Drawing.Point(851, 8);
      this.cmdCancel.Name = "cmdCancel";
      this.cmdCancel.Size = new System.Drawing.Size(120, 32);
      this.cmdCancel.TabIndex = 39;
      this.cmdCancel.Text = "Cancel";
      this.cmdCancel.ThemeName = "TelerikMetro";
      this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
      // 
      // cmdPrev
      // 
      this.cmdPrev.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.cmdPrev.Location = new System.Drawing.Point(579, 8);
      this.cmdPrev.Name = "cmdPrev";
      this.cmdPrev.Size = new System.Drawing.Size(120, 32);
      this.cmdPrev.TabIndex = 37;
      this.cmdPrev.Text = "Prev";
      this.cmdPrev.ThemeName = "TelerikMetro";
      this.cmdPrev.Click += new System.EventHandler(this.cmdPrev_Click);
      // 
      // panEdit_Middle
      // 
      this.panEdit_Middle.Location = new System.Drawing.Point(0, 90);
      // This 10-pixel strip sits at y 90, between the header, which ends at 9 + 75 = 84, and the
      // menu at 100.
      this.panEdit_Middle.Name = "panEdit_Middle";
      this.panEdit_Middle.Size = new System.Drawing.Size(792, 10);
      this.panEdit_Middle.TabIndex = 28;
      // 
      // panEdit_Top
      // 
      this.panEdit_Top.Controls.Add(this.lblComment);
      this.panEdit_Top.Controls.Add(this.cmdToHome01);
      // The header strip at (31, 9) is 986x75 and holds the back button at x 20 and lblComment
      // from x 262.
      this.panEdit_Top.Location = new System.Drawing.Point(31, 9);
      this.panEdit_Top.Name = "panEdit_Top";
      this.panEdit_Top.Size = new System.Drawing.Size(986, 75);
      this.panEdit_Top.TabIndex = 50;
      // 
      // lblComment
      // 
      this.lblComment.AutoSize = false;
      this.lblComment.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblComment.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
      this.lblComment.Location = new System.Drawing.Point(262, 7);
      this.lblComment.Name = "lblComment";
      this.lblComment.Size = new System.Drawing.Size(721, 65);
      this.lblComment.TabIndex = 99;
      // With AutoSize off, lblComment keeps its fixed 721x65 bounds however long its text is; it
      // starts with the text "Comment", as lblDefaultAllowed does.
      this.lblComment.Text = "Comment";
      this.lblComment.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
      this.lblComment.ThemeName = "ControlDefault";
      // 
      // cmdToHome01
      // 
      this.cmdToHome01.AutoSize = true;
      // The back button shows the back_click image centred. AutoSize is on, so its 64x44 size can
      // be recalculated from that content.
      this.cmdToHome01.Image = global::FolderProtect.Properties.Resources.back_click;
      this.cmdToHome01.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
      this.cmdToHome01.Location = new System.Drawing.Point(20, 15);
      this.cmdToHome01.Name = "cmdToHome01";
      this.cmdToHome01.Size = new System.Drawing.Size(64, 44);
      this.cmdToHome01.TabIndex = 44;
      this.cmdToHome01.ThemeName = "TelerikMetro";
      this.cmdToHome01.EnabledChanged += new System.EventHandler(this.cmdToHome01_EnabledChanged);
      this.cmdToHome01.Click += new System.EventHandler(this.cmdToHome01_Click);
      // Unlike the toolbar buttons it has its own MouseDown, MouseEnter and MouseLeave handlers,
      // so its press and hover look is handled apart from the cmdOptionApply_ methods.
      this.cmdToHome01.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cmdToHome01_MouseDown);
      this.cmdToHome01.MouseEnter += new System.EventHandler(this.cmdToHome01_MouseEnter);
      this.cmdToHome01.MouseLeave += new System.EventHandler(this.cmdToHome01_MouseLeave);
      // 
      // tmrVersionUp
      // 
      this.tmrVersionUp.Enabled = true;
      // The timer is enabled at setup with 60000 ms, so it first ticks about a minute after that
      // and then once a minute until stopped; tmrCheckRegisterUntilSuccess below runs on the same
      // schedule.
      this.tmrVersionUp.Interval = 60000;
      this.tmrVersionUp.Tick += new System.EventHandler(this.tmrVersionUp_Tick);
      // 
      // tmrCheckRegisterUntilSuccess
      // 
      this.tmrCheckRegisterUntilSuccess.Enabled = true;
      this.tmrCheckRegisterUntilSuccess.Interval = 60000;
      this.tmrCheckRegisterUntilSuccess.Tick += new System.EventHandler(this.tmrCheckRegisterUntilSuccess_Tick);
      // 
      // tmrIdleTime
      // 
      this.tmrIdleTime.Interval = 10000;
      // 10000 ms is ten seconds. Unlike the two one-minute timers, tmrIdleTime is not enabled
      // here, and tmrCloseMain gets only its Tick handler, so both tick only after code starts
      // them.
      this.tmrIdleTime.Tick += new System.EventHandler(this.tmrIdleTime_Tick);
      // 
      // tmrCloseMain
      // 
      this.tmrCloseMain.Tick += new System.EventHandler(this.tmrCloseMain_Tick);
      // 
      // lblDropShadow
      // 
      this.lblDropShadow.BackColor = System.Drawing.Color.White;
      this.lblDropShadow.Font = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblDropShadow.ForeColor = System.Drawing.Color.Silver;
      this.lblDropShadow.Image = global::FolderProtect.Properties.Resources.DragDrop;
      this.lblDropShadow.ImageAlignment = System.Drawing.ContentAlignment.TopCenter;
      // lblDropShadow copies the drop prompts' image, font, colours and text, but unlike them its
      // Visible is left at its default.
      this.lblDropShadow.Location = new System.Drawing.Point(12, 240);
      this.lblDropShadow.Name = "lblDropShadow";
      this.lblDropShadow.Size = new System.Drawing.Size(485, 164);
      this.lblDropShadow.TabIndex = 54;
      this.lblDropShadow.Text = "\r\nPlease drop the folder or files to be controlled here.";
      this.lblDropShadow.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
      this.lblDropShadow.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
      this.lblDropShadow.ThemeName = "ControlDefault";
      // 
      // panLicense
      // 
      this.panLicense.Controls.Add(this.panLicense_Bottom);
      this.panLicense.Controls.Add(this.panLicense_Info);
      this.panLicense.Controls.Add(this.panLicense_Middle_3);
      this.panLicense.Controls.Add(this.panLicense_Action);
      this.panLicense.Controls.Add(this.panLicense_Middle_2);
      this.panLicense.Controls.Add(this.panLicense_Current);
      this.panLicense.Controls.Add(this.panLicense_Middle);
      this.panLicense.Controls.Add(this.panLicense_Title);
      this.panLicense.Location = new System.Drawing.Point(325, 9);
      this.panLicense.Name = "panLicense";
      this.panLicense.Size = new System.Drawing.Size(160, 159);
      this.panLicense.TabIndex = 55;
      // The license panel starts hidden and holds eight children, from the bottom button strip to
      // the title; it appears only when Visible is set.
      this.panLicense.Visible = false;
      // 
      // panLicense_Bottom
      // 
      this.panLicense_Bottom.Controls.Add(this.cmdLicenseCancel);
      this.panLicense_Bottom.Location = new System.Drawing.Point(3, 612);
      this.panLicense_Bottom.Name = "panLicense_Bottom";
      this.panLicense_Bottom.Size = new System.Drawing.Size(979, 50);
      this.panLicense_Bottom.TabIndex = 13;
      // 
      // cmdLicenseCancel
      // 
      this.cmdLicenseCancel.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      // The license Cancel button is placed exactly like the edit screen's Cancel: x 851, 8 pixels
      // from the top of its strip, 120x32.
      this.cmdLicenseCancel.Location = new System.Drawing.Point(851, 8);
      this.cmdLicenseCancel.Name = "cmdLicenseCancel";
      this.cmdLicenseCancel.Size = new System.Drawing.Size(120, 32);
      this.cmdLicenseCancel.TabIndex = 14;
      this.cmdLicenseCancel.Text = "Cancel";
      this.cmdLicenseCancel.ThemeName = "TelerikMetro";
      this.cmdLicenseCancel.Click += new System.EventHandler(this.cmdLicenseCancel_Click);
      // 
      // panLicense_Info
      // 
      this.panLicense_Info.Controls.Add(this.lblLicenseKeyInformation_2);
      this.panLicense_Info.Controls.Add(this.txtLatestLicenseKey);
      this.panLicense_Info.Controls.Add(this.lblLicPurchaseCount);
      this.panLicense_Info.Controls.Add(this.lblLicLicensekey_c2);
      this.panLicense_Info.Controls.Add(this.lblLicLinkDate_c);
      this.panLicense_Info.Controls.Add(this.lblLicPurchaseCount_c);
      this.panLicense_Info.Controls.Add(this.lblLicLinkDate);
      this.panLicense_Info.Controls.Add(this.lblLicPurchaseDate);
      this.panLicense_Info.Controls.Add(this.lblLicPurchaseDate_c);
      // The info block sits at (93, 464). Captions ending in _c are at x 55, and their values at x
      // 362, in rows at y 41, 101 and 131 under the bold heading at 16.
      this.panLicense_Info.Location = new System.Drawing.Point(93, 464);
      this.panLicense_Info.Name = "panLicense_Info";
      this.panLicense_Info.Size = new System.Drawing.Size(790, 158);
      this.panLicense_Info.TabIndex = 121;
      // 
      // lblLicenseKeyInformation_2
      // 
      this.lblLicenseKeyInformation_2.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblLicenseKeyInformation_2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
      this.lblLicenseKeyInformation_2.Location = new System.Drawing.Point(55, 16);
      this.lblLicenseKeyInformation_2.Name = "lblLicenseKeyInformation_2";
      this.lblLicenseKeyInformation_2.Size = new System.Drawing.Size(206, 21);
      this.lblLicenseKeyInformation_2.TabIndex = 120;
      this.lblLicenseKeyInformation_2.Text = "Latest used License information";
      this.lblLicenseKeyInformation_2.ThemeName = "ControlDefault";
      // 
      // txtLatestLicenseKey
      // 
      this.txtLatestLicenseKey.BackColor = System.Drawing.Color.Transparent;
      this.txtLatestLicenseKey.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      // ImeMode.Disable switches off the input method editor for this box, so IME composition
      // can't be used in it.
      this.txtLatestLicenseKey.ImeMode = System.Windows.Forms.ImeMode.Disable;
      this.txtLatestLicenseKey.Location = new System.Drawing.Point(362, 38);
      this.txtLatestLicenseKey.MaxLength = 64;
      this.txtLatestLicenseKey.Name = "txtLatestLicenseKey";
      // ReadOnly with TabStop false lets the key be shown and selected but not edited, and Tab
      // skips the box.
      this.txtLatestLicenseKey.ReadOnly = true;
      this.txtLatestLicenseKey.Size = new System.Drawing.Size(194, 26);
      this.txtLatestLicenseKey.TabIndex = 119;
      this.txtLatestLicenseKey.TabStop = false;
      this.txtLatestLicenseKey.ThemeName = "TelerikMetro";
      // 
      // lblLicPurchaseCount
      // 
      this.lblLicPurchaseCount.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblLicPurchaseCount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
      this.lblLicPurchaseCount.Location = new System.Drawing.Point(362, 101);
      this.lblLicPurchaseCount.Name = "lblLicPurchaseCount";
      this.lblLicPurchaseCount.Size = new System.Drawing.Size(43, 21);
      this.lblLicPurchaseCount.TabIndex = 111;
      // lblLicPurchaseCount starts with "1 year", on the same y of 101 as its "Purchase Count"
      // caption.
      this.lblLicPurchaseCount.Text = "1 year";
      this.lblLicPurchaseCount.ThemeName = "ControlDefault";
      // 
      // lblLicLicensekey_c2
      // 
      this.lblLicLicensekey_c2.AutoSize = false;
      // Caption labels turn AutoSize off at 270x21, so the caption column keeps a fixed width
      // whatever the text.
      this.lblLicLicensekey_c2.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblLicLicensekey_c2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
      this.lblLicLicensekey_c2.Location = new System.Drawing.Point(55, 41);
      this.lblLicLicensekey_c2.Name = "lblLicLicensekey_c2";
      this.lblLicLicensekey_c2.Size = new System.Drawing.Size(270, 21);
      this.lblLicLicensekey_c2.TabIndex = 118;
      this.lblLicLicensekey_c2.Text = "License key";
      this.lblLicLicensekey_c2.ThemeName = "ControlDefault";
      // 
      // lblLicLinkDate_c
      // 
      this.lblLicLinkDate_c.AutoSize = false;
      this.lblLicLinkDate_c.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblLicLinkDate_c.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
      this.lblLicLinkDate_c.Location = new System.Drawing.Point(55, 131);
      this.lblLicLinkDate_c.Name = "lblLicLinkDate_c";
      this.lblLicLinkDate_c.Size = new System.Drawing.Size(270, 21);
      this.lblLicLinkDate_c.TabIndex = 112;
      this.lblLicLinkDate_c.Text = "Link Date";
      this.lblLicLinkDate_c.ThemeName = "ControlDefault";
      // 
      // lblLicPurchaseCount_c
      // 
      this.lblLicPurchaseCount_c.AutoSize = false;
      this.lblLicPurchaseCount_c.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblLicPurchaseCount_c.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
      this.lblLicPurchaseCount_c.Location = new System.Drawing.Point(55, 101);
      this.lblLicPurchaseCount_c.Name = "lblLicPurchaseCount_c";
      this.lblLicPurchaseCount_c.Size = new System.Drawing.Size(270, 21);
      this.lblLicPurchaseCount_c.TabIndex = 110;
      this.lblLicPurchaseCount_c.Text = "Purchase Count";
      this.lblLicPurchaseCount_c.ThemeName = "ControlDefault";
      // 
      // lblLicLinkDate
      // 
      this.lblLicLinkDate.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
    }
  }
}
