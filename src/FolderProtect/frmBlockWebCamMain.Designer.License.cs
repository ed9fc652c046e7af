/*
 * Builds the license page of frmBlockWebCamMain and finishes setting up the form as a whole. The
 * page is a stack of panels placed top to bottom: a title strip with a back button and a message,
 * a spacer, a read-only product block (serial number, product type, expiry), another spacer, and a
 * key-entry block with a masked key box, an OK button and a link-style label. Purchase and link
 * date labels use the same two-column grid. The method then sets form-wide size, font, theme, icon
 * and event handlers. It ends by calling EndInit and ResumeLayout on every container and Telerik
 * control in the form, closing the batched setup in one place, so it has to run last.
 */
namespace FolderProtect
{
    public partial class frmBlockWebCamMain
    {
        /// <summary>
        /// Touches dozens of control fields, so every one of them must already be constructed when
        /// this runs, or the first access throws NullReferenceException. Because it ends with
        /// EndInit and ResumeLayout for the whole form, any property set after it returns triggers
        /// layout and control updates immediately instead of being batched.
        /// </summary>
        void InitializeComponentLicense()
        {
            // The resource manager is keyed to this form's type and is read only once below, to
            // load the form icon under the "$this.Icon" resource name.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBlockWebCamMain));
            // 
            // lblLicLinkDate
            // 
            this.lblLicLinkDate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            // The value labels on this page share the x = 362 column and the captions share x =
            // 55. Moving one label without the others breaks that alignment.
            this.lblLicLinkDate.Location = new System.Drawing.Point(362, 131);
            this.lblLicLinkDate.Name = "lblLicLinkDate";
            this.lblLicLinkDate.Size = new System.Drawing.Size(75, 21);
            this.lblLicLinkDate.TabIndex = 113;
            this.lblLicLinkDate.Text = "2018-01-01";
            this.lblLicLinkDate.ThemeName = "ControlDefault";
            // 
            // lblLicPurchaseDate
            // 
            this.lblLicPurchaseDate.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // Every caption and value label here uses the same dark gray, RGB 64,64,64. Changing
            // the shade in one place leaves the others mismatched.
            this.lblLicPurchaseDate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblLicPurchaseDate.Location = new System.Drawing.Point(362, 71);
            this.lblLicPurchaseDate.Name = "lblLicPurchaseDate";
            this.lblLicPurchaseDate.Size = new System.Drawing.Size(75, 21);
            this.lblLicPurchaseDate.TabIndex = 109;
            this.lblLicPurchaseDate.Text = "2018-01-01";
            this.lblLicPurchaseDate.ThemeName = "ControlDefault";
            // With AutoSize off, the fixed 270 by 21 size holds. Captions start at x = 55 and end
            // at 325, leaving a 37-pixel gap before the value column at 362. Longer translated
            // captions get clipped instead of pushing into the values.
            this.lblLicPurchaseDate_c.AutoSize = false;
            this.lblLicPurchaseDate_c.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLicPurchaseDate_c.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblLicPurchaseDate_c.Location = new System.Drawing.Point(55, 71);
            this.lblLicPurchaseDate_c.Name = "lblLicPurchaseDate_c";
            this.lblLicPurchaseDate_c.Size = new System.Drawing.Size(270, 21);
            this.lblLicPurchaseDate_c.TabIndex = 108;
            this.lblLicPurchaseDate_c.Text = "Purchase Date";
            this.lblLicPurchaseDate_c.ThemeName = "ControlDefault";
            // 
            // panLicense_Middle_3
            // 
            this.panLicense_Middle_3.Location = new System.Drawing.Point(21, 442);
            // An empty strip with no children, used only to mark vertical space under the
            // key-entry block, which ends at 281 + 158 = 439.
            this.panLicense_Middle_3.Name = "panLicense_Middle_3";
            this.panLicense_Middle_3.Size = new System.Drawing.Size(790, 19);
            this.panLicense_Middle_3.TabIndex = 122;
            // 
            // panLicense_Action
            // 
            this.panLicense_Action.Controls.Add(this.lblLicenseKeyInformation);
            // This panel groups the key-entry controls, so their Location values below are
            // relative to the panel, not the form. Moving the panel moves them all together.
            this.panLicense_Action.Controls.Add(this.cmdLicenseOK);
            this.panLicense_Action.Controls.Add(this.txtLicenseKey);
            this.panLicense_Action.Controls.Add(this.lblLicLicensekey_c);
            this.panLicense_Action.Controls.Add(this.linkGetLicenseKey);
            // Placed at y = 281, just below the second spacer strip, which runs from 259 to 278,
            // so the blocks stack without overlapping.
            this.panLicense_Action.Location = new System.Drawing.Point(32, 281);
            this.panLicense_Action.Name = "panLicense_Action";
            this.panLicense_Action.Size = new System.Drawing.Size(989, 158);
            this.panLicense_Action.TabIndex = 10;
            // 
            // lblLicenseKeyInformation
            // 
            this.lblLicenseKeyInformation.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // Bold weight separates this section heading from the regular-weight captions in the
            // same block.
            this.lblLicenseKeyInformation.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblLicenseKeyInformation.Location = new System.Drawing.Point(55, 12);
            this.lblLicenseKeyInformation.Name = "lblLicenseKeyInformation";
            this.lblLicenseKeyInformation.Size = new System.Drawing.Size(131, 21);
            this.lblLicenseKeyInformation.TabIndex = 115;
            this.lblLicenseKeyInformation.Text = "License information";
            this.lblLicenseKeyInformation.ThemeName = "ControlDefault";
            // 
            // cmdLicenseOK
            // 
            this.cmdLicenseOK.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // Sits at x = 557, to the right of the key box, which spans 362 to 461 (362 + 99), and
            // in the same row band as the key box at y = 48.
            this.cmdLicenseOK.Location = new System.Drawing.Point(557, 44);
            this.cmdLicenseOK.Name = "cmdLicenseOK";
            this.cmdLicenseOK.Size = new System.Drawing.Size(120, 32);
            this.cmdLicenseOK.TabIndex = 12;
            this.cmdLicenseOK.Text = "OK";
            this.cmdLicenseOK.ThemeName = "TelerikMetro";
            // Clicking OK runs cmdLicenseOK_Click. This is the only action control in the block
            // besides the link label.
            this.cmdLicenseOK.Click += new System.EventHandler(this.cmdLicenseOK_Click);
            // 
            // txtLicenseKey
            // 
            this.txtLicenseKey.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            // A monospace font keeps the ten masked positions evenly spaced. The upper-case
            // CharacterCasing set just above turns any typed lower-case letter into upper case
            // before it reaches the mask.
            this.txtLicenseKey.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // Disabling the IME keeps composition windows from inserting characters the mask would
            // reject.
            this.txtLicenseKey.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtLicenseKey.Location = new System.Drawing.Point(362, 48);
            // In standard mask syntax, each A is a required alphanumeric position and the dash is
            // a fixed literal. The key is always five characters, a dash, then five more, ten
            // typed characters in all.
            this.txtLicenseKey.Mask = "AAAAA-AAAAA";
            // Standard selects MaskedTextBox-style mask characters, which is how the A and dash in
            // the mask above are read.
            this.txtLicenseKey.MaskType = Telerik.WinControls.UI.MaskType.Standard;
            this.txtLicenseKey.Name = "txtLicenseKey";
            this.txtLicenseKey.Size = new System.Drawing.Size(99, 24);
            this.txtLicenseKey.TabIndex = 11;
            // TabStop is off, so keyboard Tab navigation skips the key box despite its TabIndex of
            // 11. The user has to click into it.
            this.txtLicenseKey.TabStop = false;
            // The initial text shows one underscore prompt per required position around the dash
            // literal, eleven characters that match the mask's layout.
            this.txtLicenseKey.Text = "_____-_____";
            // With ExcludePromptAndLiterals, the text the control reports leaves out the dash and
            // any unfilled underscores. Typing ABCDE then 12345 yields ABCDE12345, not
            // ABCDE-12345, and a half-filled box yields only the typed characters.
            this.txtLicenseKey.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.txtLicenseKey.ThemeName = "TelerikMetro";
            // The same TelerikMetro theme as the OK button, with generic border painting so the
            // masked box's border draws like the other themed editors.
            this.txtLicenseKey.UseGenericBorderPaint = true;
            // 
            // lblLicLicensekey_c
            // 
            this.lblLicLicensekey_c.AutoSize = false;
            this.lblLicLicensekey_c.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLicLicensekey_c.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblLicLicensekey_c.Location = new System.Drawing.Point(55, 50);
            this.lblLicLicensekey_c.Name = "lblLicLicensekey_c";
            this.lblLicLicensekey_c.Size = new System.Drawing.Size(270, 21);
            this.lblLicLicensekey_c.TabIndex = 50;
            this.lblLicLicensekey_c.Text = "License key";
            this.lblLicLicensekey_c.ThemeName = "ControlDefault";
            // 
            // linkGetLicenseKey
            // 
            this.linkGetLicenseKey.AutoSize = false;
            // A hand cursor, blue colour and underline make this label look and act like a
            // hyperlink, though it is a label whose click event does the work.
            this.linkGetLicenseKey.Cursor = System.Windows.Forms.Cursors.Hand;
            this.linkGetLicenseKey.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkGetLicenseKey.ForeColor = System.Drawing.Color.Blue;
            this.linkGetLicenseKey.Location = new System.Drawing.Point(55, 87);
            this.linkGetLicenseKey.Name = "linkGetLicenseKey";
            // AutoSize is off and the box is 890 wide and 57 tall, so the long text wraps inside a
            // fixed area instead of widening the panel, which is 989 wide.
            this.linkGetLicenseKey.Size = new System.Drawing.Size(890, 57);
            this.linkGetLicenseKey.TabIndex = 117;
            this.linkGetLicenseKey.Text = "Forgottn license Key ? Click here to get your license key via pre registered emai" +
    "l";
            // The click goes to linkGetLicenseKey_Click. No navigation is built into the control
            // itself.
            this.linkGetLicenseKey.Click += new System.EventHandler(this.linkGetLicenseKey_Click);
            // 
            // panLicense_Middle_2
            // 
            this.panLicense_Middle_2.Location = new System.Drawing.Point(10, 259);
            this.panLicense_Middle_2.Name = "panLicense_Middle_2";
            this.panLicense_Middle_2.Size = new System.Drawing.Size(790, 19);
            this.panLicense_Middle_2.TabIndex = 120;
            // 
            // panLicense_Current
            // 
            this.panLicense_Current.Controls.Add(this.lblProductInformation);
            // This panel holds the read-only product details. Its children's Location values are
            // relative to the panel, which sits at (24, 96).
            this.panLicense_Current.Controls.Add(this.txtLicSerialNo);
            this.panLicense_Current.Controls.Add(this.lblLicSerialNo_c);
            this.panLicense_Current.Controls.Add(this.lblLicProductType_c);
            this.panLicense_Current.Controls.Add(this.lblLicProductType);
            this.panLicense_Current.Controls.Add(this.lblLicExpireDate_c);
            this.panLicense_Current.Controls.Add(this.lblLicExpireDate);
            // y = 96 falls just under the first spacer strip, which occupies 80 to 90.
            this.panLicense_Current.Location = new System.Drawing.Point(24, 96);
            this.panLicense_Current.Name = "panLicense_Current";
            this.panLicense_Current.Size = new System.Drawing.Size(989, 160);
            this.panLicense_Current.TabIndex = 118;
            // 
            // lblProductInformation
            // 
            this.lblProductInformation.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProductInformation.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblProductInformation.Location = new System.Drawing.Point(55, 12);
            this.lblProductInformation.Name = "lblProductInformation";
            this.lblProductInformation.Size = new System.Drawing.Size(136, 21);
            this.lblProductInformation.TabIndex = 109;
            this.lblProductInformation.Text = "Product information";
            this.lblProductInformation.ThemeName = "ControlDefault";
            // 
            // txtLicSerialNo
            // 
            this.txtLicSerialNo.BackColor = System.Drawing.Color.Transparent;
            // The transparent back colour set just above lets the panel show through, so this
            // read-only box reads more like a label than an input.
            this.txtLicSerialNo.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLicSerialNo.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtLicSerialNo.Location = new System.Drawing.Point(362, 45);
            // Up to 64 characters are accepted. Since the box is read-only, this limit does not
            // apply to typing; it bounds what the box holds.
            this.txtLicSerialNo.MaxLength = 64;
            this.txtLicSerialNo.Name = "txtLicSerialNo";
            // ReadOnly together with TabStop off makes the serial number display-only. The user
            // can select and copy the text but cannot edit it or tab into it.
            this.txtLicSerialNo.ReadOnly = true;
            this.txtLicSerialNo.Size = new System.Drawing.Size(284, 26);
            this.txtLicSerialNo.TabIndex = 110;
            this.txtLicSerialNo.TabStop = false;
            this.txtLicSerialNo.ThemeName = "TelerikMetro";
            // 
            // lblLicSerialNo_c
            // 
            this.lblLicSerialNo_c.AutoSize = false;
            // Same caption style as the other _c labels: fixed 270 by 21 size at x = 55 so
            // captions line up in one column.
            this.lblLicSerialNo_c.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLicSerialNo_c.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblLicSerialNo_c.Location = new System.Drawing.Point(55, 48);
            this.lblLicSerialNo_c.Name = "lblLicSerialNo_c";
            this.lblLicSerialNo_c.Size = new System.Drawing.Size(270, 21);
            this.lblLicSerialNo_c.TabIndex = 37;
            this.lblLicSerialNo_c.Text = "Serial No";
            this.lblLicSerialNo_c.ThemeName = "ControlDefault";
            // 
            // lblLicProductType_c
            // 
            this.lblLicProductType_c.AutoSize = false;
            this.lblLicProductType_c.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLicProductType_c.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            // The rows step down roughly every 32 to 35 pixels: serial at 48, product type at 80,
            // expiry at 113.
            this.lblLicProductType_c.Location = new System.Drawing.Point(55, 80);
            this.lblLicProductType_c.Name = "lblLicProductType_c";
            this.lblLicProductType_c.Size = new System.Drawing.Size(270, 21);
            this.lblLicProductType_c.TabIndex = 106;
            this.lblLicProductType_c.Text = "Product type";
            this.lblLicProductType_c.ThemeName = "ControlDefault";
            // 
            // lblLicProductType
            // 
            this.lblLicProductType.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // This value label keeps AutoSize at its default, unlike the captions, so its width of
            // 56 follows its text instead of being fixed.
            this.lblLicProductType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblLicProductType.Location = new System.Drawing.Point(362, 80);
            this.lblLicProductType.Name = "lblLicProductType";
            this.lblLicProductType.Size = new System.Drawing.Size(56, 21);
            this.lblLicProductType.TabIndex = 107;
            this.lblLicProductType.Text = "Genuine";
            this.lblLicProductType.ThemeName = "ControlDefault";
            // 
            // lblLicExpireDate_c
            // 
            this.lblLicExpireDate_c.AutoSize = false;
            this.lblLicExpireDate_c.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLicExpireDate_c.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblLicExpireDate_c.Location = new System.Drawing.Point(55, 113);
            this.lblLicExpireDate_c.Name = "lblLicExpireDate_c";
            // The expiry row is 38 tall instead of 21. MiddleLeft alignment centres the caption
            // vertically in that taller row, so it stays level with the value label beside it.
            this.lblLicExpireDate_c.Size = new System.Drawing.Size(270, 38);
            this.lblLicExpireDate_c.TabIndex = 104;
            this.lblLicExpireDate_c.Text = "Expired at";
            this.lblLicExpireDate_c.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblLicExpireDate_c.ThemeName = "ControlDefault";
            // 
            // lblLicExpireDate
            // 
            this.lblLicExpireDate.AutoSize = false;
            this.lblLicExpireDate.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLicExpireDate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.lblLicExpireDate.Location = new System.Drawing.Point(362, 113);
            this.lblLicExpireDate.Name = "lblLicExpireDate";
            // A 604-wide, 38-tall value area with AutoSize off leaves room for longer expiry text
            // to wrap onto a second line without shifting the rows below.
            this.lblLicExpireDate.Size = new System.Drawing.Size(604, 38);
            this.lblLicExpireDate.TabIndex = 105;
            this.lblLicExpireDate.Text = "0000-00-00";
            this.lblLicExpireDate.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblLicExpireDate.ThemeName = "ControlDefault";
            // 
            // panLicense_Middle
            // 
            this.panLicense_Middle.Location = new System.Drawing.Point(12, 80);
            // The thinnest spacer, 10 tall, sitting between the title strip (5 to 80) and the
            // product block at 96.
            this.panLicense_Middle.Name = "panLicense_Middle";
            this.panLicense_Middle.Size = new System.Drawing.Size(790, 10);
            this.panLicense_Middle.TabIndex = 115;
            // 
            // panLicense_Title
            // 
            this.panLicense_Title.Controls.Add(this.cmdToHomeLicense);
            // The title strip holds only the back button and the message. Both positions are
            // relative to this panel.
            this.panLicense_Title.Controls.Add(this.lblLicMessage);
            this.panLicense_Title.Location = new System.Drawing.Point(24, 5);
            this.panLicense_Title.Name = "panLicense_Title";
            this.panLicense_Title.Size = new System.Drawing.Size(986, 75);
            this.panLicense_Title.TabIndex = 15;
            // 
            // cmdToHomeLicense
            // 
            this.cmdToHomeLicense.AutoSize = true;
            // The image comes from the project's compiled resources. AutoSize lets the button fit
            // the image, with the image centred.
            this.cmdToHomeLicense.Image = global::FolderProtect.Properties.Resources.back_click;
            this.cmdToHomeLicense.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.cmdToHomeLicense.Location = new System.Drawing.Point(20, 15);
            this.cmdToHomeLicense.Name = "cmdToHomeLicense";
            this.cmdToHomeLicense.Size = new System.Drawing.Size(64, 44);
            this.cmdToHomeLicense.TabIndex = 16;
            this.cmdToHomeLicense.ThemeName = "TelerikMetro";
            // These visual-state handlers are the same methods used by cmdToHome01. Any change to
            // them affects both back buttons, so they must handle being raised by either one.
            this.cmdToHomeLicense.EnabledChanged += new System.EventHandler(this.cmdToHome01_EnabledChanged);
            // Clicking the back arrow runs cmdLicenseCancel_Click, so leaving via the arrow goes
            // through the same handler name as the license cancel action.
            this.cmdToHomeLicense.Click += new System.EventHandler(this.cmdLicenseCancel_Click);
            this.cmdToHomeLicense.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cmdToHome01_MouseDown);
            this.cmdToHomeLicense.MouseEnter += new System.EventHandler(this.cmdToHome01_MouseEnter);
            this.cmdToHomeLicense.MouseLeave += new System.EventHandler(this.cmdToHome01_MouseLeave);
            // 
            // lblLicMessage
            // 
            this.lblLicMessage.AutoSize = false;
            this.lblLicMessage.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLicMessage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            // x = 94 puts the message just right of the back button, which spans 20 to 84. At 883
            // wide and 66 tall, with AutoSize off, the multi-sentence text wraps within the strip.
            this.lblLicMessage.Location = new System.Drawing.Point(94, 5);
            this.lblLicMessage.Name = "lblLicMessage";
            this.lblLicMessage.Size = new System.Drawing.Size(883, 66);
            this.lblLicMessage.TabIndex = 103;
            this.lblLicMessage.Text = "If you have purchased a license key, please include it in your serial number.\\n\\n" +
    "If you purchased from a program, the license is already included in the serial n" +
    "umber.";
            this.lblLicMessage.ThemeName = "ControlDefault";
            // 
            // frmBlockWebCamMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            // The client area is 992 by 665. Panels such as the title strip (24 + 986 = 1010)
            // extend past 992 and are clipped at the right edge.
            this.ClientSize = new System.Drawing.Size(992, 665);
            // Controls added earlier sit higher in the z-order. panLicense is therefore drawn
            // above panEdit, panMain and the drop-shadow label wherever they overlap, and
            // lblDropShadow is the bottom layer.
            this.Controls.Add(this.panLicense);
            this.Controls.Add(this.panEdit);
            this.Controls.Add(this.panMain);
            this.Controls.Add(this.lblDropShadow);
            // Children that don't set their own font inherit this one, and it is also the font
            // measured against the 6 by 13 scaling baseline.
            this.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // The icon is loaded from the resource manager created at the start of the method.
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            // KeyPreview lets the form's KeyDown handler see keystrokes before the focused control
            // does. Form-wide key handling therefore works even while a text box has focus.
            this.KeyPreview = true;
            this.Name = "frmBlockWebCamMain";
            // Applies the Telerik root element's shape to the window itself, so the themed outline
            // also defines the form's edges.
            this.RootElement.ApplyShapeToControl = true;
            // Centres the form on the screen when first shown. Any Location set before showing is
            // ignored.
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmBlockWebCamMain";
            this.ThemeName = "TelerikMetro";
            // Handlers for closing, load, first display, key presses and resizing. WinForms raises
            // Load before Shown, so work that needs the window visible belongs in the Shown
            // handler.
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmBlockWebCamMain_FormClosing);
            this.Load += new System.EventHandler(this.frmBlockWebCamMain_Load);
            this.Shown += new System.EventHandler(this.frmBlockWebCamMain_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmBlockWebCamMain_KeyDown);
            this.Resize += new System.EventHandler(this.frmBlockWebCamMain_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.mainPage)).EndInit();
            // ResumeLayout(false) re-enables layout on each container without running a pass now.
            // The single full pass happens at the end, so all sizes are settled first.
            this.mainPage.ResumeLayout(false);
            this.mainPage_Intro.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pdfIntro)).EndInit();
            // Each tab page is resumed together with the groups and controls inside it. Those
            // controls get their EndInit right after, so their batched initialisation finishes in
            // the same sequence.
            this.mainPage_CurrentPolicy.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpAllowList)).EndInit();
            this.grpAllowList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstBlockControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpCurrentPolicy)).EndInit();
            this.grpCurrentPolicy.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lblBlock_Info_02)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBlock_Info_01)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDenyPopup_Current)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDisplayPopup_Current)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkKillProcess_Current)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBlockMicrophone_Status_Current)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBlockMicrophone_Current)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBlockWebcam_Status_Current)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBlockWebCam_Current)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBlockMicrophone_Current)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBlockWebcam_Current)).EndInit();
            // Telerik grids end their MasterTemplate before the grid itself. The template's
            // columns and settings are complete before the grid finishes initialising on top of
            // them.
            this.mainPage_ViewLog.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridViewLog.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewLog)).EndInit();
            this.panReportMain_log.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lblLogDeleteInfo_log)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdCloseReport_log)).EndInit();
            this.panLog_Top.ResumeLayout(false);
            // This container is resumed and then laid out immediately, because it holds children
            // whose final size depends on that pass. The plain containers only resume.
            this.panLog_Top.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmdDelete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBlockLogOnly)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdToFile)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateTo)).EndInit();
            // The password and email groups each get ResumeLayout and PerformLayout before their
            // labels, boxes and buttons finish EndInit.
            this.mainPage_ChangePassword.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpEMail)).EndInit();
            this.grpEMail.ResumeLayout(false);
            this.grpEMail.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblUpdateEMail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblChangeEMail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUpdateEMail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdUpdateEMail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpPassword)).EndInit();
            this.grpPassword.ResumeLayout(false);
            this.grpPassword.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblConfirmPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblCurPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblChangePassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdChangePassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPasswordConfirm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSavePassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCurPassword)).EndInit();
            // The options page is laid out before its idle-time, hot-key, language and auto-run
            // controls end initialisation. The background panel inside it is resumed separately
            // below.
            this.mainPage_Option.ResumeLayout(false);
            this.mainPage_Option.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkUsingIdleTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.intIdleTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMinutes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUsingIdleTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblAutoRun)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblUsingHotKey)).EndInit();
            this.panBackGround01.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmdOptionApply)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdOptionCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboLanguage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboHotKey)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShift)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAlt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCtrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkUsingHotKey)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAutoRun)).EndInit();
            // The purchase page mirrors the license page's serial, product type and expiry labels,
            // which finish initialising here alongside it.
            this.mainPage_Purchase.ResumeLayout(false);
            this.mainPage_Purchase.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSerialNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdLicense)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.linkMainPage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblProductType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblProductType_c)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblExpireDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblExpireDate_c)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblSerialNo_c)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdPurchase)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblPurchase)).EndInit();
            // The exit page is resumed here. The EndInit calls that follow also cover the
            // allow-list buttons and grid, which are grouped here rather than with a container of
            // their own.
            this.mainPage_Exit.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lblQuitApplication)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkKillProcess)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDisplayPopup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdAddSelectAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdAddItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdDeleteItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridUserDefined_allow.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridUserDefined_allow)).EndInit();
            // This grid hosts child elements of its own, so it gets ResumeLayout and PerformLayout
            // after its template and itself have ended initialisation.
            this.gridUserDefined_allow.ResumeLayout(false);
            this.gridUserDefined_allow.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblDropUserAllow)).EndInit();
            // The three top-level panels added to the form begin resuming here: the main and edit
            // panels first, then the numbered edit sub-panels.
            this.panMain.ResumeLayout(false);
            this.panEdit.ResumeLayout(false);
            this.pan03.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkDenyPopup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBlockMicrophone_Status)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBlockWebcam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBlockWebcam_Status)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBlockWebCam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblBlockMicrophone)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBlockMicrophone)).EndInit();
            this.pan02.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridPreDefined.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridPreDefined)).EndInit();
            this.pan01.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridUserDefined_disallow.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridUserDefined_disallow)).EndInit();
            // The disallow grid follows the same order as the allow grid: template EndInit, grid
            // EndInit, then resume and lay out its children.
            this.gridUserDefined_disallow.ResumeLayout(false);
            this.gridUserDefined_disallow.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblDropUserDisallow)).EndInit();
            this.pan01_Top.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmdAddSelectAll_DA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdDeleteItems_DA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdAddItems_DA)).EndInit();
            this.pan00.ResumeLayout(false);
            this.pan00_Middle_01.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmdCloseReport_allowed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDefaultAllowed)).EndInit();
            this.pan00_Top.ResumeLayout(false);
            // The edit menu is laid out immediately so its menu labels and marker picture have
            // final positions before they end initialisation.
            this.panEdit_Menu.ResumeLayout(false);
            this.panEdit_Menu.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblMenu03)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMenu02)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMenu01)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMenu00)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picMenuMark)).EndInit();
            this.panEdit_Bottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmdNext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdPrev)).EndInit();
            this.panEdit_Top.ResumeLayout(false);
            this.panEdit_Top.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblComment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdToHome01)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDropShadow)).EndInit();
            // The license panel and its sub-panels are resumed last among the containers. The
            // title, current-info and action panels set up earlier in this method are among them.
            this.panLicense.ResumeLayout(false);
            this.panLicense_Bottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmdLicenseCancel)).EndInit();
            this.panLicense_Info.ResumeLayout(false);
            this.panLicense_Info.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblLicenseKeyInformation_2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLatestLicenseKey)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLicPurchaseCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLicLicensekey_c2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLicLinkDate_c)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLicPurchaseCount_c)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLicLinkDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLicPurchaseDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLicPurchaseDate_c)).EndInit();
            // The key-entry block is laid out before its masked box and OK button end
            // initialisation, so the mask and theme apply to controls whose positions are already
            // settled.
            this.panLicense_Action.ResumeLayout(false);
            this.panLicense_Action.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblLicenseKeyInformation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmdLicenseOK)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLicenseKey)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLicLicensekey_c)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.linkGetLicenseKey)).EndInit();
            // The product-info block is laid out before its labels and read-only serial box end
            // initialisation.
            this.panLicense_Current.ResumeLayout(false);
            this.panLicense_Current.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblProductInformation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLicSerialNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLicSerialNo_c)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLicProductType_c)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLicProductType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLicExpireDate_c)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLicExpireDate)).EndInit();
            // The title strip comes last among the license sub-panels. Both of its children then
            // end initialisation before the form itself does.
            this.panLicense_Title.ResumeLayout(false);
            this.panLicense_Title.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmdToHomeLicense)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblLicMessage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            // The form's own EndInit runs just before this, after every child. The form then
            // resumes layout and runs one full pass, which applies the font scaling and all
            // pending layout at once.
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
