using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Core;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Handles the change of the wizard's selected page.
    /// </summary>
    public delegate void WizardPageSelectEventHandler(object sender, WizardPageSelectEventArgs e);

    /// <summary>
    /// A page of a <see cref="WizardControl"/>, with the title and description its banner shows.
    /// </summary>
    [ToolboxItem(false)]
    public class WizardPage : Panel
    {
        private string title = string.Empty;
        private string description = string.Empty;

        /// <summary>
        /// Gets or sets the title the banner shows while the page is selected.
        /// </summary>
        [DefaultValue("")]
        public string Title
        {
            get { return title; }
            set
            {
                title = value ?? string.Empty;
                WizardControl wizard = Parent as WizardControl;
                if (wizard != null && wizard.SelectedWizardPage == this)
                {
                    wizard.Title.Text = title;
                }
            }
        }

        /// <summary>
        /// Gets or sets the description the banner shows while the page is selected.
        /// </summary>
        [DefaultValue("")]
        public string Description
        {
            get { return description; }
            set
            {
                description = value ?? string.Empty;
                WizardControl wizard = Parent as WizardControl;
                if (wizard != null && wizard.SelectedWizardPage == this)
                {
                    wizard.Description.Text = description;
                }
            }
        }
    }

    /// <summary>
    /// Steps the user through a series of pages: a banner with the page's title and description
    /// on top, the page below it, and Back, Next, Finish and Cancel buttons at the bottom.
    /// </summary>
    public class WizardControl : BaseControl
    {
        #region Fields

        private readonly List<WizardPage> pages = new List<WizardPage>();
        private readonly Panel banner = new Panel();
        private readonly Label title = new Label();
        private readonly Label description = new Label();
        private readonly WizardContainer gridBar = new WizardContainer();
        private WizardPage selectedPage;
        private WizardControlVisualStyle themeStyle;

        #endregion

        #region Constructor

        public WizardControl()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.ContainerControl, true);

            title.AutoSize = false;
            title.Font = new Font(Font, FontStyle.Bold);
            title.SetBounds(12, 8, 400, 20);
            title.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
            description.AutoSize = false;
            description.SetBounds(24, 30, 390, 28);
            description.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
            banner.Dock = DockStyle.Top;
            banner.Height = 64;
            banner.BackColor = SystemColors.Window;
            banner.Controls.Add(title);
            banner.Controls.Add(description);

            gridBar.Dock = DockStyle.Bottom;
            gridBar.Height = 46;
            BackButton = AddButton("< Back");
            NextButton = AddButton("Next >");
            FinishButton = AddButton("Finish");
            CancelButton = AddButton("Cancel");
            BackButton.Click += (sender, e) => MoveBack();
            NextButton.Click += (sender, e) => MoveNext();
            FinishButton.Click += (sender, e) => OnFinish(EventArgs.Empty);
            CancelButton.Click += (sender, e) => OnCancel(EventArgs.Empty);
            gridBar.Resize += (sender, e) => LayoutButtons();

            Controls.Add(gridBar);
            Controls.Add(banner);
            Size = new Size(440, 320);
            UpdateButtons();
        }

        #endregion

        #region Events

        /// <summary>
        /// Occurs before a page is selected; a handler may name another page to select instead.
        /// </summary>
        public event WizardPageSelectEventHandler PageSelected;

        /// <summary>
        /// Occurs when the Finish button is clicked.
        /// </summary>
        public event EventHandler Finish;

        /// <summary>
        /// Occurs when the Cancel button is clicked.
        /// </summary>
        public event EventHandler Cancel;

        #endregion

        #region Properties

        /// <summary>
        /// Gets the pages, in the order the wizard steps through them.
        /// </summary>
        [Browsable(false)]
        public WizardPage[] WizardPages
        {
            get { return pages.ToArray(); }
        }

        /// <summary>
        /// Gets or sets the page shown.
        /// </summary>
        [Browsable(false)]
        public WizardPage SelectedWizardPage
        {
            get { return selectedPage; }
            set { Select(value); }
        }

        /// <summary>
        /// Gets the label of the banner that shows the page's title.
        /// </summary>
        [Browsable(false)]
        public Label Title
        {
            get { return title; }
        }

        /// <summary>
        /// Gets the label of the banner that shows the page's description.
        /// </summary>
        [Browsable(false)]
        public Label Description
        {
            get { return description; }
        }

        /// <summary>
        /// Gets the panel that holds the wizard's buttons.
        /// </summary>
        [Browsable(false)]
        public WizardContainer GridBar
        {
            get { return gridBar; }
        }

        [Browsable(false)]
        public ButtonAdv BackButton { get; private set; }

        [Browsable(false)]
        public ButtonAdv NextButton { get; private set; }

        [Browsable(false)]
        public ButtonAdv FinishButton { get; private set; }

        [Browsable(false)]
        public ButtonAdv CancelButton { get; private set; }

        /// <summary>
        /// Gets the style the wizard takes its colours and fonts from while a visual style theme
        /// is applied.
        /// </summary>
        [Category("Appearance")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public WizardControlVisualStyle ThemeStyle
        {
            get
            {
                if (themeStyle == null)
                {
                    themeStyle = new WizardControlVisualStyle(new WizardControlStyleInfoIdentity(this));
                }
                return themeStyle;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Shows the next page; false on the last one.
        /// </summary>
        public bool MoveNext()
        {
            int index = pages.IndexOf(selectedPage);
            return index >= 0 && index < pages.Count - 1 && Select(pages[index + 1]);
        }

        /// <summary>
        /// Shows the previous page; false on the first one.
        /// </summary>
        public bool MoveBack()
        {
            int index = pages.IndexOf(selectedPage);
            return index > 0 && Select(pages[index - 1]);
        }

        protected virtual void OnFinish(EventArgs e)
        {
            if (Finish != null)
            {
                Finish(this, e);
            }
        }

        protected virtual void OnCancel(EventArgs e)
        {
            if (Cancel != null)
            {
                Cancel(this, e);
            }
        }

        public override void OnThemeNameChanged(string themeName)
        {
            base.OnThemeNameChanged(themeName);
            ApplyColors();
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            ApplyColors();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            WizardPage page = e.Control as WizardPage;
            if (page != null && !pages.Contains(page))
            {
                pages.Add(page);
                page.Dock = DockStyle.Fill;
                page.BringToFront();
                if (selectedPage == null)
                {
                    Select(page);
                }
                else
                {
                    page.Visible = false;
                }
                UpdateButtons();
            }
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            WizardPage page = e.Control as WizardPage;
            if (page != null && pages.Remove(page))
            {
                if (selectedPage == page)
                {
                    selectedPage = null;
                    if (pages.Count > 0)
                    {
                        Select(pages[0]);
                    }
                }
                UpdateButtons();
            }
        }

        private bool Select(WizardPage page)
        {
            if (page == null || page == selectedPage)
            {
                return false;
            }
            WizardPageSelectEventArgs args = new WizardPageSelectEventArgs(page);
            if (PageSelected != null)
            {
                PageSelected(this, args);
            }
            page = args.Page;
            if (page == null || !pages.Contains(page))
            {
                return false;
            }
            if (selectedPage != null)
            {
                selectedPage.Visible = false;
            }
            selectedPage = page;
            page.Visible = true;
            title.Text = page.Title;
            description.Text = page.Description;
            UpdateButtons();
            return true;
        }

        private ButtonAdv AddButton(string text)
        {
            ButtonAdv button = new ButtonAdv { Text = text, Size = new Size(75, 24) };
            gridBar.Controls.Add(button);
            return button;
        }

        private void LayoutButtons()
        {
            int x = gridBar.Width - 8;
            foreach (ButtonAdv button in new[] { CancelButton, FinishButton, NextButton, BackButton })
            {
                x -= button.Width;
                button.Location = new Point(x, (gridBar.Height - button.Height) / 2);
                x -= 6;
            }
        }

        private void UpdateButtons()
        {
            int index = pages.IndexOf(selectedPage);
            BackButton.Enabled = index > 0;
            NextButton.Enabled = index >= 0 && index < pages.Count - 1;
            FinishButton.Enabled = index >= 0 && index == pages.Count - 1;
        }

        private void ApplyColors()
        {
            if (!IsVisualStyleEnabled)
            {
                return;
            }
            WizardControlVisualStyle style = ThemeStyle;
            BackColor = Enabled ? style.BackColor : style.DisabledBackColor;
            gridBar.BackColor = Enabled ? style.PanelBackColor : style.DisabledPanelBackColor;
            banner.BackColor = Enabled ? style.BannerBackColor : style.DisabledBannerBackColor;
            title.ForeColor = Enabled ? style.TitleForeColor : style.DisabledTitleForeColor;
            description.ForeColor = Enabled ? style.ForeColor : style.DisabledForeColor;
            title.Font = style.TitleFont;
            description.Font = style.Font;
            Invalidate(true);
        }

        #endregion
    }
}
