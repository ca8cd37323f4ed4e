/*
 * Holds the look of a group view item as values in a GroupViewItemStyleInfoStore, keyed by that
 * store's static property fields. The values cover font, border thickness and tooltip colors, plus
 * back, fore and border colors for the normal, hover, selected, selected-hover and disabled
 * states. Each getter reads its value with GetValue and casts it to the type the store registered,
 * and each setter writes it with SetValue. GetDefaultStyle hands the base class a single lazily
 * built DefaultStyle instance. The ShouldSerialize methods let designer serialization write only
 * the values set in this object's own store.
 */
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Design;
using Syncfusion.Windows.Forms;
using Syncfusion.WinForms.Theme;

namespace Syncfusion.Windows.Forms
{
    /// <summary>
    /// ExpandableObjectConverter lets a property grid show this style's properties as an expandable
    /// node.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class GroupViewItemStyleInfo : Syncfusion.Styles.StyleInfoSubObjectBase
    {
        /// <summary>
        /// Cache for DefaultStyle: null until DefaultStyle is first read, then the same object for
        /// every later read.
        /// </summary>
        private static GroupViewItemStyleInfo defaultStyle;

       /// <summary>
       /// Starts with a new store of its own.
       /// </summary>
       public GroupViewItemStyleInfo() : base(new GroupViewItemStyleInfoStore())
        {
                
        }

        /// <summary>
        /// Attaches to an owner through identity, while still keeping its values in a fresh store
        /// of its own.
        /// </summary>
        public GroupViewItemStyleInfo(Syncfusion.Styles.StyleInfoSubObjectIdentity identity) : 
            base(identity,new GroupViewItemStyleInfoStore())
        {
        }

        /// <summary>
        /// Uses the store the caller passes instead of creating one.
        /// </summary>
        public GroupViewItemStyleInfo(Syncfusion.Styles.StyleInfoSubObjectIdentity identity, 
                                                Syncfusion.Styles.StyleInfoStore store) : 
            base(identity,store)
        {
        }

        public static GroupViewItemStyleInfo DefaultStyle
        {
            get
            {
                // Built once, on first read. defaultStyle is assigned before any value is set, so
                // a read of DefaultStyle made while these sets run gets this same object instead
                // of starting a second build.
                if (defaultStyle == null)
                {
                    defaultStyle = new GroupViewItemStyleInfo();
                    defaultStyle.Font = new Font("Microsoft Sans Serif", 8.25f);
                    // Normal and disabled back colors share one value, while hover and selected
                    // each get their own.
                    defaultStyle.BackColor = ColorTranslator.FromHtml("#FFFFFF");
                    defaultStyle.DisabledBackColor = ColorTranslator.FromHtml("#FFFFFF");
                    defaultStyle.HoverBackColor = ColorTranslator.FromHtml("#deecf9");
                    defaultStyle.SelectedBackColor = ColorTranslator.FromHtml("#c7e0f4");
                    // Copies the selected back color set just above, so this line must stay after
                    // it; the two end up equal.
                    defaultStyle.SelectedHoverBackColor = defaultStyle.SelectedBackColor;
                    // All five border colors default to Color.Transparent, while BorderThickness
                    // below defaults to 1.
                    defaultStyle.BorderColor = Color.Transparent;
                    defaultStyle.HoverBorderColor = Color.Transparent;
                    defaultStyle.SelectedBorderColor = Color.Transparent;
                    defaultStyle.SelectedHoverBorderColor = Color.Transparent;
                    defaultStyle.DisabledBorderColor = Color.Transparent;
                    defaultStyle.ForeColor = ColorTranslator.FromHtml("#444444");
                    defaultStyle.HoverForeColor = ColorTranslator.FromHtml("#444444");
                    defaultStyle.SelectedForeColor = ColorTranslator.FromHtml("#444444");
                    defaultStyle.SelectedHoverForeColor = ColorTranslator.FromHtml("#444444");
                    // Disabled text gets its own value; the other four fore colors and the tooltip
                    // fore color share one.
                    defaultStyle.DisabledForeColor = ColorTranslator.FromHtml("#ABABAB");
                    defaultStyle.ToolTipBackColor = ColorTranslator.FromHtml("#FFFFFF");
                    defaultStyle.ToolTipForeColor = ColorTranslator.FromHtml("#444444");
                    defaultStyle.ToolTipBorderColor = ColorTranslator.FromHtml("#D2D2D2");
                    defaultStyle.BorderThickness = 1;
                }
                return defaultStyle;
            }
        }

        [Description("Specifies the Font of the GroupViewItem.")]
        public Font Font
        {
            get
            {
                // When FontHelper allows a family override and supplies one, a new Font is built
                // from that family plus the stored font's size and style. For example, a stored
                // 8.25pt Regular font comes back as an 8.25pt Regular font in the override family.
                // Each such read allocates a new Font and leaves the stored value unchanged.
                if (FontHelper.CanOverrideFontFamily && FontHelper.FontFamily != null)
                {
                    return new Font(FontHelper.FontFamily, (GetValue(GroupViewItemStyleInfoStore.FontProperty) as Font).Size,
                        (GetValue(GroupViewItemStyleInfoStore.FontProperty) as Font).Style);
                }
                // Without an override, the stored Font is returned as is.
                return (Font)GetValue(GroupViewItemStyleInfoStore.FontProperty);
            }
            // The setter always stores the given font, so the family override applies only on
            // read.
            set { SetValue(GroupViewItemStyleInfoStore.FontProperty, value); }
        }

        [Description("Specifies the back color of the GroupViewItem.")]
        [ThemeStudio(true)]
        public Color BackColor
        {
            get
            {
                // GetValue returns an object that is unboxed here, so the value stored under
                // BackColorProperty must be a Color.
                return (Color)GetValue(GroupViewItemStyleInfoStore.BackColorProperty);
            }
            set { SetValue(GroupViewItemStyleInfoStore.BackColorProperty, value); }
        }
        [Description("Specifies the pressed back color of the GroupViewItem.")]
        [ThemeStudio(true)]
        public Color SelectedBackColor
        {
            get
            {
                return (Color)GetValue(GroupViewItemStyleInfoStore.SelectedBackColorProperty);
            }
            set { SetValue(GroupViewItemStyleInfoStore.SelectedBackColorProperty, value); }
        }
        [Description("Specifies the hover back color of the selected GroupViewItem.")]
        [ThemeStudio(true)]
        public Color SelectedHoverBackColor
        {
            get
            {
                return (Color)GetValue(GroupViewItemStyleInfoStore.SelectedHoverBackColorProperty);
            }
            set { SetValue(GroupViewItemStyleInfoStore.SelectedHoverBackColorProperty, value); }
        }

        [Description("Specifies the hover foreground color of the selected GroupViewItem.")]
        [ThemeStudio(true)]
        public Color SelectedHoverForeColor
        {
            get
            {
                return (Color)GetValue(GroupViewItemStyleInfoStore.SelectedHoverForeColorProperty);
            }
            set { SetValue(GroupViewItemStyleInfoStore.SelectedHoverForeColorProperty, value); }
        }

        [Description("Specifies the hover border color of the selected GroupViewItem.")]
        [ThemeStudio(true)]
        public Color SelectedHoverBorderColor
        {
            get
            {
                return (Color)GetValue(GroupViewItemStyleInfoStore.SelectedHoverBorderColorProperty);
            }
            set { SetValue(GroupViewItemStyleInfoStore.SelectedHoverBorderColorProperty, value); }
        }

        [Description("Specifies the hover back color of the GroupViewItem.")]
        [ThemeStudio(true)]
        public Color HoverBackColor
        {
            get
            {
                return (Color)GetValue(GroupViewItemStyleInfoStore.HoverBackColorProperty);
            }
            set { SetValue(GroupViewItemStyleInfoStore.HoverBackColorProperty, value); }
        }

        [Description("Specifies the border color of the GroupViewItem.")]
        [ThemeStudio(true)]
        public Color BorderColor
        {
            get
            {
                return (Color)GetValue(GroupViewItemStyleInfoStore.BorderColorProperty);
            }
            set { SetValue(GroupViewItemStyleInfoStore.BorderColorProperty, value); }
        }

        [Description("Specifies the border thickness of the GroupViewItem.")]
        [ThemeStudio(true)]
        public int BorderThickness
        {
            get
            {
                // Unboxed as int, matching the int type BorderThicknessProperty is registered with
                // in the store. A boxed value of another numeric type would make this cast throw.
                return (int)GetValue(GroupViewItemStyleInfoStore.BorderThicknessProperty);
            }
            // This setter does no range check of its own; any int is passed to SetValue as given.
            set { SetValue(GroupViewItemStyleInfoStore.BorderThicknessProperty, value); }
        }

        [Description("Specifies the hover border color of the GroupViewItem.")]
        [ThemeStudio(true)]
        public Color HoverBorderColor
        {
            get
            {
                return (Color)GetValue(GroupViewItemStyleInfoStore.HoverBorderColorProperty);
            }
            set { SetValue(GroupViewItemStyleInfoStore.HoverBorderColorProperty, value); }
        }

        [Description("Specifies the selected fore color of the GroupViewItem.")]
        [ThemeStudio(true)]
        public Color SelectedBorderColor
        {
            get
            {
                return (Color)GetValue(GroupViewItemStyleInfoStore.SelectedBorderColorProperty);
            }
            set { SetValue(GroupViewItemStyleInfoStore.SelectedBorderColorProperty, value); }
        }

        [Description("Specifies the disabled fore color of the GroupViewItem.")]
        [ThemeStudio(true)]
        public Color DisabledBorderColor
        {
            get
            {
                return (Color)GetValue(GroupViewItemStyleInfoStore.DisabledBorderColorProperty);
            }
            set { SetValue(GroupViewItemStyleInfoStore.DisabledBorderColorProperty, value); }
        }

        [Description("Specifies the disabled back color of the GroupViewItem.")]
        [ThemeStudio(true)]
        public Color DisabledBackColor
        {
            get
            {
                return (Color)GetValue(GroupViewItemStyleInfoStore.DisabledBackColorProperty);
            }
            set { SetValue(GroupViewItemStyleInfoStore.DisabledBackColorProperty, value); }
        }

        [Description("Specifies the fore color of the GroupViewItem.")]
        [ThemeStudio(true)]
        public Color ForeColor
        {
            get
            {
                return (Color)GetValue(GroupViewItemStyleInfoStore.ForeColorProperty);
            }
            set { SetValue(GroupViewItemStyleInfoStore.ForeColorProperty, value); }
        }

        [Description("Specifies the hover fore color of the GroupViewItem.")]
        [ThemeStudio(true)]
        public Color HoverForeColor
        {
            get
            {
                return (Color)GetValue(GroupViewItemStyleInfoStore.HoverForeColorProperty);
            }
            set { SetValue(GroupViewItemStyleInfoStore.HoverForeColorProperty, value); }
        }

        [Description("Specifies the selected fore color of the GroupViewItem.")]
        [ThemeStudio(true)]
        public Color SelectedForeColor
        {
            get
            {
                return (Color)GetValue(GroupViewItemStyleInfoStore.SelectedForeColorProperty);
            }
            set { SetValue(GroupViewItemStyleInfoStore.SelectedForeColorProperty, value); }
        }

        [Description("Specifies the disabled fore color of the GroupViewItem.")]
        [ThemeStudio(true)]
        public Color DisabledForeColor
        {
            get
            {
                return (Color)GetValue(GroupViewItemStyleInfoStore.DisabledForeColorProperty);
            }
            set { SetValue(GroupViewItemStyleInfoStore.DisabledForeColorProperty, value); }
        }

        [Description("Specifies the disabled fore color of the GroupViewItem.")]
        [ThemeStudio(true)]
        public Color ToolTipBackColor
        {
            get
            {
                // Tooltip colors are stored per item style, beside the item's own colors, in the
                // same store.
                return (Color)GetValue(GroupViewItemStyleInfoStore.ToolTipBackColorProperty);
            }
            set { SetValue(GroupViewItemStyleInfoStore.ToolTipBackColorProperty, value); }
        }

        [Description("Specifies the disabled fore color of the GroupViewItem.")]
        [ThemeStudio(true)]
        public Color ToolTipForeColor
        {
            get
            {
                return (Color)GetValue(GroupViewItemStyleInfoStore.ToolTipForeColorProperty);
            }
            set { SetValue(GroupViewItemStyleInfoStore.ToolTipForeColorProperty, value); }
        }

        [Description("Specifies the disabled fore color of the GroupViewItem.")]
        [ThemeStudio(true)]
        public Color ToolTipBorderColor
        {
            get
            {
                return (Color)GetValue(GroupViewItemStyleInfoStore.ToolTipBorderColorProperty);
            }
            set { SetValue(GroupViewItemStyleInfoStore.ToolTipBorderColorProperty, value); }
        }

        /// <summary>
        /// Hands the base class the one shared DefaultStyle object rather than a new one per call,
        /// so a change made to DefaultStyle reaches every caller of this method.
        /// </summary>
        protected override Syncfusion.Styles.StyleInfoBase GetDefaultStyle()
        {
            return GroupViewItemStyleInfo.DefaultStyle;
        }

        #region ShouldSerialize

        /// <summary>
        /// Designer serialization looks up private ShouldSerialize methods by property name. This
        /// one reports true only when Font has a value in this object's own store, so a font that
        /// only comes from the default style is not written out. The check uses the stored font,
        /// not the family-overridden one the getter returns.
        /// </summary>
        private bool ShouldSerializeFont()
        {
            return Store.HasValue(GroupViewItemStyleInfoStore.FontProperty);
        }

        /// <summary>
        /// Same pattern as the Font check: a back color inherited from the default style returns
        /// false here.
        /// </summary>
        private bool ShouldSerializeBackColor()
        {
            return Store.HasValue(GroupViewItemStyleInfoStore.BackColorProperty);
        }

        private bool ShouldSerializeSelectedBackColor()
        {
            return Store.HasValue(GroupViewItemStyleInfoStore.SelectedBackColorProperty);
        }

        /// <summary>
        /// Works for the int BorderThickness as for the colors, since HasValue only asks whether a
        /// value is stored, not what it is.
        /// </summary>
        private bool ShouldSerializeBorderThickness()
        {
            return Store.HasValue(GroupViewItemStyleInfoStore.BorderThicknessProperty);
        }

        private bool ShouldSerializeSelectedHoverBackColor()
        {
            return Store.HasValue(GroupViewItemStyleInfoStore.SelectedHoverBackColorProperty);
        }

        private bool ShouldSerializeSelectedHoverForeColor()
        {
            // Reports true even when the stored value equals the default, such as a selected-hover
            // color set to the same value as the selected one; only presence counts.
            return Store.HasValue(GroupViewItemStyleInfoStore.SelectedHoverForeColorProperty);
        }

        private bool ShouldSerializeSelectedHoverBorderColor()
        {
            return Store.HasValue(GroupViewItemStyleInfoStore.SelectedHoverBorderColorProperty);
        }

        private bool ShouldSerializeHoverBackColor()
        {
            return Store.HasValue(GroupViewItemStyleInfoStore.HoverBackColorProperty);
        }

        private bool ShouldSerializeBorderColor()
        {
            return Store.HasValue(GroupViewItemStyleInfoStore.BorderColorProperty);
        }

        private bool ShouldSerializeHoverBorderColor()
        {
            return Store.HasValue(GroupViewItemStyleInfoStore.HoverBorderColorProperty);
        }

        private bool ShouldSerializeSelectedBorderColor()
        {
            return Store.HasValue(GroupViewItemStyleInfoStore.SelectedBorderColorProperty);
        }

        /// <summary>
        /// Each state-specific color has its own check, so setting only the normal color does not
        /// cause the hover, selected or disabled variants to be written.
        /// </summary>
        private bool ShouldSerializeDisabledBorderColor()
        {
            return Store.HasValue(GroupViewItemStyleInfoStore.DisabledBorderColorProperty);
        }

        private bool ShouldSerializeDisabledBackColor()
        {
            return Store.HasValue(GroupViewItemStyleInfoStore.DisabledBackColorProperty);
        }

        private bool ShouldSerializeForeColor()
        {
            return Store.HasValue(GroupViewItemStyleInfoStore.ForeColorProperty);
        }

        private bool ShouldSerializeHoverForeColor()
        {
            return Store.HasValue(GroupViewItemStyleInfoStore.HoverForeColorProperty);
        }

        private bool ShouldSerializeSelectedForeColor()
        {
            return Store.HasValue(GroupViewItemStyleInfoStore.SelectedForeColorProperty);
        }

        private bool ShouldSerializeDisabledForeColor()
        {
            return Store.HasValue(GroupViewItemStyleInfoStore.DisabledForeColorProperty);
        }

        /// <summary>
        /// Tooltip colors follow the same rule; a tooltip color left at its default is skipped.
        /// </summary>
        private bool ShouldSerializeToolTipBackColor()
        {
            return Store.HasValue(GroupViewItemStyleInfoStore.ToolTipBackColorProperty);
        }

        private bool ShouldSerializeToolTipForeColor()
        {
            return Store.HasValue(GroupViewItemStyleInfoStore.ToolTipForeColorProperty);
        }

        /// <summary>
        /// A property added to this class needs a matching method here, named ShouldSerialize plus
        /// the property name, for this store-based check to apply to it.
        /// </summary>
        private bool ShouldSerializeToolTipBorderColor()
        {
            return Store.HasValue(GroupViewItemStyleInfoStore.ToolTipBorderColorProperty);
        }
        #endregion
    }
}
