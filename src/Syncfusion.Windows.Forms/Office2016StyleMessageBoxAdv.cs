/*
 * Shows a themed message dialog. Its buttons come either from a standard MessageBoxButtons set,
 * mapped through static tables to the designer-built buttons, or from an array of caption strings
 * turned into new buttons at run time. Each constructor first builds the controls through
 * InitializeComponent, then reads shared settings from MessageBoxAdv (details text, fonts, resize
 * flag, maximum size). It then creates or shows buttons, applies fonts and options, and sizes the
 * form last, because sizing measures the buttons and fonts. An optional details area is toggled by
 * the details button, which resizes panel1 and the form. A custom button click stores its position
 * in ClickedIndex before closing, while OnFormClosing decides whether a standard result may close
 * the form; the standard buttons' hover and press handlers and every paint handler share one
 * border color field chosen per Office2016Theme.
 */
using Syncfusion.Drawing;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.Windows.Shared;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Media;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Localization;

namespace Syncfusion.Windows.Forms
{
    /// <summary>
    /// Represents Office2016 Style Message Box.
    /// </summary>
    public class Office2016StyleMessageBoxAdv : MetroForm, IMessageFilter
    {
        #region Private Constants
        private const int c_nHorzPad = 10;
        private const int c_nVertPad = 10;
        /// <summary>
        /// Form height recorded right after the details area is expanded; SetMessageBoxHeight
        /// restores it when the area is collapsed again on a resizable box.
        /// </summary>
        private int heightBeforeCollapse = 0;
        /// <summary>
        /// Form height recorded right after the details area is collapsed; a later expand on a
        /// resizable box restores it, while its initial 0 makes the first expand grow the form by
        /// 100 instead.
        /// </summary>
        private int heightBeforeExpand = 0;
        /// <summary>
        /// Height of the representative button under MessageBoxAdv.ButtonFont; ApplyFontSettings
        /// sets panel1 to this plus 11, e.g. 23 gives 34.
        /// </summary>
        private int btnHeight = 0;
        /// <summary>
        /// Copy of MessageBoxAdv.detailsText, taken by the constructors only when that text is
        /// non-empty; null means no details button, and most layout and click-index calculations
        /// branch on it.
        /// </summary>
        internal string details = null;
        #endregion

        #region Fields


        /// <summary>
        /// OK button, found by its Name through s_buttonNames like the other standard buttons.
        /// </summary>
        internal ButtonAdv m_ok;
        /// <summary>
        /// Represents the cancel button of Message Box.
        /// </summary>
        public ButtonAdv m_cancel;
        /// <summary>
        /// Represents the yes button of Message Box.
        /// </summary>
        public ButtonAdv m_yes;
        /// <summary>
        /// Represents the ignore button of Message Box.
        /// </summary>
        public ButtonAdv m_ignore;
        /// <summary>
        /// Represents the retry button of Message Box.
        /// </summary>
        public ButtonAdv m_retry;
        /// <summary>
        /// Represents the abort button of Message Box.
        /// </summary>
        public ButtonAdv m_abort;
        /// <summary>
        /// Represents the no button of Message Box.
        /// </summary>
        public ButtonAdv m_no;

        /// <summary>
        /// Zero-width spacer put in the buttons panel at child index 1 when the box is resizable
        /// and has details text; OnResize widens it to push the buttons to the right edge.
        /// </summary>
        private System.Windows.Forms.Control detailButtonSpace = new System.Windows.Forms.Control();

        /// <summary>
        /// Label holding the message text; its final size is set by InitializeSizes or
        /// InitializeCustomButtonSizes.
        /// </summary>
        internal System.Windows.Forms.Label m_text;

        /// <summary>
        /// Standard button set; its integer value selects the row of s_buttons in GetButtons, and
        /// IsCancelable, OnFormClosing and PreFilterMessage read it. The custom-button constructor
        /// does not assign it, so there it keeps the default value MessageBoxButtons.OK.
        /// </summary>
        private System.Windows.Forms.MessageBoxButtons m_buttons;

        /// <summary>
        /// Captions passed to the custom-button constructor; null for the standard constructors,
        /// which ValidateMessageBoxSize uses to choose the sizing routine.
        /// </summary>
        private string[] m_custombuttons;

        /// <summary>
        /// Result for custom buttons: -1 until one is clicked, then the clicked button's 1-based
        /// position among the custom buttons, as computed in Btn_Click.
        /// </summary>
        internal int ClickedIndex = -1;

        /// <summary>
        /// Requested icon; InitializeSysIcon maps it to a system icon and sound when no custom
        /// image is given.
        /// </summary>
        private System.Windows.Forms.MessageBoxIcon m_icon;


        /// <summary>
        /// Requested default button, turned into a 0-based index into the current button set by
        /// InitializeButtons.
        /// </summary>
        private System.Windows.Forms.MessageBoxDefaultButton m_defaultButton;

        /// <summary>
        /// Option flags read by InitializeOptions for right-to-left reading and right-aligned text.
        /// </summary>
        private System.Windows.Forms.MessageBoxOptions m_options;

        /// <summary>
        /// Owner window, used only to pick the screen whose working area bounds the dialog size.
        /// </summary>
        private System.Windows.Forms.IWin32Window m_owner;

        /// <summary>
        /// Caller's help handler, forwarded from OnHelpButtonClicked; may be null.
        /// </summary>
        private System.ComponentModel.CancelEventHandler m_helpButtonClicked;

        /// <summary>
        /// Button result sets indexed by the integer value of MessageBoxButtons, so the row order
        /// OK, OKCancel, AbortRetryIgnore, YesNoCancel, YesNo, RetryCancel must match that enum.
        /// Within a row, the order is the left-to-right button order and the Button1/2/3 default
        /// index.
        /// </summary>
        private static System.Windows.Forms.DialogResult[][] s_buttons;


        /// <summary>
        /// Designer control names indexed by the integer value of DialogResult, with null in the
        /// None slot; each name must equal a button's Name so GetButton can find it in
        /// m_buttonsPanel.Controls.
        /// </summary>
        private static string[] s_buttonNames;

        /// <summary>
        /// Localization ids indexed the same way as s_buttonNames, with Close in the None slot;
        /// GetLocString reads it.
        /// </summary>
        private static SystemLocStrings[] s_buttonLocIDs;


        /// <summary>
        /// Buttons built from custom captions, in caption order; read for sizing, panel height,
        /// click handling and color refresh.
        /// </summary>
        List<ButtonAdv> CustomBtnCollection = new List<ButtonAdv>();


        internal Color CustomButtonsForeColor = Color.Empty; // This is used to set the custom buttons forecolor at runtime

        internal Color CustomButtonsBackColor = Color.Empty; // This is used to set the custom buttons backcolor at runtime

        /// <summary>
        /// Backing store of the Office2016Theme property, read by the initializers and hover
        /// handlers to pick colors.
        /// </summary>
        private Office2016Theme s_office2016theme;

        /// <summary>
        /// Cleared when the high-DPI path has already created the custom buttons, so the later
        /// creation step does not create them twice; it is set back to true right after that step.
        /// </summary>
        private bool canInitializeCustomButtons = true;

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Panel panel1;

        /// <summary>
        /// Collapsible area holding a rich text box with the details text; hidden at construction.
        /// </summary>
        internal MessageBoxAdvDetailsContainer messageBoxAdvDetailsContainer1;

        private System.Windows.Forms.Panel panel2;

        /// <summary>
        /// Flow panel holding the picture box and the message label.
        /// </summary>
        internal System.Windows.Forms.FlowLayoutPanel m_contentPanel;

        private System.Windows.Forms.PictureBox m_image;

        /// <summary>
        /// Flow panel holding all buttons; its child order fixes both display order and the index
        /// Btn_Click reads.
        /// </summary>
        internal System.Windows.Forms.FlowLayoutPanel m_buttonsPanel;

        /// <summary>
        /// Details toggle button; its Name is "m_default", which is not in s_buttonNames, so
        /// GetButton never returns it.
        /// </summary>
        internal ButtonAdv m_details;

        /// <summary>
        /// Invisible spacer button placed after the details button; SetButonsPadding widens it to
        /// absorb free width when details exist.
        /// </summary>
        internal ButtonAdv m_spaceBtn;
        #endregion
        /// <summary>
        /// Initializes a new instance of the Office2016StyleMessageBoxAdv class.
        /// </summary>
        static Office2016StyleMessageBoxAdv()
        {
            // Builds the static lookup tables once, before any instance uses them.
            Initialize();
            Syncfusion.Windows.Shared.LicenseHelper.ValidateLicense(true);
        }

        /// <summary>
        /// Initializes a new instance of the Office2016StyleMessageBoxAdv class.
        /// </summary>
        public Office2016StyleMessageBoxAdv()
        {

            // Designer setup must come first; every later step reads the controls it creates.
            InitializeComponent();
            // A resizable box re-docks the buttons panel to the top of panel1 and lets the details
            // area fill the rest, so growing the form grows the details area.
            if (MessageBoxAdv.CanResize)
            {
                m_buttonsPanel.Dock = DockStyle.Top;
                messageBoxAdvDetailsContainer1.Dock = DockStyle.Fill;
                if (RightToLeft == RightToLeft.Yes)
                {
                    // With right-to-left layout, the rich text box is docked to the top of the
                    // details container.
                    messageBoxAdvDetailsContainer1.RichTextBox.Dock = DockStyle.Top;
                }

                // panel2 now docks to the top; bringing panel1 to the front changes the order in
                // which the two docked panels are laid out.
                panel2.Dock = DockStyle.Top;
                panel1.BringToFront();
            }
            Syncfusion.Windows.Shared.LicenseHelper.ValidateLicense(true);
        }

        /// <summary>
        /// Height for panel1, taken from the first relevant button plus a fraction of it. With
        /// details it is the details button plus a third (23 + 23/3 = 30 in integer math); with
        /// custom buttons, the first one plus half (23 + 11 = 34); otherwise the first button of
        /// the standard set plus a third. Each loop returns on its first item.
        /// </summary>
        private int GetPanelHeight()
        {
            int panelHeight = m_details.Height +  m_details.Height /3;
            if (details != null)
            {
                return panelHeight;
            }
            // On the custom path CustomBtnCollection is filled before this runs, so an empty list
            // falls through to the standard set, and no row of s_buttons is empty.
            if (CustomBtnCollection != null && CustomBtnCollection.Count > 0)
            {
                foreach (ButtonAdv btn in CustomBtnCollection)
                {
                    return btn.Height + (btn.Height /2);
                }
            }
            else
            {
                System.Windows.Forms.DialogResult[] buttonsAdv = GetButtons();
                int i = 0;
                while (i < buttonsAdv.Length)
                {
                    System.Windows.Forms.DialogResult btn = buttonsAdv[i];
                    ButtonAdv b = GetButton(btn);
                    return b.Height + (b.Height / 3);
                }
            }
            return panelHeight;
        }

        /// <summary>
        /// Initializes a new instance of the Office2016StyleMessageBoxAdv class.
        /// </summary>
        /// <param name="owner">Represents the window instance.</param>
        /// <param name="text">Represents the value to be displayed as a text.</param>
        /// <param name="caption">Represents the value to be displayed as a caption.</param>
        /// <param name="buttons">Specifies the buttons displayed on Message Box.</param>
        /// <param name="icon">Specifies the icons type displayed on Message box.</param>
        /// <param name="defaultButton">Specifies the default button displayed on Message box.</param>
        /// <param name="options">Specifies the options displayed on Message box.</param>
        /// <param name="bShowHelpButton">Specifies whether to display help button on message box.</param>
        /// <param name="helpButtonClickHandler">Specifies the event when the user clicks on the help button of the Message Box.</param>
        /// <param name="image">Specifies the image displayed on message box.</param>
        /// <param name="sizeImage">Specifies the size of the image.</param>
		[SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope",
            Justification = "Previous code logic works, changing dispose might cause breakage")]
        public Office2016StyleMessageBoxAdv(System.Windows.Forms.IWin32Window owner, string text, string caption,
            System.Windows.Forms.MessageBoxButtons buttons, System.Windows.Forms.MessageBoxIcon icon, System.Windows.Forms.MessageBoxDefaultButton defaultButton,
            System.Windows.Forms.MessageBoxOptions options, bool bShowHelpButton,
            System.ComponentModel.CancelEventHandler helpButtonClickHandler, System.Drawing.Image image, System.Drawing.Size sizeImage)
            : this()
        {


            // Details exist only when MessageBoxAdv.detailsText is non-empty; the text is copied
            // into the rich text box, and the details button gets the "Expand.png" image to the
            // left of its text.
            if (MessageBoxAdv.detailsText != string.Empty)
            {
                details = MessageBoxAdv.detailsText;
                messageBoxAdvDetailsContainer1.RichTextBox.Text = details;
                m_details.Image = MessageBoxAdv.GetButtonImage("Expand.png");
                m_details.ImageAlign = ContentAlignment.MiddleLeft;
                m_details.TextImageRelation = TextImageRelation.ImageBeforeText;
            }




            // Starts with the details area collapsed.
            messageBoxAdvDetailsContainer1.ToggleVisibility(false);
            // Above 96 DPI a first sizing pass runs now; at 96 DPI or below panel1 is made one
            // details-button row tall, e.g. 23 + 23/2 = 34.
            if (DpiAware.GetCurrentDpi() > 96f)
            {
                InitializeSizes();
            } 
            else
            {
                panel1.Height = m_details.Height + (m_details.Height / 2);
            }
            // Stores the arguments that the later button, image, option and sizing steps read.
            m_buttons = buttons;
            m_icon = icon;
            m_defaultButton = defaultButton;
            m_options = options;
            m_helpButtonClicked = helpButtonClickHandler;
            m_owner = owner;
            m_text.Text = text;
            // At high DPI the buttons are set up early so their scaled widths are known, and
            // panel1 then takes its height from GetPanelHeight.
            if (DpiAware.GetCurrentDpi() > 96f)
            {
                InitializeButtons();
                panel1.Height = GetPanelHeight();
            }
            
            // Caps label width at 70 pixels less than the shared maximum box width, keeping its
            // maximum height; a 600-wide maximum gives a 530-wide label.
            m_text.MaximumSize = Size.Subtract(MessageBoxAdv.MaximumSize, new Size(70, 0));



            Text = caption;
            HelpButton = bShowHelpButton;
            CaptionAlign = MessageBoxAdv.CaptionAlign;
            DropShadow = MessageBoxAdv.DropShadow;

            CaptionBarHeight = 35;

            // Also plays the sound chosen for the icon or image.
            InitializeImage(image, sizeImage);
            // Button setup precedes fonts and sizing, because both measure the visible buttons.
            InitializeButtons();
            // Fonts are applied before sizing, so the text and buttons are measured with their
            // final fonts.
            ApplyFontSettings(buttons);
            InitializeOptions();
            // Sizing pass. At high DPI it runs a second time; otherwise panel1 goes back to the
            // details-row height.
            InitializeSizes();
            if(DpiAware.GetCurrentDpi() > 96f)
            {
                InitializeSizes();
            }
            else
            {
                panel1.Height = m_details.Height + (m_details.Height / 2);
            }
            // Re-applies fonts after the panel1 reset above, so a configured button font again
            // sets panel1 to its button height plus 11.
            ApplyFontSettings(buttons);

            // A custom maximum size from MessageBoxAdv wins; otherwise a fixed-size box may not
            // grow wider than its computed width, only up to the shared maximum height.
            if (MessageBoxAdv.isMaximumSizeChanged)
                MaximumSize = MessageBoxAdv.MaximumSize;
            else
            {
                if (!MessageBoxAdv.CanResize)
                    MaximumSize = new Size(this.Size.Width, MessageBoxAdv.MaximumSize.Height);
            }

          
        }





        /// <summary>
        /// Initializes a new instance of the Office2016StyleMessageBoxAdv class.
        /// </summary>
        /// <param name="owner">Represents the window instance.</param>
        /// <param name="text">Represents the value to be displayed as a text.</param>
        /// <param name="caption">Represents the value to be displayed as a caption.</param>
        /// <param name="buttons">Specifies the buttons displayed on Message Box.</param>
        /// <param name="icon">Specifies the icons type displayed on Message box.</param>
        /// <param name="defaultButton">Specifies the default button displayed on Message box.</param>
        /// <param name="options">Specifies the options displayed on Message box.</param>
        /// <param name="bShowHelpButton">Specifies whether to display help button on message box.</param>
        /// <param name="helpButtonClickHandler">Specifies the event when the user clicks on the help button of the Message Box.</param>
        public Office2016StyleMessageBoxAdv(System.Windows.Forms.IWin32Window owner, string text, string caption,
            System.Windows.Forms.MessageBoxButtons buttons, System.Windows.Forms.MessageBoxIcon icon, System.Windows.Forms.MessageBoxDefaultButton defaultButton,
            System.Windows.Forms.MessageBoxOptions options, bool bShowHelpButton,
            System.ComponentModel.CancelEventHandler helpButtonClickHandler)
            : this(owner, text, caption, buttons, icon, defaultButton, options, bShowHelpButton,
            helpButtonClickHandler, null, Size.Empty)

        {
            // The shorter standard constructor gives the details button the expand image even when
            // no details text is set.
            m_details.Image = MessageBoxAdv.GetButtonImage("Expand.png");
            m_details.ImageAlign = ContentAlignment.MiddleLeft;
            m_details.TextImageRelation = TextImageRelation.ImageBeforeText;
        }





        /// <summary>
        /// Initializes a new instance of the Office2016StyleMessageBoxAdv class.
        /// </summary>
        /// <param name="owner">Represents the window instance.</param>
        /// <param name="text">Represents the value to be displayed as a text.</param>
        /// <param name="caption">Represents the value to be displayed as a caption.</param>
        /// <param name="buttons">Specifies the custom buttons displayed on Message Box.</param>
        /// <param name="icon">Specifies the icons type displayed on Message box.</param>
        /// <param name="defaultButton">Specifies the default button displayed on Message box.</param>
        /// <param name="options">Specifies the options displayed on Message box.</param>
        /// <param name="bShowHelpButton">Specifies whether to display help button on message box.</param>
        /// <param name="helpButtonClickHandler">Specifies the event when the user clicks on the help button of the Message Box.</param>
        /// <param name="image">Specifies the image displayed on message box.</param>
        /// <param name="sizeImage">Specifies the size of the image.</param>
        /// <param name="theme">Specifies the Office2016style theme of Message Box.</param>
        [SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope",
            Justification = "Previous code logic works, changing dispose might cause breakage")]
        public Office2016StyleMessageBoxAdv(System.Windows.Forms.IWin32Window owner,
            string text, string caption, string[] buttons, System.Windows.Forms.MessageBoxIcon icon,
            System.Windows.Forms.MessageBoxDefaultButton defaultButton, System.Windows.Forms.MessageBoxOptions options, bool bShowHelpButton,
            System.ComponentModel.CancelEventHandler helpButtonClickHandler, System.Drawing.Image image, System.Drawing.Size sizeImage, Office2016Theme theme) :this()
        {

            // Same details setup as the standard constructor.
            if (MessageBoxAdv.detailsText != string.Empty)
            {
                details = MessageBoxAdv.detailsText;
                messageBoxAdvDetailsContainer1.RichTextBox.Text = details;
                m_details.Image = MessageBoxAdv.GetButtonImage("Expand.png");
                m_details.ImageAlign = ContentAlignment.MiddleLeft;
                m_details.TextImageRelation = TextImageRelation.ImageBeforeText;
            }

            messageBoxAdvDetailsContainer1.ToggleVisibility(false);



            // At high DPI a first custom-button sizing pass runs before the custom buttons are
            // created; otherwise panel1 fits one details-button row.
            if (DpiAware.GetCurrentDpi() > 96f)
            {
                InitializeCustomButtonSizes(); 
            }
            else
            {
                panel1.Height = m_details.Height + (m_details.Height / 2);
            }
            m_custombuttons = buttons;
            m_icon = icon;
            m_defaultButton = defaultButton;
            m_options = options;
            m_helpButtonClicked = helpButtonClickHandler;
            m_owner = owner;
            m_text.Text = text;
            // At high DPI the custom buttons are created here so GetPanelHeight can measure them;
            // the flag stops the creation step below from repeating.
            if (DpiAware.GetCurrentDpi() > 96f)
            {
                InitializeCustomButtons(m_custombuttons);
                canInitializeCustomButtons = false;
                panel1.Height = GetPanelHeight();
            }
            m_text.MaximumSize = Size.Subtract(MessageBoxAdv.MaximumSize, new Size(70, 0));
            Text = caption;
            HelpButton = bShowHelpButton;
            CaptionAlign = MessageBoxAdv.CaptionAlign;
            DropShadow = MessageBoxAdv.DropShadow;
            CaptionBarHeight = 35;
            // The theme is set before the regular creation step, so InitializeCustomButtons picks
            // the matching border color there.
            Office2016Theme = theme;
            this.CaptionBarHeight = 35;
            InitializeImage(image, sizeImage);
            // Creates the custom buttons unless the high-DPI path already did; the flag is then
            // restored for the next toggle.
            if (canInitializeCustomButtons)
                InitializeCustomButtons(m_custombuttons);
            canInitializeCustomButtons = true;
            // Fonts, then options, then sizing, so the measurements use the final fonts and
            // right-to-left state.
            ApplyFontSettings(buttons);
            InitializeOptions();
            InitializeCustomButtonSizes();
            // Same maximum-size rule as the standard constructor.
            if (MessageBoxAdv.isMaximumSizeChanged)
                MaximumSize = MessageBoxAdv.MaximumSize;
            else
            {
                if (!MessageBoxAdv.CanResize)
                    MaximumSize = new Size(this.Size.Width, MessageBoxAdv.MaximumSize.Height);
            }

           
        }

        /// <summary>
        /// Pressed look for a custom button. It sets that button's own border and fill, unlike the
        /// standard buttons, which change the shared bordercolor field.
        /// </summary>
        void CustomButtonsMouseDown(object sender, MouseEventArgs e)
        {
            (sender as ButtonExt).BorderColor = System.Drawing.ColorTranslator.FromHtml("#2b579a");
            (sender as ButtonExt).MetroColor = System.Drawing.ColorTranslator.FromHtml("#8fadd1");
        }
        /// <summary>
        /// Restores a custom button's border and fill for the current theme; any other theme value
        /// leaves the hover or pressed colors in place.
        /// </summary>
        void CustomButtonsMouseLeave(object sender, EventArgs e)
        {
            if(Office2016Theme == Office2016Theme.DarkGray)
            {
                (sender as ButtonExt).BorderColor = ColorTranslator.FromHtml("#444444");
                (sender as ButtonExt).MetroColor = ColorTranslator.FromHtml("#d4d4d4");
            }
            else if (Office2016Theme == Office2016Theme.Colorful)
            {
                (sender as ButtonExt).BorderColor = ColorTranslator.FromHtml("#ababab");
                (sender as ButtonExt).MetroColor = ColorTranslator.FromHtml("#e6e6e6");
            }
            else if (Office2016Theme == Office2016Theme.White)
            {
                (sender as ButtonExt).BorderColor = ColorTranslator.FromHtml("#ababab");
                (sender as ButtonExt).MetroColor = ColorTranslator.FromHtml("#f9f9f9");
            }
        }
        /// <summary>
        /// Hover look for a custom button, applied to the sender only.
        /// </summary>
        void CustomButtonsMouseEnter(object sender, EventArgs e)
        {
            (sender as ButtonExt).BorderColor = ColorTranslator.FromHtml("#2b579a");
            (sender as ButtonExt).MetroColor = ColorTranslator.FromHtml("#c2d5f2");
        }

        /// <summary>
        /// Fills each static table only while it is still null, so repeated calls do not rebuild
        /// them.
        /// </summary>
        private static void Initialize()
        {

            if (s_buttons == null)
            {
                s_buttons = new System.Windows.Forms.DialogResult[][]{
                    new System.Windows.Forms.DialogResult[]{
                        System.Windows.Forms.DialogResult.OK
                    }, new System.Windows.Forms.DialogResult[]{
                        System.Windows.Forms.DialogResult.OK,
                        System.Windows.Forms.DialogResult.Cancel
                    }, new System.Windows.Forms.DialogResult[]{
                        System.Windows.Forms.DialogResult.Abort,
                        System.Windows.Forms.DialogResult.Retry,
                        System.Windows.Forms.DialogResult.Ignore
                    }, new System.Windows.Forms.DialogResult[]{
                        System.Windows.Forms.DialogResult.Yes,
                        System.Windows.Forms.DialogResult.No,
                        System.Windows.Forms.DialogResult.Cancel
                    }, new System.Windows.Forms.DialogResult[]{
                        System.Windows.Forms.DialogResult.Yes,
                        System.Windows.Forms.DialogResult.No
                    }, new System.Windows.Forms.DialogResult[]{
                        System.Windows.Forms.DialogResult.Retry,
                        System.Windows.Forms.DialogResult.Cancel
                    }
                };
            }

            if (s_buttonNames == null)
            {
                s_buttonNames = new string[]{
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
                s_buttonLocIDs = new SystemLocStrings[]{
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
        /// Creates one ButtonExt per caption and inserts it into the buttons panel after the
        /// details and spacer buttons. The border color follows the theme; a theme not listed keeps
        /// the field's current value.
        /// </summary>
        private void InitializeCustomButtons(string[] m_customBtnCollection)
        {		
			if(Office2016Theme == Office2016Theme.DarkGray)
            {
                bordercolor = ColorTranslator.FromHtml("#444444");
            }
            else if (Office2016Theme == Office2016Theme.Colorful)
            {
                bordercolor = ColorTranslator.FromHtml("#ababab");
            }
            else if (Office2016Theme == Office2016Theme.White)
            {
                bordercolor = ColorTranslator.FromHtml("#ababab");
            }
            int tabIndex = 0;
            // The zero-width spacer is appended now and moved to index 1 after the loop, which
            // shifts every custom button one place to the right.
            if (MessageBoxAdv.detailsText != string.Empty && MessageBoxAdv.CanResize)
            {
                detailButtonSpace.Width = 0;
                m_buttonsPanel.Controls.Add(detailButtonSpace);
            }
            // With details, the details button takes a localized "Info" caption when a translation
            // exists (a result equal to "Info" counts as none), and numbering skips two slots for
            // the details and spacer buttons.
            if (details != null && details != string.Empty)
            {
                string str = Syncfusion.Windows.Forms.Localization.SR.GetString("Info");
                if (str != null && str != "Info")
                    m_details.Text = Syncfusion.Windows.Forms.Localization.SR.GetString("Info");
                tabIndex = tabIndex + 2;
            }
            // Duplicate captions produce buttons with the same Name.
            foreach (string buttonCollection in m_customBtnCollection)
            {
                ButtonExt button = new ButtonExt();
                button.Text = buttonCollection;
                button.AutoSize = true;
                button.CustomButton = true;
                button.Appearance = ButtonAppearance.Metro;
                button.IsBackStageButton = false;
                button.Margin = new Padding(5, 5, 5, 8);
                button.Name = buttonCollection;
                // The "&" prefix makes the caption's first character the keyboard mnemonic;
                // CustomButtons_Paint and ApplyFontSettings match buttons against this prefixed
                // text.
                button.Text = "&" + buttonCollection;
                button.UseVisualStyle = true;
                button.MouseEnter += CustomButtonsMouseEnter;
                button.MouseLeave += CustomButtonsMouseLeave;  
                button.MouseDown += new System.Windows.Forms.MouseEventHandler(CustomButtonsMouseDown);
                button.Paint += new System.Windows.Forms.PaintEventHandler(CustomButtons_Paint);
                button.Visible = true;

                // Uses the runtime colors in the two CustomButtons fields, which start as
                // Color.Empty; updateCustomButtonColor reapplies them after they change.
                button.MetroColor = this.CustomButtonsBackColor;
                button.ForeColor = this.CustomButtonsForeColor;
                button.TabIndex = ++tabIndex;
                
                button.Click += Btn_Click;
                m_buttonsPanel.Controls.Add(button);
                CustomBtnCollection.Add(button);
                // Moves the new button to child index tabIndex: without details the first caption
                // lands at index 1, with details at index 3, and Btn_Click subtracts matching
                // offsets.
                m_buttonsPanel.Controls.SetChildIndex(button, tabIndex);
                
            }
			// Moving the spacer to index 1 pushes each custom button one index further, which is
			// why Btn_Click subtracts 3 instead of 2 in this case.
			if (MessageBoxAdv.detailsText != string.Empty && MessageBoxAdv.CanResize)
            {
                m_buttonsPanel.Controls.SetChildIndex(detailButtonSpace, 1);
            }
            // Custom-button boxes show no close box; PreFilterMessage also requires ControlBox, so
            // its key handling does not act on them.
            ControlBox = false;
        }

        /// <summary>
        /// Border color shared by every paint handler. The standard buttons' enter, leave and press
        /// handlers overwrite it, so hovering one standard button changes the border drawn for all
        /// buttons at their next paint; it is black until a theme sets it.
        /// </summary>
        internal Color bordercolor = Color.Black;

        /// <summary>
        /// Draws a one-pixel border inside the painted custom button in the shared bordercolor.
        /// </summary>
        private void CustomButtons_Paint(object sender, PaintEventArgs e)
        {
            Pen buttonborder = new Pen(bordercolor);

            Rectangle bounds = new Rectangle();
            // The rectangle size comes from the details button when details text exists; otherwise
            // the loop keeps the bounds of the last child whose text matches a caption. Every
            // child casts to ButtonAdv here, because the spacer is added only when details text
            // exists.
            if (MessageBoxAdv.detailsText != string.Empty)
            {
                bounds = m_details.Bounds;
            }
            else
            {
                foreach (ButtonAdv btn in m_buttonsPanel.Controls)
                {
                    foreach (string button in m_custombuttons)
                    {
                        if (btn.Text == "&" + button && btn is ButtonExt)
                        {
                            if ((btn as ButtonExt).CustomButton == true)
                            {
                                bounds = btn.Bounds;
                            }
                        }
                    }
                }
            }
            Rectangle rect = Rectangle.Empty;
            // Above 96 DPI the sender's own display rectangle is used instead. The outline is 2
            // pixels narrower and 1 shorter than the size, drawn from the origin so it stays
            // inside; 75x23 gives 73x22.
            if (DpiAware.GetCurrentDpi() > 96f)
            {
                bounds = (sender as ButtonExt).DisplayRectangle;
               rect = new Rectangle(0, 0, (bounds.Width - 2), (bounds.Height -1));
            }
			else
            {
                rect = new Rectangle(0, 0, (bounds.Width - 2), (bounds.Height - 1));
            }
			
           e.Graphics.DrawRectangle(buttonborder, rect);
        }

        /// <summary>
        /// Pushes the current CustomButtonsBackColor and CustomButtonsForeColor onto every custom
        /// button; call it after changing those fields on an open box.
        /// </summary>
        internal void updateCustomButtonColor()
        {
            foreach(ButtonAdv btn in CustomBtnCollection)
            {
                btn.MetroColor = CustomButtonsBackColor;
                btn.ForeColor = CustomButtonsForeColor;
            }
        }
        /// <summary>
        /// Records the clicked custom button as a 1-based number. Without details, the first custom
        /// button sits at index 1. With details it sits at 3, and 3 minus 2 gives 1; with details
        /// on a resizable box the spacer pushes it to 4, and 4 minus 3 gives 1.
        /// </summary>
        private void Btn_Click(object sender, EventArgs e)
        {
            if (details == null)
            {
                ClickedIndex = m_buttonsPanel.Controls.IndexOf(sender as ButtonAdv);
            }
            else if (CustomBtnCollection != null
                && CustomBtnCollection.Count > 0 && MessageBoxAdv.CanResize)
            {
                ClickedIndex = m_buttonsPanel.Controls.IndexOf(sender as ButtonAdv) - 3;
            }
            else
            {
                ClickedIndex = m_buttonsPanel.Controls.IndexOf(sender as ButtonAdv) - 2;
            }
            // Detaches this handler from every button, so no further click can change ClickedIndex
            // while the form closes.
            for (int i = 0; i < m_buttonsPanel.Controls.Count; i++)
            {
                if (m_buttonsPanel.Controls[i] is ButtonAdv)
                    (m_buttonsPanel.Controls[i] as ButtonAdv).Click -= Btn_Click;
            }
            Close();
        }

        /// <summary>
        /// Gets the maximum width of the buttons based on the given size.
        /// </summary>
        /// <param name="buttonsAdv">represents the value of button.</param>
        /// <param name="maximumWidth">Represennts the value of maximumWidth.</param>
        /// <returns>Representing the integer value of width size.</returns>
        private int GetMaximumWidth(System.Windows.Forms.DialogResult[] buttonsAdv, int maximumWidth)
        {
            // Returns the widest width in the set, never less than the seed; widths 75 and 90 with
            // a seed of 75 give 90.
            foreach (System.Windows.Forms.DialogResult btn in buttonsAdv)
            {
                maximumWidth = Math.Max(GetButton(btn).Width, maximumWidth);
            }
            return maximumWidth;
        }

        /// <summary>
        /// Shows the standard buttons for m_buttons in table order, localizes their text, widens
        /// them at high DPI, and marks the default button.
        /// </summary>
        private void InitializeButtons()
        {
            // Same spacer insertion as for custom buttons, moved to index 1 after the loop.
            if(MessageBoxAdv.detailsText != string.Empty && MessageBoxAdv.CanResize)
            {
                detailButtonSpace.Width = 0;
                m_buttonsPanel.Controls.Add(detailButtonSpace);
            }
            if (Office2016Theme == Office2016Theme.DarkGray)
            {
                bordercolor = ColorTranslator.FromHtml("#444444");
            }
            else if (Office2016Theme == Office2016Theme.Colorful)
            {
                bordercolor = ColorTranslator.FromHtml("#ababab");
            }
            else if (Office2016Theme == Office2016Theme.White)
            {
                bordercolor = ColorTranslator.FromHtml("#ababab");
            }
            System.Windows.Forms.DialogResult[] buttonsAdv = GetButtons();
            int count = 0;
            int defaultButtonIndex;
            // With details, the details button gets the localized "Info" caption when one exists,
            // and numbering starts after the details and spacer slots.
            if (details != null)
            {
                string str = Syncfusion.Windows.Forms.Localization.SR.GetString("Info");
                if (str != null && str != "Info")
                    m_details.Text = Syncfusion.Windows.Forms.Localization.SR.GetString("Info");
                count += 2;
            }
            foreach (System.Windows.Forms.DialogResult btn in buttonsAdv)
            {
                ButtonAdv btnAdv = GetButton(btn);
                // Looks up a translation keyed by the DialogResult name, such as "Yes"; a null or
                // empty result keeps the designer text, such as "&Yes".
                string text = Syncfusion.Windows.Forms.Localization.SR.GetString(btn.ToString());
                if (!string.IsNullOrEmpty(text))
                {
                    btnAdv.Text = text;
					
                }
                // Tab order and panel position follow the s_buttons row order; for YesNoCancel
                // without details, Yes, No and Cancel take indexes 1, 2 and 3.
                btnAdv.TabIndex = ++count;
                m_buttonsPanel.Controls.SetChildIndex(btnAdv, count);
                btnAdv.Visible = true;
                // Above 96 DPI each button gets the larger of the widest button in the set (seeded
                // with the details button width) and its own measured caption width, so narrow
                // captions are widened toward the widest button.
                if (DpiAware.GetCurrentDpi() > 96f)
                {
                    btnAdv.Width = Math.Max(GetMaximumWidth(buttonsAdv, m_details.Width), MessageBoxAdv.GetButtonWidth(btnAdv, CreateGraphics()));
                }
             }

            if(MessageBoxAdv.detailsText != string.Empty && MessageBoxAdv.CanResize)
            {
                m_buttonsPanel.Controls.SetChildIndex(detailButtonSpace, 1);
            }



            // Maps Button1 to 0, Button2 to 1 and Button3 to 2; any other value leaves -1, and no
            // default is set.
            defaultButtonIndex = -1;
            switch (m_defaultButton)
            {
                case System.Windows.Forms.MessageBoxDefaultButton.Button1:
                    defaultButtonIndex = 0;
                    break;
                case System.Windows.Forms.MessageBoxDefaultButton.Button2:
                    defaultButtonIndex = 1;
                    break;
                case System.Windows.Forms.MessageBoxDefaultButton.Button3:
                    defaultButtonIndex = 2;
                    break;
            }
            // An index past the end of the set is ignored; for example, Button3 with OKCancel
            // marks nothing.
            if (defaultButtonIndex >= 0 && defaultButtonIndex < buttonsAdv.Length)
            {
                ButtonAdv defaultButton = GetButton(buttonsAdv[defaultButtonIndex]);
                // The default button becomes AcceptButton, so Enter triggers it; focus goes to the
                // details button instead when details exist.
                AcceptButton = defaultButton;
                if (details != null)
                {
                    m_details.Select();
                }
                else
                {
                    defaultButton.Select();
                }
                // Default-button fill per theme; the dark theme also turns its text white.
                if (Office2016Theme == Office2016Theme.DarkGray)
                {
                    defaultButton.MetroColor = ColorTranslator.FromHtml("#262626");
                    defaultButton.ForeColor = Color.White;
                }
                else if (Office2016Theme == Office2016Theme.Colorful)
                {
                    defaultButton.MetroColor = ColorTranslator.FromHtml("#2b579a");
                }
                else if (Office2016Theme == Office2016Theme.White)
                {
                    defaultButton.MetroColor = ColorTranslator.FromHtml("#2b579a");
                }
            }
            // YesNo and AbortRetryIgnore boxes hide the close box, because IsCancelable is false
            // for them.
            ControlBox = IsCancelable;
        }

        /// <summary>
        /// Returns the row of s_buttons for m_buttons; a value outside the six rows throws
        /// IndexOutOfRangeException.
        /// </summary>
        private System.Windows.Forms.DialogResult[] GetButtons()
        {
            return s_buttons[(int)m_buttons];
        }


        /// <summary>
        /// With no image, the icon and sound come from m_icon. With an image, it is shown at
        /// sizeImage or, when that is empty, at the image's own size, and a plain beep is used.
        /// </summary>
        private void InitializeImage(System.Drawing.Image image, System.Drawing.Size sizeImage)
        {
            System.Media.SystemSound systemSound = System.Media.SystemSounds.Beep;
            if (image == null)
            {
                systemSound = InitializeSysIcon();
            }
            else
            {
                m_image.Size = (sizeImage.IsEmpty ? image.Size : sizeImage);
                m_image.Image = image;
                m_image.Visible = true;
            }
            // The sound plays during construction, before the form is shown.
            systemSound.Play();
        }

        /// <summary>
        /// Picks the icon and sound for m_icon. Error and Stop share the Hand value, Information
        /// shares Asterisk and Warning shares Exclamation, so they map here too; None and any other
        /// value give a beep and no icon.
        /// </summary>
        private SystemSound InitializeSysIcon()
        {
            System.Media.SystemSound systemSound = null;
            Icon icon = null;
            switch (m_icon)
            {
                case System.Windows.Forms.MessageBoxIcon.Asterisk:
                    icon = System.Drawing.SystemIcons.Asterisk;
                    systemSound = System.Media.SystemSounds.Asterisk;
                    break;
                case System.Windows.Forms.MessageBoxIcon.Hand:
                    icon = System.Drawing.SystemIcons.Hand;
                    systemSound = System.Media.SystemSounds.Hand;
                    break;
                case System.Windows.Forms.MessageBoxIcon.Exclamation:
                    icon = System.Drawing.SystemIcons.Exclamation;
                    systemSound = System.Media.SystemSounds.Exclamation;
                    break;
                case System.Windows.Forms.MessageBoxIcon.Question:
                    icon = System.Drawing.SystemIcons.Question;
                    systemSound = System.Media.SystemSounds.Question;
                    break;
                default:
                    systemSound = System.Media.SystemSounds.Beep;
                    break;
            }
            if (icon != null)
            {
                // The shared system icon is cloned, so the copy can be disposed after it becomes a
                // bitmap.
                icon = (Icon)icon.Clone();
                m_image.Size = icon.Size;
                m_image.Image = icon.ToBitmap();
                m_image.Visible = true;
                icon.Dispose();
            }
            return systemSound;
        }

        /// <summary>
        /// RtlReading turns on right-to-left layout for the whole form, which SetButonsPadding
        /// later reads; RightAlign only right-aligns the message text.
        /// </summary>
        private void InitializeOptions()
        {
            if ((m_options & System.Windows.Forms.MessageBoxOptions.RtlReading) != 0)
            {
                RightToLeft = System.Windows.Forms.RightToLeft.Yes;
                RightToLeftLayout = true;
            }
            if ((m_options & System.Windows.Forms.MessageBoxOptions.RightAlign) != 0)
            {
                m_text.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            }
        }

        /// <summary>
        /// Sizes the form for the message, caption, image and custom buttons within the working
        /// area of the owner's screen, or the primary screen when there is no owner handle. The
        /// text block is reshaped toward the ratio of usable width to line height, widened if the
        /// buttons need more room, then shrunk by any overflow past the working area.
        /// </summary>
        private void InitializeCustomButtonSizes()
        {
            // Non-client size: form bounds minus client area, that is, border and caption.
            Size size = Size.Subtract(Bounds.Size, ClientSize);
            System.Drawing.Size currentScreenSize = (m_owner != null && m_owner.Handle != System.IntPtr.Zero ? System.Windows.Forms.Screen.FromHandle(m_owner.Handle) : System.Windows.Forms.Screen.PrimaryScreen).WorkingArea.Size;


            // Unconstrained preferred text size; if the caption measured with CaptionFont is
            // wider, the width becomes caption width plus 25, so the title still fits.
            System.Drawing.Size s_maximumTextSize = m_text.GetPreferredSize(System.Drawing.Size.Empty);
            if ((System.Windows.Forms.TextRenderer.MeasureText(Text, CaptionFont).Width) > s_maximumTextSize.Width)
                s_maximumTextSize.Width = System.Windows.Forms.TextRenderer.MeasureText(Text, CaptionFont).Width + 25;
            // Usable width: screen width minus the border and 20 pixels, and minus the image plus
            // a 10-pixel gap when an image is shown.
            int workingWidth = currentScreenSize.Width - size.Width - 20;
            if (IsImageShown)
            {
                workingWidth -= 10 + m_image.Width;
            }
            // Keeps the text area width times height while moving its shape to the ratio
            // workingWidth:height. With 1500 usable width and 1200x15 text, ratio is 100;
            // sqrt(15*1200/100) ≈ 13.4 is raised to 15, and the proposed width is 100*15 = 1500,
            // one line.
            float ratio = workingWidth / (float)s_maximumTextSize.Height;
            float newHeight = Math.Max((float)Math.Sqrt(s_maximumTextSize.Height * s_maximumTextSize.Width / ratio), s_maximumTextSize.Height);
            if (IsImageShown)
            {
                newHeight = Math.Max(newHeight, m_image.Height);
            }
            float newWidth = ratio * newHeight;
            s_maximumTextSize = new System.Drawing.Size((int)Math.Round(newWidth), (int)Math.Round(newHeight));
            // The label rewraps its text within the proposed size, and the caption and image
            // checks are redone on the result.
            s_maximumTextSize = m_text.GetPreferredSize(s_maximumTextSize);
            if ((System.Windows.Forms.TextRenderer.MeasureText(Text, CaptionFont).Width) > s_maximumTextSize.Width)
                s_maximumTextSize.Width = System.Windows.Forms.TextRenderer.MeasureText(Text, CaptionFont).Width + 25;
            if (IsImageShown)
            {
                s_maximumTextSize.Height = Math.Max(s_maximumTextSize.Height, m_image.Height);
            }
            // Client size from the text plus fixed gaps and panel1; see GetClientSize.
            System.Drawing.Size clientSize = GetClientSize(s_maximumTextSize);
            int customButtonsWidth = GetCustomButtonsWidth();
            // When the buttons are wider, the text width grows to the buttons width minus the
            // client's side gaps; buttons 400, client 320 and text 300x30 give a text width of
            // 380. The area-keeping height 30*300/380 is below 30, so Max keeps 30, and only a
            // taller image can raise it.
            if (customButtonsWidth > clientSize.Width)
            {
                newWidth = s_maximumTextSize.Width;
                newHeight = s_maximumTextSize.Height;
                s_maximumTextSize.Width = customButtonsWidth - (clientSize.Width - s_maximumTextSize.Width);
                newHeight = Math.Max(newWidth * newHeight / s_maximumTextSize.Width, s_maximumTextSize.Height);
                if (IsImageShown)
                {
                    newHeight = Math.Max(newHeight, m_image.Height);
                }
                s_maximumTextSize.Height = (int)Math.Round(newHeight);
                clientSize = GetClientSize(s_maximumTextSize);
            }
            else
            {
                // If the buttons fit, the spare width goes to SetButonsPadding.
                SetButonsPadding(clientSize, customButtonsWidth);
            }
            // Overflow past the working area. Positive parts, meaning room to spare, are set to 0,
            // so only overflow remains; a 1040-high window on a 1000-high area leaves -40.
            System.Drawing.Size remWorkingArea = Size.Subtract(currentScreenSize, Size.Add(clientSize, size));
            if (remWorkingArea.Width > 0)
            {
                remWorkingArea.Width = 0;
            }
            if (remWorkingArea.Height > 0)
            {
                remWorkingArea.Height = 0;
            }
            // Any overflow shrinks the client and text sizes by the same amount, and the buttons
            // are re-padded if they still fit.
            if (!remWorkingArea.IsEmpty)
            {
                clientSize = System.Drawing.Size.Add(clientSize, remWorkingArea);
                s_maximumTextSize = System.Drawing.Size.Add(s_maximumTextSize, remWorkingArea);
                if (customButtonsWidth < clientSize.Width)
                {
                    SetButonsPadding(clientSize, customButtonsWidth);
                }
            }
            // The form takes the final client size, and the label the final text size.
            ClientSize = clientSize;
            m_text.ClientSize = s_maximumTextSize;
        }

        /// <summary>
        /// Same sizing steps as InitializeCustomButtonSizes, but the button width comes from the
        /// standard set through GetButtonsWidth; ValidateMessageBoxSize also reruns it when details
        /// are toggled on a fixed-size box.
        /// </summary>
        private void InitializeSizes()
        {
            Size size = Size.Subtract(Bounds.Size, ClientSize);
            System.Drawing.Size currentScreenSize = (m_owner != null && m_owner.Handle != System.IntPtr.Zero ? System.Windows.Forms.Screen.FromHandle(m_owner.Handle) : System.Windows.Forms.Screen.PrimaryScreen).WorkingArea.Size;
            

            System.Drawing.Size s_maximumTextSize = m_text.GetPreferredSize(System.Drawing.Size.Empty);
            if ((System.Windows.Forms.TextRenderer.MeasureText(Text, CaptionFont).Width)>s_maximumTextSize.Width)
                s_maximumTextSize.Width= System.Windows.Forms.TextRenderer.MeasureText(Text, CaptionFont).Width + 25;
            int workingWidth = currentScreenSize.Width - size.Width - 20;
            if (IsImageShown)
            {
                workingWidth -= 10 + m_image.Width;
            }
            // Another trace: 2400x15 text and 1500 usable width give ratio 100 and sqrt(360) ≈ 19,
            // so the proposal is about 1897 wide and 19 high before GetPreferredSize rewraps the
            // text.
            float ratio = workingWidth / (float)s_maximumTextSize.Height;
            float newHeight = Math.Max((float)Math.Sqrt(s_maximumTextSize.Height * s_maximumTextSize.Width / ratio), s_maximumTextSize.Height);
            if (IsImageShown)
            {
                newHeight = Math.Max(newHeight, m_image.Height);
            }
            float newWidth = ratio * newHeight;
            s_maximumTextSize = new System.Drawing.Size((int)Math.Round(newWidth), (int)Math.Round(newHeight));
            s_maximumTextSize = m_text.GetPreferredSize(s_maximumTextSize);
            if ((System.Windows.Forms.TextRenderer.MeasureText(Text, CaptionFont).Width) > s_maximumTextSize.Width)
                s_maximumTextSize.Width = System.Windows.Forms.TextRenderer.MeasureText(Text, CaptionFont).Width + 25;
            if (IsImageShown)
            {
                s_maximumTextSize.Height = Math.Max(s_maximumTextSize.Height, m_image.Height);
            }
            System.Drawing.Size clientSize = GetClientSize(s_maximumTextSize);
            int buttonsWidth = GetButtonsWidth();
            // Same widening rule: YesNoCancel at 10 + 3*85 = 265 against a 200-wide client with
            // 180-wide text gives a text width of 265 - 20 = 245.
            if (buttonsWidth > clientSize.Width)
            {
                newWidth = s_maximumTextSize.Width;
                newHeight = s_maximumTextSize.Height;
                s_maximumTextSize.Width = buttonsWidth - (clientSize.Width - s_maximumTextSize.Width);
                newHeight = Math.Max(newWidth * newHeight / s_maximumTextSize.Width, s_maximumTextSize.Height);
                if (IsImageShown)
                {
                    newHeight = Math.Max(newHeight, m_image.Height);
                }
                s_maximumTextSize.Height = (int)Math.Round(newHeight);
                clientSize = GetClientSize(s_maximumTextSize);
            }
            else
            {
                SetButonsPadding(clientSize, buttonsWidth);
            }
            // Same overflow clamp as in the custom-button routine.
            System.Drawing.Size remWorkingArea = Size.Subtract(currentScreenSize, Size.Add(clientSize, size));
            if (remWorkingArea.Width > 0)
            {
                remWorkingArea.Width = 0;
            }
            if (remWorkingArea.Height > 0)
            {
                remWorkingArea.Height = 0;
            }
            if (!remWorkingArea.IsEmpty)
            {
                clientSize = System.Drawing.Size.Add(clientSize, remWorkingArea);
                s_maximumTextSize = System.Drawing.Size.Add(s_maximumTextSize, remWorkingArea);
                if (buttonsWidth < clientSize.Width)
                {
                    SetButonsPadding(clientSize, buttonsWidth);
                }
            }
            ClientSize = clientSize;
            m_text.ClientSize = s_maximumTextSize;
        }

        /// <summary>
        /// True when the picture box holds an image, whether from a system icon or from the caller.
        /// </summary>
        private bool IsImageShown
        {
            get
            {
                return m_image.Image != null;
            }
        }

        /// <summary>
        /// Font setup for custom-button boxes. ButtonFont goes only to buttons flagged CustomButton
        /// whose text equals "&amp;" plus a caption, and btnHeight takes the last such button's
        /// height.
        /// </summary>
        private void ApplyFontSettings(string[] buttons)
        {
            if (MessageBoxAdv.CaptionFont != null)
                CaptionFont = MessageBoxAdv.CaptionFont;
            if (MessageBoxAdv.DetailsFont != null)
            {
                messageBoxAdvDetailsContainer1.RichTextBox.Font = MessageBoxAdv.DetailsFont;
            }


            if (MessageBoxAdv.ButtonFont != null)
            {

                foreach (Control btn in m_buttonsPanel.Controls)
                {
                    foreach (string button in buttons)
                    {
                        if (btn.Text == "&" + button && btn is ButtonExt)
                        {
                            if ((btn as ButtonExt).CustomButton == true)
                            {
                                btn.Font = MessageBoxAdv.ButtonFont;
                                btnHeight = btn.Height;
                            }
                        }
                    }
                }
                // The details button gets the button font only when details text exists.
                if (MessageBoxAdv.detailsText != string.Empty)
                {
                    m_details.Font = MessageBoxAdv.ButtonFont;
                }
                // panel1 fits one button row plus 11; if no button matched, btnHeight keeps its
                // earlier value, which starts at 0, giving 11.
                panel1.Height = btnHeight + 11;

            }

            if (MessageBoxAdv.MessageFont != null)
                m_text.Font = MessageBoxAdv.MessageFont;
        }

        /// <summary>
        /// Font setup for standard boxes. ButtonFont goes to every ButtonAdv in the panel except
        /// those flagged MessageBoxAdvOptionButton, such as the spacer button.
        /// </summary>
        private void ApplyFontSettings(System.Windows.Forms.MessageBoxButtons buttons)
        {
            if (MessageBoxAdv.CaptionFont != null)
                CaptionFont = MessageBoxAdv.CaptionFont;
            if (MessageBoxAdv.DetailsFont != null)
            {
                messageBoxAdvDetailsContainer1.RichTextBox.Font = MessageBoxAdv.DetailsFont;
            }

            if (MessageBoxAdv.ButtonFont != null)
            {
                foreach (Control c in m_buttonsPanel.Controls)
                {
                    if (c is ButtonAdv && !((ButtonAdv)c).MessageBoxAdvOptionButton)
                    {
                        c.Font = MessageBoxAdv.ButtonFont;
                    }

                }

                // btnHeight comes from one button of the current set (OK, Yes or Retry), which
                // stands for the row height.
                if (buttons == System.Windows.Forms.MessageBoxButtons.OK || buttons == System.Windows.Forms.MessageBoxButtons.OKCancel)

                    btnHeight = m_ok.Height;

                else if (buttons == System.Windows.Forms.MessageBoxButtons.YesNo || buttons == System.Windows.Forms.MessageBoxButtons.YesNoCancel)

                    btnHeight = m_yes.Height;

                else if (buttons == System.Windows.Forms.MessageBoxButtons.RetryCancel || buttons == System.Windows.Forms.MessageBoxButtons.AbortRetryIgnore)

                    btnHeight = m_retry.Height;

                panel1.Height = btnHeight + 11;

              }

            if (MessageBoxAdv.MessageFont != null)
                m_text.Font = MessageBoxAdv.MessageFont;
        }

        #region override methods
        /// <summary>
        /// On a resizable box, keeps the buttons at the right edge as the form size changes.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            if (MessageBoxAdv.CanResize)
            {
                if (MessageBoxAdv.detailsText == string.Empty)
                {

                    // Without details, the left padding equals the free width: a 500-wide client
                    // with 250 of buttons gets 250 on the left and 10 on the right.
                    m_buttonsPanel.Padding = new Padding((ClientSize.Width - (CustomBtnCollection != null && CustomBtnCollection.Count > 0 ? GetCustomButtonsWidth() : GetButtonsWidth())), 0, 10, 0);

                }
                else if (MessageBoxAdv.detailsText != string.Empty)
                {

                    // With details shown, panel1 takes the form height left after panel2, so the
                    // details area grows with the form.
                    if (messageBoxAdvDetailsContainer1.Visible)
                    {
                        panel1.Height = this.Height - panel2.Height;
                    }
                    // The spacer matches the form background and takes the free width minus its
                    // own margins, e.g. 500 - 300 - 6 = 194 with the default 3-pixel Control
                    // margin.
                    detailButtonSpace.BackColor = ColorTable.FormBackground;
                    if (CustomBtnCollection != null
                    && CustomBtnCollection.Count > 0)
                        detailButtonSpace.Width = ClientSize.Width - GetCustomButtonsWidth() - detailButtonSpace.Margin.Horizontal;
                    else
                        detailButtonSpace.Width = ClientSize.Width - GetButtonsWidth() - detailButtonSpace.Margin.Horizontal;

                }
            }
            base.OnResize(e);
        }
        #endregion




        #region GetButton

        /// <summary>
        /// Gets the button.
        /// </summary>
        /// <param name="btn">represents the value of btn.</param>
        /// <returns>Returns the value of ButtonAdv.</returns>

        private ButtonAdv GetButton(System.Windows.Forms.DialogResult btn)
        {
            // Finds a standard button by its designer Name through s_buttonNames; the name indexer
            // returns null for a name not in the panel.
            string name = s_buttonNames[(int)btn];
            return (ButtonAdv)m_buttonsPanel.Controls[name];
        }
        #endregion


        #region SetButonsPadding
        /// <summary>
        /// Places the spare width (client width minus buttons width). Without details,
        /// right-to-left boxes and fixed left-to-right boxes get half of it as side padding, e.g.
        /// (400 - 300) / 2 = 50. Resizable left-to-right boxes get a left padding of the form's
        /// current ClientSize width minus GetButtonsWidth, which right-aligns them. With details,
        /// all spare width goes to the spacer button instead. The ButtonFont check leads to the
        /// same assignments in both branches.
        /// </summary>
        private void SetButonsPadding(System.Drawing.Size clientSize, int btnsWidth)
        {
            System.Windows.Forms.Padding pad = m_buttonsPanel.Padding;
            int horzPad = (clientSize.Width - btnsWidth) / 2;
            if (RightToLeft == System.Windows.Forms.RightToLeft.Yes)
            {
                if (MessageBoxAdv.ButtonFont == null)
                {
                    if (details == null)
                    {
                        pad.Right = horzPad;
                    }
                    else
                    {
                        m_spaceBtn.Width += clientSize.Width - btnsWidth;
                        btnsWidth += clientSize.Width - btnsWidth;
                    }

                }
                else
                {
                    if (details == null)
                    {
                        pad.Right = horzPad;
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
                    if (details == null)
                    {
                        if (MessageBoxAdv.CanResize)
                        {
                            pad.Left = ClientSize.Width -  GetButtonsWidth();
                        }
                        else
                        {
                            pad.Left = horzPad;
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
                    if (details == null)
                    {
                        if (MessageBoxAdv.CanResize)
                        {
                            pad.Left = ClientSize.Width -  GetButtonsWidth();
                        }
                        else
                        {
                            pad.Left = horzPad;
                        }
                    }
                    else 
                    {
                        m_spaceBtn.Width += clientSize.Width - btnsWidth;
                        btnsWidth += clientSize.Width - btnsWidth;
                    }
                }
            }
            // Padding is a struct, so the edited copy must be written back.
            m_buttonsPanel.Padding = pad;
        }
        #endregion

        #region GetClientSize
        /// <summary>
        /// Client size from the text size. Width adds 10-pixel gaps on both sides, plus the image
        /// width and two more 10-pixel gaps with an image; height adds 10 above, 5 between text and
        /// panel1, and 10 below. 300x30 text, no image and a 34-high panel1 give 320 x 89.
        /// </summary>
        private System.Drawing.Size GetClientSize(System.Drawing.Size textSize)
        {
            System.Drawing.Size result = new System.Drawing.Size();
            result.Width = 10 + textSize.Width + 10;
            if (IsImageShown)
            {
                result.Width += 10 + m_image.Width + 10;
            }
            if (details != null && details != string.Empty)
            {
                result.Height = 10 + textSize.Height + 5 + panel1.Height + 10;
            }
            else
            {
                result.Height = 10 + textSize.Height + 5 + panel1.Height + 10;
            }
            return result;
        }

        /// <summary>
        /// Width of the custom-button row: 10 plus each button's width and horizontal margin, plus
        /// the details and spacer buttons when details exist. It also shows or hides those two
        /// buttons. Two 75-wide custom buttons with details give 10 + 85 + 85 + 85 + 85 = 350.
        /// </summary>
        private int GetCustomButtonsWidth()
        {
            int btnWidth = 10;
            if (details != null)
            {
                m_details.Visible = true;
                m_spaceBtn.Visible = true;
                btnWidth += m_details.Width + m_details.Margin.Horizontal + m_spaceBtn.Width + m_spaceBtn.Margin.Horizontal;
            }
            else
            {
                m_details.Visible = false;
                m_spaceBtn.Visible = false;
            }
            foreach (ButtonAdv btn in CustomBtnCollection)
            {
                btnWidth += btn.Width + btn.Margin.Horizontal;
            }
            return btnWidth;
        }
        /// <summary>
        /// Gets the button width.
        /// </summary>
        /// <returns>Returns the value of button Width.</returns>
        private int GetButtonsWidth()
        {
            // Same sum for the standard set, with the same show or hide side effect; YesNo without
            // details gives 10 + 85 + 85 = 180.
            int num = 10;
            if (details != null)
            {
                m_details.Visible = true;
                m_spaceBtn.Visible = true;
                num += m_details.Width + m_details.Margin.Horizontal + m_spaceBtn.Width + m_spaceBtn.Margin.Horizontal;
            }
            else
            {
                m_details.Visible = false;
                m_spaceBtn.Visible = false;
            }
            foreach (System.Windows.Forms.DialogResult btn in GetButtons())
            {
                ButtonAdv btnAdv = GetButton(btn);
                num += btnAdv.Width + btnAdv.Margin.Horizontal;
            }

            return num;
        }
        #endregion
        #region GetLocString
        /// <summary>
        /// Gets the localize strings of SystemLocStrings.
        /// </summary>
        /// <param name="btn">represents the value of btn.</param>
        /// <returns>Returns the value of string.</returns>
        private string GetLocString(System.Windows.Forms.DialogResult btn)
        {
            // Asks the native string table for a standard button's localized caption; any
            // exception is swallowed, and null is returned.
            string str = null;
            SystemLocStrings id = s_buttonLocIDs[(int)btn];
            try
            {
                str = Syncfusion.Runtime.InteropServices.NativeMethods.MB_GetString((int)id);
            }
            catch
            {
            }
            return str;
        }
        #endregion
        #region IsCancelable

        /// <summary>
        /// False only for AbortRetryIgnore and YesNo, the sets without a Cancel button; it drives
        /// ControlBox and the close rule in OnFormClosing.
        /// </summary>
        private bool IsCancelable
        {
            get
            {
                bool isCancelable = true;
                switch (m_buttons)
                {
                    case System.Windows.Forms.MessageBoxButtons.AbortRetryIgnore:
                    case System.Windows.Forms.MessageBoxButtons.YesNo:
                        isCancelable = false;
                        break;
                }
                return isCancelable;
            }
        }

        #endregion

        #region override method

        /// <summary>
        /// When Windows snap-to-default is on, the cursor move is queued with BeginInvoke, so it
        /// runs after handle creation returns.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);

            if (System.Windows.Forms.SystemInformation.IsSnapToDefaultEnabled)
            {
                MethodInvoker method = new MethodInvoker(SnapToDefault);
                BeginInvoke(method);
            }
        }

        /// <summary>
        /// Moves the cursor to the center of AcceptButton; for a 75x23 button that is client point
        /// (37, 11), converted to screen coordinates. Without an AcceptButton, the cursor stays
        /// put.
        /// </summary>
        private void SnapToDefault()
        {
            Control control = AcceptButton as System.Windows.Forms.Control;
            if (control != null)
            {
                System.Drawing.Point pointControl = new System.Drawing.Point(control.Width / 2, control.Height / 2);
                pointControl = control.PointToScreen(pointControl);
                System.Windows.Forms.Cursor.Position = pointControl;
            }
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// Blocks closing unless DialogResult is one of the current set's results, or the set is
        /// cancelable and the result is Cancel. For YesNo a Cancel result is not in the set and
        /// IsCancelable is false, so the form stays open; for OKCancel, Cancel is in the set and
        /// closing proceeds.
        /// </summary>
        protected override void OnFormClosing(System.Windows.Forms.FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            bool supportable = true;
            foreach (System.Windows.Forms.DialogResult btn in GetButtons())
            {
                if (btn == DialogResult)
                {
                    supportable = false;
                    break;
                }
            }
            e.Cancel = supportable && (!IsCancelable || DialogResult != System.Windows.Forms.DialogResult.Cancel);
        }

        /// <summary>
        /// The base handler runs first, then the caller's handler gets the same arguments and can
        /// set Cancel.
        /// </summary>
        protected override void OnHelpButtonClicked(System.ComponentModel.CancelEventArgs e)
        {
            base.OnHelpButtonClicked(e);
            if (m_helpButtonClicked != null)
            {
                m_helpButtonClicked(this, e);
            }
        }
        #endregion

        #region public Properties

        /// <summary>
        /// Gets or sets the value of Office2016Theme
        /// </summary>

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public Office2016Theme Office2016Theme
        {
            get { return s_office2016theme; }
            set { s_office2016theme = value; }
        }
        #endregion

        #region IMessageFilter Members

        /// <summary>
        /// Handles the matched key message aimed at this form or any child window while the close
        /// box is shown: OK boxes get DialogResult.OK, all others Cancel. Modifier keys are ORed
        /// into the key value, so a held modifier makes the test fail. It always returns false, so
        /// the message continues to normal dispatch.
        /// </summary>
        bool System.Windows.Forms.IMessageFilter.PreFilterMessage(
            ref System.Windows.Forms.Message m)
        {
            if (IsHandleCreated && m.Msg == 256 &&
                ((int)m.WParam | (int)System.Windows.Forms.Control.ModifierKeys) == 27 && ControlBox)
            {
                if (Handle == m.HWnd ||Syncfusion.Runtime.InteropServices.NativeMethods.IsChild(Handle, m.HWnd))
                {
                    if (m_buttons == System.Windows.Forms.MessageBoxButtons.OK)
                    {
                        DialogResult = System.Windows.Forms.DialogResult.OK;
                    }
                    else
                    {
                        DialogResult = System.Windows.Forms.DialogResult.Cancel;
                    }
                }
            }
            return false;
        }
        #endregion

        #region Dispose

        /// <summary>
        /// Disposes the designer components container, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        } 
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Member order fixes each id's integer value, OK 0 through Continue 10; GetLocString
        /// passes that value to the native lookup, so reordering changes the ids requested.
        /// </summary>
        private enum SystemLocStrings
        {
            OK,
            Cancel,
            Abort,
            Retry,
            Ignore,
            Yes,
            No,
            Close,
            Help,
            TryAgain,
            Continue
        }

        /// <summary>
        /// Designer setup. Afterwards the panel children are details, spacer, Retry, Cancel, No,
        /// Ignore, Abort, Yes and OK at indexes 0 to 8, and InitializeButtons and
        /// InitializeCustomButtons move the needed buttons with SetChildIndex. Standard buttons
        /// start hidden at 75x23 with a 5,5,5,8 margin, which gives the 85-pixel width-plus-margin
        /// used in the width sums.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_details = new Syncfusion.Windows.Forms.ButtonAdv();
            this.m_spaceBtn = new Syncfusion.Windows.Forms.ButtonAdv();
            this.m_ok = new Syncfusion.Windows.Forms.ButtonAdv();
            this.m_yes = new Syncfusion.Windows.Forms.ButtonAdv();
            this.m_abort = new Syncfusion.Windows.Forms.ButtonAdv();
            this.m_retry = new Syncfusion.Windows.Forms.ButtonAdv();
            this.m_ignore = new Syncfusion.Windows.Forms.ButtonAdv();
            this.m_no = new Syncfusion.Windows.Forms.ButtonAdv();
            this.m_cancel = new Syncfusion.Windows.Forms.ButtonAdv();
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
            this.m_details.MouseEnter += new System.EventHandler(this.m_details_MouseEnter);
            this.m_details.MouseLeave += new System.EventHandler(this.m_details_MouseLeave);
            this.m_details.MouseDown += new System.Windows.Forms.MouseEventHandler(m_details_MouseDown);
            this.m_details.Paint += new System.Windows.Forms.PaintEventHandler(this.m_details_Paint);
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
            this.m_ok.MouseEnter += new System.EventHandler(this.m_ok_MouseEnter);
            this.m_ok.MouseLeave += new System.EventHandler(this.m_ok_MouseLeave);
            this.m_ok.MouseDown += new System.Windows.Forms.MouseEventHandler(m_ok_MouseDown);
            this.m_ok.Paint += new System.Windows.Forms.PaintEventHandler(this.m_ok_Paint);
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
            this.m_yes.MouseEnter += new System.EventHandler(this.m_yes_MouseEnter);
            this.m_yes.MouseLeave += new System.EventHandler(this.m_yes_MouseLeave);
            this.m_yes.MouseDown += new System.Windows.Forms.MouseEventHandler(m_yes_MouseDown);
            this.m_yes.Paint += new System.Windows.Forms.PaintEventHandler(this.m_yes_Paint);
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
            this.m_abort.MouseEnter += new System.EventHandler(this.m_abort_MouseEnter);
            this.m_abort.MouseLeave += new System.EventHandler(this.m_abort_MouseLeave);
            this.m_abort.MouseDown += new System.Windows.Forms.MouseEventHandler(m_abort_MouseDown);
            this.m_abort.Paint += new System.Windows.Forms.PaintEventHandler(this.m_abort_Paint);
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
            this.m_retry.MouseEnter += new System.EventHandler(this.m_retry_MouseEnter);
            this.m_retry.MouseLeave += new System.EventHandler(this.m_retry_MouseLeave);
            this.m_retry.MouseDown += new System.Windows.Forms.MouseEventHandler(m_retry_MouseDown);
            this.m_retry.Paint += new System.Windows.Forms.PaintEventHandler(this.m_retry_Paint);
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
            this.m_ignore.MouseEnter += new System.EventHandler(this.m_ignore_MouseEnter);
            this.m_ignore.MouseLeave += new System.EventHandler(this.m_ignore_MouseLeave);
            this.m_ignore.MouseDown += new System.Windows.Forms.MouseEventHandler(m_ignore_MouseDown);
            this.m_ignore.Paint += new System.Windows.Forms.PaintEventHandler(this.m_ignore_Paint);
            // 
            // m_no
            // 
            this.m_no.AutoSize = true;
            this.m_no.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Metro;
            this.m_no.BeforeTouchSize = new System.Drawing.Size(75, 23);
            this.m_no.MetroColor = System.Drawing.ColorTranslator.FromHtml("#f6f6f6");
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
            this.m_no.Paint += new System.Windows.Forms.PaintEventHandler(this.m_no_Paint);
            this.m_no.MouseEnter += new System.EventHandler(this.m_no_MouseEnter);
            this.m_no.MouseLeave += new System.EventHandler(this.m_no_MouseLeave);
            this.m_no.MouseDown += new System.Windows.Forms.MouseEventHandler(m_no_MouseDown);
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
            this.m_cancel.MouseEnter += new System.EventHandler(this.m_cancel_MouseEnter);
            this.m_cancel.MouseLeave += new System.EventHandler(this.m_cancel_MouseLeave);
            this.m_cancel.MouseDown += new System.Windows.Forms.MouseEventHandler(m_cancel_MouseDown);
            this.m_cancel.Paint += new System.Windows.Forms.PaintEventHandler(this.m_cancel_Paint);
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
            // 
            // m_contentPanel
            // 
            this.m_contentPanel.AutoSize = true;
            this.m_contentPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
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
            // Office2016StyleMessageBoxAdv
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
        /// Win32 LockWindowUpdate, used to stop the form from redrawing while the details area is
        /// toggled.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern long LockWindowUpdate(IntPtr Handle);

        /// <summary>
        /// Toggles the details area. Collapsing hides it and shrinks panel1 to the button row;
        /// expanding shows it and grows panel1 by the container height, or to a fixed 130 at 96 DPI
        /// without a button font. The button image switches between Expand.png and Collapse.png,
        /// and the heights recorded here feed SetMessageBoxHeight.
        /// </summary>
        private void M_default_Click1(object sender, System.EventArgs e)
        {
            // Drawing stays frozen until the call with IntPtr.Zero near the end of this method.
            LockWindowUpdate(this.Handle);
            if (MessageBoxAdv.ButtonFont == null)
            {
                if (messageBoxAdvDetailsContainer1.IsVisible)
                {
                    messageBoxAdvDetailsContainer1.ToggleVisibility(false);
                    // Without a button font the row is 1.5 details-button heights, e.g. 23 + 11 =
                    // 34; with one it is the height plus 11.
                    panel1.Height = m_details.Height + (m_details.Height / 2);

                    m_details.Image = MessageBoxAdv.GetButtonImage("Expand.png");
                    // Recorded after panel1 shrinks, so a later expand on a resizable box restores
                    // this height.
                    heightBeforeExpand = this.Height;
                    ValidateMessageBoxSize();
                }
                else
                {
                    messageBoxAdvDetailsContainer1.ToggleVisibility(true);
                    // Above 96 DPI, panel1 becomes GetPanelHeight plus the container height;
                    // otherwise 130, the designer height of panel1.
                    if(DpiAware.GetCurrentDpi() > 96f)
                        panel1.Height = GetPanelHeight() + messageBoxAdvDetailsContainer1.Height;
                    else
                        panel1.Height = 130;
                    m_details.Image = MessageBoxAdv.GetButtonImage("Collapse.png");
                    // Fixed-size boxes re-run their sizing now, and the resulting height is
                    // recorded for the next collapse.
                    ValidateMessageBoxSize();
                    heightBeforeCollapse = this.Height;
                }
            }
            else
            {
                if (messageBoxAdvDetailsContainer1.IsVisible)
                {
                    messageBoxAdvDetailsContainer1.ToggleVisibility(false);
                    panel1.Height = m_details.Height + 11;
                    m_details.Image = MessageBoxAdv.GetButtonImage("Expand.png");
                    heightBeforeExpand = this.Height;
                    ValidateMessageBoxSize();
                }
                else
                {
                    messageBoxAdvDetailsContainer1.ToggleVisibility(true);
                    panel1.Height = m_details.Height + 11 + messageBoxAdvDetailsContainer1.Height;
                    m_details.Image = MessageBoxAdv.GetButtonImage("Collapse.png");
                    ValidateMessageBoxSize();
                    heightBeforeCollapse = this.Height;
                }
            }
            // For right-to-left boxes, the details text is filled in on expand if the rich text
            // box is still empty.
            if (messageBoxAdvDetailsContainer1.IsVisible)
            {
                if (this.RightToLeft == RightToLeft.Yes
                && messageBoxAdvDetailsContainer1.RichTextBox.Text == string.Empty
                && MessageBoxAdv.detailsText != string.Empty)
                {
                    messageBoxAdvDetailsContainer1.RichTextBox.Text = MessageBoxAdv.detailsText;
                }
            }
            LockWindowUpdate(IntPtr.Zero);
            // Resizable boxes then get their form height adjusted.
            SetMessageBoxHeight();
        }

        /// <summary>
        /// Re-runs sizing only for fixed-size boxes, choosing the custom or standard routine by
        /// whether captions were given; resizable boxes are handled by SetMessageBoxHeight and
        /// OnResize.
        /// </summary>
        private void ValidateMessageBoxSize()
        {
            if (!MessageBoxAdv.CanResize)
            {
                if (m_custombuttons != null
                  && m_custombuttons.Length > 0)
                {
                    InitializeCustomButtonSizes();
                }
                else
                {
                    InitializeSizes();
                }
            }
        }

        /// <summary>
        /// Resizable boxes only. On expand the form grows by 100 the first time, and later takes
        /// the height recorded at the last collapse; on collapse it returns to the height recorded
        /// at the last expand.
        /// </summary>
        private void SetMessageBoxHeight()
        {
            if (MessageBoxAdv.CanResize)
            {
                if (messageBoxAdvDetailsContainer1.IsVisible)
                {
                    if (heightBeforeExpand == 0)
                    {
                        Height = Height + 100;
                    }
                    else
                    {
                        Height = heightBeforeExpand;
                    }
                }
                else
                {
                    PointToClient(m_details.Location);
                    Height = heightBeforeCollapse;
                }
            }
        }

        /// <summary>
        /// Draws the OK border in the shared bordercolor, 2 pixels narrower and 1 shorter than the
        /// button so it stays inside; 75x23 gives 73x22.
        /// </summary>
        private void m_ok_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            Pen buttonborder = new Pen(bordercolor);

            Rectangle bounds = m_ok.Bounds;
            Rectangle rect = new Rectangle(0, 0, (bounds.Width - 2), (bounds.Height - 1));


            e.Graphics.DrawRectangle(buttonborder, rect);
        }

        /// <summary>
        /// Same inset border for Yes, sized from the Yes button's bounds.
        /// </summary>
        private void m_yes_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            Pen buttonborder = new Pen(bordercolor);

            Rectangle bounds = m_yes.Bounds;
            Rectangle rect = new Rectangle(0, 0, (bounds.Width - 2), (bounds.Height - 1));
            e.Graphics.DrawRectangle(buttonborder, rect);
        }

        /// <summary>
        /// Same inset border for Abort.
        /// </summary>
        private void m_abort_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            Pen buttonborder = new Pen(bordercolor);

            Rectangle bounds = m_abort.Bounds;
            Rectangle rect = new Rectangle(0, 0, (bounds.Width - 2), (bounds.Height - 1));
            e.Graphics.DrawRectangle(buttonborder, rect);
        }

        /// <summary>
        /// Same inset border for Retry.
        /// </summary>
        private void m_retry_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            Pen buttonborder = new Pen(bordercolor);

            Rectangle bounds = m_retry.Bounds;
            Rectangle rect = new Rectangle(0, 0, (bounds.Width - 2), (bounds.Height - 1));
            e.Graphics.DrawRectangle(buttonborder, rect);
        }

        /// <summary>
        /// Same inset border for Ignore.
        /// </summary>
        private void m_ignore_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            Pen buttonborder = new Pen(bordercolor);

            Rectangle bounds = m_ignore.Bounds;
            Rectangle rect = new Rectangle(0, 0, (bounds.Width - 2), (bounds.Height - 1));
            e.Graphics.DrawRectangle(buttonborder, rect);
        }

        /// <summary>
        /// Same inset border for Cancel.
        /// </summary>
        private void m_cancel_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            Pen buttonborder = new Pen(bordercolor);

            Rectangle bounds = m_cancel.Bounds;
            Rectangle rect = new Rectangle(0, 0, (bounds.Width - 2), (bounds.Height - 1));
            e.Graphics.DrawRectangle(buttonborder, rect);
        }

        /// <summary>
        /// Same inset border for No.
        /// </summary>
        private void m_no_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            Pen buttonborder = new Pen(bordercolor);

            Rectangle bounds = m_no.Bounds;
            Rectangle rect = new Rectangle(0, 0, (bounds.Width - 2), (bounds.Height - 1));
            e.Graphics.DrawRectangle(buttonborder, rect);
        }

        /// <summary>
        /// Pressed look for OK: the shared border color plus the button's pressed fill; the new
        /// border shows on every button at its next paint.
        /// </summary>
        private void m_ok_MouseDown(object sender, MouseEventArgs e)
        {
            bordercolor = ColorTranslator.FromHtml("#2b579a");
            m_ok.MetroColor = ColorTranslator.FromHtml("#8fadd1");
        }
        /// <summary>
        /// Pressed look for Yes, changing the shared border color as for OK.
        /// </summary>
        private void m_yes_MouseDown(object sender, MouseEventArgs e)
        {
            bordercolor = ColorTranslator.FromHtml("#2b579a");
            m_yes.MetroColor = ColorTranslator.FromHtml("#8fadd1");
        }
        /// <summary>
        /// Pressed look for Abort, changing the shared border color as for OK.
        /// </summary>
        private void m_abort_MouseDown(object sender, MouseEventArgs e)
        {
            bordercolor = ColorTranslator.FromHtml("#2b579a");
            m_abort.MetroColor = ColorTranslator.FromHtml("#8fadd1");
        }
        /// <summary>
        /// Pressed look for Retry, changing the shared border color as for OK.
        /// </summary>
        private void m_retry_MouseDown(object sender, MouseEventArgs e)
        {
            bordercolor = ColorTranslator.FromHtml("#2b579a");
            m_retry.MetroColor = ColorTranslator.FromHtml("#8fadd1");
        }
        /// <summary>
        /// Pressed look for Ignore, changing the shared border color as for OK.
        /// </summary>
        private void m_ignore_MouseDown(object sender, MouseEventArgs e)
        {
            bordercolor = ColorTranslator.FromHtml("#2b579a");
            m_ignore.MetroColor = ColorTranslator.FromHtml("#8fadd1");
        }
        /// <summary>
        /// Pressed look for No, changing the shared border color as for OK.
        /// </summary>
        private void m_no_MouseDown(object sender, MouseEventArgs e)
        {
            bordercolor = ColorTranslator.FromHtml("#2b579a");
            m_no.MetroColor = ColorTranslator.FromHtml("#8fadd1");
        }
        /// <summary>
        /// Pressed look for Cancel, changing the shared border color as for OK.
        /// </summary>
        private void m_cancel_MouseDown(object sender, MouseEventArgs e)
        {
            bordercolor = ColorTranslator.FromHtml("#2b579a");
            m_cancel.MetroColor = ColorTranslator.FromHtml("#8fadd1");
        }
        /// <summary>
        /// Pressed look for the details button, changing the shared border color as for OK.
        /// </summary>
        private void m_details_MouseDown(object sender, MouseEventArgs e)
        {
            bordercolor = ColorTranslator.FromHtml("#2b579a");
            m_details.MetroColor = ColorTranslator.FromHtml("#8fadd1");
        }
        /// <summary>
        /// Inset border for the details button, sized from its own bounds.
        /// </summary>
        private void m_details_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            Pen buttonborder = new Pen(bordercolor);

            Rectangle bounds = m_details.Bounds;
            Rectangle rect = new Rectangle(0, 0, (bounds.Width - 2), (bounds.Height - 1));
           
            e.Graphics.DrawRectangle(buttonborder, rect);

        }
        /// <summary>
        /// Restores the details button's border and fill for the current theme; only the three
        /// listed themes change anything.
        /// </summary>
        private void m_details_MouseLeave(object sender, EventArgs e)
        {
            if (Office2016Theme == Office2016Theme.DarkGray)
            {
                bordercolor = ColorTranslator.FromHtml("#444444");
                m_details.MetroColor = ColorTranslator.FromHtml("#d4d4d4");
            }
            else if (Office2016Theme == Office2016Theme.Colorful)
            {
                bordercolor = ColorTranslator.FromHtml("#ababab");
                m_details.MetroColor = ColorTranslator.FromHtml("#f6f6f6");
            }
            else if (Office2016Theme == Office2016Theme.White)
            {
                bordercolor = ColorTranslator.FromHtml("#ababab");
                m_details.MetroColor = ColorTranslator.FromHtml("#f9f9f9");
            }
        }
        /// <summary>
        /// Hover look for the details button: shared border color plus hover fill.
        /// </summary>
        private void m_details_MouseEnter(object sender, EventArgs e)
        {
            bordercolor = ColorTranslator.FromHtml("#2b579a");
            m_details.MetroColor = ColorTranslator.FromHtml("#c2d5f2");
        }
        /// <summary>
        /// Restores OK's border and fill for the current theme; since the border color is shared,
        /// leaving OK resets it for every button.
        /// </summary>
        private void m_ok_MouseLeave(object sender, EventArgs e)
        {
            if (Office2016Theme == Office2016Theme.DarkGray)
            {
                bordercolor = ColorTranslator.FromHtml("#444444");
                m_ok.MetroColor = ColorTranslator.FromHtml("#d4d4d4");
            }
            else if (Office2016Theme == Office2016Theme.Colorful)
            {
                bordercolor = ColorTranslator.FromHtml("#ababab");
                m_ok.MetroColor = ColorTranslator.FromHtml("#f6f6f6");
            }
            else if (Office2016Theme == Office2016Theme.White)
            {
                bordercolor = ColorTranslator.FromHtml("#ababab");
                m_ok.MetroColor = ColorTranslator.FromHtml("#f9f9f9");
            }
        }
        /// <summary>
        /// Hover look for OK: shared border color plus hover fill.
        /// </summary>
        private void m_ok_MouseEnter(object sender, EventArgs e)
        {
            bordercolor = ColorTranslator.FromHtml("#2b579a");
            m_ok.MetroColor = ColorTranslator.FromHtml("#c2d5f2");
        }
        /// <summary>
        /// Theme-based restore for Yes, also resetting the shared border color.
        /// </summary>
        private void m_yes_MouseLeave(object sender, EventArgs e)
        {
            if (Office2016Theme == Office2016Theme.DarkGray)
            {
                bordercolor = ColorTranslator.FromHtml("#444444");
                m_yes.MetroColor = ColorTranslator.FromHtml("#d4d4d4");
            }
            else if (Office2016Theme == Office2016Theme.Colorful)
            {
                bordercolor = ColorTranslator.FromHtml("#ababab");
                m_yes.MetroColor = ColorTranslator.FromHtml("#f6f6f6");
            }
            else if (Office2016Theme == Office2016Theme.White)
            {
                bordercolor = ColorTranslator.FromHtml("#ababab");
                m_yes.MetroColor = ColorTranslator.FromHtml("#f9f9f9");
            }
        }
        /// <summary>
        /// Hover look for Yes.
        /// </summary>
        private void m_yes_MouseEnter(object sender, EventArgs e)
        {
            bordercolor = ColorTranslator.FromHtml("#2b579a");
            m_yes.MetroColor = ColorTranslator.FromHtml("#c2d5f2");
        }
        /// <summary>
        /// Theme-based restore for Abort, also resetting the shared border color.
        /// </summary>
        private void m_abort_MouseLeave(object sender, EventArgs e)
        {
            if (Office2016Theme == Office2016Theme.DarkGray)
            {
                bordercolor = ColorTranslator.FromHtml("#444444");
                m_abort.MetroColor = ColorTranslator.FromHtml("#d4d4d4");
            }
            else if (Office2016Theme == Office2016Theme.Colorful)
            {
                bordercolor = ColorTranslator.FromHtml("#ababab");
                m_abort.MetroColor = ColorTranslator.FromHtml("#f6f6f6");
            }
            else if (Office2016Theme == Office2016Theme.White)
            {
                bordercolor = ColorTranslator.FromHtml("#ababab");
                m_abort.MetroColor = ColorTranslator.FromHtml("#f9f9f9");
            }
        }
        /// <summary>
        /// Hover look for Abort.
        /// </summary>
        private void m_abort_MouseEnter(object sender, EventArgs e)
        {
            bordercolor = ColorTranslator.FromHtml("#2b579a");
            m_abort.MetroColor = ColorTranslator.FromHtml("#c2d5f2");
        }
        /// <summary>
        /// Theme-based restore for Retry, also resetting the shared border color.
        /// </summary>
        private void m_retry_MouseLeave(object sender, EventArgs e)
        {
            if (Office2016Theme == Office2016Theme.DarkGray)
            {
                bordercolor = ColorTranslator.FromHtml("#444444");
                m_retry.MetroColor = ColorTranslator.FromHtml("#d4d4d4");
            }
            else if (Office2016Theme == Office2016Theme.Colorful)
            {
                bordercolor = ColorTranslator.FromHtml("#ababab");
                m_retry.MetroColor = ColorTranslator.FromHtml("#f6f6f6");
            }
            else if (Office2016Theme == Office2016Theme.White)
            {
                bordercolor = ColorTranslator.FromHtml("#ababab");
                m_retry.MetroColor = ColorTranslator.FromHtml("#f9f9f9");
            }
        }
        /// <summary>
        /// Hover look for Retry.
        /// </summary>
        private void m_retry_MouseEnter(object sender, EventArgs e)
        {
            bordercolor = ColorTranslator.FromHtml("#2b579a");
            m_retry.MetroColor = ColorTranslator.FromHtml("#c2d5f2");
        }
        /// <summary>
        /// Theme-based restore for Ignore, also resetting the shared border color.
        /// </summary>
        private void m_ignore_MouseLeave(object sender, EventArgs e)
        {
            if (Office2016Theme == Office2016Theme.DarkGray)
            {
                bordercolor = ColorTranslator.FromHtml("#444444");
                m_ignore.MetroColor = ColorTranslator.FromHtml("#d4d4d4");
            }
            else if (Office2016Theme == Office2016Theme.Colorful)
            {
                bordercolor = ColorTranslator.FromHtml("#ababab");
                m_ignore.MetroColor = ColorTranslator.FromHtml("#f6f6f6");
            }
            else if (Office2016Theme == Office2016Theme.White)
            {
                bordercolor = ColorTranslator.FromHtml("#ababab");
                m_ignore.MetroColor = ColorTranslator.FromHtml("#f9f9f9");
            }
        }
        /// <summary>
        /// Hover look for Ignore.
        /// </summary>
        private void m_ignore_MouseEnter(object sender, EventArgs e)
        {
            bordercolor = ColorTranslator.FromHtml("#2b579a");
            m_ignore.MetroColor = ColorTranslator.FromHtml("#c2d5f2");
        }
        /// <summary>
        /// Theme-based restore for No, also resetting the shared border color.
        /// </summary>
        private void m_no_MouseLeave(object sender, EventArgs e)
        {
            if (Office2016Theme == Office2016Theme.DarkGray)
            {
                bordercolor = ColorTranslator.FromHtml("#444444");
                m_no.MetroColor = ColorTranslator.FromHtml("#d4d4d4");
            }
            else if (Office2016Theme == Office2016Theme.Colorful)
            {
                bordercolor = ColorTranslator.FromHtml("#ababab");
                m_no.MetroColor = ColorTranslator.FromHtml("#f6f6f6");
            }
            else if (Office2016Theme == Office2016Theme.White)
            {
                bordercolor = ColorTranslator.FromHtml("#ababab");
                m_no.MetroColor = ColorTranslator.FromHtml("#f9f9f9");
            }
        }
        /// <summary>
        /// Hover look for No.
        /// </summary>
        private void m_no_MouseEnter(object sender, EventArgs e)
        {
            bordercolor = ColorTranslator.FromHtml("#2b579a");
            m_no.MetroColor = ColorTranslator.FromHtml("#c2d5f2");
        }
        /// <summary>
        /// Theme-based restore for Cancel, also resetting the shared border color.
        /// </summary>
        private void m_cancel_MouseLeave(object sender, EventArgs e)
        {
            if(Office2016Theme == Office2016Theme.DarkGray)
            {
                bordercolor = ColorTranslator.FromHtml("#444444");
                m_cancel.MetroColor = ColorTranslator.FromHtml("#d4d4d4");
            }
            else if (Office2016Theme == Office2016Theme.Colorful)
            {
                bordercolor = ColorTranslator.FromHtml("#ababab");
                m_cancel.MetroColor = ColorTranslator.FromHtml("#f6f6f6");
            }
            else if (Office2016Theme == Office2016Theme.White)
            {
                bordercolor = ColorTranslator.FromHtml("#ababab");
                m_cancel.MetroColor = ColorTranslator.FromHtml("#f9f9f9");
            }
        }
        /// <summary>
        /// Hover look for Cancel.
        /// </summary>
        private void m_cancel_MouseEnter(object sender, EventArgs e)
        {
            bordercolor = ColorTranslator.FromHtml("#2b579a");
            m_cancel.MetroColor = ColorTranslator.FromHtml("#c2d5f2");
        }
        #endregion
    }
}
