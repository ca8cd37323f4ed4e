using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Events;
using Syncfusion.WinForms.Theme;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// A panel that draws its border in a colour of its own (FixedSingle) and takes a theme, whose
    /// visual style then gives its back and border colours.
    /// </summary>
    public class GradientPanel : Panel, IThemeProvider
    {
        private Color borderColor = SystemColors.ControlDark;
        private BorderStyle borderStyle = BorderStyle.None;
        private string themeName;
        private string baseThemeName = string.Empty;
        private string visualTheme;
        private bool canApplyTheme = true;
        private bool canOverrideStyle;
        private bool isVisualStyleEnabled;
        private GradientPanelVisualStyle themeStyle;

        public GradientPanel()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
        }

        /// <summary>
        /// Gets or sets the colour of the FixedSingle border.
        /// </summary>
        public Color BorderColor
        {
            get { return borderColor; }
            set
            {
                if (borderColor != value)
                {
                    borderColor = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Gets or sets the border: FixedSingle is drawn in <see cref="BorderColor"/>, Fixed3D sunken.
        /// </summary>
        [DefaultValue(BorderStyle.None)]
        public new BorderStyle BorderStyle
        {
            get { return borderStyle; }
            set
            {
                if (borderStyle != value)
                {
                    borderStyle = value;
                    PerformLayout();
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Gets the style the panel takes its colours from while a visual style theme is applied.
        /// </summary>
        [Browsable(false)]
        public GradientPanelVisualStyle ThemeStyle
        {
            get
            {
                if (themeStyle == null)
                {
                    themeStyle = new GradientPanelVisualStyle(new GradientPanelStyleInfoIdentity(this));
                }
                return themeStyle;
            }
        }

        public override Rectangle DisplayRectangle
        {
            get
            {
                Rectangle rect = base.DisplayRectangle;
                int border = borderStyle == BorderStyle.None ? 0 : borderStyle == BorderStyle.FixedSingle ? 1 : 2;
                rect.Inflate(-border, -border);
                return rect;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle bounds = new Rectangle(0, 0, Width - 1, Height - 1);
            if (isVisualStyleEnabled)
            {
                using (Pen pen = new Pen(Enabled ? ThemeStyle.BorderColor : ThemeStyle.DisabledBorderColor))
                {
                    e.Graphics.DrawRectangle(pen, bounds);
                }
            }
            else if (borderStyle == BorderStyle.FixedSingle)
            {
                using (Pen pen = new Pen(borderColor))
                {
                    e.Graphics.DrawRectangle(pen, bounds);
                }
            }
            else if (borderStyle == BorderStyle.Fixed3D)
            {
                ControlPaint.DrawBorder3D(e.Graphics, ClientRectangle, Border3DStyle.Sunken);
            }
        }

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
                    isVisualStyleEnabled = ThemeHelper.IsVisualStyleBasedTheme(this);
                    if (isVisualStyleEnabled)
                    {
                        BackColor = Enabled ? ThemeStyle.BackColor : ThemeStyle.DisabledBackColor;
                    }
                    Invalidate();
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
            get { return "GradientPanel"; }
        }

        string IThemeProvider.BaseThemeName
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
            get { return isVisualStyleEnabled; }
        }

        string IVisualStyle.VisualTheme
        {
            get { return visualTheme; }
            set
            {
                if (visualTheme != value)
                {
                    visualTheme = value;
                    ThemeName = value;
                }
            }
        }

        public string GetActiveThemeName()
        {
            return themeName;
        }

        #endregion
    }
}
