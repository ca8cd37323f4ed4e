using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Events;
using Syncfusion.WinForms.Theme;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// A numeric up-down whose buttons and border follow a look: an Office 2016
    /// <see cref="VisualStyle"/> (drawn by <see cref="UpDownExtRenderer"/>) or, under a visual-style
    /// <see cref="ThemeName"/>, its <see cref="ThemeStyle"/> (drawn by
    /// <see cref="NumericUpDownExtThemeRenderer"/>). The Default style keeps the native buttons.
    /// </summary>
    public class NumericUpDownExt : NumericUpDown, IThemeProvider
    {
        /// <summary>
        /// The edit box inside the control.
        /// </summary>
        internal TextBox text;

        /// <summary>
        /// Draws the buttons; null for the native ones.
        /// </summary>
        internal UpDownRenderer m_renderer;

        private VisualStyle visualStyle = VisualStyle.Default;
        private Color borderColor = SystemColors.ControlDark;
        private NumericUpDownExtVisualStyle themeStyle;
        private string themeName = string.Empty;
        private string baseThemeName = string.Empty;
        private string visualTheme = string.Empty;
        private bool canApplyTheme = true;
        private bool canOverrideStyle;

        public NumericUpDownExt()
        {
            foreach (Control child in Controls)
            {
                if (child is TextBox)
                {
                    text = (TextBox)child;
                }
            }
            text.GotFocus += delegate { Invalidate(); };
            text.LostFocus += delegate { Invalidate(); };
        }

        public event ThemeChangedEventHandler ThemeNameChanged;

        /// <summary>
        /// Gets or sets the look of the buttons: an Office 2016 style draws them flat in its
        /// colours, Default leaves them native.
        /// </summary>
        [DefaultValue(VisualStyle.Default)]
        public VisualStyle VisualStyle
        {
            get { return visualStyle; }
            set
            {
                visualStyle = value;
                UpdateRenderer();
            }
        }

        /// <summary>
        /// Gets or sets the colour of the border drawn around the control while it has a look.
        /// </summary>
        public Color BorderColor
        {
            get { return borderColor; }
            set
            {
                borderColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Gets the style the control is drawn with under a visual-style theme.
        /// </summary>
        [Category("Appearance")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public NumericUpDownExtVisualStyle ThemeStyle
        {
            get
            {
                if (themeStyle == null)
                {
                    themeStyle = new NumericUpDownExtVisualStyle(new NumericUpDownExtStyleInfoIdentity(this));
                }
                return themeStyle;
            }
        }

        [DefaultValue("")]
        public string ThemeName
        {
            get { return themeName; }
            set
            {
                if (themeName != value)
                {
                    themeName = value ?? string.Empty;
                    baseThemeName = string.Empty;
                    UpdateRenderer();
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
            get { return "NumericUpDownExt"; }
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
        /// Picks the renderer for the look: the theme's, an Office 2016 style's, or none; a theme
        /// also gives the control its colours and font.
        /// </summary>
        private void UpdateRenderer()
        {
            if (m_renderer != null)
            {
                m_renderer.Detach();
                m_renderer = null;
            }
            if (ThemeHelper.IsVisualStyleBasedTheme(this))
            {
                m_renderer = new NumericUpDownExtThemeRenderer(this, this);
                Font = ThemeStyle.Font;
                ApplyThemeColors();
            }
            else if (UpDownOfficeColors.GetColorTable(visualStyle) != null)
            {
                m_renderer = new UpDownExtRenderer(this, visualStyle);
            }
            Invalidate(true);
        }

        private void ApplyThemeColors()
        {
            BackColor = Enabled ? ThemeStyle.BackColor : ThemeStyle.DisabledBackColor;
            ForeColor = Enabled ? ThemeStyle.ForeColor : ThemeStyle.DisabledForeColor;
            text.ForeColor = ForeColor;
            BorderColor = Enabled ? ThemeStyle.BorderColor : ThemeStyle.DisabledBorderColor;
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            if (ThemeHelper.IsVisualStyleBasedTheme(this))
            {
                ApplyThemeColors();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (m_renderer != null && BorderStyle != BorderStyle.None)
            {
                Color border = borderColor;
                if (m_renderer is NumericUpDownExtThemeRenderer && Enabled && ContainsFocus)
                {
                    border = ThemeStyle.FocusedBorderColor;
                }
                using (Pen pen = new Pen(border))
                {
                    e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
                }
            }
        }

        protected override AccessibleObject CreateAccessibilityInstance()
        {
            return new NumericUpDownExtAccessibility(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && m_renderer != null)
            {
                m_renderer.Detach();
                m_renderer = null;
            }
            base.Dispose(disposing);
        }
    }
}
