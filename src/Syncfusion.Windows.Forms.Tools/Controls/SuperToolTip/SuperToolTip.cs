using System.ComponentModel;
using System.Drawing;
using Syncfusion.Windows.Forms.Tools.Controls.SuperToolTip;
using Syncfusion.WinForms.Controls;
using Syncfusion.WinForms.Controls.Events;
using Syncfusion.WinForms.Controls.Styles;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// A tooltip of a header, a description and a footer (the first, middle and last items of its
    /// <see cref="ToolTipInfo"/>), shown as <see cref="SfToolTip"/> shows it, in the colours of its
    /// <see cref="ThemeName"/>: an Office 2016 theme's own, or for the other themes those of its
    /// <see cref="ThemeStyle"/>. With no theme the items keep their own styles.
    /// </summary>
    public class SuperToolTip : SfToolTip
    {
        private string themeName = string.Empty;
        private SuperToolTipVisualStyle themeStyle;

        public SuperToolTip()
        {
            ToolTipShowing += OnToolTipShowing;
        }

        public SuperToolTip(IContainer container)
            : base(container)
        {
            ToolTipShowing += OnToolTipShowing;
        }

        /// <summary>
        /// Gets or sets the theme the tooltip is shown in; empty keeps the items' own styles.
        /// </summary>
        [DefaultValue("")]
        public string ThemeName
        {
            get { return themeName; }
            set { themeName = value ?? string.Empty; }
        }

        /// <summary>
        /// Gets the fonts and colours of the header, description and footer under a theme.
        /// </summary>
        [Category("Appearance")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public SuperToolTipVisualStyle ThemeStyle
        {
            get
            {
                if (themeStyle == null)
                {
                    themeStyle = new SuperToolTipVisualStyle(new SuperToolTipStyleInfoIdentity(this));
                }
                return themeStyle;
            }
        }

        /// <summary>
        /// Shows a copy of the tooltip whose items take the theme's look.
        /// </summary>
        private void OnToolTipShowing(object sender, ToolTipShowingEventArgs e)
        {
            if (themeName.Length == 0 || e.ToolTipInfo == null)
            {
                return;
            }
            ToolTipControlStyleInfo style = ThemeStyle.ToolTipControlStyle;
            SuperToolTipRenderer colors = SuperToolTipRenderer.GetColorTable(themeName);
            Color back = colors != null ? colors.Backcolor : style.BackColor;
            ToolTipInfo shown = new ToolTipInfo(e.ToolTipInfo);
            shown.Items = new ToolTipItemCollection();
            shown.BorderColor = colors != null ? colors.Bordercolor : style.BorderColor;
            shown.BeakBackColor = back;
            int count = e.ToolTipInfo.Items.Count;
            for (int i = 0; i < count; i++)
            {
                ToolTipItem item = e.ToolTipInfo.Items[i];
                bool header = i == 0 && count > 1;
                bool footer = i == count - 1 && count > 2;
                ToolTipVisualStyle look = new ToolTipVisualStyle();
                look.BackColor = back;
                if (header)
                {
                    look.ForeColor = colors != null ? colors.Headercolor : style.HeaderForeColor;
                    look.Font = style.HeaderFont;
                }
                else if (footer)
                {
                    look.ForeColor = colors != null ? colors.FooterColor : style.FooterForeColor;
                    look.Font = style.FooterFont;
                }
                else
                {
                    look.ForeColor = colors != null ? colors.BodyColor : style.DescriptionForeColor;
                    look.Font = style.DescriptionFont;
                }
                shown.Items.Add(new ToolTipItem
                {
                    Text = item.Text,
                    Image = item.Image,
                    ImageList = item.ImageList,
                    ImageIndex = item.ImageIndex,
                    Control = item.Control,
                    Padding = item.Padding,
                    EnableSeparator = item.EnableSeparator,
                    Style = look
                });
            }
            e.ToolTipInfo = shown;
        }
    }
}
