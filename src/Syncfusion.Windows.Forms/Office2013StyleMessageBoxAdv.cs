/*
 * Shows a themed message box: a label with an optional system icon or caller image, a row of
 * buttons, and an optional Details button that expands a text pane, laid out in a bottom-docked
 * panel1 and a filling panel2. Each constructor copies its arguments into fields, then runs image,
 * button, font and option setup before a size pass that fits the text to the owner's screen
 * working area and pads or stretches the button row. Static settings on MessageBoxAdv such as
 * detailsText, CanResize, MaximumSize and the font properties drive most branches, and the
 * instance field details marks that the Details button is in use. Buttons come either from a table
 * keyed by MessageBoxButtons or from caller strings, and OnFormClosing, PreFilterMessage and the
 * click handlers decide when the form closes. Enter, leave and press handlers recolor buttons by
 * theme, and Paint handlers draw a one-pixel border in the shared bordercolor.
 */
using System;
using System.ComponentModel;
using System.Security;
using System.Drawing;
using System.Media;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Reflection;

using Syncfusion.Runtime.InteropServices;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Shared;

namespace Syncfusion.Windows.Forms
{
    /// <summary>
    /// Implements IMessageFilter so that, while registered as an application message filter, key
    /// messages aimed at this form or its children can be turned into a DialogResult before normal
    /// dispatch.
    /// </summary>
    public class Office2013StyleMessageBoxAdv : MetroForm, IMessageFilter
    {
        /// <summary>
        /// Horizontal padding in pixels around the text and image, used both for the client width
        /// and for the usable working width.
        /// </summary>
        private const int c_nHorzPad = 10;
        /// <summary>
        /// Vertical padding in pixels; GetClientSize puts a full pad above the text and below the
        /// buttons and half a pad between them.
        /// </summary>
        private const int c_nVertPad = 10;

        #region Constructor

        /// <summary>
        /// Runs once before the first instance is built, so the static tables filled by Initialize
        /// exist before any constructor calls GetButtons or GetButton.
        /// </summary>
        static Office2013StyleMessageBoxAdv()
        {
            Initialize();
            LicenseHelper.ValidateLicense(true);
        }

        /// <summary>
        /// Builds the controls and, for a resizable box, re-docks them so the button row sits at
        /// the top of panel1 and the details container takes the rest of its height.
        /// </summary>
        public Office2013StyleMessageBoxAdv()
        {
            InitializeComponent();

            if (MessageBoxAdv.CanResize)
            {
                m_buttonsPanel.Dock = DockStyle.Top;
                this.messageBoxAdvDetailsContainer1.Dock = DockStyle.Fill;
                // In right-to-left mode the RichTextBox docks to the top of the details container
                // instead of filling it.
                if (this.RightToLeft == RightToLeft.Yes)
                    this.messageBoxAdvDetailsContainer1.RichTextBox.Dock = DockStyle.Top;
                this.panel2.Dock = DockStyle.Top;
                // WinForms resolves docking by z-order, so moving panel1 to the front changes
                // which of panel1 and panel2 claims its docked space first.
                this.panel1.BringToFront();
            }
            LicenseHelper.ValidateLicense(true);
        }

        /// <summary>
        /// Returns the widest listed button, never less than maximumWidth: a floor of 75 with
        /// buttons 75 and 90 wide gives 90. InitializeButtons uses it so every standard button at
        /// high DPI gets the same width.
        /// </summary>
        private int GetMaximumWidth(DialogResult[] buttonsAdv, int maximumWidth)
        {
            foreach (DialogResult btn in buttonsAdv)
            {
                maximumWidth = Math.Max(this.GetButton(btn).Width, maximumWidth);
            }
            return maximumWidth;
        }

        /// <summary>
        /// Derives panel1's height as a button height plus a third of it with integer division: a
        /// 23-pixel button gives 23 + 7 = 30. With details the Details button is measured;
        /// otherwise the first custom button, or else the first button of the standard set, because
        /// each loop returns on its first pass. With no buttons at all the Details height is used.
        /// </summary>
        internal int GetPanelHeight()
        {
            int height = m_details.Height + m_details.Height / 3;
            if (this.details != null)
            {
                return height;
            }
            else
            {
                if (this.CustomBtnCollection != null && this.CustomBtnCollection.Count > 0)
                {
                    foreach (ButtonAdv btn in this.CustomBtnCollection)
                    {
                        return btn.Height + btn.Height / 3;
                    }
                }
                else
                {
                    foreach (DialogResult btn in GetButtons())
                    {
                        ButtonAdv button = GetButton(btn);
                        return button.Height + button.Height / 3;
                    }
                }
            }
            return height;
        }

        /// <summary>
        /// Main constructor for standard sets. Fields are stored before InitializeButtons and
        /// InitializeSizes read them, InitializeImage runs before sizing so IsImageShown is known,
        /// and ApplyFontSettings runs before the size pass so button widths reflect the chosen
        /// font, then again after it so panel1 ends at button height plus 11 when a button font is
        /// set.
        /// </summary>
        public Office2013StyleMessageBoxAdv(IWin32Window owner, string text, string caption,
            MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton,
            MessageBoxOptions options, bool bShowHelpButton,
            CancelEventHandler helpButtonClickHandler, Image image,
            Size sizeImage)
            : this()
        {
            // A non-empty detailsText sets details, which later shows the Details and spacer
            // buttons, adds two to the tab and child offsets and changes the panel height rules.
            if (MessageBoxAdv.detailsText != string.Empty)
            {
                details = MessageBoxAdv.detailsText;
                this.messageBoxAdvDetailsContainer1.RichTextBox.Text = details;
                m_details.Image = MessageBoxAdv.GetButtonImage("Expand.png");
                m_details.ImageAlign = ContentAlignment.MiddleLeft;
                m_details.TextImageRelation = TextImageRelation.ImageBeforeText;
            }
            // The details pane starts collapsed; M_default_Click1 toggles it.
            this.messageBoxAdvDetailsContainer1.ToggleVisibility(false);
            // Above 96 DPI an early size pass runs; otherwise panel1 becomes the Details height
            // plus half of it, 23 + 11 = 34 with the designer size.
            if (DpiAware.GetCurrentDpi() > 96)
            {
                InitializeSizes();
            }
            else
            {
                this.panel1.Height = m_details.Height + m_details.Height / 2;

            }


            m_buttons = buttons;
            m_icon = icon;
            m_defaultButton = defaultButton;
            m_options = options;
            m_helpButtonClicked = helpButtonClickHandler;
            m_owner = owner;

            m_text.Text = text;
            // At high DPI the buttons are set up and measured here so GetPanelHeight can size
            // panel1 from real button heights before the main sequence.
            if (DpiAware.GetCurrentDpi() > 96)
            {
                InitializeButtons();
                this.panel1.Height = GetPanelHeight();
            }

            // Caps the label 70 pixels narrower than the configured maximum form size;
            // GetPreferredSize in the size pass honours this cap when reflowing the text.
            m_text.MaximumSize = Size.Subtract(MessageBoxAdv.MaximumSize, new Size(70, 0));
            this.Text = caption;
            this.HelpButton = bShowHelpButton;
            this.CaptionAlign = MessageBoxAdv.CaptionAlign;
            this.DropShadow = MessageBoxAdv.DropShadow;
            this.CaptionBarHeight = 35;
            InitializeImage(image, sizeImage);
            InitializeButtons();
            ApplyFontSettings(buttons);
            InitializeOptions();
            InitializeSizes();
            // Second size pass at high DPI; at standard DPI panel1 returns to Details height plus
            // half before ApplyFontSettings may replace it with button height plus 11.
            if (DpiAware.GetCurrentDpi() > 96)
            {
                InitializeSizes();
            }
            else
            {
                this.panel1.Height = m_details.Height + m_details.Height / 2;
            }
            ApplyFontSettings(buttons);
            // An explicitly changed MessageBoxAdv.MaximumSize is used as is; otherwise a
            // fixed-size box freezes its width at the computed width and limits only the height. A
            // resizable box with an unchanged maximum gets no limit here.
            if (MessageBoxAdv.isMaximumSizeChanged)
            {
                this.MaximumSize = MessageBoxAdv.MaximumSize;
            }
            else if (!MessageBoxAdv.CanResize)
            {

                this.MaximumSize = new Size(this.Size.Width, MessageBoxAdv.MaximumSize.Height);
            }
        }

        /// <summary>
        /// Overload without an image: null makes InitializeImage take the icon and sound from the
        /// MessageBoxIcon value, so Size.Empty goes unused. The Expand image is then put on the
        /// Details button even without details text, where the button stays hidden.
        /// </summary>
        public Office2013StyleMessageBoxAdv(IWin32Window owner, string text, string caption,
            MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton,
            MessageBoxOptions options, bool bShowHelpButton,
            CancelEventHandler helpButtonClickHandler)
            : this(owner, text, caption, buttons, icon, defaultButton, options, bShowHelpButton,
            helpButtonClickHandler, null, Size.Empty)
        {
            m_details.Image = MessageBoxAdv.GetButtonImage("Expand.png");
            m_details.ImageAlign = ContentAlignment.MiddleLeft;
            m_details.TextImageRelation = TextImageRelation.ImageBeforeText;

        }

        #endregion

        #region customButtons

        /// <summary>
        /// Spacer button between Details and the other buttons; when details are shown
        /// SetButonsPadding adds the row's slack to its width, pushing the remaining buttons to the
        /// far side.
        /// </summary>
        internal ButtonAdv m_spaceBtn;
        /// <summary>
        /// Blank control placed at child index 1 of the button row when detailsText is set and the
        /// box can resize; OnResize sets its width to the free space so the buttons sit at the far
        /// edge.
        /// </summary>
        System.Windows.Forms.Control detailButtonSpace = new System.Windows.Forms.Control();
        /// <summary>
        /// One-based position of the clicked custom button among the custom buttons, set by
        /// Btn_Click; stays -1 if the box closes without a custom button click.
        /// </summary>
        public int ClickedIndex = -1;
        /// <summary>
        /// Custom buttons in creation order, used for width sums, panel height, font and color
        /// updates.
        /// </summary>
        private List<ButtonAdv> CustomBtnCollection = new List<ButtonAdv>();
        /// <summary>
        /// Applied to each custom button as it is created; updateCustomButtonColor pushes later
        /// changes to buttons that already exist.
        /// </summary>
        internal Color CustomButtonsForeColor = Color.Empty;
        internal Color CustomButtonsBackColor = Color.Empty;
        /// <summary>
        /// Cleared when the high-DPI path has already built the custom buttons, so the later build
        /// is skipped; reset to true near the end of the constructor.
        /// </summary>
        private bool canInitializeCustomButtons = true;

        /// <summary>
        /// Constructor for caller-named buttons. It follows the same order as the standard
        /// constructor but builds ButtonExt controls from the strings, applies the theme and sizes
        /// with InitializeCustomButtonSizes; m_buttons keeps its default value, so GetButtons
        /// returns the OK row for the closing check.
        /// </summary>
        public Office2013StyleMessageBoxAdv(IWin32Window owner, string text, string caption, string[] buttons,
            MessageBoxIcon icon, MessageBoxDefaultButton defaultButton, MessageBoxOptions options,
            bool bShowHelpButton, CancelEventHandler helpButtonClickHandler, Image image, Size sizeImage,
            Office2013Theme theme)
            : this()
        {
            if (MessageBoxAdv.detailsText != string.Empty)
            {
                this.details = MessageBoxAdv.detailsText;
                this.messageBoxAdvDetailsContainer1.RichTextBox.Text = details;
                m_details.Image = MessageBoxAdv.GetButtonImage("Expand.png");
                m_details.ImageAlign = ContentAlignment.MiddleLeft;
                m_details.TextImageRelation = TextImageRelation.ImageBeforeText;
            }
            this.messageBoxAdvDetailsContainer1.ToggleVisibility(false);
            // At high DPI this early size pass runs while CustomBtnCollection is still empty;
            // panel1 is recomputed once the buttons exist.
            if (DpiAware.GetCurrentDpi() > 96)
            {
                InitializeCustomButtonSizes();
            }
            else
            {
                this.panel1.Height = m_details.Height + m_details.Height / 2;

            }

            m_custombuttons = buttons;
            m_icon = icon;
            m_defaultButton = defaultButton;
            m_options = options;
            m_helpButtonClicked = helpButtonClickHandler;
            m_owner = owner;

            m_text.Text = text;
            if (DpiAware.GetCurrentDpi() > 96)
            {
                // Builds the buttons early at high DPI so GetPanelHeight can measure the first
                // one; the flag stops the second build below.
                InitializeCustomButtons(m_custombuttons); canInitializeCustomButtons = false;
                this.panel1.Height = GetPanelHeight();
            }

            m_text.MaximumSize = Size.Subtract(MessageBoxAdv.MaximumSize, new Size(70, 0));
            this.Text = caption;
            this.HelpButton = bShowHelpButton;
            this.CaptionAlign = MessageBoxAdv.CaptionAlign;
            this.DropShadow = MessageBoxAdv.DropShadow;
            this.CaptionBarHeight = 35;
            // In the standard-DPI path the theme is set before InitializeCustomButtons, so the
            // initial bordercolor follows it.
            this.Office2013Theme = theme;
            this.CaptionBarHeight = 35;
            this.Office2013Theme = theme;
            InitializeImage(image, sizeImage);
            if (canInitializeCustomButtons == true)
            {
                InitializeCustomButtons(m_custombuttons);
            }
            canInitializeCustomButtons = true;
            // The string[] overload sets the button font only on custom buttons whose text matches
            // a caption.
            ApplyFontSettings(buttons);
            InitializeOptions();
            InitializeCustomButtonSizes();
            if (MessageBoxAdv.isMaximumSizeChanged)
            {
                this.MaximumSize = MessageBoxAdv.MaximumSize;
            }
            else if (!MessageBoxAdv.CanResize)
            {

                this.MaximumSize = new Size(this.Size.Width, MessageBoxAdv.MaximumSize.Height);
            }
        }
        /// <summary>
        /// Pressed look for a custom button; unlike the standard handlers it writes the button's
        /// own BorderColor rather than the shared bordercolor. The cast relies on the sender being
        /// a ButtonExt, as every button wired in InitializeCustomButtons is.
        /// </summary>
        private void CustomButtonsMouseDown(object sender, MouseEventArgs e)
        {
            (sender as ButtonExt).BorderColor = ColorTranslator.FromHtml("#2b579a");
            (sender as ButtonExt).MetroColor = ColorTranslator.FromHtml("#8fadd1");
        }

        /// <summary>
        /// Restores resting colors for the current theme; for any theme other than these three the
        /// hover colors remain.
        /// </summary>
        private void CustomButtonsMouseLeave(object sender, EventArgs e)
        {
            if (this.Office2013Theme == Office2013Theme.DarkGray)
            {
                (sender as ButtonExt).BorderColor = ColorTranslator.FromHtml("#444444");
                (sender as ButtonExt).MetroColor = ColorTranslator.FromHtml("#d4d4d4");
            }
            if (this.Office2013Theme == Office2013Theme.LightGray)
            {
                (sender as ButtonExt).BorderColor = ColorTranslator.FromHtml("#ababab");
                (sender as ButtonExt).MetroColor = ColorTranslator.FromHtml("#f6f6f6");
            }
            if (this.Office2013Theme == Office2013Theme.Blue)
            {
                (sender as ButtonExt).BorderColor = ColorTranslator.FromHtml("#ababab");
                (sender as ButtonExt).MetroColor = ColorTranslator.FromHtml("#f9f9f9");
            }

        }

        /// <summary>
        /// Hover colors for a custom button, matching the hover colors of the standard buttons.
        /// </summary>
        private void CustomButtonsMouseEnter(object sender, EventArgs e)
        {
            (sender as ButtonExt).BorderColor = ColorTranslator.FromHtml("#2b579a");
            (sender as ButtonExt).MetroColor = ColorTranslator.FromHtml("#c2d5f2");
        }

        #region Initialize existing variables

        //buttons

        private static DialogResult[][] s_buttons;

        //button names - order must match DialogResult order.
        private static string[] s_buttonNames;

        /// <summary>
        /// GetLocString passes these values as integers to MB_GetString, so their order defines the
        /// IDs sent.
        /// </summary>
        private enum SystemLocStrings
        {
            OK, Cancel, Abort, Retry, Ignore, Yes, No, Close, Help, TryAgain, Continue
        }
        /// <summary>
        /// Indexed by (int)DialogResult like s_buttonNames: None maps to Close, OK to OK, and so on
        /// up to No at 7.
        /// </summary>
        private static SystemLocStrings[] s_buttonLocIDs;

        /// <summary>
        /// Fills the three static tables, each only while still null. All are indexed by enum
        /// integers, so entry order must follow the enum order.
        /// </summary>
        private static void Initialize()
        {
            if (s_buttons == null)
            {
                // Row index equals (int)MessageBoxButtons: OK 0, OKCancel 1, AbortRetryIgnore 2,
                // YesNoCancel 3, YesNo 4, RetryCancel 5; YesNo selects row 4, {Yes, No}.
                s_buttons = new DialogResult[][]{
                                                    new DialogResult[]{DialogResult.OK},
                                                    new DialogResult[]{DialogResult.OK, DialogResult.Cancel},
                                                    new DialogResult[]{DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore},
                                                    new DialogResult[]{DialogResult.Yes, DialogResult.No, DialogResult.Cancel},
                                                    new DialogResult[]{DialogResult.Yes, DialogResult.No},
                                                    new DialogResult[]{DialogResult.Retry, DialogResult.Cancel}
                                                };
            }
            if (s_buttonNames == null)
            {
                // Entry index equals (int)DialogResult, with None at 0 having no control;
                // DialogResult.Yes (6) resolves to the control named m_yes. The names must match
                // the Name values set in InitializeComponent.
                s_buttonNames = new string[] {
                    null,
                    "m_ok",
                    "m_cancel",
                    "m_abort",
                    "m_retry",
                    "m_ignore",
                    "m_yes",
                    "m_no"
                };
            }
            if (s_buttonLocIDs == null)
            {
                s_buttonLocIDs = new SystemLocStrings[] {
                    SystemLocStrings.Close,
                    SystemLocStrings.OK,
                    SystemLocStrings.Cancel,
                    SystemLocStrings.Abort,
                    SystemLocStrings.Retry,
                    SystemLocStrings.Ignore,
                    SystemLocStrings.Yes,
                    SystemLocStrings.No
                };
            }
        }

        /// <summary>
        /// Border color shared by every standard button's Paint handler and by CustomButtons_Paint;
        /// whichever enter, leave or press handler ran last sets the border of all of them at their
        /// next repaint.
        /// </summary>
        internal Color bordercolor = Color.Black;

        /// <summary>
        /// Adds one ButtonExt per caption to the button row. count starts at 2 when details are
        /// shown, so tab and child positions follow Details at 0 and the spacer at 1; without
        /// details the first custom button takes child index 1 right after the hidden Details
        /// button. With details and two captions they get indexes 3 and 4.
        /// </summary>
        private void InitializeCustomButtons(string[] m_customBtnCollection)
        {

            if (this.Office2013Theme == Office2013Theme.DarkGray)
            {
                this.bordercolor = ColorTranslator.FromHtml("#444444");
            }
            else if (this.Office2013Theme == Office2013Theme.LightGray)
            {
                this.bordercolor = Color.FromArgb(171, 171, 171);
            }
            else if (this.Office2013Theme == Office2013Theme.Blue)
            {
                this.bordercolor = Color.FromArgb(171, 171, 171);
            }
            int count = 0;
            if (MessageBoxAdv.detailsText != string.Empty && MessageBoxAdv.CanResize == true)
            {
                detailButtonSpace.Width = 0;
                m_buttonsPanel.Controls.Add(detailButtonSpace);
            }
            if (this.details != null && this.details != string.Empty)
            {
                // Uses the localized Details caption only when the lookup returns something other
                // than the key itself.
                string text = Localization.SR.GetString("Info");
                if (text != null && text != "Info")
                {
                    this.m_details.Text = Localization.SR.GetString("Info");
                }
                count += 2;
            }
            for (int i = 0; i < m_customBtnCollection.Length; i++)
            {
                ButtonExt button = new ButtonExt();
                button.Text = m_customBtnCollection[i];
                button.AutoSize = true;
                button.CustomButton = true;
                button.Appearance = ButtonAppearance.Metro;
                button.IsBackStageButton = false;
                button.Margin = new Padding(5, 5, 5, 8);
                button.Name = m_customBtnCollection[i];
                // The ampersand prefix makes the first letter the mnemonic while Name keeps the
                // raw caption; CustomButtons_Paint and ApplyFontSettings find custom buttons by
                // this prefixed text.
                button.Text = "&" + m_customBtnCollection[i];
                button.UseVisualStyle = true;
                button.MouseEnter += CustomButtonsMouseEnter;
                button.MouseLeave += CustomButtonsMouseLeave;
                button.MouseDown += CustomButtonsMouseDown;
                button.Visible = true;
                button.Paint += CustomButtons_Paint;
                button.MetroColor = CustomButtonsBackColor;
                button.ForeColor = CustomButtonsForeColor;
                button.TabIndex = ++count;
                button.Click += Btn_Click;
                m_buttonsPanel.Controls.Add(button);
                CustomBtnCollection.Add(button);
                // Moves the new button from the end of the row to position count, so custom
                // buttons appear in caption order ahead of the standard buttons, which stay
                // hidden.
                m_buttonsPanel.Controls.SetChildIndex(button, count);
            }
            // The blank spacer was appended before the loop; moving it to index 1 shifts every
            // custom button one place right, which Btn_Click offsets by subtracting 3.
            if (MessageBoxAdv.detailsText != string.Empty && MessageBoxAdv.CanResize == true)
            {
                m_buttonsPanel.Controls.SetChildIndex(detailButtonSpace, 1);
            }
            // Custom-button boxes have no close box, which also makes PreFilterMessage ignore
            // Escape.
            this.ControlBox = false;
        }

        /// <summary>
        /// Draws a border one pixel inside the button. The rectangle's size comes from the Details
        /// button when details text exists, otherwise from the last custom button whose text
        /// matches a caption, and at high DPI from the painted button's own DisplayRectangle.
        /// Drawing starts at the origin, so only the size matters: 75 × 23 gives a 73 × 22 outline.
        /// </summary>
        void CustomButtons_Paint(object sender, PaintEventArgs e)
        {
            Pen pen = new Pen(this.bordercolor);

            Rectangle rect = Rectangle.Empty;
            if (MessageBoxAdv.detailsText != string.Empty)
            {
                rect = this.m_details.Bounds;
            }
            else
            {
                foreach (ButtonAdv btn in this.m_buttonsPanel.Controls)
                {
                    foreach (string str in this.m_custombuttons)
                    {
                        if (btn.Text == "&" + str && btn is ButtonExt && (btn as ButtonExt).CustomButton == true)
                        { rect = btn.Bounds; }
                    }

                }
            }
            Rectangle pant = Rectangle.Empty;
            if (DpiAware.GetCurrentDpi() > 96)
            {
                rect = ((ButtonExt)sender).DisplayRectangle;
                pant = new Rectangle(0, 0, rect.Width - 2, rect.Height - 1);
            }
            else
            {
                pant = new Rectangle(0, 0, rect.Width - 2, rect.Height - 1);
            }
            e.Graphics.DrawRectangle(pen, pant);
        }
        /// <summary>
        /// Reapplies the current custom fore and back colors to every custom button already
        /// created.
        /// </summary>
        internal void updateCustomButtonColor()
        {
            foreach (ButtonAdv buttn in CustomBtnCollection)
            {
                buttn.MetroColor = this.CustomButtonsBackColor;
                buttn.ForeColor = this.CustomButtonsForeColor;
            }
        }

        /// <summary>
        /// Turns the clicked button's child index into a one-based position among custom buttons.
        /// Without details the first custom button sits at index 1; with details at 3, or at 4 when
        /// the blank spacer was moved to index 1, hence the offsets 2 and 3. With details on a
        /// resizable box, clicking the second caption gives 5 − 3 = 2.
        /// </summary>
        private void Btn_Click(object sender, EventArgs e)
        {
            if (this.details == null)
            {
                ClickedIndex = this.m_buttonsPanel.Controls.IndexOf(sender as ButtonAdv);
            }
            else
                if (this.CustomBtnCollection != null && this.CustomBtnCollection.Count > 0 && MessageBoxAdv.CanResize == true)
            {
                ClickedIndex = this.m_buttonsPanel.Controls.IndexOf(sender as ButtonAdv) - 3;
            }
            else
            {
                ClickedIndex = this.m_buttonsPanel.Controls.IndexOf(sender as ButtonAdv) - 2;
            }
            // Removing the handler from every button keeps a further click from overwriting
            // ClickedIndex while the form closes.
            for (int i = 0; i < this.m_buttonsPanel.Controls.Count; i++)
            {
                if (this.m_buttonsPanel.Controls[i] is ButtonAdv)
                    (this.m_buttonsPanel.Controls[i] as ButtonAdv).Click -= new EventHandler(Btn_Click);
            }
            this.Close();
        }
        #endregion

        #endregion
        /// <summary>
        /// Shows the standard buttons for m_buttons, localizes their text, orders them after the
        /// Details and spacer buttons and picks the default button. At high DPI each shown button
        /// is widened to the greater of the widest button in the set and its own measured width.
        /// </summary>
        private void InitializeButtons()
        {
            if (MessageBoxAdv.detailsText != string.Empty && MessageBoxAdv.CanResize == true)
            {
                detailButtonSpace.Width = 0;
                m_buttonsPanel.Controls.Add(detailButtonSpace);
            }
            DialogResult[] buttons = GetButtons();
            int count = 0;
            if (this.details != null)
            {
                string text = Localization.SR.GetString("Info");
                if (text != null && text != "Info")
                {
                    this.m_details.Text = Localization.SR.GetString("Info");
                }
                count += 2;
            }
            foreach (DialogResult btn in buttons)
            {
                ButtonAdv button = this.GetButton(btn);
                // A null or empty lookup keeps the designer caption such as &OK.
                string text = Localization.SR.GetString(btn.ToString());
                if (!string.IsNullOrEmpty(text))
                {
                    button.Text = text;
                }
                button.TabIndex = ++count;
                // Moves each shown button to child position count, so OKCancel without details
                // puts OK at 1 and Cancel at 2 regardless of designer order.
                m_buttonsPanel.Controls.SetChildIndex(button, count);
                button.Visible = true;
                if (DpiAware.GetCurrentDpi() > 96)
                {
                    button.Width = Math.Max(GetMaximumWidth(buttons, m_details.Width), MessageBoxAdv.GetButtonWidth(button, this.CreateGraphics()));
                }
            }
            if (MessageBoxAdv.detailsText != string.Empty && MessageBoxAdv.CanResize == true)
            {
                m_buttonsPanel.Controls.SetChildIndex(detailButtonSpace, 1);
            }
            // Button1 to Button3 map to indexes 0 to 2; a default beyond the set is ignored, so
            // YesNo with Button3 gets no AcceptButton.
            int defIndex = -1;
            switch (m_defaultButton)
            {
                case MessageBoxDefaultButton.Button1:
                    defIndex = 0;
                    break;

                case MessageBoxDefaultButton.Button2:
                    defIndex = 1;
                    break;

                case MessageBoxDefaultButton.Button3:
                    defIndex = 2;
                    break;
            }

            if ((defIndex >= 0) && (defIndex < buttons.Length))
            {
                ButtonAdv defButton = GetButton(buttons[defIndex]);
                this.AcceptButton = defButton;
                // With details, focus starts on the Details button while AcceptButton still names
                // the default.
                if (this.details != null)
                {
                    m_details.Select();
                }
                else
                {
                    defButton.Select();
                }
            }

            // The close box is shown only for cancelable sets, so YesNo and AbortRetryIgnore have
            // none.
            ControlBox = IsCancelable;
        }

        /// <summary>
        /// Indexes s_buttons by the enum value; a MessageBoxButtons value outside 0 to 5 throws
        /// IndexOutOfRangeException. In custom-button mode m_buttons is still 0, so this returns
        /// the OK row.
        /// </summary>
        private DialogResult[] GetButtons()
        {
            return s_buttons[(int)m_buttons];
        }

        /// <summary>
        /// A caller image is shown at sizeImage, or at its own size when sizeImage is empty, with
        /// the generic beep; with no image the icon and sound follow m_icon. The sound plays as
        /// soon as this runs during construction.
        /// </summary>
        private void InitializeImage(Image image, Size sizeImage)
        {
            SystemSound beep = SystemSounds.Beep;

            if (image == null)
            {
                beep = InitializeSysIcon();
            }
            else
            {
                m_image.Size = sizeImage.IsEmpty ? image.Size : sizeImage;
                m_image.Image = image;
                m_image.Visible = true;
            }
            beep.Play();
        }

        /// <summary>
        /// Error and Stop share Hand's enum value, Warning shares Exclamation and Information
        /// shares Asterisk, so those land in the same cases. The system icon is cloned, copied into
        /// a bitmap and the clone disposed; with no icon the picture box stays hidden and
        /// IsImageShown stays false.
        /// </summary>
        private SystemSound InitializeSysIcon()
        {
            SystemSound beep = null;
            Icon icon = null;

            switch (m_icon)
            {
                case MessageBoxIcon.Asterisk:
                    icon = SystemIcons.Asterisk;
                    beep = SystemSounds.Asterisk;
                    break;
                case MessageBoxIcon.Hand:
                    icon = SystemIcons.Hand;
                    beep = SystemSounds.Hand;
                    break;
                case MessageBoxIcon.Exclamation: // Warning
                    icon = SystemIcons.Exclamation;
                    beep = SystemSounds.Exclamation;
                    break;
                case MessageBoxIcon.Question:
                    icon = SystemIcons.Question;
                    beep = SystemSounds.Question;
                    break;
                default: // None
                    beep = SystemSounds.Beep;
                    break;
            }

            if (icon != null)
            {
                icon = (Icon)icon.Clone();
                m_image.Size = icon.Size;
                m_image.Image = icon.ToBitmap();
                m_image.Visible = true;

                //Disposing icons loaded from system;
                icon.Dispose();
            }
            return beep;
        }

        /// <summary>
        /// Both options are flags and can combine: RtlReading mirrors the whole form layout,
        /// RightAlign right-aligns only the message.
        /// </summary>
        private void InitializeOptions()
        {
            if ((m_options & MessageBoxOptions.RtlReading) != 0)
            {
                RightToLeft = RightToLeft.Yes;
                RightToLeftLayout = true;
            }
            if ((m_options & MessageBoxOptions.RightAlign) != 0)
            {
                m_text.TextAlign = ContentAlignment.MiddleRight;
            }
        }

        /// <summary>
        /// Size pass for custom buttons. It picks a text box shaped like the usable working area
        /// with the same area as the unwrapped text, lets the label reflow into it, widens the text
        /// when the buttons need more room, and shrinks everything that would overflow the owner's
        /// screen.
        /// </summary>
        private void InitializeCustomButtonSizes()
        {

            #region Calculate and set main panel size
            // diff is the non-client border and caption size, added back when comparing the whole
            // window with the working area.
            Size diff = Size.Subtract(Bounds.Size, ClientSize);

            Size workingArea = (m_owner != null && m_owner.Handle != IntPtr.Zero
                ? Screen.FromHandle(m_owner.Handle)
                : Screen.PrimaryScreen).WorkingArea.Size;

            // When the caption is wider than the message, the text width is raised to the
            // caption's measured width plus 25.
            Size txtSize = m_text.GetPreferredSize(Size.Empty);
            if (TextRenderer.MeasureText(this.Text, this.CaptionFont).Width > txtSize.Width)
                txtSize.Width = TextRenderer.MeasureText(this.Text, this.CaptionFont).Width + 25;

            int workingWidth = workingArea.Width - diff.Width - 2 * c_nHorzPad;
            if (IsImageShown) workingWidth -= c_nHorzPad + m_image.Width;

            // ratio is usable width per pixel of text height; newHeight solves h' × ratio × h' =
            // width × height, keeping the text area while matching that shape. Text 600 × 20 with
            // workingWidth 1000 gives ratio 50 and √240 ≈ 15.5, raised to 20, so the proposal is
            // 1000 × 20. As newHeight is never below the text height, the proposed width is never
            // below workingWidth.
            float ratio = workingWidth / (float)txtSize.Height;
            float newHeight = Math.Max((float)Math.Sqrt(txtSize.Height * (double)txtSize.Width / ratio), txtSize.Height);
            if (IsImageShown) newHeight = Math.Max(newHeight, m_image.Height);
            float newWidth = ratio * newHeight;

            txtSize = new Size((int)Math.Round(newWidth), (int)Math.Round(newHeight));
            // The label returns the size it needs inside the proposal, bounded by its MaximumSize,
            // so the caption and image floors are applied again afterward.
            txtSize = m_text.GetPreferredSize(txtSize);
            if (TextRenderer.MeasureText(this.Text, this.CaptionFont).Width > txtSize.Width)
                txtSize.Width = TextRenderer.MeasureText(this.Text, this.CaptionFont).Width + 25;
            if (IsImageShown) txtSize.Height = Math.Max(txtSize.Height, m_image.Height);

            Size newClientSize = GetClientSize(txtSize);

            int btnsWidth = GetCustomButtonsWidth();
            // If the buttons are wider than the client, the text is widened until the client
            // matches them, and its height becomes width × height ÷ new width, floored at the
            // current height. Client 300, text 280 and buttons 400 give a text width of 380.
            if (btnsWidth > newClientSize.Width)
            {
                newWidth = txtSize.Width;
                newHeight = txtSize.Height;
                txtSize.Width = btnsWidth - (newClientSize.Width - txtSize.Width);
                newHeight = Math.Max(newWidth * newHeight / txtSize.Width, txtSize.Height);
                if (IsImageShown) newHeight = Math.Max(newHeight, m_image.Height);
                txtSize.Height = (int)Math.Round(newHeight);
                newClientSize = GetClientSize(txtSize);
            }
            else
            {
                // Otherwise the button row is positioned inside the wider client.
                SetButonsPadding(newClientSize, btnsWidth);
            }

            Size newWndSize = Size.Add(newClientSize, diff);
            // Only overflow counts: positive remainders become zero, negative ones shrink both
            // client and text. Working width 1280 against a 1400-pixel window gives −120, so both
            // widths drop by 120.
            Size remWorkingArea = Size.Subtract(workingArea, newWndSize);
            if (remWorkingArea.Width > 0) remWorkingArea.Width = 0;
            if (remWorkingArea.Height > 0) remWorkingArea.Height = 0;
            if (!remWorkingArea.IsEmpty)
            {
                newClientSize = Size.Add(newClientSize, remWorkingArea);
                txtSize = Size.Add(txtSize, remWorkingArea);
                // Padding is recomputed after shrinking only if the row still fits in the smaller
                // client.
                if (btnsWidth < newClientSize.Width)
                {
                    SetButonsPadding(newClientSize, btnsWidth);
                }
            }

            ClientSize = newClientSize;
            m_text.ClientSize = txtSize;

            #endregion

        }
        /// <summary>
        /// Size pass for standard buttons with the same steps as InitializeCustomButtonSizes, but
        /// measuring the row with GetButtonsWidth. It runs once or twice per constructor and again
        /// from ValidateMessageBoxSize after each Details toggle on a fixed-size box.
        /// </summary>
        private void InitializeSizes()
        {
            #region Calculate and set main panel size
            Size diff = Size.Subtract(Bounds.Size, ClientSize);

            Size workingArea = (m_owner != null && m_owner.Handle != IntPtr.Zero
                ? Screen.FromHandle(m_owner.Handle)
                : Screen.PrimaryScreen).WorkingArea.Size;

            Size txtSize = m_text.GetPreferredSize(Size.Empty);
            if (TextRenderer.MeasureText(this.Text, this.CaptionFont).Width > txtSize.Width)
                txtSize.Width = TextRenderer.MeasureText(this.Text, this.CaptionFont).Width + 25;

            int workingWidth = workingArea.Width - diff.Width - 2 * c_nHorzPad;
            if (IsImageShown) workingWidth -= c_nHorzPad + m_image.Width;

            float ratio = workingWidth / (float)txtSize.Height;
            float newHeight = Math.Max((float)Math.Sqrt(txtSize.Height * (double)txtSize.Width / ratio), txtSize.Height);
            if (IsImageShown) newHeight = Math.Max(newHeight, m_image.Height);
            float newWidth = ratio * newHeight;

            txtSize = new Size((int)Math.Round(newWidth), (int)Math.Round(newHeight));
            txtSize = m_text.GetPreferredSize(txtSize);
            if (TextRenderer.MeasureText(this.Text, this.CaptionFont).Width > txtSize.Width)
                txtSize.Width = TextRenderer.MeasureText(this.Text, this.CaptionFont).Width + 25;
            if (IsImageShown) txtSize.Height = Math.Max(txtSize.Height, m_image.Height);

            Size newClientSize = GetClientSize(txtSize);

            // GetButtonsWidth also shows or hides the Details and spacer buttons, so their
            // visibility is settled here.
            int btnsWidth = GetButtonsWidth();
            if (btnsWidth > newClientSize.Width)
            {
                newWidth = txtSize.Width;
                newHeight = txtSize.Height;
                txtSize.Width = btnsWidth - (newClientSize.Width - txtSize.Width);
                newHeight = Math.Max(newWidth * newHeight / txtSize.Width, txtSize.Height);
                if (IsImageShown) newHeight = Math.Max(newHeight, m_image.Height);
                txtSize.Height = (int)Math.Round(newHeight);
                newClientSize = GetClientSize(txtSize);
            }
            else
            {
                SetButonsPadding(newClientSize, btnsWidth);
            }

            Size newWndSize = Size.Add(newClientSize, diff);
            Size remWorkingArea = Size.Subtract(workingArea, newWndSize);
            if (remWorkingArea.Width > 0) remWorkingArea.Width = 0;
            if (remWorkingArea.Height > 0) remWorkingArea.Height = 0;
            if (!remWorkingArea.IsEmpty)
            {
                newClientSize = Size.Add(newClientSize, remWorkingArea);
                txtSize = Size.Add(txtSize, remWorkingArea);
                if (btnsWidth < newClientSize.Width)
                {
                    SetButonsPadding(newClientSize, btnsWidth);
                }
            }

            ClientSize = newClientSize;
            m_text.ClientSize = txtSize;

            #endregion

        }

        /// <summary>
        /// True once a caller image or system icon bitmap is assigned; it gates the image padding
        /// in every size calculation.
        /// </summary>
        private bool IsImageShown
        {
            get { return (m_image.Image != null); }
        }

        /// <summary>
        /// Font overrides for custom-button mode, each applied only when set on MessageBoxAdv. The
        /// button font reaches only custom buttons whose text is the prefixed caption, btnHeight
        /// takes the last matched height, and panel1 becomes that height plus 11, e.g. 30 + 11 =
        /// 41. With no match btnHeight keeps its earlier value, zero on first use.
        /// </summary>
        private void ApplyFontSettings(string[] buttons)
        {

            //Apply Button Font
            if (MessageBoxAdv.CaptionFont != null)
            {
                CaptionFont = MessageBoxAdv.CaptionFont;
            }
            if (MessageBoxAdv.DetailsFont != null)
            {
                this.messageBoxAdvDetailsContainer1.RichTextBox.Font = MessageBoxAdv.DetailsFont;
            }
            if (MessageBoxAdv.ButtonFont != null)
            {
                foreach (Control control in this.m_buttonsPanel.Controls)
                {
                    ButtonAdv btn = control as ButtonAdv;
                    if (btn == null) continue;
                    foreach (string str in buttons)
                    {
                        if (btn.Text == "&" + str && btn is ButtonExt && (btn as ButtonExt).CustomButton == true)
                        {
                            btn.Font = MessageBoxAdv.ButtonFont;
                            this.btnHeight = btn.Height;
                        }
                    }

                }

                if (MessageBoxAdv.detailsText != string.Empty)
                {
                    m_details.Font = MessageBoxAdv.ButtonFont;
                }
                this.panel1.Height = btnHeight + 11;
            }
            if (MessageBoxAdv.MessageFont != null)
            {
                m_text.Font = MessageBoxAdv.MessageFont;
            }
        }

        /// <summary>
        /// Only a resizable box re-lays the row here. Without details the left padding equals the
        /// spare client width, right-aligning the buttons: client 400 and buttons 250 give 150.
        /// With details the blank spacer takes the spare width minus its own margins, so Details
        /// stays at the near edge, and an open pane makes panel1 fill whatever panel2 leaves.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            if (MessageBoxAdv.CanResize)
            {
                if (MessageBoxAdv.detailsText == string.Empty)
                {
                    this.m_buttonsPanel.Padding = new Padding(this.ClientSize.Width - (this.CustomBtnCollection != null && this.CustomBtnCollection.Count > 0 ? this.GetCustomButtonsWidth() : this.GetButtonsWidth()), 0, 10, 0);
                }
                else if (MessageBoxAdv.detailsText != string.Empty)
                {
                    if (this.messageBoxAdvDetailsContainer1.Visible == true)
                    {
                        this.panel1.Height = this.Height - this.panel2.Height;
                    }
                    this.detailButtonSpace.BackColor = ColorTable.FormBackground;
                    if (this.CustomBtnCollection != null && this.CustomBtnCollection.Count > 0)
                    {
                        this.detailButtonSpace.Width = this.ClientSize.Width - this.GetCustomButtonsWidth() - this.detailButtonSpace.Margin.Horizontal;
                    }
                    else
                    {
                        this.detailButtonSpace.Width = this.ClientSize.Width - this.GetButtonsWidth() - this.detailButtonSpace.Margin.Horizontal;
                    }

                }
            }
            base.OnResize(e);
        }
        /// <summary>
        /// Font overrides for standard buttons. The button font skips buttons flagged
        /// MessageBoxAdvOptionButton, which InitializeComponent sets only on the spacer. btnHeight
        /// comes from the first button of the chosen set, and panel1 becomes that height plus 11; a
        /// set not listed leaves btnHeight unchanged.
        /// </summary>
        private void ApplyFontSettings(MessageBoxButtons buttons)
        {
            //Apply Button Font
            if (MessageBoxAdv.CaptionFont != null)
            {
                CaptionFont = MessageBoxAdv.CaptionFont;
            }
            if (MessageBoxAdv.DetailsFont != null)
            {
                this.messageBoxAdvDetailsContainer1.RichTextBox.Font = MessageBoxAdv.DetailsFont;
            }
            if (MessageBoxAdv.ButtonFont != null)
            {
                foreach (Control control in this.m_buttonsPanel.Controls)
                {
                    ButtonAdv btn = control as ButtonAdv;
                    if (btn == null) continue;
                    if (!btn.MessageBoxAdvOptionButton)
                        btn.Font = MessageBoxAdv.ButtonFont;

                }

                if (buttons == MessageBoxButtons.OK)
                {
                    this.btnHeight = m_ok.Height;
                }
                else if (buttons == MessageBoxButtons.OKCancel)
                {
                    this.btnHeight = m_ok.Height;
                }
                else if (buttons == MessageBoxButtons.YesNo)
                {
                    this.btnHeight = m_yes.Height;
                }
                else if (buttons == MessageBoxButtons.YesNoCancel)
                {
                    this.btnHeight = m_yes.Height;
                }
                else if (buttons == MessageBoxButtons.RetryCancel)
                {
                    this.btnHeight = m_retry.Height;
                }
                else if (buttons == MessageBoxButtons.AbortRetryIgnore)
                {
                    this.btnHeight = m_retry.Height;
                }

                this.panel1.Height = btnHeight + 11;

            }
            if (MessageBoxAdv.MessageFont != null)
            {
                m_text.Font = MessageBoxAdv.MessageFont;
            }
        }

        /// <summary>
        /// Finds a standard button by the Name that s_buttonNames lists for the result, so
        /// DialogResult.OK gives m_ok. The Details button is named m_default and is never returned.
        /// </summary>
        private ButtonAdv GetButton(DialogResult btn)
        {
            string name = s_buttonNames[(int)btn];
            return (ButtonAdv)(m_buttonsPanel.Controls[name]);
        }

        /// <summary>
        /// Positions the button row for a client of the given width. Left-to-right without details,
        /// a resizable box uses the current ClientSize minus the buttons width as left padding,
        /// right-aligning them, and a fixed one centers with half the slack: (400 − 250) / 2 = 75.
        /// Right-to-left without details puts that half in the right padding. With details the
        /// whole slack is added to the spacer's current width and padding stays as it was.
        /// </summary>
        private void SetButonsPadding(Size clientSize, int btnsWidth)
        {
            int BtnsLeftPos = (clientSize.Width - btnsWidth) / 2;
            Padding newPadding = m_buttonsPanel.Padding;
            if (RightToLeft == RightToLeft.Yes)
            {
                if (MessageBoxAdv.ButtonFont == null)
                {
                    if (this.details == null)
                    {
                        newPadding.Right = BtnsLeftPos;
                    }
                    else
                    {
                        m_spaceBtn.Width += clientSize.Width - btnsWidth;
                        btnsWidth += clientSize.Width - btnsWidth;
                    }
                }
                else
                {
                    if (this.details == null)
                    {
                        newPadding.Right = BtnsLeftPos;
                    }
                    else
                    {
                        m_spaceBtn.Width += clientSize.Width - btnsWidth;
                        btnsWidth += clientSize.Width - btnsWidth;
                    }
                }
            }
            else
            {
                if (MessageBoxAdv.ButtonFont == null)
                {
                    if (this.details == null)
                    {
                        if (MessageBoxAdv.CanResize)
                        {
                            newPadding.Left = this.ClientSize.Width - this.GetButtonsWidth();
                        }
                        else
                        {
                            newPadding.Left = BtnsLeftPos;
                        }
                    }
                    else
                    {
                        m_spaceBtn.Width += clientSize.Width - btnsWidth;
                        btnsWidth += clientSize.Width - btnsWidth;
                    }
                }
                else
                {
                    if (this.details == null)
                    {
                        if (MessageBoxAdv.CanResize)
                        {
                            newPadding.Left = this.ClientSize.Width - this.GetButtonsWidth();
                        }
                        else
                        {
                            newPadding.Left = BtnsLeftPos;
                        }
                    }
                    else
                    {
                        m_spaceBtn.Width += clientSize.Width - btnsWidth;
                        btnsWidth += clientSize.Width - btnsWidth;
                    }
                }
            }
            m_buttonsPanel.Padding = newPadding;
        }

        /// <summary>
        /// Width is text plus a pad each side, plus image and two more pads when an image shows;
        /// height is pad, text, half pad, panel1, pad. Text 300 × 40 with a 32-pixel image and
        /// panel1 at 34 gives 372 × 99.
        /// </summary>
        private Size GetClientSize(Size textSize)
        {
            Size newClientSize = new Size();
            newClientSize.Width = c_nHorzPad + textSize.Width + c_nHorzPad;
            if (IsImageShown) newClientSize.Width += c_nHorzPad + m_image.Width + c_nHorzPad;


            if (this.details != null && this.details != string.Empty)
            {
                newClientSize.Height = c_nVertPad + textSize.Height + c_nVertPad / 2 + panel1.Height + c_nVertPad;
            }
            else
            {
                newClientSize.Height = c_nVertPad + textSize.Height + c_nVertPad / 2 + panel1.Height + c_nVertPad;
            }

            return newClientSize;
        }

        /// <summary>
        /// Starts from one pad and adds each custom button's width and horizontal margins, plus
        /// Details and spacer when details exist; it also sets their visibility. Two 75-pixel
        /// buttons with 5-pixel side margins give 10 + 85 + 85 = 180.
        /// </summary>
        private int GetCustomButtonsWidth()
        {
            int width = c_nHorzPad;
            if (this.details != null)
            {
                m_details.Visible = true;
                m_spaceBtn.Visible = true;
                width += m_details.Width + m_details.Margin.Horizontal + m_spaceBtn.Width + m_spaceBtn.Margin.Horizontal;
            }
            else
            {
                m_details.Visible = false;
                m_spaceBtn.Visible = false;
            }

            foreach (ButtonAdv btn in this.CustomBtnCollection)
            {
                width += btn.Width + btn.Margin.Horizontal;
            }

            return width;
        }
        /// <summary>
        /// Same sum over the standard set: YesNoCancel with 75-pixel buttons and no details gives
        /// 10 + 3 × 85 = 265. Because it toggles Details and spacer visibility, callers such as
        /// OnResize and SetButonsPadding refresh that state too.
        /// </summary>
        private int GetButtonsWidth()
        {
            int width = c_nHorzPad;

            if (details != null)
            {
                m_details.Visible = true;
                m_spaceBtn.Visible = true;
                width += m_details.Width + m_details.Margin.Horizontal + m_spaceBtn.Width + m_spaceBtn.Margin.Horizontal;
            }
            else
            {
                m_details.Visible = false;
                m_spaceBtn.Visible = false;
            }

            DialogResult[] buttons = GetButtons();
            foreach (DialogResult btn in buttons)
            {
                ButtonAdv button = GetButton(btn);
                width += button.Width + button.Margin.Horizontal;
            }

            return width;
        }

        /// <summary>
        /// Maps the result to a system string ID through s_buttonLocIDs and asks the native helper
        /// for its text; any exception is swallowed and null returned.
        /// </summary>
        private string GetLocString(DialogResult btn)
        {
            string localized = null;

            SystemLocStrings locID = s_buttonLocIDs[(int)btn];

            try
            {
                localized = Syncfusion.Runtime.InteropServices.NativeMethods.MB_GetString((int)locID);
            }
            catch
            { }

            return localized;
        }

        /// <summary>
        /// AbortRetryIgnore and YesNo have no cancel choice; every other set counts as cancelable,
        /// which governs ControlBox and whether OnFormClosing lets a Cancel result through.
        /// </summary>
        private bool IsCancelable
        {
            get
            {
                bool cancelable = true;

                switch (m_buttons)
                {
                    case MessageBoxButtons.AbortRetryIgnore:
                    case MessageBoxButtons.YesNo:
                        cancelable = false;
                        break;
                }

                return cancelable;
            }
        }


        #region Logic from System.Windows.Forms.MessageBox.cs (for snap-to-default-button
        /// <summary>
        /// Form height recorded when the details pane collapses; SetMessageBoxHeight restores it on
        /// the next expand.
        /// </summary>
        private int heightBeforeCollapse;
        /// <summary>
        /// Form height recorded on expand before SetMessageBoxHeight grows it; restored when the
        /// pane collapses.
        /// </summary>
        private int heightBeforeExpand;
        /// <summary>
        /// Height of the reference button, set by ApplyFontSettings and used for panel1 as this
        /// height plus 11.
        /// </summary>
        private int btnHeight;
        /// <summary>
        /// Copy of the details text; non-null adds the Details and spacer buttons to the layout and
        /// shifts the indexes Btn_Click uses.
        /// </summary>
        internal string details;


        /// <summary>
        /// When the system snap-to-default setting is on, SnapToDefault is posted with BeginInvoke,
        /// so it runs from the message queue after handle creation finishes rather than inside it.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (SystemInformation.IsSnapToDefaultEnabled)
            {
                MethodInvoker delSnapToDefault = new MethodInvoker(SnapToDefault);
                this.BeginInvoke(delSnapToDefault);
            }
        }

        /// <summary>
        /// Moves the cursor to the center of the accept button in screen coordinates, (37, 11)
        /// within a 75 × 23 button; without an AcceptButton nothing happens.
        /// </summary>
        private void SnapToDefault()
        {
            Control button = this.AcceptButton as Control;
            if (button != null)
            {
                Point p = new Point(button.Width / 2, button.Height / 2);
                // The point is in button's co-ordinates. Convert it to Screen coordinates.
                p = button.PointToScreen(p);
                // Set it as the cursor's position.
                Cursor.Position = p;
            }
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);

        }

        /// <summary>
        /// Keeps the form open unless DialogResult is one of the shown buttons, or is Cancel on a
        /// cancelable set. YesNo with Cancel is vetoed, OKCancel with Cancel closes, and the OK set
        /// with Cancel closes because OK counts as cancelable.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);

            bool isValidResult = true;
            foreach (DialogResult res in GetButtons())
            {
                if (res == DialogResult)
                {
                    isValidResult = false;
                    break;
                }
            }
            e.Cancel = isValidResult && (!IsCancelable ||
                                            DialogResult != DialogResult.Cancel);
        }

        /// <summary>
        /// Forwards the help click to the caller's handler after the base event, with the same
        /// arguments so the handler can set Cancel.
        /// </summary>
        protected override void OnHelpButtonClicked(CancelEventArgs e)
        {
            base.OnHelpButtonClicked(e);
            if (m_helpButtonClicked != null)
            {
                m_helpButtonClicked(this, e);
            }
        }
        #endregion

        #region public properties....
        /// <summary>
        /// Backing field for Office2013Theme, read by the leave handlers, the Details click handler
        /// and InitializeCustomButtons to choose colors.
        /// </summary>
        private Office2013Theme s_office2013theme;

        /// <summary>
        /// Gets or sets the Office 2013 colors.
        /// </summary>
        /// <value>The Office 2013 colors <see cref="Office2013Theme"/>.</value>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Office2013Theme Office2013Theme
        {
            get
            {
                return s_office2013theme;
            }
            set
            {
                s_office2013theme = value;
            }
        }


        #endregion
        #region IMessageFilter Members

        bool IMessageFilter.PreFilterMessage(ref Message m)
        {
            if (IsHandleCreated && m.Msg == 0x0100)
            {
                // For the matched key message WParam carries the virtual-key code; the unchecked
                // cast through long keeps 64-bit handles from throwing.
                int nVirtKey = unchecked((int)(long)m.WParam);
                // Current modifier keys are combined in, so Escape with Shift or Ctrl does not
                // equal Keys.Escape.
                Keys keyData = ((Keys)(nVirtKey)) | ModifierKeys;

                // Escape acts only while the close box is shown and the target window is this form
                // or a child of it; assigning DialogResult closes a modal form.
                if (keyData == Keys.Escape && ControlBox)
                {
                    if (Handle == m.HWnd || NativeMethods.IsChild(Handle, m.HWnd))
                    {
                        if (m_buttons == MessageBoxButtons.OK)
                        {
                            // MessageBoxButton.OK has Cancel button enabled but behaves as if ok was pressed.
                            DialogResult = DialogResult.OK;
                        }
                        else
                        {
                            DialogResult = DialogResult.Cancel;
                        }
                    }
                }
            }

            //Process other messages
            return false;
        }

        #endregion

        #region Windows generated code

        /// <summary>
        /// Disposes the designer container before the base class disposes the form and its child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Disposed Controls

        #region OK button
        /// <summary>
        /// Standard result buttons are hidden in InitializeComponent and shown by InitializeButtons
        /// when their result is in the chosen set; GetButton reaches them by Name.
        /// </summary>
        internal ButtonAdv m_ok;
        #endregion

        #region Cancel button
        public ButtonAdv m_cancel;
        #endregion

        #region Yes button
        public ButtonAdv m_yes;
        #endregion

        #region More button

        public ButtonAdv m_ignore;
        #endregion

        #region Retry button

        public ButtonAdv m_retry;
        #endregion

        #region Abort button

        public ButtonAdv m_abort;
        #endregion

        #region No button
        public ButtonAdv m_no;


        #endregion

        /// <summary>
        /// Message label; the MaximumSize set in the constructor bounds its size in the size pass.
        /// </summary>
        internal Label m_text;
        #endregion

        #region helper function to lock form
        /// <summary>
        /// Freezes drawing of the given window; M_default_Click1 passes the form handle before
        /// toggling and IntPtr.Zero afterward to release the lock.
        /// </summary>
        [DllImport("user32.dll")]
        static extern long LockWindowUpdate(IntPtr Handle);
        #endregion
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Bottom-docked panel holding the button row and the details container; the details toggle
        /// and font settings change its height.
        /// </summary>
        private Panel panel1;
        /// <summary>
        /// Expandable details pane whose RichTextBox shows the details text.
        /// </summary>
        internal MessageBoxAdvDetailsContainer messageBoxAdvDetailsContainer1;
        /// <summary>
        /// Fill-docked panel holding the content flow panel with image and label.
        /// </summary>
        private Panel panel2;
        internal FlowLayoutPanel m_contentPanel;
        private PictureBox m_image;
        internal FlowLayoutPanel m_buttonsPanel;
        /// <summary>
        /// Details toggle button, hidden until details exist; its Click runs M_default_Click1.
        /// </summary>
        internal ButtonAdv m_details;

        #region MessageBox options

        /// <summary>
        /// Chosen standard set; it indexes s_buttons and decides cancelability.
        /// </summary>
        private MessageBoxButtons m_buttons;
        /// <summary>
        /// Captions for custom buttons; null for standard boxes, which ValidateMessageBoxSize uses
        /// to pick the size pass.
        /// </summary>
        private string[] m_custombuttons;
        private MessageBoxIcon m_icon;
        private MessageBoxDefaultButton m_defaultButton;
        private MessageBoxOptions m_options;

        /// <summary>
        /// Owner window; its screen's working area bounds the size pass, with the primary screen
        /// used when it is null or has no handle.
        /// </summary>
        private IWin32Window m_owner;

        /// <summary>
        /// Caller handler run from OnHelpButtonClicked.
        /// </summary>
        private CancelEventHandler m_helpButtonClicked;
        #endregion

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_details = new ButtonAdv();
            this.m_spaceBtn = new ButtonAdv();
            this.m_ok = new ButtonAdv();
            this.m_yes = new ButtonAdv();
            this.m_abort = new ButtonAdv();
            this.m_retry = new ButtonAdv();
            this.m_ignore = new ButtonAdv();
            this.m_no = new ButtonAdv();
            this.m_cancel = new ButtonAdv();
            this.m_buttonsPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.messageBoxAdvDetailsContainer1 = new Syncfusion.Windows.Forms.MessageBoxAdvDetailsContainer();
            this.panel2 = new System.Windows.Forms.Panel();
            this.m_contentPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.m_image = new System.Windows.Forms.PictureBox();
            this.m_text = new System.Windows.Forms.Label();
            this.m_buttonsPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.m_contentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_image)).BeginInit();
            this.SuspendLayout();
            // 
            // m_details
            // 
            this.m_details.AutoSize = true;
            this.m_details.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Metro;
            this.m_details.BackColor = System.Drawing.Color.FromArgb(22, 165, 220);
            this.m_details.BeforeTouchSize = new System.Drawing.Size(75, 23);
            this.m_details.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_details.ForeColor = System.Drawing.Color.White;
            this.m_details.IsBackStageButton = false;
            this.m_details.Location = new System.Drawing.Point(5, 5);
            this.m_details.Margin = new System.Windows.Forms.Padding(5, 5, 5, 8);
            this.m_details.Name = "m_default";
            this.m_details.Size = new System.Drawing.Size(75, 23);
            this.m_details.TabIndex = 0;
            this.m_details.Visible = false;
            this.m_details.Text = "&Details";
            this.m_details.MouseEnter += m_details_MouseEnter;
            this.m_details.MouseLeave += m_details_MouseLeave;
            this.m_details.MouseDown += m_details_MouseDown;
            this.m_details.Paint += m_details_Paint;
            this.m_details.UseVisualStyle = true;
            this.m_details.Click += new System.EventHandler(this.M_default_Click1);
            // 
            // m_spaceBtn
            // 
            this.m_spaceBtn.AutoSize = true;
            this.m_spaceBtn.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Metro;
            this.m_spaceBtn.BeforeTouchSize = new System.Drawing.Size(75, 23);
            this.m_spaceBtn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_spaceBtn.MessageBoxAdvOptionButton = true;
            this.m_spaceBtn.ForeColor = System.Drawing.Color.White;
            this.m_spaceBtn.IsBackStageButton = false;
            this.m_spaceBtn.Location = new System.Drawing.Point(5, 5);
            this.m_spaceBtn.Margin = new System.Windows.Forms.Padding(5, 5, 5, 8);
            this.m_spaceBtn.Name = "m_space";
            this.m_spaceBtn.Size = new System.Drawing.Size(75, 23);
            this.m_spaceBtn.TabStop = false;
            this.m_spaceBtn.TabIndex = 1;
            this.m_spaceBtn.Text = "";
            this.m_spaceBtn.Visible = false;
            this.m_spaceBtn.UseVisualStyle = true;
            this.m_spaceBtn.KeepFocusRectangle = false;
            // 
            // m_ok
            // 
            this.m_ok.AutoSize = true;
            this.m_ok.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Metro;
            this.m_ok.BeforeTouchSize = new System.Drawing.Size(75, 23);
            this.m_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_ok.IsBackStageButton = false;
            this.m_ok.Location = new System.Drawing.Point(600, 5);
            this.m_ok.Margin = new System.Windows.Forms.Padding(5, 5, 5, 8);
            this.m_ok.Name = "m_ok";
            this.m_ok.Size = new System.Drawing.Size(75, 23);
            this.m_ok.TabIndex = 2;
            this.m_ok.Text = "&OK";
            this.m_ok.UseVisualStyle = true;
            this.m_ok.Visible = false;
            this.m_ok.MouseEnter += m_ok_MouseEnter;
            this.m_ok.MouseLeave += m_ok_MouseLeave;
            this.m_ok.MouseDown += m_ok_MouseDown;
            this.m_ok.Paint += m_ok_Paint;
            // 
            // m_yes
            // 
            this.m_yes.AutoSize = true;
            this.m_yes.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Metro;
            this.m_yes.BeforeTouchSize = new System.Drawing.Size(75, 23);
            this.m_yes.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.m_yes.IsBackStageButton = false;
            this.m_yes.Location = new System.Drawing.Point(515, 5);
            this.m_yes.Margin = new System.Windows.Forms.Padding(5, 5, 5, 8);
            this.m_yes.Name = "m_yes";
            this.m_yes.Size = new System.Drawing.Size(75, 23);
            this.m_yes.TabIndex = 3;
            this.m_yes.Text = "&Yes";
            this.m_yes.UseVisualStyle = true;
            this.m_yes.Visible = false;
            this.m_yes.MouseEnter += m_yes_MouseEnter;
            this.m_yes.MouseLeave += m_yes_MouseLeave;
            this.m_yes.MouseDown += m_yes_MouseDown;
            this.m_yes.Paint += m_yes_Paint;
            // 
            // m_abort
            // 
            this.m_abort.AutoSize = true;
            this.m_abort.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Metro;
            this.m_abort.BeforeTouchSize = new System.Drawing.Size(75, 23);
            this.m_abort.DialogResult = System.Windows.Forms.DialogResult.Abort;
            this.m_abort.IsBackStageButton = false;
            this.m_abort.Location = new System.Drawing.Point(430, 5);
            this.m_abort.Margin = new System.Windows.Forms.Padding(5, 5, 5, 8);
            this.m_abort.Name = "m_abort";
            this.m_abort.Size = new System.Drawing.Size(75, 23);
            this.m_abort.TabIndex = 4;
            this.m_abort.Text = "&Abort";
            this.m_abort.UseVisualStyle = true;
            this.m_abort.Visible = false;
            this.m_abort.BorderStyleAdv = ButtonAdvBorderStyle.Solid;
            this.m_abort.MouseEnter += m_abort_MouseEnter;
            this.m_abort.MouseLeave += m_abort_MouseLeave;
            this.m_abort.MouseDown += m_abort_MouseDown;
            this.m_abort.Paint += m_abort_Paint;
            // 
            // m_retry
            // 
            this.m_retry.AutoSize = true;
            this.m_retry.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Metro;
            this.m_retry.BeforeTouchSize = new System.Drawing.Size(75, 23);
            this.m_retry.DialogResult = System.Windows.Forms.DialogResult.Retry;
            this.m_retry.IsBackStageButton = false;
            this.m_retry.Location = new System.Drawing.Point(90, 5);
            this.m_retry.Margin = new System.Windows.Forms.Padding(5, 5, 5, 8);
            this.m_retry.Name = "m_retry";
            this.m_retry.Size = new System.Drawing.Size(75, 23);
            this.m_retry.TabIndex = 5;
            this.m_retry.Text = "&Retry";
            this.m_retry.UseVisualStyle = true;
            this.m_retry.Visible = false;
            this.m_retry.MouseEnter += m_retry_MouseEnter;
            this.m_retry.MouseLeave += m_retry_MouseLeave;
            this.m_retry.MouseDown += m_retry_MouseDown;
            this.m_retry.Paint += m_retry_Paint;
            // 
            // m_ignore
            // 
            this.m_ignore.AutoSize = true;
            this.m_ignore.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Metro;
            this.m_ignore.BeforeTouchSize = new System.Drawing.Size(75, 23);
            this.m_ignore.DialogResult = System.Windows.Forms.DialogResult.Ignore;
            this.m_ignore.IsBackStageButton = false;
            this.m_ignore.Location = new System.Drawing.Point(345, 5);
            this.m_ignore.Margin = new System.Windows.Forms.Padding(5, 5, 5, 8);
            this.m_ignore.Name = "m_ignore";
            this.m_ignore.Size = new System.Drawing.Size(75, 23);
            this.m_ignore.TabIndex = 6;
            this.m_ignore.Text = "&Ignore";
            this.m_ignore.UseVisualStyle = true;
            this.m_ignore.Visible = false;
            this.m_ignore.MouseEnter += m_ignore_MouseEnter;
            this.m_ignore.MouseLeave += m_ignore_MouseLeave;
            this.m_ignore.MouseDown += m_ignore_MouseDown;
            this.m_ignore.Paint += m_ignore_Paint;
            // 
            // m_no
            // 
            this.m_no.AutoSize = true;
            this.m_no.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Metro;
            this.m_no.BeforeTouchSize = new System.Drawing.Size(75, 23);
            this.m_no.MetroColor = ColorTranslator.FromHtml("#f6f6f6");
            this.m_no.DialogResult = System.Windows.Forms.DialogResult.No;
            this.m_no.IsBackStageButton = false;
            this.m_no.Location = new System.Drawing.Point(260, 5);
            this.m_no.Margin = new System.Windows.Forms.Padding(5, 5, 5, 8);
            this.m_no.Name = "m_no";
            this.m_no.Size = new System.Drawing.Size(75, 23);
            this.m_no.TabIndex = 0;
            this.m_no.Text = "&No";
            this.m_no.UseVisualStyle = true;
            this.m_no.Visible = false;
            this.m_no.Paint += m_no_Paint;
            this.m_no.MouseEnter += m_no_MouseEnter;
            this.m_no.MouseLeave += m_no_MouseLeave;
            this.m_no.MouseDown += m_no_MouseDown;
            // 
            // m_cancel
            // 
            this.m_cancel.AutoSize = true;
            this.m_cancel.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Metro;
            this.m_cancel.BeforeTouchSize = new System.Drawing.Size(75, 23);
            this.m_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_cancel.IsBackStageButton = false;
            this.m_cancel.Location = new System.Drawing.Point(175, 5);
            this.m_cancel.Margin = new System.Windows.Forms.Padding(5, 5, 5, 8);
            this.m_cancel.Name = "m_cancel";
            this.m_cancel.Size = new System.Drawing.Size(75, 23);
            this.m_cancel.TabIndex = 0;
            this.m_cancel.Text = "&Cancel";
            this.m_cancel.UseVisualStyle = true;
            this.m_cancel.Visible = false;
            this.m_cancel.MouseEnter += m_cancel_MouseEnter;
            this.m_cancel.MouseLeave += m_cancel_MouseLeave;
            this.m_cancel.MouseDown += m_cancel_MouseDown;
            this.m_cancel.Paint += m_cancel_Paint;
            // 
            // m_buttonsPanel
            // 
            this.m_buttonsPanel.AutoSize = true;
            this.m_buttonsPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_buttonsPanel.BackColor = System.Drawing.Color.Transparent;
            this.m_buttonsPanel.Controls.Add(this.m_details);
            this.m_buttonsPanel.Controls.Add(this.m_spaceBtn);
            this.m_buttonsPanel.Controls.Add(this.m_retry);
            this.m_buttonsPanel.Controls.Add(this.m_cancel);
            this.m_buttonsPanel.Controls.Add(this.m_no);
            this.m_buttonsPanel.Controls.Add(this.m_ignore);
            this.m_buttonsPanel.Controls.Add(this.m_abort);
            this.m_buttonsPanel.Controls.Add(this.m_yes);
            this.m_buttonsPanel.Controls.Add(this.m_ok);
            this.m_buttonsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_buttonsPanel.Location = new System.Drawing.Point(0, 0);
            this.m_buttonsPanel.Name = "m_buttonsPanel";
            this.m_buttonsPanel.Size = new System.Drawing.Size(591, 100);
            this.m_buttonsPanel.TabIndex = 0;
            this.m_buttonsPanel.WrapContents = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.messageBoxAdvDetailsContainer1);
            this.panel1.Controls.Add(this.m_buttonsPanel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(5, 102);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(591, 130);
            this.panel1.TabIndex = 1;
            // 
            // messageBoxAdvDetailsContainer1
            // 
            this.messageBoxAdvDetailsContainer1.BackColor = System.Drawing.Color.Transparent;
            this.messageBoxAdvDetailsContainer1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.messageBoxAdvDetailsContainer1.Location = new System.Drawing.Point(0, 36);
            this.messageBoxAdvDetailsContainer1.Name = "messageBoxAdvDetailsContainer1";
            this.messageBoxAdvDetailsContainer1.ParentContainer = this.panel1;
            this.messageBoxAdvDetailsContainer1.Size = new System.Drawing.Size(591, 85);
            this.messageBoxAdvDetailsContainer1.TabIndex = 1;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.m_contentPanel);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(5, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(591, 102);
            this.panel2.TabIndex = 2;
            // m_contentPanel
            this.m_contentPanel.AutoSize = true;
            this.m_contentPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_contentPanel.BackColor = System.Drawing.Color.Transparent;
            this.m_contentPanel.Controls.Add(this.m_image);
            this.m_contentPanel.Controls.Add(this.m_text);
            this.m_contentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_contentPanel.Location = new System.Drawing.Point(0, 0);
            this.m_contentPanel.Name = "m_contentPanel";
            this.m_contentPanel.Size = new System.Drawing.Size(591, 102);
            this.m_contentPanel.TabIndex = 1;
            this.m_contentPanel.WrapContents = false;
            // 
            // m_image
            // 
            this.m_image.BackColor = System.Drawing.Color.Transparent;
            this.m_image.Location = new System.Drawing.Point(5, 10);
            this.m_image.Margin = new System.Windows.Forms.Padding(5, 10, 10, 5);
            this.m_image.Name = "m_image";
            this.m_image.Size = new System.Drawing.Size(48, 48);
            this.m_image.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.m_image.TabIndex = 2;
            this.m_image.TabStop = false;
            this.m_image.Visible = false;
            // 
            // m_text
            // 
            this.m_text.BackColor = System.Drawing.Color.Transparent;
            this.m_text.Location = new System.Drawing.Point(73, 10);
            this.m_text.Margin = new System.Windows.Forms.Padding(10, 10, 5, 5);
            this.m_text.Name = "m_text";
            this.m_text.Size = new System.Drawing.Size(513, 48);
            this.m_text.TabIndex = 0;
            this.m_text.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // MessageBoxMetroStyleFormAdv
            // 
            this.ClientSize = new System.Drawing.Size(601, 264);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MessageBoxMetroStyleFormAdv";
            this.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.m_buttonsPanel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.m_contentPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_image)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Hover look for No; bordercolor is shared, so the other standard buttons take this border
        /// too when they repaint.
        /// </summary>
        void m_no_MouseEnter(object sender, EventArgs e)
        {
            this.bordercolor = ColorTranslator.FromHtml("#2b579a");
            m_no.MetroColor = ColorTranslator.FromHtml("#c2d5f2");
        }

        /// <summary>
        /// Restores Cancel's resting fill and the shared border color for the current theme.
        /// </summary>
        void m_cancel_MouseLeave(object sender, EventArgs e)
        {
            if (this.Office2013Theme == Office2013Theme.DarkGray)
            {
                this.bordercolor = ColorTranslator.FromHtml("#444444");
                m_cancel.MetroColor = ColorTranslator.FromHtml("#d4d4d4");
            }
            if (this.Office2013Theme == Office2013Theme.LightGray)
            {
                this.bordercolor = ColorTranslator.FromHtml("#ababab");
                m_cancel.MetroColor = ColorTranslator.FromHtml("#f6f6f6");
            }
            if (this.Office2013Theme == Office2013Theme.Blue)
            {
                this.bordercolor = ColorTranslator.FromHtml("#ababab");
                m_cancel.MetroColor = ColorTranslator.FromHtml("#f9f9f9");
            }
        }

        /// <summary>
        /// Hover look for Cancel.
        /// </summary>
        void m_cancel_MouseEnter(object sender, EventArgs e)
        {
            this.bordercolor = ColorTranslator.FromHtml("#2b579a");
            m_cancel.MetroColor = ColorTranslator.FromHtml("#c2d5f2");
        }

        #region M_default_Click1
        /// <summary>
        /// Toggles the details pane while window drawing is locked. Collapsing records the height
        /// in heightBeforeExpand and shrinks panel1 to the button row; expanding grows panel1 by
        /// the pane's height and records heightBeforeCollapse. Without a button font the row is
        /// Details height plus half, and an open panel is GetPanelHeight plus the pane at high DPI
        /// or a fixed 130; with a button font the row is Details height plus 11.
        /// </summary>
        private void M_default_Click1(object sender, EventArgs e)
        {
            LockWindowUpdate(this.Handle);
            // Resets the shared border to the theme's resting color, replacing the hover or
            // pressed border the mouse handlers set.
            if (this.Office2013Theme == Office2013Theme.DarkGray)
            {
                this.bordercolor = ColorTranslator.FromHtml("#444444");
            }
            else if (this.Office2013Theme == Office2013Theme.LightGray)
            {
                this.bordercolor = ColorTranslator.FromHtml("#ababab");
            }
            else if (this.Office2013Theme == Office2013Theme.Blue)
            {
                this.bordercolor = ColorTranslator.FromHtml("#ababab");
            }
            if (MessageBoxAdv.ButtonFont == null)
            {
                if (this.messageBoxAdvDetailsContainer1.IsVisible)
                {
                    this.messageBoxAdvDetailsContainer1.ToggleVisibility(false);
                    this.panel1.Height = this.m_details.Height + this.m_details.Height / 2;
                    this.m_details.Image = MessageBoxAdv.GetButtonImage("Expand.png");
                    this.heightBeforeExpand = this.Height;

                    ValidateMessageBoxSize();
                }
                else
                {
                    this.messageBoxAdvDetailsContainer1.ToggleVisibility(true);
                    if (DpiAware.GetCurrentDpi() > 96)
                    {
                        this.panel1.Height = GetPanelHeight() + this.messageBoxAdvDetailsContainer1.Height;
                    }
                    else
                    {
                        this.panel1.Height = 130;
                    }
                    this.m_details.Image = MessageBoxAdv.GetButtonImage("Collapse.png");

                    ValidateMessageBoxSize();
                    this.heightBeforeCollapse = this.Height;
                }

            }
            else
            {
                if (this.messageBoxAdvDetailsContainer1.IsVisible)
                {
                    this.messageBoxAdvDetailsContainer1.ToggleVisibility(false);
                    this.panel1.Height = this.m_details.Height + (11);
                    this.m_details.Image = MessageBoxAdv.GetButtonImage("Expand.png");
                    this.heightBeforeExpand = this.Height;
                    ValidateMessageBoxSize();
                }
                else
                {
                    this.messageBoxAdvDetailsContainer1.ToggleVisibility(true);
                    this.panel1.Height = this.m_details.Height + (11) + this.messageBoxAdvDetailsContainer1.Height;
                    this.m_details.Image = MessageBoxAdv.GetButtonImage("Collapse.png");
                    ValidateMessageBoxSize();
                    this.heightBeforeCollapse = this.Height;
                }

            }

            // In right-to-left mode an expanded pane whose RichTextBox is empty is refilled from
            // detailsText.
            if (this.messageBoxAdvDetailsContainer1.IsVisible == true && this.RightToLeft == RightToLeft.Yes && this.messageBoxAdvDetailsContainer1.RichTextBox.Text == string.Empty && MessageBoxAdv.detailsText != string.Empty)
                this.messageBoxAdvDetailsContainer1.RichTextBox.Text = MessageBoxAdv.detailsText;

            // A fixed-size box was already re-measured by ValidateMessageBoxSize; this sets the
            // height of a resizable one.
            SetMessageBoxHeight();
            LockWindowUpdate(System.IntPtr.Zero);
        }

        /// <summary>
        /// Recomputes sizes only for a fixed-size box, using the custom pass when captions exist.
        /// </summary>
        private void ValidateMessageBoxSize()
        {
            if (!MessageBoxAdv.CanResize)
            {
                if (this.m_custombuttons != null && this.m_custombuttons.Length != 0)
                {
                    this.InitializeCustomButtonSizes();
                }
                else
                {
                    this.InitializeSizes();
                }
            }
        }

        /// <summary>
        /// Resizable boxes only. At 200 pixels the first expand records 200 and grows to 300, since
        /// no collapse height exists yet; if the user drags to 350 and collapses, 350 is recorded
        /// and the box returns to 200; the next expand restores 350.
        /// </summary>
        private void SetMessageBoxHeight()
        {
            if (MessageBoxAdv.CanResize)
            {
                if (this.messageBoxAdvDetailsContainer1.IsVisible)
                {
                    if (this.heightBeforeExpand == 0)
                    {
                        this.Height += 100;
                    }
                    else
                    {
                        this.Height = this.heightBeforeExpand;
                    }
                }
                else
                {
                    this.PointToClient(m_details.Location);
                    this.Height = this.heightBeforeCollapse;
                }
            }
        }
        #endregion

        #region custombutton paint and mouse events
        /// <summary>
        /// Outline in the shared color drawn from the origin, so only the rectangle's size matters:
        /// 75 × 23 yields 73 × 22.
        /// </summary>
        void m_ok_Paint(object sender, PaintEventArgs e)
        {
            Pen pen = new Pen(this.bordercolor);
            Rectangle rect = m_ok.DisplayRectangle;
            Rectangle pant = new Rectangle(0, 0, rect.Width - 2, rect.Height - 1);
            e.Graphics.DrawRectangle(pen, pant);
        }

        /// <summary>
        /// Same outline for Yes, sized from its bounds.
        /// </summary>
        void m_yes_Paint(object sender, PaintEventArgs e)
        {
            Pen pen = new Pen(this.bordercolor);
            Rectangle rect = m_yes.Bounds;
            Rectangle pant = new Rectangle(0, 0, rect.Width - 2, rect.Height - 1);
            e.Graphics.DrawRectangle(pen, pant);
        }

        void m_abort_Paint(object sender, PaintEventArgs e)
        {
            Pen pen = new Pen(this.bordercolor);
            Rectangle rect = m_abort.Bounds;
            Rectangle pant = new Rectangle(0, 0, rect.Width - 2, rect.Height - 1);
            e.Graphics.DrawRectangle(pen, pant);
        }

        void m_retry_Paint(object sender, PaintEventArgs e)
        {
            Pen pen = new Pen(this.bordercolor);
            Rectangle rect = m_retry.Bounds;
            Rectangle pant = new Rectangle(0, 0, rect.Width - 2, rect.Height - 1);
            e.Graphics.DrawRectangle(pen, pant);
        }

        void m_ignore_Paint(object sender, PaintEventArgs e)
        {
            Pen pen = new Pen(this.bordercolor);
            Rectangle rect = m_ignore.Bounds;
            Rectangle pant = new Rectangle(0, 0, rect.Width - 2, rect.Height - 1);
            e.Graphics.DrawRectangle(pen, pant);
        }
        /// <summary>
        /// Same outline for Cancel, sized from its bounds.
        /// </summary>
        void m_cancel_Paint(object sender, PaintEventArgs e)
        {
            Pen pen = new Pen(this.bordercolor);
            Rectangle rect = m_cancel.Bounds;
            Rectangle pant = new Rectangle(0, 0, rect.Width - 2, rect.Height - 1);
            e.Graphics.DrawRectangle(pen, pant);
        }
        void m_no_Paint(object sender, PaintEventArgs e)
        {
            Pen pen = new Pen(this.bordercolor);
            Rectangle rect = m_no.Bounds;
            Rectangle pant = new Rectangle(0, 0, rect.Width - 2, rect.Height - 1);
            e.Graphics.DrawRectangle(pen, pant);
        }
        /// <summary>
        /// Pressed look for OK: darker fill and the accent border shared by all standard buttons.
        /// </summary>
        void m_ok_MouseDown(object sender, MouseEventArgs e)
        {
            this.bordercolor = ColorTranslator.FromHtml("#2b579a");
            m_ok.MetroColor = ColorTranslator.FromHtml("#8fadd1");
        }

        void m_yes_MouseDown(object sender, MouseEventArgs e)
        {
            this.bordercolor = ColorTranslator.FromHtml("#2b579a");
            m_yes.MetroColor = ColorTranslator.FromHtml("#8fadd1");
        }

        void m_abort_MouseDown(object sender, MouseEventArgs e)
        {
            this.bordercolor = ColorTranslator.FromHtml("#2b579a");
            m_abort.MetroColor = ColorTranslator.FromHtml("#8fadd1");
        }
        void m_retry_MouseDown(object sender, MouseEventArgs e)
        {
            this.bordercolor = ColorTranslator.FromHtml("#2b579a");
            m_retry.MetroColor = ColorTranslator.FromHtml("#8fadd1");
        }

        void m_ignore_MouseDown(object sender, MouseEventArgs e)
        {
            this.bordercolor = ColorTranslator.FromHtml("#2b579a");
            m_ignore.MetroColor = ColorTranslator.FromHtml("#8fadd1");
        }
        /// <summary>
        /// Pressed look for No.
        /// </summary>
        void m_no_MouseDown(object sender, MouseEventArgs e)
        {
            this.bordercolor = ColorTranslator.FromHtml("#2b579a");
            m_no.MetroColor = ColorTranslator.FromHtml("#8fadd1");
        }
        void m_cancel_MouseDown(object sender, MouseEventArgs e)
        {
            this.bordercolor = ColorTranslator.FromHtml("#2b579a");
            m_cancel.MetroColor = ColorTranslator.FromHtml("#8fadd1");
        }
        /// <summary>
        /// Pressed look for Details.
        /// </summary>
        void m_details_MouseDown(object sender, MouseEventArgs e)
        {
            this.bordercolor = ColorTranslator.FromHtml("#2b579a");
            m_details.MetroColor = ColorTranslator.FromHtml("#8fadd1");
        }

        /// <summary>
        /// Outline for Details in the shared color, sized from its bounds.
        /// </summary>
        void m_details_Paint(object sender, PaintEventArgs e)
        {
            Pen pen = new Pen(this.bordercolor);
            Rectangle rect = m_details.Bounds;
            Rectangle pant = new Rectangle(0, 0, rect.Width - 2, rect.Height - 1);
            e.Graphics.DrawRectangle(pen, pant);
        }

        /// <summary>
        /// Resting colors for Details per theme; a theme outside these three keeps the hover
        /// colors.
        /// </summary>
        void m_details_MouseLeave(object sender, EventArgs e)
        {
            if (this.Office2013Theme == Office2013Theme.DarkGray)
            {
                this.bordercolor = ColorTranslator.FromHtml("#444444");
                m_details.MetroColor = ColorTranslator.FromHtml("#d4d4d4");
            }
            if (this.Office2013Theme == Office2013Theme.LightGray)
            {
                this.bordercolor = ColorTranslator.FromHtml("#ababab");
                m_details.MetroColor = ColorTranslator.FromHtml("#f6f6f6");
            }
            if (this.Office2013Theme == Office2013Theme.Blue)
            {
                this.bordercolor = ColorTranslator.FromHtml("#ababab");
                m_details.MetroColor = ColorTranslator.FromHtml("#f9f9f9");
            }
        }
        /// <summary>
        /// Hover look for Details.
        /// </summary>
        void m_details_MouseEnter(object sender, EventArgs e)
        {
            this.bordercolor = ColorTranslator.FromHtml("#2b579a");
            m_details.MetroColor = ColorTranslator.FromHtml("#c2d5f2");
        }
        /// <summary>
        /// Resting colors for OK per theme.
        /// </summary>
        void m_ok_MouseLeave(object sender, EventArgs e)
        {
            if (this.Office2013Theme == Office2013Theme.DarkGray)
            {
                this.bordercolor = ColorTranslator.FromHtml("#444444");
                m_ok.MetroColor = ColorTranslator.FromHtml("#d4d4d4");
            }
            if (this.Office2013Theme == Office2013Theme.LightGray)
            {
                this.bordercolor = ColorTranslator.FromHtml("#ababab");
                m_ok.MetroColor = ColorTranslator.FromHtml("#f6f6f6");
            }
            if (this.Office2013Theme == Office2013Theme.Blue)
            {
                this.bordercolor = ColorTranslator.FromHtml("#ababab");
                m_ok.MetroColor = ColorTranslator.FromHtml("#f9f9f9");
            }
        }
        /// <summary>
        /// Hover look for OK.
        /// </summary>
        void m_ok_MouseEnter(object sender, EventArgs e)
        {
            this.bordercolor = ColorTranslator.FromHtml("#2b579a");
            m_ok.MetroColor = ColorTranslator.FromHtml("#c2d5f2");
        }

        /// <summary>
        /// Resting colors for Yes per theme.
        /// </summary>
        void m_yes_MouseLeave(object sender, EventArgs e)
        {
            if (this.Office2013Theme == Office2013Theme.DarkGray)
            {
                this.bordercolor = ColorTranslator.FromHtml("#444444");
                m_yes.MetroColor = ColorTranslator.FromHtml("#d4d4d4");
            }
            if (this.Office2013Theme == Office2013Theme.LightGray)
            {
                this.bordercolor = ColorTranslator.FromHtml("#ababab");
                m_yes.MetroColor = ColorTranslator.FromHtml("#f6f6f6");
            }
            if (this.Office2013Theme == Office2013Theme.Blue)
            {
                this.bordercolor = ColorTranslator.FromHtml("#ababab");
                m_yes.MetroColor = ColorTranslator.FromHtml("#f9f9f9");
            }
        }
        /// <summary>
        /// Hover look for Yes.
        /// </summary>
        void m_yes_MouseEnter(object sender, EventArgs e)
        {
            this.bordercolor = ColorTranslator.FromHtml("#2b579a");
            m_yes.MetroColor = ColorTranslator.FromHtml("#c2d5f2");
        }

        /// <summary>
        /// Resting colors for Abort per theme.
        /// </summary>
        void m_abort_MouseLeave(object sender, EventArgs e)
        {
            if (this.Office2013Theme == Office2013Theme.DarkGray)
            {
                this.bordercolor = ColorTranslator.FromHtml("#444444");
                m_abort.MetroColor = ColorTranslator.FromHtml("#d4d4d4");
            }
            if (this.Office2013Theme == Office2013Theme.LightGray)
            {
                this.bordercolor = ColorTranslator.FromHtml("#ababab");
                m_abort.MetroColor = ColorTranslator.FromHtml("#f6f6f6");
            }
            if (this.Office2013Theme == Office2013Theme.Blue)
            {
                this.bordercolor = ColorTranslator.FromHtml("#ababab");
                m_abort.MetroColor = ColorTranslator.FromHtml("#f9f9f9");
            }
        }
        /// <summary>
        /// Hover look for Abort.
        /// </summary>
        void m_abort_MouseEnter(object sender, EventArgs e)
        {
            this.bordercolor = ColorTranslator.FromHtml("#2b579a");
            m_abort.MetroColor = ColorTranslator.FromHtml("#c2d5f2");
        }
        /// <summary>
        /// Resting colors for Retry per theme.
        /// </summary>
        void m_retry_MouseLeave(object sender, EventArgs e)
        {
            if (this.Office2013Theme == Office2013Theme.DarkGray)
            {
                this.bordercolor = ColorTranslator.FromHtml("#444444");
                m_retry.MetroColor = ColorTranslator.FromHtml("#d4d4d4");
            }
            if (this.Office2013Theme == Office2013Theme.LightGray)
            {
                this.bordercolor = ColorTranslator.FromHtml("#ababab");
                m_retry.MetroColor = ColorTranslator.FromHtml("#f6f6f6");
            }
            if (this.Office2013Theme == Office2013Theme.Blue)
            {
                this.bordercolor = ColorTranslator.FromHtml("#ababab");
                m_retry.MetroColor = ColorTranslator.FromHtml("#f9f9f9");
            }
        }
        /// <summary>
        /// Hover look for Retry.
        /// </summary>
        void m_retry_MouseEnter(object sender, EventArgs e)
        {
            this.bordercolor = ColorTranslator.FromHtml("#2b579a");
            m_retry.MetroColor = ColorTranslator.FromHtml("#c2d5f2");
        }

        /// <summary>
        /// Resting colors for Ignore per theme.
        /// </summary>
        void m_ignore_MouseLeave(object sender, EventArgs e)
        {
            if (this.Office2013Theme == Office2013Theme.DarkGray)
            {
                this.bordercolor = ColorTranslator.FromHtml("#444444");
                m_ignore.MetroColor = ColorTranslator.FromHtml("#d4d4d4");
            }
            if (this.Office2013Theme == Office2013Theme.LightGray)
            {
                this.bordercolor = ColorTranslator.FromHtml("#ababab");
                m_ignore.MetroColor = ColorTranslator.FromHtml("#f6f6f6");
            }
            if (this.Office2013Theme == Office2013Theme.Blue)
            {
                this.bordercolor = ColorTranslator.FromHtml("#ababab");
                m_ignore.MetroColor = ColorTranslator.FromHtml("#f9f9f9");
            }
        }
        /// <summary>
        /// Hover look for Ignore.
        /// </summary>
        void m_ignore_MouseEnter(object sender, EventArgs e)
        {
            this.bordercolor = ColorTranslator.FromHtml("#2b579a");
            m_ignore.MetroColor = ColorTranslator.FromHtml("#c2d5f2");
        }

        /// <summary>
        /// Resting colors for No per theme, matching the other standard buttons.
        /// </summary>
        void m_no_MouseLeave(object sender, EventArgs e)
        {
            if (this.Office2013Theme == Office2013Theme.DarkGray)
            {
                this.bordercolor = ColorTranslator.FromHtml("#444444");
                m_no.MetroColor = ColorTranslator.FromHtml("#d4d4d4");
            }
            if (this.Office2013Theme == Office2013Theme.LightGray)
            {
                this.bordercolor = ColorTranslator.FromHtml("#ababab");
                m_no.MetroColor = ColorTranslator.FromHtml("#f6f6f6");
            }
            if (this.Office2013Theme == Office2013Theme.Blue)
            {
                this.bordercolor = ColorTranslator.FromHtml("#ababab");
                m_no.MetroColor = ColorTranslator.FromHtml("#f9f9f9");
            }
        }
        #endregion

        #endregion
    }
}
