/*
 * Exposes the visual settings of a stacked-view group bar as a style object: each property reads
 * and writes a slot in a StackedViewGroupBarStyleInfoStore, keyed by that store's static
 * StyleInfoProperty fields, through GetValue and SetValue. DefaultStyle builds one shared instance
 * that holds colors, a header font and the nested item, collapse-button and option-button default
 * styles, and GetDefaultStyle hands that instance to the base class. The private ShouldSerialize
 * methods report whether the store holds a value for a property. HeaderFont is the one getter that
 * can return something other than the stored value, because it swaps in a family from FontHelper.
 */
using System.ComponentModel;
using System.Drawing;
using Syncfusion.Styles;
using Syncfusion.WinForms.Theme;

namespace Syncfusion.Windows.Forms
{
	#region Class StyleInfo
    /// <summary>
	/// Summary description for StackedViewGroupBarStyleInfo
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class StackedViewGroupBarStyleInfo : StyleInfoSubObjectBase
	{
        /// <summary>
        /// Holds the default style of the StackedViewGroupBarStyleInfo.
        /// </summary>
        private static StackedViewGroupBarStyleInfo defaultStyle;

	    /// <summary>
		/// Initializes a new instance of the StackedViewGroupBarStyleInfo class.
		/// </summary>
		public StackedViewGroupBarStyleInfo():base(new StackedViewGroupBarStyleInfoStore())
		{
		}

		/// <summary>
		/// Initializes a new instance of the StackedViewGroupBarStyleInfo class.
		/// </summary>
		public StackedViewGroupBarStyleInfo(StyleInfoSubObjectIdentity identity):base(identity, new StackedViewGroupBarStyleInfoStore())
		{
		}

		/// <summary>
		/// Initializes a new instance of the StackedViewGroupBarStyleInfo class.
		/// </summary>
		public StackedViewGroupBarStyleInfo(StyleInfoSubObjectIdentity identity, StyleInfoStore store):base(identity, store)
		{
		}

        /// <summary>
        /// Property to get the default style of the StackedViewGroupBarStyleInfo.
        /// </summary>
        public static StackedViewGroupBarStyleInfo DefaultStyle
        {
            // The instance is built on the first read and then cached, so every later read returns
            // the same object and a change made through it is seen by every caller of
            // DefaultStyle.
            get
            {
                // After the first read the field is non-null, so the setup below runs once per
                // process unless the field is reset elsewhere in this class, which this code never
                // does.
                if (defaultStyle == null)
                {
                    // The parameterless constructor gives the default its own new store, so the
                    // assignments below write into that store and no other.
                    defaultStyle = new StackedViewGroupBarStyleInfo();
                    defaultStyle.HeaderBackColor = ColorTranslator.FromHtml("#F3F3F3");
                    defaultStyle.HeaderForeColor = ColorTranslator.FromHtml("#444444");
                    defaultStyle.HeaderFont = new Font("Microsoft Sans Serif", 11f);
                    defaultStyle.SplitterBackColor = ColorTranslator.FromHtml("#F3F3F3");
                    defaultStyle.SplitterForeColor = ColorTranslator.FromHtml("#6D6D6D");
                    defaultStyle.CollapsedItemsPanelBackColor = ColorTranslator.FromHtml("#F3F3F3");
                    // The nested defaults are the DefaultStyle objects of the three sub-style
                    // classes, which keeps the group bar's default parts tied to those classes'
                    // own defaults.
                    defaultStyle.CollapsedItemStyle = GroupBarItemStyleInfo.DefaultStyle;
                    defaultStyle.CollapseButtonStyle = GroupBarCollapseButtonStyleInfo.DefaultStyle;
                    defaultStyle.OptionButtonStyle = GroupBarOptionButtonStyleInfo.DefaultStyle;
                }
                return defaultStyle;
            }
        }

        /// <summary>
        /// Specifies the header background color of the StackedViewGroupBar.
        /// </summary>
        [Description("Specifies the header background color of the StackedViewGroupBar.")]
        [ThemeStudio(true)]
        public Color HeaderBackColor
        {
            get
            {
                // GetValue returns an object keyed by the store's property field, and the cast
                // unboxes it to Color; each color property follows this same pattern.
                return (Color)GetValue(StackedViewGroupBarStyleInfoStore.HeaderBackColorProperty);
            }
            set
            {
                SetValue(StackedViewGroupBarStyleInfoStore.HeaderBackColorProperty, value);
            }
        }

        /// <summary>
        /// Specifies the header foreground color of the StackedViewGroupBar.
        /// </summary>
        [Description("Specifies the header foreground color of the StackedViewGroupBar.")]
        [ThemeStudio(true)]
        public Color HeaderForeColor
        {
            get
            {
                return (Color)GetValue(StackedViewGroupBarStyleInfoStore.HeaderForeColorProperty);
            }
            set
            {
                SetValue(StackedViewGroupBarStyleInfoStore.HeaderForeColorProperty, value);
            }
        }

        /// <summary>
        /// Specifies the Font of the GroupViewItem.
        /// </summary>
        [Description("Specifies the Font of the GroupViewItem.")]
        public Font HeaderFont
        {
            get
            {
                // When FontHelper allows an override and supplies a family, each read builds a new
                // Font with that family and the stored font's size and style. For example, an
                // 11-point stored font comes back as an 11-point font in the helper's family,
                // while the store keeps the original font.
                if(FontHelper.CanOverrideFontFamily && FontHelper.FontFamily != null)
                {
                    // The stored value is fetched twice, once for Size and once for Style.
                    return new Font(FontHelper.FontFamily, (GetValue(StackedViewGroupBarStyleInfoStore.HeaderFontProperty) as Font).Size,
                    (GetValue(StackedViewGroupBarStyleInfoStore.HeaderFontProperty) as Font).Style);
                }
                // With no override in effect, the stored font object is returned unchanged.
                return (Font)GetValue(StackedViewGroupBarStyleInfoStore.HeaderFontProperty);
            }
            set
            {
                // The setter stores the font exactly as given, so the family swap in the getter
                // never reaches the store.
                SetValue(StackedViewGroupBarStyleInfoStore.HeaderFontProperty, value);
            }
        }
        
        /// <summary>
        /// Specifies the splitter back color of the StackedViewGroupBar.
        /// </summary>
        [Description("Specifies the splitter back color of the StackedViewGroupBar.")]
        [ThemeStudio(true)]
        public Color SplitterBackColor
        {
            get
            {
                return (Color)GetValue(StackedViewGroupBarStyleInfoStore.SplitterBackColorProperty);
            }
            set
            {
                SetValue(StackedViewGroupBarStyleInfoStore.SplitterBackColorProperty, value);
            }
        }

        /// <summary>
        /// Specifies the splitter fore color of the StackedViewGroupBar.
        /// </summary>
        [Description("Specifies the splitter fore color of the StackedViewGroupBar.")]
        [ThemeStudio(true)]
        public Color SplitterForeColor
        {
            get
            {
                return (Color)GetValue(StackedViewGroupBarStyleInfoStore.SplitterForeColorProperty);
            }
            set
            {
                SetValue(StackedViewGroupBarStyleInfoStore.SplitterForeColorProperty, value);
            }
        }

        /// <summary>
        /// Represents the StackedViewGroupBar's CollapseButton style.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GroupBarCollapseButtonStyleInfo CollapseButtonStyle
        {
            get
            {
                // CollapseButtonStyle, OptionButtonStyle and CollapsedItemStyle hold whole
                // sub-style objects, and DesignerSerializationVisibility.Content tells the
                // designer to serialize their contents rather than replace the object.
                return (GroupBarCollapseButtonStyleInfo)GetValue(StackedViewGroupBarStyleInfoStore.CollapseButtonStyleProperty);
            }
            set
            {
                SetValue(StackedViewGroupBarStyleInfoStore.CollapseButtonStyleProperty, value);
            }
        }

        /// <summary>
        /// Represents the StackedViewGroupBar's OptionButton style.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GroupBarOptionButtonStyleInfo OptionButtonStyle
        {
            get
            {
                return (GroupBarOptionButtonStyleInfo)GetValue(StackedViewGroupBarStyleInfoStore.OptionButtonStyleProperty);
            }
            set
            {
                SetValue(StackedViewGroupBarStyleInfoStore.OptionButtonStyleProperty, value);
            }
        }

        /// <summary>
        /// Specifies the collapse panel backcolor of the StackedViewGroupBar.
        /// </summary>
        [Description("Specifies the collapse panel backcolor of the StackedViewGroupBar.")]
        [ThemeStudio(true)]
        public Color CollapsedItemsPanelBackColor
        {
            get
            {
                return (Color)GetValue(StackedViewGroupBarStyleInfoStore.CollapsedItemsPanelBackColorProperty);
            }
            set
            {
                SetValue(StackedViewGroupBarStyleInfoStore.CollapsedItemsPanelBackColorProperty, value);
            }
        }

        /// <summary>
        /// Represents the StackedViewGroupBar's CollapsedItemStyle.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GroupBarItemStyleInfo CollapsedItemStyle
        {
            get
            {
                return (GroupBarItemStyleInfo)GetValue(StackedViewGroupBarStyleInfoStore.CollapsedItemStyleProperty);
            }
            set
            {
                SetValue(StackedViewGroupBarStyleInfoStore.CollapsedItemStyleProperty, value);
            }
        }

        /// <summary>
        /// Creates the sub object identity.
        /// </summary>
        /// <param name="sip">The sip.</param>
        /// <returns>Style Infosub object identity.</returns>
        public override StyleInfoSubObjectIdentity CreateSubObjectIdentity(StyleInfoProperty sip)
        {
            // The new identity takes both this style and the property, which links a nested
            // sub-object to its parent style and to the slot that holds it.
            return new GroupBarInfoSubObjectIdentity(this, sip);
        }

        /// <summary>
        /// Gets the default style.
        /// </summary>
        /// <returns></returns>
        protected override StyleInfoBase GetDefaultStyle()
        {
            // The base class gets its fallback style from here, which is the lazily built shared
            // instance described in DefaultStyle.
            return DefaultStyle;
        }

        /// <summary>
        /// Determines whether the HeaderBackColor property should be serialized.
        /// </summary>
        /// <returns></returns>
        private bool ShouldSerializeHeaderBackColor()
        {
            // HasValue checks only whether the store holds an explicit value for the property, so
            // a property still at its default reports false and the designer's ShouldSerialize
            // convention leaves it out of generated code.
            return Store.HasValue(StackedViewGroupBarStyleInfoStore.HeaderBackColorProperty);
        }

        private bool ShouldSerializeHeaderForeColor()
        {
            return Store.HasValue(StackedViewGroupBarStyleInfoStore.HeaderForeColorProperty);
        }

        /// <summary>
        /// This checks the stored font only, so a font whose family was replaced in the getter is
        /// judged by the stored value and not by what the getter returns.
        /// </summary>
        private bool ShouldSerializeHeaderFont()
        {
            return Store.HasValue(StackedViewGroupBarStyleInfoStore.HeaderFontProperty);
        }

        private bool ShouldSerializeSplitterBackColor()
        {
            return Store.HasValue(StackedViewGroupBarStyleInfoStore.SplitterBackColorProperty);
        }

        private bool ShouldSerializeSplitterForeColor()
        {
            return Store.HasValue(StackedViewGroupBarStyleInfoStore.SplitterForeColorProperty);
        }

        private bool ShouldSerializeCollapsedItemsPanelBackColor()
        {
            return Store.HasValue(StackedViewGroupBarStyleInfoStore.CollapsedItemsPanelBackColorProperty);
        }

        /// <summary>
        /// Each method here reports on one property slot. The three style-object slots use the same
        /// HasValue test as the colors.
        /// </summary>
        private bool ShouldSerializeCollapsedItemStyle()
        {
            return Store.HasValue(StackedViewGroupBarStyleInfoStore.CollapsedItemStyleProperty);
        }

        private bool ShouldSerializeCollapsedButtonStyle()
        {
            return Store.HasValue(StackedViewGroupBarStyleInfoStore.CollapseButtonStyleProperty);
        }

        private bool ShouldSerializeGroupBarOptionButtonStyle()
        {
            return Store.HasValue(StackedViewGroupBarStyleInfoStore.OptionButtonStyleProperty);
        }

	}
	#endregion
}
