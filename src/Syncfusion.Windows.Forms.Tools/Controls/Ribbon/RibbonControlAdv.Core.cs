using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Events;
using Syncfusion.WinForms.Theme;

namespace Syncfusion.Windows.Forms.Tools
{

    /// <summary>
    /// The parts of the ribbon: its header (menu button and tab captions), the quick access
    /// toolbar above it, the panels of the tabs (one shown, that of the selected tab), the menu
    /// of the menu button and the backstage it opens; initialization, the Escape key of the
    /// backstage and the theme.
    /// </summary>
    public partial class RibbonControlAdv : ContainerControl, ISupportInitialize, IMessageFilter, IThemeProvider
    {
        #region Fields

        private readonly RibbonControlAdvHeader m_header;
        private readonly ToolStrip quickPanel;
        private readonly MenuDropDown menuButtonDropDown = new MenuDropDown();
        private ToolStripTabItem selectedTab;
        private BackStageView backStageView;
        private RibbonStyle ribbonStyle = RibbonStyle.Office2016;
        private Office2016ColorScheme office2016ColorScheme = Office2016ColorScheme.Colorful;
        private bool quickPanelVisible = true;
        private bool initializing;
        private bool filtering;
        private string themeName;
        private string baseThemeName = string.Empty;
        private string visualTheme;
        private bool canApplyTheme = true;
        private bool canOverrideStyle;


        #endregion Fields

        public RibbonControlAdv()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw, true);
            m_header = new RibbonControlAdvHeader(this);
            quickPanel = new ToolStrip { Name = "QuickPanel", Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden, AutoSize = false, Height = 24, Visible = false, CanOverflow = false, Renderer = new ToolStripEx.GroupRenderer() };
            Controls.Add(m_header);
            Controls.Add(quickPanel);
            Dock = DockStyle.Top;
            Size = new Size(600, 150);
            UpdateRenderers(false);
        }

        #region Events

        /// <summary>Occurs when another tab is selected.</summary>
        public event EventHandler SelectedTabItemChanged;

        /// <summary>Occurs when the user clicks the menu button, before the backstage or the menu opens.</summary>
        public event EventHandler MenuButtonClick;


        #endregion Events

        #region Properties

        /// <summary>
        /// Gets the header: the tabs and the quick access toolbar's items.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RibbonControlAdvHeader Header
        {
            get { return m_header; }
        }

        internal RibbonControlAdvHeader HeaderInternal
        {
            get { return m_header; }
        }

        internal ToolStrip QuickPanel
        {
            get { return quickPanel; }
        }

        /// <summary>
        /// Gets or sets the selected tab, whose panel shows.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ToolStripTabItem SelectedTab
        {
            get { return selectedTab; }
            set
            {
                if (selectedTab == value || (value != null && !m_header.MainItems.Contains(value)))
                {
                    return;
                }
                ToolStripTabItem previous = selectedTab;
                selectedTab = value;
                if (value != null)
                {
                    value.Panel.Visible = true;
                    value.Panel.BringToFront();
                }
                if (previous != null)
                {
                    previous.Panel.Visible = false;
                }
                m_header.Invalidate();
                if (SelectedTabItemChanged != null)
                {
                    SelectedTabItemChanged(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Gets or sets the text of the menu button.
        /// </summary>
        [DefaultValue("File")]
        public string MenuButtonText
        {
            get { return m_header.MenuButton.Text; }
            set { m_header.MenuButton.Text = value; }
        }

        /// <summary>
        /// Gets or sets whether the menu button shows.
        /// </summary>
        [DefaultValue(true)]
        public bool MenuButtonVisible
        {
            get { return m_header.MenuButton.Visible; }
            set { m_header.MenuButton.Visible = value; }
        }

        /// <summary>
        /// Gets the menu the menu button opens when the ribbon has no backstage.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public MenuDropDown MenuButtonDropDown
        {
            get { return menuButtonDropDown; }
        }

        /// <summary>
        /// Gets or sets the backstage view the menu button opens.
        /// </summary>
        [DefaultValue(null)]
        public BackStageView BackStageView
        {
            get { return backStageView; }
            set
            {
                backStageView = value;
                if (value != null && value.HostControl != this)
                {
                    value.HostControl = this;
                }
            }
        }

        /// <summary>
        /// Gets or sets whether the quick access toolbar shows (when it has items).
        /// </summary>
        [DefaultValue(true)]
        public bool QuickPanelVisible
        {
            get { return quickPanelVisible; }
            set
            {
                quickPanelVisible = value;
                quickPanel.Visible = value && quickPanel.Items.Count > 0;
            }
        }

        /// <summary>
        /// Gets or sets the look of the ribbon.
        /// </summary>
        [DefaultValue(RibbonStyle.Office2016)]
        public RibbonStyle RibbonStyle
        {
            get { return ribbonStyle; }
            set
            {
                ribbonStyle = value;
                UpdateRenderers(false);
            }
        }

        /// <summary>
        /// Gets or sets the colour scheme of the Office 2016 look.
        /// </summary>
        [DefaultValue(Office2016ColorScheme.Colorful)]
        public Office2016ColorScheme Office2016ColorScheme
        {
            get { return office2016ColorScheme; }
            set
            {
                office2016ColorScheme = value;
                UpdateRenderers(false);
            }
        }

        /// <summary>
        /// Gets the form the ribbon is on.
        /// </summary>
        [Browsable(false)]
        public Form Form
        {
            get { return FindForm(); }
        }

        #endregion Properties

        #region Tabs, menu and backstage

        internal void AddPanel(RibbonPanel panel)
        {
            panel.BackColor = m_header.Office2016ColorTable.PanelBackColor;
            Controls.Add(panel);
            // The panels fill what the header and the quick access toolbar leave: they dock last.
            Controls.SetChildIndex(panel, 0);
        }

        internal void OnMenuButtonClick()
        {
            if (MenuButtonClick != null)
            {
                MenuButtonClick(this, EventArgs.Empty);
            }
            if (backStageView != null && backStageView.BackStage != null)
            {
                ShowRibbonBackStage();
            }
            else if (menuButtonDropDown.Items.Count > 0)
            {
                ToolStripItem button = m_header.MenuButton;
                menuButtonDropDown.Show(m_header, new Point(button.Bounds.Left, button.Bounds.Bottom));
            }
        }

        /// <summary>
        /// Shows the backstage over the form; Escape or its back arrow closes it.
        /// </summary>
        public void ShowRibbonBackStage()
        {
            if (backStageView == null)
            {
                return;
            }
            backStageView.ShowBackStage();
            if (backStageView.IsVisible && !filtering)
            {
                Application.AddMessageFilter(this);
                filtering = true;
            }
        }

        /// <summary>
        /// Hides the backstage.
        /// </summary>
        public void HideRibbonBackStage()
        {
            if (backStageView != null)
            {
                backStageView.HideBackStage();
            }
            if (filtering)
            {
                Application.RemoveMessageFilter(this);
                filtering = false;
            }
        }

        /// <summary>
        /// Closes the backstage on Escape.
        /// </summary>
        public bool PreFilterMessage(ref Message m)
        {
            const int WM_KEYDOWN = 0x100;
            if (m.Msg == WM_KEYDOWN && (Keys)(int)m.WParam == Keys.Escape && backStageView != null && backStageView.IsVisible)
            {
                HideRibbonBackStage();
                return true;
            }
            if (backStageView == null || !backStageView.IsVisible)
            {
                // The backstage was closed from elsewhere (its back arrow).
                if (filtering)
                {
                    BeginInvoke(new MethodInvoker(HideRibbonBackStage));
                }
            }
            return false;
        }

        #endregion Tabs, menu and backstage

        #region Layout and colours

        /// <summary>
        /// Lays the groups of every tab out again.
        /// </summary>
        internal void UpdatePanels()
        {
            if (initializing)
            {
                return;
            }
            foreach (ToolStripTabItem tab in m_header.MainItems)
            {
                tab.Panel.PerformLayout();
                tab.Panel.Invalidate(true);
            }
            m_header.PerformLayout();
            Invalidate();
        }

        /// <summary>
        /// Gives the panels and groups the colours of the ribbon's colour table and repaints.
        /// </summary>
        internal void UpdateRenderers(bool refresh)
        {
            Office2016ColorTable colors = m_header.Office2016ColorTable;
            quickPanel.BackColor = colors.HeaderColor;
            quickPanel.ForeColor = colors.TabForeColor;
            foreach (ToolStripTabItem tab in m_header.MainItems)
            {
                tab.Panel.BackColor = colors.PanelBackColor;
                foreach (Control group in tab.Panel.Controls)
                {
                    group.ForeColor = colors.ToolStripItemForeColor;
                }
            }
            setForeColor();
            m_header.Invalidate();
            Invalidate(true);
            if (refresh)
            {
                Refresh();
            }
        }

        /// <summary>
        /// The tab captions take the fore colour of the colour table.
        /// </summary>
        private void setForeColor()
        {
            m_header.ForeColor = m_header.Office2016ColorTable.TabForeColor;
        }


        #endregion Layout and colours

        #region ISupportInitialize

        /// <summary>
        /// Holds the layout of the panels back while the designer code sets the ribbon up.
        /// </summary>
        public void BeginInit()
        {
            initializing = true;
            SuspendLayout();
        }

        /// <summary>
        /// Lays the ribbon out once it is set up, with the first tab selected if none is.
        /// </summary>
        public void EndInit()
        {
            initializing = false;
            ResumeLayout(true);
            if (selectedTab == null && m_header.MainItems.Count > 0)
            {
                SelectedTab = m_header.MainItems[0];
            }
            UpdateRenderers(false);
            UpdatePanels();
        }

        #endregion ISupportInitialize

        #region IThemeProvider

        public event ThemeChangedEventHandler ThemeNameChanged;

        [DefaultValue(null)]
        public string ThemeName
        {
            get { return themeName; }
            set
            {
                if (themeName != value)
                {
                    if (value == null)
                    {
                        throw new ArgumentNullException("ThemeName", "value cannot be null");
                    }
                    baseThemeName = string.Empty;
                    themeName = value;
                    UpdateRenderers(false);
                    if (ThemeNameChanged != null)
                    {
                        ThemeNameChanged(this, new ThemeChangedEventArgs(value));
                    }
                }
            }
        }

        [Browsable(false)]
        public string ControlName
        {
            get { return "RibbonControlAdv"; }
        }

        [Browsable(false)]
        public string BaseThemeName
        {
            get { return baseThemeName; }
            set { baseThemeName = value; }
        }

        [DefaultValue(true)]
        public bool CanApplyTheme
        {
            get { return canApplyTheme; }
            set { canApplyTheme = value; }
        }

        [DefaultValue(false)]
        public bool CanOverrideStyle
        {
            get { return canOverrideStyle; }
            set { canOverrideStyle = value; }
        }

        [Browsable(false)]
        public bool IsVisualStyleEnabled
        {
            get { return ThemeHelper.IsVisualStyleBasedTheme(this); }
        }

        public string GetActiveThemeName()
        {
            return string.IsNullOrEmpty(baseThemeName) ? themeName : baseThemeName;
        }

        /// <summary>
        /// Gets or sets the visual theme; an Office 2016 scheme name selects that scheme.
        /// </summary>
        [Browsable(false)]
        public string VisualTheme
        {
            get { return visualTheme; }
            set
            {
                visualTheme = value;
                foreach (Office2016ColorScheme scheme in Enum.GetValues(typeof(Office2016ColorScheme)))
                {
                    if (value == "Office2016" + scheme)
                    {
                        RibbonStyle = RibbonStyle.Office2016;
                        Office2016ColorScheme = scheme;
                    }
                }
            }
        }

        #endregion IThemeProvider

        protected override void Dispose(bool disposing)
        {
            if (disposing && filtering)
            {
                Application.RemoveMessageFilter(this);
                filtering = false;
            }
            base.Dispose(disposing);
        }
    }
}
