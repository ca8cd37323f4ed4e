using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Events;
using Syncfusion.WinForms.Theme;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Looks a font combo box can take.
    /// </summary>
    public enum ThemedComboBoxStyles
    {
        /// <summary>The system look.</summary>
        Default,

        /// <summary>A flat look.</summary>
        Metro
    }

    /// <summary>
    /// A combo box of the font families installed on the machine, in alphabetical order; a typed
    /// name is completed from the list when <see cref="UseAutoComplete"/> is set. Under a
    /// visual-style <see cref="ThemeName"/> the box and its list take the colours of its
    /// <see cref="ThemeStyle"/> (read by <see cref="MultiColumnComboBoxThemeRenderer"/>).
    /// </summary>
    public class FontComboBox : ComboBox, IThemeProvider
    {
        private bool useAutoComplete;
        private ThemedComboBoxStyles visualStyle = ThemedComboBoxStyles.Default;
        private FontComboBoxVisualStyle themeStyle;
        private string themeName = string.Empty;
        private string baseThemeName = string.Empty;
        private string visualTheme = string.Empty;
        private bool canApplyTheme = true;
        private bool canOverrideStyle;
        private Color backColor;
        private Color foreColor;

        public FontComboBox()
        {
            DropDownStyle = ComboBoxStyle.DropDown;
            FillFonts();
        }

        /// <summary>
        /// Gets or sets whether a typed name is completed from the font names.
        /// </summary>
        [DefaultValue(false)]
        public bool UseAutoComplete
        {
            get { return useAutoComplete; }
            set
            {
                useAutoComplete = value;
                AutoCompleteSource = value ? AutoCompleteSource.ListItems : AutoCompleteSource.None;
                AutoCompleteMode = value ? AutoCompleteMode.SuggestAppend : AutoCompleteMode.None;
            }
        }

        /// <summary>
        /// Gets or sets the look of the box: Metro draws it flat.
        /// </summary>
        [DefaultValue(ThemedComboBoxStyles.Default)]
        public ThemedComboBoxStyles VisualStyle
        {
            get { return visualStyle; }
            set
            {
                visualStyle = value;
                FlatStyle = value == ThemedComboBoxStyles.Metro ? FlatStyle.Flat : FlatStyle.Standard;
            }
        }

        /// <summary>
        /// Gets the style the box and its list are drawn with under a visual-style theme.
        /// </summary>
        [Category("Appearance")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public FontComboBoxVisualStyle ThemeStyle
        {
            get
            {
                if (themeStyle == null)
                {
                    themeStyle = new FontComboBoxVisualStyle(new FontComboBoxStyleInfoIdentity(this));
                }
                return themeStyle;
            }
        }

        public event ThemeChangedEventHandler ThemeNameChanged;

        [DefaultValue("")]
        public string ThemeName
        {
            get { return themeName; }
            set
            {
                if (themeName != value)
                {
                    bool wasThemed = IsVisualStyleEnabled;
                    if (!wasThemed)
                    {
                        backColor = BackColor;
                        foreColor = ForeColor;
                    }
                    themeName = value ?? string.Empty;
                    baseThemeName = string.Empty;
                    if (IsVisualStyleEnabled)
                    {
                        ApplyThemeColors();
                    }
                    else if (wasThemed)
                    {
                        BackColor = backColor;
                        ForeColor = foreColor;
                    }
                    if (ThemeNameChanged != null)
                    {
                        ThemeNameChanged(this, new ThemeChangedEventArgs(themeName));
                    }
                }
            }
        }

        [Browsable(false)]
        public string ControlName
        {
            get { return "FontComboBox"; }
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

        [Browsable(false)]
        public string VisualTheme
        {
            get { return visualTheme; }
            set { visualTheme = value; }
        }

        public string GetActiveThemeName()
        {
            return string.IsNullOrEmpty(baseThemeName) ? themeName : baseThemeName;
        }

        /// <summary>
        /// A change of the theme style redraws the box (see <see cref="FontComboBoxStyleInfoIdentity"/>):
        /// under a theme it takes the style's colours first.
        /// </summary>
        public override void Refresh()
        {
            if (IsVisualStyleEnabled)
            {
                ApplyThemeColors();
            }
            base.Refresh();
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            if (IsVisualStyleEnabled)
            {
                ApplyThemeColors();
            }
        }

        /// <summary>
        /// Gives the box the theme's colours: its fill and text (the list shows in them too).
        /// </summary>
        private void ApplyThemeColors()
        {
            ComboBoxAdvRenderer colors = new MultiColumnComboBoxThemeRenderer(this);
            BackColor = Enabled ? colors.ComboBoxFillColor : colors.ComboBoxDisableFillColor;
            ForeColor = Enabled ? colors.ComboBoxEnableTextColor : colors.ComboBoxDisableTextColor;
        }

        /// <summary>
        /// Fills the list with the names of the installed font families, each name once.
        /// </summary>
        private void FillFonts()
        {
            BeginUpdate();
            Items.Clear();
            Items.AddRange(FontListBox.InstalledFontNames());
            EndUpdate();
        }
    }
}
