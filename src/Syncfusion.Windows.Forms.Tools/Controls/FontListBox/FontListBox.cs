using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// A list of the fonts installed on the machine, each name written in its own font. Drawn in
    /// an Office 2016 look (<see cref="VisualStyle"/>) or, by default, in the colours of its
    /// <see cref="ThemeStyle"/>.
    /// </summary>
    public class FontListBox : ListBox
    {
        private VisualStyle visualStyle = VisualStyle.Default;
        private FontListBoxVisualStyle themeStyle;

        public FontListBox()
        {
            DrawMode = DrawMode.OwnerDrawFixed;
            ItemHeight = (int)DpiAware.LogicalToDeviceUnits(20f);
            IntegralHeight = false;
            FillFonts();
        }

        /// <summary>
        /// Gets or sets the look of the list: the Office 2016 styles have their own colours, the
        /// others take them from <see cref="ThemeStyle"/>.
        /// </summary>
        [DefaultValue(VisualStyle.Default)]
        public VisualStyle VisualStyle
        {
            get { return visualStyle; }
            set
            {
                visualStyle = value;
                Fontlistboxrenderer renderer = Fontlistboxrenderer.GetColorTable(value.ToString());
                BackColor = renderer != null ? renderer.NormalBackColor : ThemeStyle.BackColor;
                Invalidate();
            }
        }

        /// <summary>
        /// Gets the style the list takes its colours from outside the Office 2016 looks.
        /// </summary>
        [Category("Appearance")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public FontListBoxVisualStyle ThemeStyle
        {
            get
            {
                if (themeStyle == null)
                {
                    themeStyle = new FontListBoxVisualStyle(new FontListBoxStyleInfoIdentity(this));
                }
                return themeStyle;
            }
        }

        /// <summary>
        /// Gets the font of the selected name, at the list's size; null when none is selected.
        /// </summary>
        [Browsable(false)]
        public Font SelectedFont
        {
            get { return SelectedItem == null ? null : CreateFont((string)SelectedItem, Font.Size); }
        }

        /// <summary>
        /// Fills the list with the names of the installed font families, in alphabetical order.
        /// </summary>
        private void FillFonts()
        {
            BeginUpdate();
            Items.Clear();
            Items.AddRange(InstalledFontNames());
            EndUpdate();
        }

        /// <summary>
        /// The names of the installed font families, in alphabetical order; a family can be
        /// installed in several files, so each name is given once. <see cref="FontComboBox"/> lists them too.
        /// </summary>
        internal static string[] InstalledFontNames()
        {
            using (InstalledFontCollection fonts = new InstalledFontCollection())
            {
                SortedSet<string> names = new SortedSet<string>(StringComparer.CurrentCultureIgnoreCase);
                foreach (FontFamily family in fonts.Families)
                {
                    names.Add(family.Name);
                }
                string[] list = new string[names.Count];
                names.CopyTo(list);
                return list;
            }
        }

        /// <summary>
        /// The font of a family in the first style it has; the list's font when none can be made.
        /// </summary>
        private Font CreateFont(string name, float size)
        {
            try
            {
                using (FontFamily family = new FontFamily(name))
                {
                    foreach (FontStyle style in new[] { FontStyle.Regular, FontStyle.Bold, FontStyle.Italic, FontStyle.Bold | FontStyle.Italic })
                    {
                        if (family.IsStyleAvailable(style))
                        {
                            return new Font(name, size, style);
                        }
                    }
                }
            }
            catch (ArgumentException)
            {
            }
            return (Font)Font.Clone();
        }

        protected override AccessibleObject CreateAccessibilityInstance()
        {
            return new FontListBoxAccessibility(this);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (e.Index < 0 || e.Index >= Items.Count)
            {
                return;
            }
            bool selected = (e.State & DrawItemState.Selected) == DrawItemState.Selected;
            Color back, fore;
            Fontlistboxrenderer renderer = Fontlistboxrenderer.GetColorTable(visualStyle.ToString());
            if (renderer != null)
            {
                back = selected ? renderer.SelectedBackColor : renderer.NormalBackColor;
                fore = selected ? renderer.SelectedTextColor : renderer.NormalTextColor;
            }
            else
            {
                ListItemStyleInfo item = ThemeStyle.ListItemStyle;
                back = !Enabled ? item.DisabledItemBackColor : selected ? item.PressedItemBackColor : item.NormalItemBackColor;
                fore = !Enabled ? item.DisabledItemForeColor : selected ? item.PressedItemForeColor : item.NormalItemForeColor;
            }
            using (Brush brush = new SolidBrush(back))
            {
                e.Graphics.FillRectangle(brush, e.Bounds);
            }
            string name = (string)Items[e.Index];
            using (Font font = CreateFont(name, Font.Size))
            {
                TextRenderer.DrawText(e.Graphics, name, font, new Rectangle(e.Bounds.X + 4, e.Bounds.Y, e.Bounds.Width - 4, e.Bounds.Height), fore,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
            }
            if ((e.State & DrawItemState.Focus) == DrawItemState.Focus && ShowFocusCues)
            {
                ControlPaint.DrawFocusRectangle(e.Graphics, e.Bounds);
            }
        }
    }
}
