using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Events;
using Syncfusion.WinForms.Core;
using Syncfusion.WinForms.Theme;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// A panel that draws its border in a colour of its own (FixedSingle) and takes a theme, whose
    /// visual style then gives its back and border colours.
    /// </summary>
    public class GradientPanel : Panel, IThemeProvider, System.ComponentModel.ISupportInitialize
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
        private BrushInfo backgroundColor;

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
                    themeStyle = CreateThemeStyle();
                }
                return themeStyle;
            }
        }

        /// <summary>
        /// Creates the visual style of the panel (GradientPanelExt makes its own).
        /// </summary>
        protected virtual GradientPanelVisualStyle CreateThemeStyle()
        {
            return new GradientPanelVisualStyle(new GradientPanelStyleInfoIdentity(this));
        }

        /// <summary>
        /// Gets or sets the brush (a gradient, a pattern or a colour) the background is filled with;
        /// null fills it with BackColor.
        /// </summary>
        [DefaultValue(null)]
        public BrushInfo BackgroundColor
        {
            get { return backgroundColor ?? new BrushInfo(BackColor); }
            set
            {
                backgroundColor = value;
                Invalidate();
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (backgroundColor != null && !isVisualStyleEnabled)
            {
                BrushPainter.FillRectangle(e.Graphics, ClientRectangle, backgroundColor);
            }
            else
            {
                base.OnPaintBackground(e);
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
            DrawBorder(e.Graphics);
        }

        /// <summary>
        /// Draws the border of the panel.
        /// </summary>
        protected virtual void DrawBorder(Graphics graphics)
        {
            Rectangle bounds = new Rectangle(0, 0, Width - 1, Height - 1);
            if (isVisualStyleEnabled)
            {
                using (Pen pen = new Pen(Enabled ? ThemeStyle.BorderColor : ThemeStyle.DisabledBorderColor))
                {
                    graphics.DrawRectangle(pen, bounds);
                }
            }
            else if (borderStyle == BorderStyle.FixedSingle)
            {
                using (Pen pen = new Pen(borderColor))
                {
                    graphics.DrawRectangle(pen, bounds);
                }
            }
            else if (borderStyle == BorderStyle.Fixed3D)
            {
                ControlPaint.DrawBorder3D(graphics, ClientRectangle, Border3DStyle.Sunken);
            }
        }

        /// <summary>
        /// Starts the initialization of the panel by a designer: its layout waits until EndInit.
        /// </summary>
        public void BeginInit()
        {
            SuspendLayout();
        }

        /// <summary>
        /// Ends the initialization of the panel and lays it out.
        /// </summary>
        public void EndInit()
        {
            ResumeLayout(false);
        }

        protected override AccessibleObject CreateAccessibilityInstance()
        {
            return new GradientPanelAccessibility(this);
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
