/*
 * Exposes the GroupView's visual settings (colors, border thicknesses and a nested item style) as
 * typed properties over a GroupViewStyleInfoStore. Each getter and setter goes through GetValue
 * and SetValue, keyed by a static StyleInfoProperty defined on the store, so the store holds the
 * values and this class gives them names and types. DefaultStyle builds one shared instance with a
 * value for every property on first access, and GetDefaultStyle returns that instance. The private
 * ShouldSerialize methods report whether the store holds a value for a property, which WinForms
 * designer serialization uses to decide what to persist.
 */
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Xml.Serialization;
using Syncfusion.Styles;
using Syncfusion.Windows.Forms;
using Syncfusion.WinForms.Theme;

namespace Syncfusion.Windows.Forms
{
	/// <summary>
	/// Represents the GroupView styles
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class GroupViewVisualStyle : VisualStyleBase
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public GroupViewVisualStyle()
			: base(new GroupViewStyleInfoStore())
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="store"></param>
		public GroupViewVisualStyle(GroupViewStyleInfoStore store)
			: base(store)
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="identity"></param>
		public GroupViewVisualStyle(GroupViewStyleInfoIdentity identity)
			: base(identity, new GroupViewStyleInfoStore())
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="identity"></param>
		/// <param name="store"></param>
		public GroupViewVisualStyle(GroupViewStyleInfoIdentity identity, GroupViewStyleInfoStore store)
			: base(identity, store)
		{
		}

		/// <summary>
		/// Static backing field for DefaultStyle. It stays null until the first read of
		/// DefaultStyle and then keeps the same instance for the life of the process.
		/// </summary>
		private static GroupViewVisualStyle defaultStyle;
		
		/// <summary>
		/// Gets the DefaultStyle
		/// </summary>
		public static GroupViewVisualStyle DefaultStyle
		{
			get
			{
				// Lazy creation: only the first read builds and fills the instance, and every
				// later read returns that same object. A change made to its properties by one
				// caller is therefore seen by every other caller of DefaultStyle.
				if (defaultStyle == null)
				{
					// The parameterless constructor gives the default style its own new
					// GroupViewStyleInfoStore, so the values below are held separately from any
					// other style's store.
					defaultStyle = new GroupViewVisualStyle();
					// ColorTranslator.FromHtml parses a "#RRGGBB" string into a Color with full
					// alpha (255). Every color default below is built the same way.
					defaultStyle.BackColor = System.Drawing.ColorTranslator.FromHtml("#FFFFFF");
					defaultStyle.BorderColor = System.Drawing.ColorTranslator.FromHtml("#D2D2D2");
					defaultStyle.DragDropIndicatorColor = System.Drawing.ColorTranslator.FromHtml("#0078d4");

					// Scroll button colors come in three groups of back, fore and border: normal
					// here, then hover and then pressed.
					defaultStyle.ScrollButtonBackColor = System.Drawing.ColorTranslator.FromHtml("#FFFFFF");
					defaultStyle.ScrollButtonForeColor = System.Drawing.ColorTranslator.FromHtml("#6D6D6D");
					defaultStyle.ScrollButtonBorderColor = System.Drawing.ColorTranslator.FromHtml("#ABABAB");

					// Hover keeps the normal back and border strings and changes only the fore
					// color.
					defaultStyle.ScrollButtonHoverBackColor = System.Drawing.ColorTranslator.FromHtml("#FFFFFF");
					defaultStyle.ScrollButtonHoverForeColor = System.Drawing.ColorTranslator.FromHtml("#444444");
					defaultStyle.ScrollButtonHoverBorderColor = System.Drawing.ColorTranslator.FromHtml("#ABABAB");

					// Pressed is the only state with a different back color. Its fore color
					// repeats the hover one, and all three states share one border color string.
					defaultStyle.ScrollButtonPressedBackColor = System.Drawing.ColorTranslator.FromHtml("#F3F3F3");
					defaultStyle.ScrollButtonPressedForeColor = System.Drawing.ColorTranslator.FromHtml("#444444");
					defaultStyle.ScrollButtonPressedBorderColor = System.Drawing.ColorTranslator.FromHtml("#ABABAB");

					//Thickness
					defaultStyle.ScrollButtonBorderThickness = 1;
					// Both thicknesses are stored as plain ints, matching the typeof(int)
					// registration in the store. The setters pass any int through without a range
					// check.
					defaultStyle.BorderThickness = 1;

					// Nested item defaults are taken from GroupViewItemStyleInfo.DefaultStyle,
					// read at the moment this default instance is first built.
					defaultStyle.ItemStyle = GroupViewItemStyleInfo.DefaultStyle;
				}
				return defaultStyle;
			}
		}

		/// <summary>
		/// Specifies the back color of the GroupView.
		/// </summary>
		[Description("Specifies the back color of the GroupView.")]
		[ThemeStudio(true)]
		public Color BackColor
		{
			get
			{
				// The cast to Color matches the typeof(Color) that the store registered for
				// BackColorProperty. Every color property below follows the same pairing.
				return (Color)GetValue(GroupViewStyleInfoStore.BackColorProperty);
			}
			set
			{
				// SetValue records the value under BackColorProperty in this style's store. After
				// that, ShouldSerializeBackColor returns true because Store.HasValue sees the
				// entry.
				SetValue(GroupViewStyleInfoStore.BackColorProperty, value);
			}
		}

		/// <summary>
		/// Specifies the border of color the GroupView.
		/// </summary>
		[Description("Specifies the border of color the GroupView.")]
		[ThemeStudio(true)]
		public Color BorderColor
		{
			get
			{
				return (Color)GetValue(GroupViewStyleInfoStore.BorderColorProperty);
			}
			set
			{
				SetValue(GroupViewStyleInfoStore.BorderColorProperty, value);
			}
		}

		/// <summary>
		/// Specifies the border thickness the GroupView.
		/// </summary>
		[Description("Specifies the border thickness the GroupView.")]
		[ThemeStudio(true)]
		public int BorderThickness
		{
			get
			{
				// Unboxes to int, matching the int registration of BorderThicknessProperty.
				return (int)GetValue(GroupViewStyleInfoStore.BorderThicknessProperty);
			}
			set
			{
				SetValue(GroupViewStyleInfoStore.BorderThicknessProperty, value);
			}
		}

		/// <summary>
		/// Specifies the dragdrop indicator color.
		/// </summary>
		[Description("Specifies the dragdrop indicator color.")]
		[ThemeStudio(true)]
		public Color DragDropIndicatorColor
		{
			get
			{
				// Same get and set pattern as BackColor, keyed by DragDropIndicatorColorProperty.
				return (Color)GetValue(GroupViewStyleInfoStore.DragDropIndicatorColorProperty);
			}
			set
			{
				SetValue(GroupViewStyleInfoStore.DragDropIndicatorColorProperty, value);
			}
		}

		/// <summary>
		/// Specifies the scroll button background color.
		/// </summary>
		[Description("Specifies the scroll button background color.")]
		[ThemeStudio(true)]
		public Color ScrollButtonBackColor
		{
			get
			{
				// Each ScrollButton property reads and writes its own StyleInfoProperty, so
				// normal, hover and pressed values are stored independently of one another.
				return (Color)GetValue(GroupViewStyleInfoStore.ScrollButtonBackColorProperty);
			}
			set
			{
				SetValue(GroupViewStyleInfoStore.ScrollButtonBackColorProperty, value);
			}
		}

		/// <summary>
		/// Specifies the scroll button hover background color.
		/// </summary>
		[Description("Specifies the scroll button background color.")]
		[ThemeStudio(true)]
		public Color ScrollButtonHoverBackColor
		{
			get
			{
				return (Color)GetValue(GroupViewStyleInfoStore.ScrollButtonHoverBackColorProperty);
			}
			set
			{
				SetValue(GroupViewStyleInfoStore.ScrollButtonHoverBackColorProperty, value);
			}
		}

		/// <summary>
		/// Specifies the scroll button pressed background color.
		/// </summary>
		[Description("Specifies the scroll button hover background color.")]
		[ThemeStudio(true)]
		public Color ScrollButtonPressedBackColor
		{
			get
			{
				return (Color)GetValue(GroupViewStyleInfoStore.ScrollButtonPressedBackColorProperty);
			}
			set
			{
				SetValue(GroupViewStyleInfoStore.ScrollButtonPressedBackColorProperty, value);
			}
		}

		/// <summary>
		/// Specifies the scroll button foreground color
		/// </summary>
		[Description("Specifies the scroll button foreground color")]
		[ThemeStudio(true)]
		public Color ScrollButtonForeColor
		{
			get
			{
				return (Color)GetValue(GroupViewStyleInfoStore.ScrollButtonForeColorProperty);
			}
			set
			{
				SetValue(GroupViewStyleInfoStore.ScrollButtonForeColorProperty, value);
			}
		}

		/// <summary>
		/// Specifies the scroll button hover foreground color
		/// </summary>
		[Description("Specifies the scroll button hover foreground color")]
		[ThemeStudio(true)]
		public Color ScrollButtonHoverForeColor
		{
			get
			{
				return (Color)GetValue(GroupViewStyleInfoStore.ScrollButtonHoverForeColorProperty);
			}
			set
			{
				SetValue(GroupViewStyleInfoStore.ScrollButtonHoverForeColorProperty, value);
			}
		}

		/// <summary>
		/// Specifies the scroll button pressed foreground color
		/// </summary>
		[Description("Specifies the scroll button pressed foreground color")]
		[ThemeStudio(true)]
		public Color ScrollButtonPressedForeColor
		{
			get
			{
				return (Color)GetValue(GroupViewStyleInfoStore.ScrollButtonPressedForeColorProperty);
			}
			set
			{
				SetValue(GroupViewStyleInfoStore.ScrollButtonPressedForeColorProperty, value);
			}
		}

		/// <summary>
		/// Specifies the scroll button border color.
		/// </summary>
		[Description("Specifies the scroll button border color.")]
		[ThemeStudio(true)]
		public Color ScrollButtonBorderColor
		{
			get
			{
				return (Color)GetValue(GroupViewStyleInfoStore.ScrollButtonBorderColorProperty);
			}
			set
			{
				SetValue(GroupViewStyleInfoStore.ScrollButtonBorderColorProperty, value);
			}
		}

		/// <summary>
		/// Specifies the scroll button hover border color.
		/// </summary>
		[Description("Specifies the scroll button hover border color.")]
		[ThemeStudio(true)]
		public Color ScrollButtonHoverBorderColor
		{
			get
			{
				return (Color)GetValue(GroupViewStyleInfoStore.ScrollButtonHoverBorderColorProperty);
			}
			set
			{
				SetValue(GroupViewStyleInfoStore.ScrollButtonHoverBorderColorProperty, value);
			}
		}

		/// <summary>
		/// Specifies the scroll button pressed border color.
		/// </summary>
		[Description("Specifies the scroll button pressed border color.")]
		[ThemeStudio(true)]
		public Color ScrollButtonPressedBorderColor
		{
			get
			{
				return (Color)GetValue(GroupViewStyleInfoStore.ScrollButtonPressedBorderColorProperty);
			}
			set
			{
				SetValue(GroupViewStyleInfoStore.ScrollButtonPressedBorderColorProperty, value);
			}
		}

		/// <summary>
		/// Specifies the border thickness of the scrollbutton.
		/// </summary>
		[Description("Specifies the border thickness of the scrollbutton.")]
		[ThemeStudio(true)]
		public int ScrollButtonBorderThickness
		{
			get
			{
				// Unboxes to int, like BorderThickness, because
				// ScrollButtonBorderThicknessProperty is registered as typeof(int).
				return (int)GetValue(GroupViewStyleInfoStore.ScrollButtonBorderThicknessProperty);
			}
			set
			{
				SetValue(GroupViewStyleInfoStore.ScrollButtonBorderThicknessProperty, value);
			}
		}

		/// <summary>
		/// Specifies the GroupViewItemStyle
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GroupViewItemStyleInfo ItemStyle
		{
			get
			{
				// The cast matches the GroupViewItemStyleInfo type registered for
				// ItemStyleProperty. DesignerSerializationVisibility.Content tells the designer to
				// serialize this object's members rather than replace the object itself.
				return (GroupViewItemStyleInfo)GetValue(GroupViewStyleInfoStore.ItemStyleProperty);
			}
			set
			{
				SetValue(GroupViewStyleInfoStore.ItemStyleProperty, value);
			}
		}
		
		/// <summary>
		/// Creates the SubObject
		/// </summary>
		/// <param name="sip"></param>
		/// <returns></returns>
		public override StyleInfoSubObjectIdentity CreateSubObjectIdentity(StyleInfoProperty sip)
		{
			// Returns a new GroupViewInfoSubObjectIdentity on every call, pairing this style as
			// owner with the given property.
			return new GroupViewInfoSubObjectIdentity(this, sip);
		}

		/// <summary>
		/// Gets the defaultstyle
		/// </summary>
		/// <returns></returns>
		protected override StyleInfoBase GetDefaultStyle()
        {
            // Returns the shared lazily built instance. If nothing has read DefaultStyle yet, this
            // call is where it gets built and filled.
            return DefaultStyle;
        }

		#region Serialization Support
		/// <summary>
		/// WinForms finds private ShouldSerialize&lt;Property&gt; methods by name through
		/// reflection. Each one here returns true only when the store holds an explicit value for
		/// its property, so values never set are left out when the designer persists the style.
		/// </summary>
		private bool ShouldSerializeBackColor()
        {
            return Store.HasValue(GroupViewStyleInfoStore.BackColorProperty);
        }

        private bool ShouldSerializeBorderColor()
        {
            return Store.HasValue(GroupViewStyleInfoStore.BorderColorProperty);
        }

        private bool ShouldSerializeBorderThickness()
        {
            // The thickness check works like the color checks: it is based on whether a value is
            // present in the store, not on whether it differs from the default.
            return Store.HasValue(GroupViewStyleInfoStore.BorderThicknessProperty);
        }

        private bool ShouldSerializeDragDropIndicatorColor()
        {
            return Store.HasValue(GroupViewStyleInfoStore.DragDropIndicatorColorProperty);
        }

        private bool ShouldSerializeScrollButtonBackColor()
        {
            return Store.HasValue(GroupViewStyleInfoStore.ScrollButtonBackColorProperty);
        }

        private bool ShouldSerializeScrollButtonHoverBackColor()
        {
            return Store.HasValue(GroupViewStyleInfoStore.ScrollButtonHoverBackColorProperty);
        }
        /// <summary>
        /// Hover and pressed values each have their own check, so setting only one state persists
        /// only that state.
        /// </summary>
        private bool ShouldSerializeScrollButtonPressedBackColor()
        {
            return Store.HasValue(GroupViewStyleInfoStore.ScrollButtonPressedBackColorProperty);
        }

        private bool ShouldSerializeScrollButtonForeColor()
        {
            return Store.HasValue(GroupViewStyleInfoStore.ScrollButtonForeColorProperty);
        }

        private bool ShouldSerializeScrollButtonHoverForeColor()
        {
            return Store.HasValue(GroupViewStyleInfoStore.ScrollButtonHoverForeColorProperty);
        }

        private bool ShouldSerializeScrollButtonPressedForeColor()
        {
            return Store.HasValue(GroupViewStyleInfoStore.ScrollButtonPressedForeColorProperty);
        }

        private bool ShouldSerializeScrollButtonBorderColor()
        {
            return Store.HasValue(GroupViewStyleInfoStore.ScrollButtonBorderColorProperty);
        }

        private bool ShouldSerializeScrollButtonHoverBorderColor()
        {
            return Store.HasValue(GroupViewStyleInfoStore.ScrollButtonHoverBorderColorProperty);
        }

        private bool ShouldSerializeScrollButtonPressedBorderColor()
        {
            return Store.HasValue(GroupViewStyleInfoStore.ScrollButtonPressedBorderColorProperty);
        }

        private bool ShouldSerializeScrollButtonBorderThickness()
        {
            // Reports whether a scroll button border thickness has been set in this store.
            return Store.HasValue(GroupViewStyleInfoStore.ScrollButtonBorderThicknessProperty);
        }

		private bool ShouldSerializeGroupViewItemStyle()
        {
            // Reports whether an item style value has been set in this store.
            return Store.HasValue(GroupViewStyleInfoStore.ItemStyleProperty);
        }
        #endregion
    }
}
