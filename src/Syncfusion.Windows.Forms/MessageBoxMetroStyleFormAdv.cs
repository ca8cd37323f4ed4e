/*
 * Builds and runs a modal message-box form that shows a text, an optional icon or image, a row of
 * standard or caller-named buttons, and an optional collapsible details pane. The constructors
 * copy global settings from MessageBoxAdv, then set up the image, the buttons, the fonts and the
 * options, and only then run a sizing pass, because sizing measures the button and panel heights
 * the earlier steps set. InitializeSizes and InitializeCustomButtonSizes shape the text area and
 * clamp it to the screen. SetButonsPadding and OnResize position the button row, and
 * M_default_Click1 opens and closes the details pane. OnFormClosing, the Escape message filter and
 * Btn_Click decide which results may close the form and how the choice is reported.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Syncfusion.Runtime.InteropServices;
using System.Windows.Forms.VisualStyles;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Localization;
using System.Media;
using System.Drawing.Drawing2D;
using Syncfusion.Windows.Shared;

namespace Syncfusion.Windows.Forms
{
    /// <summary>
    /// Form that lays out the message, image and button row and reports the user's choice through
    /// DialogResult for standard buttons or ClickedIndex for custom ones; it registers itself as an
    /// application message filter only while its handle exists.
    /// </summary>
    internal class MessageBoxMetroStyleFormAdv : MetroForm, IMessageFilter
    {
        #region Constants
        // Padding and spacings

        private const int c_nHorzPad = 10;
        /// <summary>
        /// Vertical padding in pixels; GetClientSize adds it above the text and below the button
        /// panel, and half of it between them.
        /// </summary>
        private const int c_nVertPad = 10;
        #endregion Constants

        /// <summary>
        /// Form height recorded right after the details pane opens, before SetMessageBoxHeight
        /// grows the form; closing the pane restores it in resizable mode.
        /// </summary>
        int heightBeforeCollapse;
        /// <summary>
        /// Form height recorded when the details pane closes; it stays zero until the first close,
        /// which makes SetMessageBoxHeight add 100 pixels on the first open instead.
        /// </summary>
        int heightBeforeExpand;
        /// <summary>
        /// Height of the button that ApplyFontSettings measured last; panel1 becomes this plus 11
        /// pixels when a button font is set.
        /// </summary>
        int btnHeight;
        /// <summary>
        /// Details text; a non-null value makes the details and spacer buttons visible and counts
        /// them in the button widths and layout offsets.
        /// </summary>
        internal string details;
        FlowLayoutPanel m_buttonsPanel;
        internal ButtonAdv m_ok;
        public ButtonAdv m_cancel;
        public ButtonAdv m_yes;
        public ButtonAdv m_ignore;
        public ButtonAdv m_retry;
        public ButtonAdv m_abort;
        public ButtonAdv m_no;
        internal ButtonAdv m_details;
        /// <summary>
        /// Zero-width control inserted into the button row in resizable mode with details; OnResize
        /// stretches it to push the details button and the other buttons to opposite edges.
        /// </summary>
        Control detailButtonSpace = new Control();
        /// <summary>
        /// Blank button that is not a tab stop and is painted in the background color; it pads the
        /// row next to the details button, and SetButonsPadding widens it to absorb spare width.
        /// </summary>
        ButtonAdv m_spaceBtn;
        MessageBoxButtons m_buttons;
        /// <summary>
        /// Set by Btn_Click to the clicked custom button's position in the buttons panel, adjusted
        /// for the controls ahead of it; it stays -1 if no custom button was clicked.
        /// </summary>
        public int ClickedIndex = -1;
        /// <summary>
        /// Custom buttons in creation order; a non-empty list switches GetPanelHeight, Btn_Click
        /// and OnResize to their custom-button logic.
        /// </summary>
        private List<ButtonAdv> CustomBtnCollection = new List<ButtonAdv>();
        /// <summary>
        /// Applied to custom buttons at creation and again by updateCustomButtonColor; Color.Empty
        /// until it is set.
        /// </summary>
        internal Color CustomButtonsForeColor = Color.Empty;
        internal Color CustomButtonsBackColor = Color.Empty;
        /// <summary>
        /// Caller's custom button captions; null for the standard-button constructors, which makes
        /// ValidateMessageBoxSize use InitializeSizes.
        /// </summary>
        private string[] m_custombuttons;
        MessageBoxIcon m_icon;
        MessageBoxDefaultButton m_defaultButton;
        MessageBoxOptions m_options;
        IWin32Window m_owner;
        /// <summary>
        /// Called from OnHelpButtonClicked after the base handling.
        /// </summary>
        CancelEventHandler m_helpButtonClicked;
        /// <summary>
        /// Cleared by the custom-button constructor once it has created the buttons early at high
        /// DPI, so the later call is skipped and the buttons are not added twice.
        /// </summary>
        private bool canInitializeCustomButtons = true;

        /// <summary>
        /// Button groups indexed by the integer value of MessageBoxButtons: OK, OKCancel,
        /// AbortRetryIgnore, YesNoCancel, YesNo, RetryCancel.
        /// </summary>
        private static DialogResult[][] s_buttons;
        /// <summary>
        /// Control names in the buttons panel indexed by the integer value of DialogResult; entry
        /// 0, for None, is null.
        /// </summary>
        private static String[] s_buttonNames;
        /// <summary>
        /// String IDs indexed by DialogResult in the same way as s_buttonNames, with Close in the
        /// None slot; only GetLocString reads it.
        /// </summary>
        private static SystemLocStrings[] s_buttonLocIDs;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        internal MessageBoxAdvDetailsContainer messageBoxAdvDetailsContainer1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.FlowLayoutPanel m_contentPanel;
        private System.Windows.Forms.PictureBox m_image;
        internal System.Windows.Forms.Label m_text;

        /// <summary>
        /// Integer IDs passed to NativeMethods.MB_GetString by GetLocString.
        /// </summary>
        enum SystemLocStrings
        {
            OK = 0,
            Cancel = 1,
            Abort = 2,
            Retry = 3,
            Ignore = 4,
            Yes = 5,
            No = 6,
            Close = 7,
            Help = 8,
            TryAgain = 9,
            Continue = 10
        }

        /// <summary>
        /// Win32 call that blocks drawing in the given window while it is locked; passing
        /// IntPtr.Zero unlocks it. M_default_Click1 places it before and after the details toggle.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "LockWindowUpdate")]
        private static extern long LockWindowUpdate(IntPtr Handle);

        #region Constructors

        /// <summary>
        /// Fills the shared lookup tables once per process, before any instance uses GetButtons or
        /// GetButton.
        /// </summary>
        static MessageBoxMetroStyleFormAdv()
        {
            Initialize();
            LicenseHelper.ValidateLicense(true);
        }
        /// <summary>
        /// Builds the controls and, in resizable mode, re-docks them: the button row at the top of
        /// panel1, the details container filling the rest, and panel2 at the top of the form.
        /// panel1 is brought to the front of the z-order, which is the order docking uses.
        /// </summary>
        public MessageBoxMetroStyleFormAdv()
        {
            this.InitializeComponent();
            if (MessageBoxAdv.CanResize)
            {
                this.m_buttonsPanel.Dock = DockStyle.Top;                
                this.messageBoxAdvDetailsContainer1.Dock = DockStyle.Fill;
                if (this.RightToLeft == RightToLeft.Yes)
                {
                    // In right-to-left layout the details text box is docked to the top of its
                    // container.
                    this.messageBoxAdvDetailsContainer1.RichTextBox.Dock = DockStyle.Top;
                }
                this.panel2.Dock = DockStyle.Top;
                this.panel1.BringToFront();
            }            
            LicenseHelper.ValidateLicense(true);
        }

		/// <summary>
		/// Returns the largest Width among the given standard buttons, never less than the seed
		/// maximumWidth; e.g. seed 75 and buttons of 82 and 70 give 82.
		/// </summary>
		private int GetMaximumWidth(DialogResult[] buttonsAdv,int maximumWidth)
        {
			foreach (DialogResult btn in buttonsAdv)
			{
                maximumWidth = Math.Max(GetButton(btn).Width, maximumWidth);
			}
            return maximumWidth;
		} 

        /// <summary>
        /// Returns the button row height as a button's height plus a third of it, e.g. 23 + 23 / 3
        /// = 30. With details it uses the details button, otherwise the first custom button,
        /// otherwise the first standard button of the group.
        /// </summary>
        internal int GetPanelHeight()
        {
            int buttonHeight = this.m_details.Height + (this.m_details.Height / 3);
            if (details != null)
            {                
                return buttonHeight;
            }
            else if (CustomBtnCollection != null && CustomBtnCollection.Count > 0)
            {
                foreach (var item in CustomBtnCollection)
                {
                    return item.Height + (item.Height / 3);
                }
            }
            else
            {
                DialogResult[] buttonResults = GetButtons();
                foreach (DialogResult btn in buttonResults)
                {
                    ButtonAdv item = GetButton(btn);
                    return item.Height + (item.Height / 3);
                }
            }

            return buttonHeight;
        }

        /// <summary>
        /// Standard-button constructor that also takes details text; stringdetails replaces the
        /// details taken from MessageBoxAdv.detailsText, so a null argument leaves the details
        /// button hidden even when global details text exists.
        /// </summary>
        public MessageBoxMetroStyleFormAdv(IWin32Window owner, String text, String caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton, MessageBoxOptions options, bool bShowHelpButton, CancelEventHandler helpButtonClickHandler, Image image, Size sizeImage, string stringdetails)
            : this()
        {
            // Global details text turns the details pane on: it fills the rich text box and puts
            // the expand arrow on the details button.
            if (MessageBoxAdv.detailsText != string.Empty)
            {
                this.details = MessageBoxAdv.detailsText;                
                this.messageBoxAdvDetailsContainer1.RichTextBox.Text = details;
                this.m_details.Image = MessageBoxAdv.GetButtonImage("Expand.png");
                this.m_details.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            }
            // Resize borders to 2K/XP default size
            messageBoxAdvDetailsContainer1.ToggleVisibility(false);
            // At high DPI a first sizing pass runs before the buttons are configured; at 96 DPI or
            // below the closed button row gets the details button height plus half of it, e.g. 23
            // + 11 = 34.
            if (DpiAware.GetCurrentDpi() > 96)
            {
                this.InitializeSizes();
            }
            else
            {
                this.panel1.Height = this.m_details.Height + (this.m_details.Height / 2);
            }

            m_buttons = buttons;
            m_icon = icon;
            this.details = stringdetails;
            m_defaultButton = defaultButton;
            m_options = options;
            m_helpButtonClicked = helpButtonClickHandler;
            m_owner = owner;

            m_text.Text = text;
            // At high DPI the buttons are set up here so that GetPanelHeight can read their scaled
            // height; InitializeButtons runs again below.
            if (DpiAware.GetCurrentDpi() > 96)
            {
                this.InitializeButtons();
                this.panel1.Height = this.GetPanelHeight();
            }

            // Caps the label width at the message box maximum width less 70 pixels; the height cap
            // is left unchanged.
            m_text.MaximumSize = MessageBoxAdv.MaximumSize - new Size(70, 0);

            Text = caption;
            HelpButton = bShowHelpButton;

            CaptionAlign = MessageBoxAdv.CaptionAlign;
            ColorScheme = MessageBoxAdv.Office2007Theme;
            DropShadow = MessageBoxAdv.DropShadow;

            // A black color scheme needs light message text.
            if (ColorScheme == Office2007Theme.Black)
                m_text.ForeColor = Color.White;

            // The order matters: the image comes first so IsImageShown is known, the buttons
            // before the fonts so ApplyFontSettings reads their heights, and sizing last so it
            // measures the final fonts and panel height.
            InitializeImage(image, sizeImage);
            InitializeButtons();
            ApplyFontSettings(buttons);
            InitializeOptions();
            InitializeSizes();

            // At 96 DPI or below panel1 is reset to the details height plus half; the next
            // ApplyFontSettings call sets it again when a button font exists.
            if (DpiAware.GetCurrentDpi() > 96)
            {
                this.InitializeSizes();
            }
            else
            {
                this.panel1.Height = this.m_details.Height + (this.m_details.Height / 2);
            }

            ApplyFontSettings(buttons);

            // An explicit MessageBoxAdv maximum takes precedence; otherwise a fixed-size box
            // cannot grow wider than its computed width, only taller, up to the configured maximum
            // height.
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
        /// Custom-button constructor: the captions become CustomButton controls, Btn_Click records
        /// the choice in ClickedIndex, and sizing uses InitializeCustomButtonSizes. m_buttons keeps
        /// its default, MessageBoxButtons.OK, which OnFormClosing still consults.
        /// </summary>
        public MessageBoxMetroStyleFormAdv(IWin32Window owner, String text, String caption, string[] buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton, MessageBoxOptions options, bool bShowHelpButton, CancelEventHandler helpButtonClickHandler, Image image, Size sizeImage)
            : this()
        {
            // Unlike the first standard-button constructor, details here come only from
            // MessageBoxAdv.detailsText; with none, details stays null.
            if (MessageBoxAdv.detailsText != string.Empty)
            {
                this.details = MessageBoxAdv.detailsText;               
                this.messageBoxAdvDetailsContainer1.RichTextBox.Text = details;                
                this.m_details.Image = MessageBoxAdv.GetButtonImage("Expand.png");
                this.m_details.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
                this.m_details.TextImageRelation = TextImageRelation.ImageBeforeText;
            }

            // Resize borders to 2K/XP default size

            messageBoxAdvDetailsContainer1.ToggleVisibility(false);
            if (DpiAware.GetCurrentDpi() > 96)
            {
                this.InitializeCustomButtonSizes();
            }
            else
            {
                this.panel1.Height = this.m_details.Height + (this.m_details.Height / 2);
            }
            this.m_custombuttons = buttons;
            m_icon = icon;
            m_defaultButton = defaultButton;
            m_options = options;
            m_helpButtonClicked = helpButtonClickHandler;
            m_owner = owner;
            this.m_text.Text = text;
            // At high DPI the custom buttons are created early so GetPanelHeight can read their
            // height; the flag prevents the second creation below.
            if (DpiAware.GetCurrentDpi() > 96)
            {
                this.InitializeCustomButtons(m_custombuttons);
                this.canInitializeCustomButtons = false;
                this.panel1.Height = this.GetPanelHeight();
            }

            this.m_text.MaximumSize = MessageBoxAdv.MaximumSize - new Size(70, 0);

            Text = caption;
            HelpButton = bShowHelpButton;

            CaptionAlign = MessageBoxAdv.CaptionAlign;
            ColorScheme = MessageBoxAdv.Office2007Theme;
            DropShadow = MessageBoxAdv.DropShadow;

            if (ColorScheme == Office2007Theme.Black)
                m_text.ForeColor = Color.White;

            InitializeImage(image, sizeImage);
            // Creates the buttons unless they already exist, otherwise just restores the flag.
            if (canInitializeCustomButtons)
            {
                InitializeCustomButtons(m_custombuttons);
            }
            else
            {
                canInitializeCustomButtons = true;
            }
            // This must follow button creation, because the font is matched to buttons by their
            // '&'-prefixed captions.
            ApplyFontSettings(buttons);
            InitializeOptions();
            // Sizing runs after the fonts so that the measured widths reflect the final button
            // font.
            this.InitializeCustomButtonSizes();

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
        /// Standard-button constructor without a separate details string; details keep whatever
        /// MessageBoxAdv.detailsText supplied, or null.
        /// </summary>
        public MessageBoxMetroStyleFormAdv(IWin32Window owner, String text, String caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton, MessageBoxOptions options, bool bShowHelpButton, CancelEventHandler helpButtonClickHandler, Image image, Size sizeImage)
            : this()
        {
            if (MessageBoxAdv.detailsText != string.Empty)
            {
                this.details = MessageBoxAdv.detailsText;
                
                this.messageBoxAdvDetailsContainer1.RichTextBox.Text = details;
                
                this.m_details.Image = MessageBoxAdv.GetButtonImage("Expand.png");
                this.m_details.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
                this.m_details.TextImageRelation = TextImageRelation.ImageBeforeText;
            }
           messageBoxAdvDetailsContainer1.ToggleVisibility(false);
            // Resize borders to 2K/XP default size
            if (DpiAware.GetCurrentDpi() > 96)
            {
                this.InitializeSizes();
            }
            else
            {
                this.panel1.Height = this.m_details.Height + (this.m_details.Height / 2);
            }

            this.m_buttons = buttons;
            m_icon = icon;
            m_defaultButton = defaultButton;
            m_options = options;
            m_helpButtonClicked = helpButtonClickHandler;
            m_owner = owner;

            this.m_text.Text = text;
            if (DpiAware.GetCurrentDpi() > 96)
            {
                this.InitializeButtons();
                this.panel1.Height = this.GetPanelHeight();
            }

            this.m_text.MaximumSize = MessageBoxAdv.MaximumSize - new Size(70, 0);

            Text = caption;
            HelpButton = bShowHelpButton;

            CaptionAlign = MessageBoxAdv.CaptionAlign;
            ColorScheme = MessageBoxAdv.Office2007Theme;
            DropShadow = MessageBoxAdv.DropShadow;

            if (ColorScheme == Office2007Theme.Black)
                m_text.ForeColor = Color.White;
          
            // Same order as the other constructors: image, buttons, fonts, options, then sizing.
            InitializeImage(image, sizeImage);
            InitializeButtons();
            ApplyFontSettings(buttons);
            InitializeOptions();
            this.InitializeSizes();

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
        /// Convenience constructor with no custom image, so InitializeImage falls back to the icon
        /// for m_icon; it also gives the details button its expand arrow even when no details text
        /// is set.
        /// </summary>
        public MessageBoxMetroStyleFormAdv(IWin32Window owner, String text, String caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton, MessageBoxOptions options, bool bShowHelpButton, CancelEventHandler helpButtonClickHandler)
            : this(owner, text, caption, buttons, icon, defaultButton, options, bShowHelpButton, helpButtonClickHandler, null, Size.Empty)
        {
            //To initialize an arrow symbol for CollapseButton.
            this.m_details.Image = MessageBoxAdv.GetButtonImage("Expand.png");
            m_details.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            m_details.TextImageRelation = TextImageRelation.ImageBeforeText;
        }

        /// <summary>
        /// Each table is built only while it is null, so repeated calls leave the existing tables
        /// in place.
        /// </summary>
        private static void Initialize()
        {
            if (MessageBoxMetroStyleFormAdv.s_buttons == null)
            {
                MessageBoxMetroStyleFormAdv.s_buttons = new DialogResult[][]
				{
					new DialogResult[]{DialogResult.OK},
					new DialogResult[]{DialogResult.OK, DialogResult.Cancel},
					new DialogResult[]{DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore},
					new DialogResult[]{DialogResult.Yes, DialogResult.No, DialogResult.Cancel},
					new DialogResult[]{DialogResult.Yes, DialogResult.No},
					new DialogResult[]{DialogResult.Retry, DialogResult.Cancel}
				};
            }
            if (MessageBoxMetroStyleFormAdv.s_buttonNames == null)
            {
                MessageBoxMetroStyleFormAdv.s_buttonNames = new String[]
				{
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
            if (MessageBoxMetroStyleFormAdv.s_buttonLocIDs == null)
            {
                MessageBoxMetroStyleFormAdv.s_buttonLocIDs = new SystemLocStrings[]
				{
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

        #endregion Constructor

        #region Methods
        /// <summary>
        /// Creates one auto-sized button per caption, in order, after the details and spacer
        /// controls. Each caption becomes the Name and, prefixed with '&amp;', the Text, so its
        /// first character is the keyboard mnemonic and ApplyFontSettings can find the button
        /// again. Duplicate captions produce separate buttons with the same name.
        /// </summary>
        private void InitializeCustomButtons(string[] m_customBtnCollection)
        {
            int controlIndex = 0;
            // Resizable boxes with details get a zero-width spacer that OnResize later widens.
            if (MessageBoxAdv.detailsText != string.Empty && MessageBoxAdv.CanResize)
            {
                this.detailButtonSpace.Width = 0;
                this.m_buttonsPanel.Controls.Add(this.detailButtonSpace);
            }
            // The localized 'Info' string replaces the details caption only when the lookup
            // returns something other than null or the literal 'Info'. Starting the index at 2
            // leaves positions 0 and 1 for the details and spacer controls.
            if (details != null && details != string.Empty)
            {
                string detailsString = Localization.SR.GetString("Info");
                if (detailsString != null && detailsString != "Info")
                {
                    this.m_details.Text = Localization.SR.GetString("Info");
                }
                controlIndex = controlIndex + 2;
            }

            foreach (string item in m_customBtnCollection)
            {
                CustomButton btn = new CustomButton();
                btn.Text = item;
                btn.AutoSize = true;
                btn.IsCustomButton = true;
                btn.Appearance = ButtonAppearance.Metro;
                btn.IsBackStageButton = false;
                btn.Margin = new Padding(5, 5, 5, 8);
                btn.Name = item;
                btn.Text = "&" + item;
                btn.UseVisualStyle = true;
                btn.Visible = true;
                btn.MetroColor = this.CustomButtonsBackColor;
                btn.ForeColor = this.CustomButtonsForeColor;
                // TabIndex and child index move together, so the tab order matches the visual
                // order: with details the first custom button sits at position 3, without details
                // at position 1.
                btn.TabIndex = ++controlIndex;
                btn.Click += Btn_Click;
                this.m_buttonsPanel.Controls.Add(btn);
                CustomBtnCollection.Add(btn);
                this.m_buttonsPanel.Controls.SetChildIndex(btn, controlIndex);
            }
            // The spacer moves to position 1, right after the details button, so it separates that
            // button from the rest.
            if (MessageBoxAdv.detailsText != string.Empty && MessageBoxAdv.CanResize)
            {
                this.m_buttonsPanel.Controls.SetChildIndex(this.detailButtonSpace, 1);
            }           
            // Custom-button forms have no close box; the Escape filter also requires ControlBox,
            // so Escape does nothing here.
            this.ControlBox = false;
        }
        /// <summary>
        /// Reapplies the custom colors to buttons that already exist, for colors changed after
        /// construction.
        /// </summary>
        internal void updateCustomButtonColor()
        {
            foreach (ButtonAdv customBtn in CustomBtnCollection)
            {
                customBtn.MetroColor = this.CustomButtonsBackColor;
                customBtn.ForeColor = this.CustomButtonsForeColor;
            }
        }

        /// <summary>
        /// Records which custom button was clicked, then detaches this handler from every button in
        /// the row and closes the form, so a later click cannot overwrite ClickedIndex.
        /// </summary>
        private void Btn_Click(object sender, EventArgs e)
        {
            // The subtracted offset depends on the controls ahead of the custom buttons: nothing
            // without details, 3 when details and the resizable-mode spacer come first, 2
            // otherwise.
            if (this.details == null)
            {
                this.ClickedIndex = this.m_buttonsPanel.Controls.IndexOf(sender as ButtonAdv);
            }
            else if (CustomBtnCollection != null && CustomBtnCollection.Count>0 && MessageBoxAdv.CanResize)
            {
                this.ClickedIndex = this.m_buttonsPanel.Controls.IndexOf(sender as ButtonAdv) - 3;
            }
            else
            {
                this.ClickedIndex = this.m_buttonsPanel.Controls.IndexOf(sender as ButtonAdv) - 2;
            }
            for (int i = 0; i < this.m_buttonsPanel.Controls.Count; i++)
            {
                if (this.m_buttonsPanel.Controls[i] is ButtonAdv)
                {
                    (this.m_buttonsPanel.Controls[i] as ButtonAdv).Click -= Btn_Click;
                }
            }
            this.Close();
        }
        /// <summary>
        /// Shows the buttons of the current group in group order, localizes their captions, picks
        /// the AcceptButton and initial focus, and sets ControlBox from IsCancelable.
        /// </summary>
        private void InitializeButtons()
        {
            if (MessageBoxAdv.detailsText != string.Empty && MessageBoxAdv.CanResize)
            {
                this.detailButtonSpace.Width = 0;
                this.m_buttonsPanel.Controls.Add(this.detailButtonSpace);
            }
            DialogResult[] buttons = GetButtons();
            int controlIndex = 0;

            if (details != null)
            {
                string detailsString = Localization.SR.GetString("Info");
                if (detailsString != null && detailsString != "Info")
                {
                    this.m_details.Text = Localization.SR.GetString("Info");
                }
                controlIndex = controlIndex + 2;
            }
            // The other designer buttons stay in the panel but hidden; the group's buttons become
            // visible and move to positions after the details controls, e.g. YesNo without details
            // puts Yes at 1 and No at 2.
            foreach (DialogResult btn in buttons)
            {
                ButtonAdv item = GetButton(btn);
                // The DialogResult name, such as 'Retry', is the localization key; an empty result
                // keeps the designer caption.
                string loc = Localization.SR.GetString(btn.ToString());
                if (!string.IsNullOrEmpty(loc))
                {
                    item.Text = loc;
                }
                item.TabIndex = ++controlIndex;
                this.m_buttonsPanel.Controls.SetChildIndex(item, controlIndex);
                item.Visible = true;
                // At high DPI every button of the group is widened to at least the widest of the
                // group's buttons and the details button, and to its own measured text width.
                if (DpiAware.GetCurrentDpi() > 96)
                {
                    item.Width = Math.Max(GetMaximumWidth(buttons, this.m_details.Width), MessageBoxAdv.GetButtonWidth(item, this.CreateGraphics()));
                }
            }
            if (MessageBoxAdv.detailsText != string.Empty && MessageBoxAdv.CanResize)
            {
                this.m_buttonsPanel.Controls.SetChildIndex(this.detailButtonSpace, 1);
            }
            // Button1 to Button3 map to positions 0 to 2 in the group; a position past the group,
            // such as Button3 for OKCancel, leaves no AcceptButton.
            int defaultButtonIndex = -1;
            switch (m_defaultButton)
            {
                case MessageBoxDefaultButton.Button1:
                    {
                        defaultButtonIndex = 0;
                        break;
                    }
                case MessageBoxDefaultButton.Button2:
                    {
                        defaultButtonIndex = 1;
                        break;
                    }
                case MessageBoxDefaultButton.Button3:
                    {
                        defaultButtonIndex = 2;
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
            if (defaultButtonIndex >= 0 && defaultButtonIndex < buttons.Length)
            {
                ButtonAdv btn = GetButton(buttons[defaultButtonIndex]);
                AcceptButton = btn;

                // With details, the details button gets initial focus while the chosen button
                // remains the AcceptButton.
                if (details != null)
                    m_details.Select();
                else
                    btn.Select();
            }

            // Groups without a Cancel button get no close box.
            this.ControlBox = IsCancelable;
        }

        /// <summary>
        /// Indexes s_buttons by the enum's integer value; for the custom-button form this is the OK
        /// group.
        /// </summary>
        private DialogResult[] GetButtons()
        {
            DialogResult[] buttons = MessageBoxMetroStyleFormAdv.s_buttons[(int)m_buttons];
            return buttons;
        }
        /// <summary>
        /// A caller image is shown at sizeImage, or at its own size when sizeImage is empty, and
        /// always plays the generic Beep sound; without an image, the icon and the sound follow
        /// m_icon.
        /// </summary>
        private void InitializeImage(Image image, Size sizeImage)
        {
            SystemSound beepSnd = SystemSounds.Beep;

            if (image == null)
            {
                beepSnd = InitializeSysIcon();
            }
            else
            {
                m_image.Size = (sizeImage.IsEmpty) ? image.Size : sizeImage;
                m_image.Image = image;
                m_image.Visible = true;
            }

            // Beeping
            beepSnd.Play();
        }

        /// <summary>
        /// Maps m_icon to a system icon and a matching sound. Information, Error/Stop and Warning
        /// share values with Asterisk, Hand and Exclamation, so they take the same cases; None
        /// shows no image and plays Beep.
        /// </summary>
        private SystemSound InitializeSysIcon()
        {
            SystemSound beepSnd = null;
            System.Drawing.Icon icon = null;

            switch (m_icon)
            {
                case MessageBoxIcon.Asterisk:
                    {
                        icon = SystemIcons.Asterisk;
                        beepSnd = SystemSounds.Asterisk;
                        break;
                    }
                case MessageBoxIcon.Hand:
                    {
                        icon = SystemIcons.Hand;
                        beepSnd = SystemSounds.Hand;
                        break;
                    }
                case MessageBoxIcon.Exclamation:
                    {
                        icon = SystemIcons.Exclamation;
                        beepSnd = SystemSounds.Exclamation;
                        break;
                    }
                case MessageBoxIcon.Question:
                    {
                        icon = SystemIcons.Question;
                        beepSnd = SystemSounds.Question;
                        break;
                    }
                default:
                    {
                        beepSnd = SystemSounds.Beep;
                        break;
                    }
            }

            if (icon != null)
            {
                // Works on a clone, so disposing it after the bitmap copy leaves the shared system
                // icon intact.
                icon = (System.Drawing.Icon)icon.Clone();

                m_image.Size = icon.Size;
                m_image.Image = icon.ToBitmap();
                m_image.Visible = true;

                icon.Dispose();
            }

            return beepSnd;
        }

        /// <summary>
        /// RtlReading mirrors the whole form; RightAlign only right-aligns the message text.
        /// </summary>
        private void InitializeOptions()
        {
            if ((m_options & MessageBoxOptions.RtlReading) != 0)
            {
                RightToLeft = System.Windows.Forms.RightToLeft.Yes;
                RightToLeftLayout = true;
            }

            if ((m_options & MessageBoxOptions.RightAlign) != 0)
            {
                m_text.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            }
        }

        /// <summary>
        /// Applies the global fonts for custom-button forms. The button font goes only to custom
        /// buttons whose Text equals '&amp;' plus a caption, and btnHeight takes the last match;
        /// panel1 then becomes btnHeight + 11, e.g. 30 + 11 = 41. Without a match btnHeight keeps
        /// its earlier value, 0 on a new form.
        /// </summary>
        private void ApplyFontSettings(string[] buttons)
        {

            if (MessageBoxAdv.CaptionFont != null)
            {
                base.CaptionFont = MessageBoxAdv.CaptionFont;
            }

            if (MessageBoxAdv.DetailsFont != null)
            {
                this.messageBoxAdvDetailsContainer1.RichTextBox.Font = MessageBoxAdv.DetailsFont;
            }

            if (MessageBoxAdv.ButtonFont != null)
            {

                foreach (ButtonAdv item in this.m_buttonsPanel.Controls.OfType<ButtonAdv>())
                {
                    foreach (string button in buttons)
                    {
                        if (item.Text == "&" + button && item is CustomButton && (item as CustomButton).IsCustomButton  )
                        {
                            item.Font = MessageBoxAdv.ButtonFont;
                            this.btnHeight = item.Height;
                        }
                    }

                }
                // The details button gets the button font too, so its height matches the other
                // buttons.
                if (MessageBoxAdv.detailsText != string.Empty)
                {
                    this.m_details.Font = MessageBoxAdv.ButtonFont;
                }
                this.panel1.Height = this.btnHeight + 11;
            }


            if (MessageBoxAdv.MessageFont != null)
            {
                this.m_text.Font = MessageBoxAdv.MessageFont;
            }
        }

        /// <summary>
        /// Standard-button version: the button font goes to every button not flagged
        /// MessageBoxAdvOptionButton, which leaves out the spacer button. btnHeight comes from one
        /// representative button of the group, so panel1 fits it plus 11 pixels.
        /// </summary>
        private void ApplyFontSettings(MessageBoxButtons buttons)
        {

            if (MessageBoxAdv.CaptionFont != null)
            {
                base.CaptionFont = MessageBoxAdv.CaptionFont;
            }

            if (MessageBoxAdv.DetailsFont != null)
            {
                this.messageBoxAdvDetailsContainer1.RichTextBox.Font = MessageBoxAdv.DetailsFont;
            }

            if (MessageBoxAdv.ButtonFont != null)
            {
                foreach (ButtonAdv item in this.m_buttonsPanel.Controls.OfType<ButtonAdv>())
                {
                    if (!item.MessageBoxAdvOptionButton)
                        item.Font = MessageBoxAdv.ButtonFont;
                }

                if (buttons == MessageBoxButtons.OK || buttons == MessageBoxButtons.OKCancel)
                {
                    this.btnHeight = this.m_ok.Height;
                }
                else if (buttons == MessageBoxButtons.YesNo || buttons == MessageBoxButtons.YesNoCancel)
                {
                    this.btnHeight = this.m_yes.Height;
                }
                else if (buttons == MessageBoxButtons.RetryCancel || buttons == MessageBoxButtons.AbortRetryIgnore)
                {
                    this.btnHeight = this.m_retry.Height;
                }
                
                this.panel1.Height = this.btnHeight + 11;
            }


            if (MessageBoxAdv.MessageFont != null)
            {
                this.m_text.Font = MessageBoxAdv.MessageFont;
            }
        }

        /// <summary>
        /// Same sizing steps as InitializeSizes, but the button row is measured with
        /// GetCustomButtonsWidth.
        /// </summary>
        private void InitializeCustomButtonSizes()
        {
            // Resize to fit screen size

            Size nonClientSize = Size.Subtract(Bounds.Size, ClientSize);
            // The box is fitted to the owner's screen when the owner has a handle, otherwise to
            // the primary screen.
            Screen myScreen = (m_owner != null && m_owner.Handle != IntPtr.Zero) ? Screen.FromHandle(m_owner.Handle) : Screen.PrimaryScreen;
            Size maxWorkingSize = myScreen.WorkingArea.Size;
            int maxClientWidth = maxWorkingSize.Width - nonClientSize.Width - (c_nHorzPad * 2);
            Size bestSize = (m_text.GetPreferredSize(Size.Empty));
            // A caption wider than the text widens the text area to the caption width plus 25
            // pixels, so the title fits in the caption bar.
            if (TextRenderer.MeasureText(this.Text, this.CaptionFont).Width > bestSize.Width)
            {
                bestSize.Width = TextRenderer.MeasureText(this.Text, this.CaptionFont).Width + 25;
            }
            if (IsImageShown)
            {
                // Take into account the Image and Padding (FlowLayoutPanel)
                maxClientWidth -= c_nHorzPad + m_image.Width;
            }

            float widthPlusProportion = maxClientWidth / (float)bestSize.Height;

            // Avoid if the text is too large
            float resizeResult = Math.Max((float)Math.Sqrt(bestSize.Height * (float)bestSize.Width / widthPlusProportion), bestSize.Height);
            if (IsImageShown)
            {
                resizeResult = Math.Max(resizeResult, m_image.Height);
            }
            float widthResult = widthPlusProportion * resizeResult;

            bestSize = new Size((int)(Math.Round(widthResult)), (int)(Math.Round(resizeResult)));
            bestSize = m_text.GetPreferredSize(bestSize);
            if (TextRenderer.MeasureText(this.Text, this.CaptionFont).Width > bestSize.Width)
            {
                bestSize.Width = TextRenderer.MeasureText(this.Text, this.CaptionFont).Width + 25;
            }
            if (IsImageShown)
            {
                bestSize.Height = Math.Max(bestSize.Height, m_image.Height);
            }
            Size clientSize = GetClientSize(bestSize);

            // Manage too small client size or too large buttons width
            int buttonsWidth = GetCustomButtonsWidth();
            if (buttonsWidth > clientSize.Width)
            {
                // Recompute the MessageFont size in function of the buttons width

                widthResult = bestSize.Width;
                resizeResult = bestSize.Height;
                bestSize.Width = buttonsWidth - (clientSize.Width - bestSize.Width);
                resizeResult = Math.Max(widthResult * resizeResult / bestSize.Width, bestSize.Height);
                if (IsImageShown)
                {
                    resizeResult = Math.Max(resizeResult, m_image.Height);
                }
                bestSize.Height = (int)(Math.Round(resizeResult));

                clientSize = GetClientSize(bestSize);
            }
            else
            {
                SetButonsPadding(clientSize, buttonsWidth);
            }

            // Keep the message box within the screen

            Size borders = Size.Add(clientSize, nonClientSize);
            Size tooLargeSize = Size.Subtract(maxWorkingSize, borders);
            if (tooLargeSize.Width > 0)
                tooLargeSize.Width = 0;

            if (tooLargeSize.Height > 0)
                tooLargeSize.Height = 0;

            if (!tooLargeSize.IsEmpty)
            {
                clientSize = Size.Add(clientSize, tooLargeSize);
                bestSize = Size.Add(bestSize, tooLargeSize);

                if (buttonsWidth < clientSize.Width)
                {
                    SetButonsPadding(clientSize, buttonsWidth);
                }
            }

            // Assign bestSize and clientSize

            ClientSize = clientSize;
            m_text.ClientSize = bestSize;
        }
		
		/// <summary>
		/// In resizable mode, keeps the button row aligned as the form is resized. Without details,
		/// the left padding equals the client width minus the row width, pushing the buttons to the
		/// right edge. With details, panel1 takes all height panel2 leaves while the pane is open,
		/// and the spacer stretches between the details button and the rest.
		/// </summary>
		protected override void OnResize(EventArgs e)
		{
            if (MessageBoxAdv.CanResize)
            {
                if (MessageBoxAdv.detailsText == string.Empty)
                    this.m_buttonsPanel.Padding = new Padding(ClientSize.Width - (CustomBtnCollection != null && CustomBtnCollection.Count > 0 ? GetCustomButtonsWidth() : GetButtonsWidth()), 0, c_nHorzPad, 0);
                else if (MessageBoxAdv.detailsText != string.Empty)
                {

                    if (messageBoxAdvDetailsContainer1.Visible)
                        this.panel1.Height = this.Height - this.panel2.Height;

                    // The spacer takes the form background so it looks like empty space.
                    this.detailButtonSpace.BackColor = ColorTable.FormBackground;
                    if (CustomBtnCollection != null && CustomBtnCollection.Count > 0)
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
		/// Chooses the label size and client size for the standard buttons: the unwrapped preferred
		/// size is reshaped toward the screen's proportions, widened to fit the button row if
		/// needed, and clamped to the working area. ValidateMessageBoxSize calls it again each time
		/// the details pane is toggled in a fixed-size box.
		/// </summary>
		private void InitializeSizes()
        {
            // Resize to fit screen size

            Size nonClientSize = Size.Subtract(Bounds.Size, ClientSize);
            Screen myScreen = (m_owner != null && m_owner.Handle != IntPtr.Zero) ? Screen.FromHandle(m_owner.Handle) : Screen.PrimaryScreen;
            Size maxWorkingSize = myScreen.WorkingArea.Size;
            // Widest client area the screen allows, less padding on both sides; e.g. a 1920-pixel
            // working area with 16 pixels of borders gives 1920 - 16 - 20 = 1884.
            int maxClientWidth = maxWorkingSize.Width - nonClientSize.Width - (c_nHorzPad * 2);
            Size bestSize = (m_text.GetPreferredSize(Size.Empty));
            if (TextRenderer.MeasureText(this.Text, this.CaptionFont).Width > bestSize.Width)
            {
                bestSize.Width = TextRenderer.MeasureText(this.Text, this.CaptionFont).Width + 25;
            }
            if (IsImageShown)
            {
                // Take into account the Image and Padding (FlowLayoutPanel)
                maxClientWidth -= c_nHorzPad + m_image.Width;
            }

            // Target width-to-height ratio is the available width over one line's height, e.g.
            // 1000 / 20 = 50. The height that follows keeps the text's area at that ratio but is
            // never below one line: 4000 x 20 text gives sqrt(20 * 4000 / 50) = 40, and the width
            // becomes 50 * 40 = 2000.
            float widthPlusProportion = maxClientWidth / (float)bestSize.Height;

            // Avoid if the text is too large
            float resizeResult = Math.Max((float)Math.Sqrt(bestSize.Height * (float)bestSize.Width / widthPlusProportion), bestSize.Height);
            // A shown image sets a minimum height for the text area; before InitializeImage runs,
            // IsImageShown is false, so an early high-DPI pass ignores the image.
            if (IsImageShown)
            {
                resizeResult = Math.Max(resizeResult, m_image.Height);
            }
            float widthResult = widthPlusProportion * resizeResult;

            bestSize = new Size((int)(Math.Round(widthResult)), (int)(Math.Round(resizeResult)));
            // The label re-wraps within the proposed size and reports the size it actually needs.
            bestSize = m_text.GetPreferredSize(bestSize);
            if (TextRenderer.MeasureText(this.Text, this.CaptionFont).Width > bestSize.Width)
            {
                bestSize.Width = TextRenderer.MeasureText(this.Text, this.CaptionFont).Width + 25;
            }
            if (IsImageShown)
            {
                bestSize.Height = Math.Max(bestSize.Height, m_image.Height);
            }
            // GetClientSize adds the padding, the image column and the button panel height.
            Size clientSize = GetClientSize(bestSize);

            // Manage too small client size or too large buttons width
            int buttonsWidth = GetButtonsWidth();
            // If the button row is wider than the client area, the text width grows by the
            // difference so the client width equals the row width. The recomputed height keeps the
            // area but is floored at the current height, and because the new width is larger the
            // height stays as it was.
            if (buttonsWidth > clientSize.Width)
            {
                // Recompute the MessageFont size in function of the buttons width

                widthResult = bestSize.Width;
                resizeResult = bestSize.Height;
                bestSize.Width = buttonsWidth - (clientSize.Width - bestSize.Width);
                resizeResult = Math.Max(widthResult * resizeResult / bestSize.Width, bestSize.Height);
                if (IsImageShown)
                {
                    resizeResult = Math.Max(resizeResult, m_image.Height);
                }
                bestSize.Height = (int)(Math.Round(resizeResult));

                clientSize = GetClientSize(bestSize);
            }
            else
            {
                // Otherwise SetButonsPadding distributes the spare width.
                SetButonsPadding(clientSize, buttonsWidth);
            }

            // Keep the message box within the screen

            Size borders = Size.Add(clientSize, nonClientSize);
            // Negative parts of the working area minus the window size are overflow, and positive
            // parts are zeroed; e.g. 1880 x 1040 available and 2000 x 300 needed give (-120, 0).
            Size tooLargeSize = Size.Subtract(maxWorkingSize, borders);
            if (tooLargeSize.Width > 0)
                tooLargeSize.Width = 0;

            if (tooLargeSize.Height > 0)
                tooLargeSize.Height = 0;

            // Overflow shrinks the client and text sizes by the same amount, and the button
            // padding is recomputed if the row still fits.
            if (!tooLargeSize.IsEmpty)
            {
                clientSize = Size.Add(clientSize, tooLargeSize);
                bestSize = Size.Add(bestSize, tooLargeSize);

                if (buttonsWidth < clientSize.Width)
                {
                    SetButonsPadding(clientSize, buttonsWidth);
                }
            }

            // Assign bestSize and clientSize

            ClientSize = clientSize;
            m_text.ClientSize = bestSize;
        }
        #endregion Methods

        #region Properties

        /// <summary>
        /// True once InitializeImage or InitializeSysIcon has assigned an image.
        /// </summary>
        private bool IsImageShown
        {
            get
            {
                return (m_image.Image != null);
            }
        }
        #endregion Properties

        #region Utilities
        /// <summary>
        /// Finds the designer button through the control name stored for the DialogResult;
        /// DialogResult.None maps to a null name.
        /// </summary>
        private ButtonAdv GetButton(DialogResult btn)
        {
            string name = MessageBoxMetroStyleFormAdv.s_buttonNames[(int)btn];

            return (ButtonAdv)m_buttonsPanel.Controls[name];
        }

        /// <summary>
        /// Places the button row in the spare width clientSize.Width - btnsWidth. Without details,
        /// a fixed-size box puts half the gap before the row, e.g. (300 - 180) / 2 = 60, a
        /// resizable box right-aligns it using the form's current ClientSize, and right-to-left
        /// boxes put the half gap on the right. With details, the whole gap goes into the spacer
        /// button instead, keeping the details button at one edge.
        /// </summary>
        private void SetButonsPadding(Size clientSize, int btnsWidth)
        {
            int newPadWidth = (clientSize.Width - btnsWidth) / 2;
            Padding newPad = m_buttonsPanel.Padding;
            if (this.RightToLeft == RightToLeft.Yes)
            {
                if (MessageBoxAdv.ButtonFont == null)
                {
                    if (details == null)
                        newPad.Right = newPadWidth;
                    else
                    {
                        this.m_spaceBtn.Width = this.m_spaceBtn.Width + (clientSize.Width - btnsWidth);
                        btnsWidth = btnsWidth + (clientSize.Width - btnsWidth);
                    }
                }
                else
                {
                    if (details == null)
                        newPad.Right = newPadWidth;
                    else
                    {
                        this.m_spaceBtn.Width = this.m_spaceBtn.Width + (clientSize.Width - btnsWidth);
                        btnsWidth = btnsWidth + (clientSize.Width - btnsWidth);
                    }
                }
            }
            else
            {
                if (MessageBoxAdv.ButtonFont == null)
                {
                    if (details == null)
                    {
                        if (!MessageBoxAdv.CanResize)
                        {
                            newPad.Left = newPadWidth;
                        }
                        else
                        {
                            newPad.Left = ClientSize.Width - GetButtonsWidth();
                        }
                    }
                    else
                    {
                        this.m_spaceBtn.Width = this.m_spaceBtn.Width + (clientSize.Width - btnsWidth);
                        btnsWidth = btnsWidth + (clientSize.Width - btnsWidth);
                    }
                }
                else
                {
                    if (details == null)
                    {
                        if (!MessageBoxAdv.CanResize)
                        {
                            newPad.Left = newPadWidth;
                        }
                        else
                        {
                            newPad.Left = ClientSize.Width - GetButtonsWidth();
                        }
                    }
                    else
                    {
                        this.m_spaceBtn.Width = this.m_spaceBtn.Width + (clientSize.Width - btnsWidth);
                        btnsWidth = btnsWidth + (clientSize.Width - btnsWidth);
                    }
                }
            }
            m_buttonsPanel.Padding = newPad;
        }

        /// <summary>
        /// Client width is the text width plus 10 pixels each side, plus the image with 10 each
        /// side when shown. Height is 10 above the text, 5 below it, the current panel1 height and
        /// 10 at the bottom. E.g. text 300 x 40, a 32-pixel image and panel1 at 34 give 372 x 99.
        /// Because panel1.Height is read, it must be set before sizing.
        /// </summary>
        private Size GetClientSize(Size textSize)
        {
            Size clientSize = new Size();

            // Horizontal clientSize

            clientSize.Width = c_nHorzPad + textSize.Width + c_nHorzPad;
            if (IsImageShown)
            {
                clientSize.Width += c_nHorzPad + m_image.Width + c_nHorzPad;
            }

            // Vertical clientSize
            if (details != null && details != string.Empty)
            {
                clientSize.Height = c_nVertPad + textSize.Height + (c_nVertPad / 2) + this.panel1.Height + c_nVertPad;
            }
            else
            {
                clientSize.Height = c_nVertPad + textSize.Height + (c_nVertPad / 2) + this.panel1.Height + c_nVertPad;
            }
            return clientSize;
        }
		/// <summary>
		/// Sums the row width from 10 pixels of padding plus each custom button with its horizontal
		/// margins, and with details also the details and spacer buttons. As a side effect it shows
		/// or hides those two buttons and paints the spacer in the background color.
		/// </summary>
		private int GetCustomButtonsWidth()
		{
			int width = c_nHorzPad;
            if (details != null)
            {
                this.m_details.Visible = true;
                this.m_spaceBtn.Visible = true;
                m_spaceBtn.MetroColor = MessageBoxAdv.MetroColorTable.BackColor;
                m_spaceBtn.ForeColor = MessageBoxAdv.MetroColorTable.BackColor;
                width = width + this.m_details.Width + this.m_details.Margin.Horizontal + m_spaceBtn.Width + m_spaceBtn.Margin.Horizontal;
            }
            else
            {
                this.m_details.Visible = false;
                this.m_spaceBtn.Visible = false;
            }
            foreach (ButtonAdv customBtn in CustomBtnCollection)
            {
                width = width + customBtn.Width + customBtn.Margin.Horizontal;
            }
			return width;
		}
        /// <summary>
        /// Same as GetCustomButtonsWidth for the standard group; e.g. OKCancel with 75-pixel
        /// buttons and 5-pixel margins gives 10 + 85 + 85 = 180.
        /// </summary>
        private int GetButtonsWidth()
        {
            int width = c_nHorzPad;
            if (details != null)
            {
                this.m_details.Visible = true;
                this.m_spaceBtn.Visible = true;
                m_spaceBtn.MetroColor = MessageBoxAdv.MetroColorTable.BackColor;
                m_spaceBtn.ForeColor = MessageBoxAdv.MetroColorTable.BackColor;
                width = width + this.m_details.Width + this.m_details.Margin.Horizontal + m_spaceBtn.Width + m_spaceBtn.Margin.Horizontal;
            }
            else
            {
                this.m_details.Visible = false;
                this.m_spaceBtn.Visible = false;
            }

			DialogResult[] buttons = GetButtons();
			foreach (DialogResult button in buttons)
			{
				ButtonAdv btn = GetButton(button);
                width = width + btn.Width + btn.Margin.Horizontal;
			}
			return width;
		}

        /// <summary>
        /// Looks up the ID for the result in s_buttonLocIDs and asks NativeMethods.MB_GetString for
        /// that string; any exception is swallowed and yields null.
        /// </summary>
        private String GetLocString(DialogResult btn)
        {
            String loc = null;
            SystemLocStrings sls = MessageBoxMetroStyleFormAdv.s_buttonLocIDs[(int)btn];

            try
            {
                loc = NativeMethods.MB_GetString((int)sls);
            }
            catch { }

            return loc;
        }

        /// <summary>
        /// False for AbortRetryIgnore and YesNo, the groups without a Cancel button; it decides the
        /// close box and whether a Cancel result may close the form.
        /// </summary>
        private bool IsCancelable
        {
            get
            {
                bool bCancel = true;

                switch (m_buttons)
                {
                    case MessageBoxButtons.AbortRetryIgnore:
                        {
                            bCancel = false;
                            break;
                        }
                    case MessageBoxButtons.YesNo:
                        {
                            bCancel = false;
                            break;
                        }
                    default:
                        {
                            break;
                        }
                }

                return bCancel;
            }
        }

        /// <summary>
        /// Registers the Escape filter only once a handle exists; OnHandleDestroyed removes it, and
        /// the two must stay paired or the filter remains registered after the form is gone.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            Application.AddMessageFilter(this);

            // When the system snap-to-default setting is on, the cursor move is posted with
            // BeginInvoke so it runs later from the message loop, after handle creation returns.
            if (SystemInformation.IsSnapToDefaultEnabled)
            {
                MethodInvoker showCursorDelegate = new MethodInvoker(SnapToDefault);
                BeginInvoke(showCursorDelegate);
            }
        }

        /// <summary>
        /// Moves the mouse pointer to the center of the AcceptButton in screen coordinates, e.g.
        /// (37, 11) inside a 75 x 23 button; nothing happens without an AcceptButton.
        /// </summary>
        private void SnapToDefault()
        {
            Control defaultButton = AcceptButton as Control;
            if (defaultButton != null)
            {
                Point btnCenter = new Point(defaultButton.Width / 2, defaultButton.Height / 2);

                btnCenter = defaultButton.PointToScreen(btnCenter);
                Cursor.Position = btnCenter;
            }
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            Application.RemoveMessageFilter(this);
            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// Lets the form close only if DialogResult is one of the group's results, or the group is
        /// cancelable and the result is Cancel. E.g. the OK group closing with Cancel passes
        /// because OK is cancelable, while YesNo with Cancel stays open.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);

            bool bCancelApp = true;

            DialogResult[] buttons = GetButtons();
            for (int i = 0; i < buttons.Length; ++i)
            {
                if (buttons[i] == this.DialogResult)
                {
                    bCancelApp = false;
                    break;
                }
            }

            e.Cancel = bCancelApp && (!IsCancelable || (DialogResult != System.Windows.Forms.DialogResult.Cancel));
        }

        /// <summary>
        /// Forwards the help click, with the same CancelEventArgs, to the handler passed to the
        /// constructor.
        /// </summary>
        protected override void OnHelpButtonClicked(CancelEventArgs e)
        {
            base.OnHelpButtonClicked(e);

            // We can't use the populated Help File here. Just pass the event to upper level.
            if (m_helpButtonClicked != null)
            {
                m_helpButtonClicked(this, e);
            }
        }
        #endregion Utilities

        /// <summary>
        /// Watches Escape key-downs aimed at this window or any of its children; OR-ing in the
        /// current modifiers makes Shift, Ctrl or Alt with Escape fail the equality test. It acts
        /// only when there is a close box, setting OK for the OK group and Cancel otherwise, which
        /// ends a modal dialog. Returning false lets the message continue to normal dispatch.
        /// </summary>
        bool IMessageFilter.PreFilterMessage(ref Message m)
        {
            if (IsHandleCreated && m.Msg == (int)WinMessages.WM_KEYDOWN && ((int)m.WParam | (int)Control.ModifierKeys) == Convert.ToInt32(Keys.Escape))
            {
                if (ControlBox && ((Handle == m.HWnd) || NativeMethods.IsChild(Handle, m.HWnd)))
                {
                    if (m_buttons == MessageBoxButtons.OK)
                    {
                        DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        DialogResult = DialogResult.Cancel;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    this.components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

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
            this.m_buttonsPanel = new FlowLayoutPanel();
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
            // m_default
            // 
            this.m_details.AutoSize = true;
            this.m_details.Appearance = ButtonAppearance.Metro;
            this.m_details.BackColor = Color.FromArgb(22, 165, 220);
            this.m_details.BeforeTouchSize = new System.Drawing.Size(75, 23);
            this.m_details.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_details.ForeColor = System.Drawing.Color.White;
            this.m_details.IsBackStageButton = false;
            this.m_details.Location = new System.Drawing.Point(5, 5);
            this.m_details.Margin = new Padding(5, 5, 5, 8);
            this.m_details.Name = "m_default";
            this.m_details.Size = new System.Drawing.Size(75, 23);
            this.m_details.TabIndex = 0;
            this.m_details.Visible = false;
            this.m_details.Text = "&Details";
            this.m_details.UseVisualStyle = true;
            this.m_details.Click += new System.EventHandler(this.M_default_Click1);

            // 
            // m_space
            // 
            this.m_spaceBtn.AutoSize = true;
            this.m_spaceBtn.Appearance = ButtonAppearance.Metro;
            this.m_spaceBtn.BackColor = Color.FromArgb(22, 165, 220);
            this.m_spaceBtn.BeforeTouchSize = new System.Drawing.Size(75, 23);
            this.m_spaceBtn.DialogResult = System.Windows.Forms.DialogResult.None;
            this.m_spaceBtn.MessageBoxAdvOptionButton = true;
            this.m_spaceBtn.ForeColor = System.Drawing.Color.White;
            this.m_spaceBtn.IsBackStageButton = false;
            this.m_spaceBtn.Location = new System.Drawing.Point(5, 5);
            this.m_spaceBtn.Margin = new Padding(5, 5, 5, 8);
            this.m_spaceBtn.Name = "m_space";
            this.m_spaceBtn.Size = new System.Drawing.Size(75, 23);
            this.m_spaceBtn.TabStop = false;
            this.m_spaceBtn.TabIndex = 1;
            this.m_spaceBtn.MetroColor = System.Drawing.Color.White;
            this.m_spaceBtn.Text = "";
            this.m_spaceBtn.Visible = false;
            this.m_spaceBtn.UseVisualStyle = true;
            this.m_spaceBtn.KeepFocusRectangle = false;
            // 
            // m_ok
            // 
            this.m_ok.AutoSize = true;
            this.m_ok.Appearance = ButtonAppearance.Metro;
            this.m_ok.BackColor = Color.FromArgb(22, 165, 220);
            this.m_ok.BeforeTouchSize = new System.Drawing.Size(75, 23);
            this.m_ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_ok.ForeColor = System.Drawing.Color.White;
            this.m_ok.IsBackStageButton = false;
            this.m_ok.Location = new System.Drawing.Point(600, 5);
            this.m_ok.Margin = new Padding(5, 5, 5, 8);
            this.m_ok.Name = "m_ok";
            this.m_ok.Size = new System.Drawing.Size(75, 23);
            this.m_ok.TabIndex = 2;
            this.m_ok.Text = "&OK";
            this.m_ok.UseVisualStyle = true;
            this.m_ok.Visible = false;
            // 
            // m_yes
            // 
            this.m_yes.AutoSize = true;
            this.m_yes.Appearance = ButtonAppearance.Metro;
            this.m_yes.BackColor = Color.FromArgb(22, 165, 220);
            this.m_yes.BeforeTouchSize = new System.Drawing.Size(75, 23);
            this.m_yes.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.m_yes.ForeColor = System.Drawing.Color.White;
            this.m_yes.IsBackStageButton = false;
            this.m_yes.Location = new System.Drawing.Point(515, 5);
            this.m_yes.Margin = new Padding(5, 5, 5, 8);
            this.m_yes.Name = "m_yes";
            this.m_yes.Size = new System.Drawing.Size(75, 23);
            this.m_yes.TabIndex = 3;
            this.m_yes.Text = "&Yes";
            this.m_yes.UseVisualStyle = true;
            this.m_yes.Visible = false;
            // 
            // m_abort
            // 
            this.m_abort.AutoSize = true;
            this.m_abort.Appearance = ButtonAppearance.Metro;
            this.m_abort.BackColor = Color.FromArgb(22, 165, 220);
            this.m_abort.BeforeTouchSize = new System.Drawing.Size(75, 23);
            this.m_abort.DialogResult = System.Windows.Forms.DialogResult.Abort;
            this.m_abort.ForeColor = System.Drawing.Color.White;
            this.m_abort.IsBackStageButton = false;
            this.m_abort.Location = new System.Drawing.Point(430, 5);
            this.m_abort.Margin = new Padding(5, 5, 5, 8);
            this.m_abort.Name = "m_abort";
            this.m_abort.Size = new System.Drawing.Size(75, 23);
            this.m_abort.TabIndex = 4;
            this.m_abort.Text = "&Abort";
            this.m_abort.UseVisualStyle = true;
            this.m_abort.Visible = false;
            // 
            // m_retry
            // 
            this.m_retry.AutoSize = true;
            this.m_retry.Appearance = ButtonAppearance.Metro;
            this.m_retry.BackColor = Color.FromArgb(22, 165, 220);
            this.m_retry.BeforeTouchSize = new System.Drawing.Size(75, 23);
            this.m_retry.DialogResult = System.Windows.Forms.DialogResult.Retry;
            this.m_retry.ForeColor = System.Drawing.Color.White;
            this.m_retry.IsBackStageButton = false;
            this.m_retry.Location = new System.Drawing.Point(90, 5);
            this.m_retry.Margin = new Padding(5, 5, 5, 8);
            this.m_retry.Name = "m_retry";
            this.m_retry.Size = new System.Drawing.Size(75, 23);
            this.m_retry.TabIndex = 5;
            this.m_retry.Text = "&Retry";
            this.m_retry.UseVisualStyle = true;
            this.m_retry.Visible = false;
            // 
            // m_ignore
            // 
            this.m_ignore.AutoSize = true;
            this.m_ignore.Appearance = ButtonAppearance.Metro;
            this.m_ignore.BackColor = Color.FromArgb(22, 165, 220);
            this.m_ignore.BeforeTouchSize = new System.Drawing.Size(75, 23);
            this.m_ignore.DialogResult = System.Windows.Forms.DialogResult.Ignore;
            this.m_ignore.ForeColor = System.Drawing.Color.White;
            this.m_ignore.IsBackStageButton = false;
            this.m_ignore.Location = new System.Drawing.Point(345, 5);
            this.m_ignore.Margin = new Padding(5, 5, 5, 8);
            this.m_ignore.Name = "m_ignore";
            this.m_ignore.Size = new System.Drawing.Size(75, 23);
            this.m_ignore.TabIndex = 6;
            this.m_ignore.Text = "&Ignore";
            this.m_ignore.UseVisualStyle = true;
            this.m_ignore.Visible = false;
            // 
            // m_no
            // 
            this.m_no.AutoSize = true;
            this.m_no.Appearance = ButtonAppearance.Metro;
            this.m_no.BackColor = Color.FromArgb(22, 165, 220);
            this.m_no.BeforeTouchSize = new System.Drawing.Size(75, 23);
            this.m_no.DialogResult = System.Windows.Forms.DialogResult.No;
            this.m_no.ForeColor = System.Drawing.Color.White;
            this.m_no.IsBackStageButton = false;
            this.m_no.Location = new System.Drawing.Point(260, 5);
            this.m_no.Margin = new Padding(5, 5, 5, 8);
            this.m_no.Name = "m_no";
            this.m_no.Size = new System.Drawing.Size(75, 23);
            this.m_no.TabIndex = 0;
            this.m_no.Text = "&No";
            this.m_no.UseVisualStyle = true;
            this.m_no.Visible = false;
            // 
            // m_cancel
            // 
            this.m_cancel.AutoSize = true;
            this.m_cancel.Appearance = ButtonAppearance.Metro;
            this.m_cancel.BackColor = Color.FromArgb(22, 165, 220);
            this.m_cancel.BeforeTouchSize = new System.Drawing.Size(75, 23);
            this.m_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_cancel.ForeColor = System.Drawing.Color.White;
            this.m_cancel.IsBackStageButton = false;
            this.m_cancel.Location = new System.Drawing.Point(175, 5);
            this.m_cancel.Margin = new Padding(5, 5, 5, 8);
            this.m_cancel.Name = "m_cancel";
            this.m_cancel.Size = new System.Drawing.Size(75, 23);
            this.m_cancel.TabIndex = 0;
            this.m_cancel.Text = "&Cancel";
            this.m_cancel.UseVisualStyle = true;
            this.m_cancel.Visible = false;
            // 
            // m_buttonsPanel
            // 
            this.m_buttonsPanel.AutoSize = true;
            this.m_buttonsPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.m_buttonsPanel.BackColor = Color.Transparent;
            this.m_buttonsPanel.Controls.Add(this.m_details);
            this.m_buttonsPanel.Controls.Add(this.m_spaceBtn);
            this.m_buttonsPanel.Controls.Add(this.m_retry);
            this.m_buttonsPanel.Controls.Add(this.m_cancel);
            this.m_buttonsPanel.Controls.Add(this.m_no);
            this.m_buttonsPanel.Controls.Add(this.m_ignore);
            this.m_buttonsPanel.Controls.Add(this.m_abort);
            this.m_buttonsPanel.Controls.Add(this.m_yes);
            this.m_buttonsPanel.Controls.Add(this.m_ok);
            this.m_buttonsPanel.Dock = DockStyle.Fill;
            this.m_buttonsPanel.Location = new System.Drawing.Point(0, 0);
            this.m_buttonsPanel.Name = "m_buttonsPanel";
            this.m_buttonsPanel.Size = new System.Drawing.Size(591, 100);
            this.m_buttonsPanel.TabIndex = 0;
            this.m_buttonsPanel.WrapContents = false;

            // panel1
            // 
            this.panel1.BackColor = Color.Transparent;
            this.panel1.Controls.Add(this.messageBoxAdvDetailsContainer1);
            this.panel1.Controls.Add(this.m_buttonsPanel);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(5, 102);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(591, 130);
            this.panel1.TabIndex = 1;

            // messageBoxAdvDetailsContainer1
            // 
            this.messageBoxAdvDetailsContainer1.BackColor = Color.Transparent;
            this.messageBoxAdvDetailsContainer1.Dock = DockStyle.Bottom;
            this.messageBoxAdvDetailsContainer1.Location = new System.Drawing.Point(0, 36);
            this.messageBoxAdvDetailsContainer1.Name = "messageBoxAdvDetailsContainer1";
            this.messageBoxAdvDetailsContainer1.ParentContainer = this.panel1;
            this.messageBoxAdvDetailsContainer1.Size = new System.Drawing.Size(591, 85);
            this.messageBoxAdvDetailsContainer1.TabIndex = 1;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.m_contentPanel);
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(5, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(591, 102);
            this.panel2.TabIndex = 2;
            // 
            // m_contentPanel
            // 
            this.m_contentPanel.AutoSize = true;
            this.m_contentPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.m_contentPanel.BackColor = Color.Transparent;
            this.m_contentPanel.Controls.Add(this.m_image);
            this.m_contentPanel.Controls.Add(this.m_text);
            this.m_contentPanel.Dock = DockStyle.Fill;
            this.m_contentPanel.Location = new System.Drawing.Point(0, 0);
            this.m_contentPanel.Name = "m_contentPanel";
            this.m_contentPanel.Size = new System.Drawing.Size(591, 102);
            this.m_contentPanel.TabIndex = 1;
            this.m_contentPanel.WrapContents = false;
            // 
            // m_image
            // 
            this.m_image.BackColor = Color.Transparent;
            this.m_image.Location = new System.Drawing.Point(5, 10);
            this.m_image.Margin = new Padding(5, 10, 10, 5);
            this.m_image.Name = "m_image";
            this.m_image.Size = new System.Drawing.Size(48, 48);
            this.m_image.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.m_image.TabIndex = 2;
            this.m_image.TabStop = false;
            this.m_image.Visible = false;
            // 
            // m_text
            // 
            this.m_text.BackColor = Color.Transparent;
            this.m_text.Location = new System.Drawing.Point(73, 10);
            this.m_text.Margin = new Padding(10, 10, 5, 5);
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
            this.Padding = new Padding(5, 0, 5, 0);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.m_buttonsPanel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.m_contentPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_image)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion Windows Form Designer generated code

        /// <summary>
        /// Opens or closes the details pane from the details button, with window drawing locked
        /// during the change. Closed, panel1 shrinks to the details button height plus half, or
        /// plus 11 with a button font, 34 either way for a 23-pixel button; open, it grows to 130
        /// at 96 DPI, or to the row height plus the container height. The arrow image is swapped
        /// and heights are recorded for SetMessageBoxHeight.
        /// </summary>
        private void M_default_Click1(Object sender, EventArgs e)
        {

            LockWindowUpdate(this.Handle);
            if (MessageBoxAdv.ButtonFont == null)
            {
                if (messageBoxAdvDetailsContainer1.IsVisible)
                {
                    messageBoxAdvDetailsContainer1.ToggleVisibility(false);
                    this.panel1.Height = this.m_details.Height + (this.m_details.Height / 2);
                    m_details.Image = MessageBoxAdv.GetButtonImage("Expand.png");
                    // Recorded when the pane closes, so the next opening in a resizable box
                    // returns to the height the form had at that moment.
                    heightBeforeExpand = this.Height;
                    ValidateMessageBoxSize();
                }
                else
                {
                    messageBoxAdvDetailsContainer1.ToggleVisibility(true);
                    if (DpiAware.GetCurrentDpi() > 96)
                    {
                        this.panel1.Height = GetPanelHeight() + messageBoxAdvDetailsContainer1.Height;
                    }
                    else
                    {
                        this.panel1.Height = 130;
                    }
                    m_details.Image = MessageBoxAdv.GetButtonImage("Collapse.png");
                    ValidateMessageBoxSize();
                    // Recorded before SetMessageBoxHeight grows the form, so closing returns to
                    // the pre-opening height.
                    heightBeforeCollapse = this.Height;
                }
            }
            else
            {
                if (messageBoxAdvDetailsContainer1.IsVisible)
                {
                    messageBoxAdvDetailsContainer1.ToggleVisibility(false);
                    this.panel1.Height = this.m_details.Height + 11;
                    m_details.Image = MessageBoxAdv.GetButtonImage("Expand.png");
                    heightBeforeExpand = this.Height;
                    ValidateMessageBoxSize();
                }
                else
                {
                    messageBoxAdvDetailsContainer1.ToggleVisibility(true);
                    this.panel1.Height = this.m_details.Height + 11 + messageBoxAdvDetailsContainer1.Height;
                    m_details.Image = MessageBoxAdv.GetButtonImage("Collapse.png");
                    ValidateMessageBoxSize();
                    heightBeforeCollapse = this.Height;
                }
            }
            // In right-to-left mode, an opened pane whose text box is empty is refilled from
            // MessageBoxAdv.detailsText.
            if (messageBoxAdvDetailsContainer1.IsVisible && this.RightToLeft == RightToLeft.Yes && messageBoxAdvDetailsContainer1.RichTextBox.Text == string.Empty && MessageBoxAdv.detailsText != string.Empty)
            {
                messageBoxAdvDetailsContainer1.RichTextBox.Text = MessageBoxAdv.detailsText;
            }
            LockWindowUpdate(IntPtr.Zero);
            SetMessageBoxHeight();
        }

        /// <summary>
        /// Only fixed-size boxes recompute their layout after a toggle, using the custom or
        /// standard sizing pass according to whether custom captions were given; resizable boxes
        /// rely on SetMessageBoxHeight and OnResize.
        /// </summary>
        private void ValidateMessageBoxSize()
        {
            if (!MessageBoxAdv.CanResize)
            {
                if (m_custombuttons != null && m_custombuttons.Length != 0)
                {
                    this.InitializeCustomButtonSizes();

                }
                else
                    this.InitializeSizes();
            }
        }

        /// <summary>
        /// Applies to resizable boxes only: opening grows the form by 100 pixels the first time and
        /// later restores the height recorded at the last close; closing restores the height
        /// recorded before the last opening.
        /// </summary>
        private void SetMessageBoxHeight()
        {
            if (MessageBoxAdv.CanResize)
            {
                if (messageBoxAdvDetailsContainer1.IsVisible)
                {
                    if (heightBeforeExpand == 0)
                    {
                        this.Height = this.Height + 100;
                    }
                    else
                    {
                        this.Height = heightBeforeExpand;
                    }
                }
                else
                {
                    this.PointToClient(m_details.Location);
                    this.Height = heightBeforeCollapse;
                }
            }
        }

    }
}
