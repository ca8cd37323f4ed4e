/*
 * Exposes the top-level visual style of a group bar: back and border colours, border thickness,
 * and four nested sub-styles for items, the stacked view, the collapsed view and tooltips. Values
 * live in a GroupBarStyleInfoStore and are read and written through GetValue/SetValue with that
 * store's property keys. The lazily built DefaultStyle assembles its defaults by assigning each
 * sub-style class's own DefaultStyle, so reading it for the first time also builds those.
 * Constructors accept an optional GroupBarStyleInfoIdentity, which refreshes its GroupBar when the
 * style changes.
 */
namespace Syncfusion.Windows.Forms
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Syncfusion.Styles;
    using Syncfusion.Windows.Forms.Tools;
    using Syncfusion.WinForms.Theme;

    /// <summary>
    /// Lets a property grid expand this style into its properties and nested sub-styles.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class GroupBarVisualStyle : VisualStyleBase
    {
        /// <summary>
        /// Shared default instance, created on the first read of DefaultStyle.
        /// </summary>
        private static GroupBarVisualStyle defaultStyle;

        protected override StyleInfoBase GetDefaultStyle()
        {
            return DefaultStyle;
        }

        /// <summary>
        /// Four constructors cover each mix of a given or fresh store with a given or absent
        /// identity. Passing a GroupBarStyleInfoIdentity is what ties style changes to a GroupBar
        /// refresh.
        /// </summary>
        public GroupBarVisualStyle() : base(new GroupBarStyleInfoStore()){}
        public GroupBarVisualStyle(GroupBarStyleInfoStore store) : base(store) { }
        public GroupBarVisualStyle(GroupBarStyleInfoIdentity identity) : base(identity, new GroupBarStyleInfoStore()){} 
        public GroupBarVisualStyle(GroupBarStyleInfoIdentity identity, GroupBarStyleInfoStore store) : base(identity, store) { } 

        /// <summary>
        /// Gets the default style of this class.
        /// </summary>
        /// <value>The default style of this class.</value>
        public static GroupBarVisualStyle DefaultStyle
        {
            get
            {
                if (defaultStyle == null)
                {
                    defaultStyle = new GroupBarVisualStyle();

                    // These are the group bar's own back colour, border colour and a thickness of
                    // 1, separate from the values held in ItemStyle.
                    defaultStyle.BackColor = ColorTranslator.FromHtml("#FFFFFF");
                    defaultStyle.BorderColor = ColorTranslator.FromHtml("#D2D2D2");
                    defaultStyle.BorderThickness = 1;
                    // Each nested style gets its class's shared DefaultStyle instance, so the
                    // defaults for items, the stacked view, the collapsed view and tooltips are
                    // defined in those classes and not here.
                    defaultStyle.ItemStyle = GroupBarItemStyleInfo.DefaultStyle;
                    defaultStyle.StackedViewStyle = StackedViewGroupBarStyleInfo.DefaultStyle;
                    defaultStyle.CollapsedViewStyle = CollapsedViewGroupBarStyleInfo.DefaultStyle;
                    defaultStyle.ToolTipStyle = ToolTipStyleInfo.DefaultStyle;
                }

                return defaultStyle;
            }
        }

		/// <summary>
		/// Specifies the back color of the GroupBar.
		/// </summary>
		[Description("Specifies the back color of the GroupBar.")]
		[ThemeStudio(true)]
		public Color BackColor {
		    get
		    {
				return (Color)GetValue(GroupBarStyleInfoStore.BackColorProperty);
		    }
		    set
		    {
				SetValue(GroupBarStyleInfoStore.BackColorProperty, value);
		    }
		}

		/// <summary>
		/// Specifies the border of color the GroupBar.
		/// </summary>
		[Description("Specifies the border of color the GroupBar.")]
		[ThemeStudio(true)]
		public Color BorderColor {
		    get
		    {
				return (Color)GetValue(GroupBarStyleInfoStore.BorderColorProperty);
		    }
		    set
		    {
				SetValue(GroupBarStyleInfoStore.BorderColorProperty, value);
		    }
		}

		/// <summary>
		/// Specifies the border thickness the GroupBar.
		/// </summary>
		[Description("Specifies the border thickness the GroupBar.")]
		[ThemeStudio(true)]
		public int BorderThickness {
		    get
		    {
				// Cast to int, so the registered BorderThicknessProperty must carry int values.
				return (int)GetValue(GroupBarStyleInfoStore.BorderThicknessProperty);
		    }
		    set
		    {
				SetValue(GroupBarStyleInfoStore.BorderThicknessProperty, value);
		    }
		}

        /// <summary>
        /// Specifies the GroupBarItemStyle of the GroupBar
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GroupBarItemStyleInfo ItemStyle
        {
            // Content visibility makes the designer serialize the nested item style's own
            // properties instead of a single reference; the three sub-style properties below use
            // the same setting.
            get
            {
                return (GroupBarItemStyleInfo)GetValue(GroupBarStyleInfoStore.ItemStyleProperty);
            }
            set
            {
                SetValue(GroupBarStyleInfoStore.ItemStyleProperty, value);
            }
        }
        /// <summary>
        /// Specifies the StackedViewGroupBarStyle of the GroupBar
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public StackedViewGroupBarStyleInfo StackedViewStyle
        {
            get
            {
                return (StackedViewGroupBarStyleInfo)GetValue(GroupBarStyleInfoStore.StackedViewStyleProperty);
            }
            set
            {
                SetValue(GroupBarStyleInfoStore.StackedViewStyleProperty, value);
            }
        }
        /// <summary>
        /// Specifies the CollapsedViewGroupBarStyle of the GroupBar
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public CollapsedViewGroupBarStyleInfo CollapsedViewStyle
        {
            get
            {
                return (CollapsedViewGroupBarStyleInfo)GetValue(GroupBarStyleInfoStore.CollapsedViewStyleProperty);
            }
            set
            {
                SetValue(GroupBarStyleInfoStore.CollapsedViewStyleProperty, value);
            }
        }

        /// <summary>
        /// Specifies the ToolTipStyle of the GroupBar
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ToolTipStyleInfo ToolTipStyle
        {
            get
            {
                return (ToolTipStyleInfo)GetValue(GroupBarStyleInfoStore.ToolTipStyleProperty);
            }
            set
            {
                SetValue(GroupBarStyleInfoStore.ToolTipStyleProperty, value);
            }
        }

        /// <summary>
        /// Nested sub-styles such as ItemStyle and ToolTipStyle get an identity that links them to
        /// this style and to their property sip.
        /// </summary>
        public override StyleInfoSubObjectIdentity CreateSubObjectIdentity(StyleInfoProperty sip)
        {
            return new GroupBarInfoSubObjectIdentity(this, sip);
        }

        /// <summary>
        /// Each ShouldSerialize method returns true only when this style's store holds its own
        /// value for the property, so the designer can leave out everything else.
        /// </summary>
        private bool ShouldSerializeBackColor()
		{
		    return Store.HasValue(GroupBarStyleInfoStore.BackColorProperty);
		}

		private bool ShouldSerializeBorderColor()
		{
		    return Store.HasValue(GroupBarStyleInfoStore.BorderColorProperty);
		}

        private bool ShouldSerializeBorderThickness()
		{
		    return Store.HasValue(GroupBarStyleInfoStore.BorderThicknessProperty);
		}

        private bool ShouldSerializeItemStyle()
        {
            return Store.HasValue(GroupBarStyleInfoStore.ItemStyleProperty);
        }

        private bool ShouldSerializeStackedViewGroupBarStyle()
        {
            return Store.HasValue(GroupBarStyleInfoStore.StackedViewStyleProperty);
        }

        private bool ShouldSerializeCollapsedViewGroupBarStyle()
        {
            return Store.HasValue(GroupBarStyleInfoStore.CollapsedViewStyleProperty);
        }

        private bool ShouldSerializeToolTipStyle()
        {
            return Store.HasValue(GroupBarStyleInfoStore.ToolTipStyleProperty);
        }
        
    }
}
