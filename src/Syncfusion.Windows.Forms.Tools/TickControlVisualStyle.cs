using Syncfusion.Styles;
using System.ComponentModel;
using System.Drawing;
using Syncfusion.WinForms.Theme;

namespace Syncfusion.Windows.Forms.Tools
{
	/// <summary>
	/// Defines visual style for the Check box control.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class TickControlVisualStyle : VisualStyleBase
	{
		#region Fields 
		/// <summary>
		/// Shared by every instance through GetDefaultStyle, so it is built once on first read and
		/// never replaced afterwards.
		/// </summary>
		private static TickControlVisualStyle defaultStyle;
		#endregion
		#region Constructor
		/// <summary>
		/// Constructor for default style base
		/// </summary>
		public TickControlVisualStyle()
			: base(new TickControlStyleInfoStore())
		{
		}
		/// <summary>
		/// Constructor for default style base with identity
		/// </summary>
		/// <param name="identity"></param>
		public TickControlVisualStyle(TickControlStyleInfoIdentity identity)
			: base(identity, new TickControlStyleInfoStore())
		{
		}
		/// <summary>
		/// Constructor for default style base with identity and store
		/// </summary>
		/// <param name="identity"></param>
		/// <param name="store"></param>
		public TickControlVisualStyle(TickControlStyleInfoIdentity identity, StyleInfoStore store)
			: base(identity, store)
		{
		}
		#endregion

		#region Public Properties

		/// <summary>
		/// Property to get DefaultStyle
		/// </summary>
		public static TickControlVisualStyle DefaultStyle
		{
			get
			{
				// Lazy set-up with no lock: two threads reading at the same time could each build
				// a style, and the last one written wins.
				if (defaultStyle == null)
				{
					defaultStyle = new TickControlVisualStyle();
					defaultStyle.BorderThickness = 1;
					// The eight-digit form puts alpha first, so "#00000000" is fully transparent
					// and the control border and background are not drawn visibly by default.
					defaultStyle.BorderColor = ColorTranslator.FromHtml("#00000000");
					defaultStyle.HoverBorderColor= ColorTranslator.FromHtml("#00000000");
					defaultStyle.DisabledBorderColor = ColorTranslator.FromHtml("#00000000");
					defaultStyle.BackColor = ColorTranslator.FromHtml("#00000000");
					defaultStyle.HoverBackColor = ColorTranslator.FromHtml("#00000000");
					defaultStyle.DisabledBackColor = ColorTranslator.FromHtml("#00000000");
					// Six-digit values are read as opaque, so these text and tick colours have
					// full alpha.
					defaultStyle.ForeColor = ColorTranslator.FromHtml("#444444");
					defaultStyle.PressedForeColor = ColorTranslator.FromHtml("#444444");
					defaultStyle.HoverForeColor = ColorTranslator.FromHtml("#444444");
					defaultStyle.DisabledForeColor= ColorTranslator.FromHtml("#ABABAB");
					// The tick thickness property documents a maximum of 3, so the default of 1
					// stays within that range.
					defaultStyle.CheckBoxTickThickness = 1;
					defaultStyle.TickColor= ColorTranslator.FromHtml("#6D6D6D");
					defaultStyle.PressedTickColor= ColorTranslator.FromHtml("#444444");
					defaultStyle.HoverTickColor= ColorTranslator.FromHtml("#444444");
					defaultStyle.DisabledTickColor= ColorTranslator.FromHtml("#D2D2D2");
					defaultStyle.IntermediateTickColor= ColorTranslator.FromHtml("#6D6D6D");
					defaultStyle.HoverIntermediateTickColor= ColorTranslator.FromHtml("#444444");
					defaultStyle.DisabledIntermediateTickColor= ColorTranslator.FromHtml("#D2D2D2");
					defaultStyle.TickBoxBackColor= ColorTranslator.FromHtml("#FFFFFF");
					defaultStyle.PressedTickBoxBackColor= ColorTranslator.FromHtml("#c7e0f4");
					defaultStyle.HoverTickBoxBackColor= ColorTranslator.FromHtml("#deecf9");
					defaultStyle.SelectionTickBoxBackColor= ColorTranslator.FromHtml("#FFFFFF");
					defaultStyle.DisabledTickBoxBackColor= ColorTranslator.FromHtml("#F3F3F3");
					defaultStyle.TickBoxBorderColor= ColorTranslator.FromHtml("#ABABAB");
					defaultStyle.PressedTickBoxBorderColor= ColorTranslator.FromHtml("#0078d4");
					defaultStyle.HoverTickBoxBorderColor= ColorTranslator.FromHtml("#71afe5");
					defaultStyle.SelectionTickBoxBorderColor= ColorTranslator.FromHtml("#ABABAB");
					defaultStyle.DisabledTickBoxBorderColor= ColorTranslator.FromHtml("#D2D2D2");
					// This fixed size and style are what the Font getter carries over whenever a
					// global font family override is active.
					defaultStyle.Font = new Font("Microsoft Sans Serif", 8.25f);
				}
				return defaultStyle;
			}
		}

		/// <summary>
		/// Specifies the border thickness of the control.
		/// </summary>
		[Description("Specifies the border thickness of the control.")]
		internal int BorderThickness
		{
			// The unboxing cast assumes the store always yields an int for this key; a value of
			// another type would throw here.
			get { return (int)GetValue(TickControlStyleInfoStore.BorderThicknessProperty); }
			set { this.SetValue(TickControlStyleInfoStore.BorderThicknessProperty, value); }
		}

		/// <summary>
		/// Specifies the font of the control.
		/// </summary>
		[Description("Specifies the font of the control.")]
		public Font Font
		{
			get
			{
				// With the global override on and a family set, a new Font is built on each read
				// using the stored size and style, so reads do not return the same instance and
				// each one allocates a Font.
				if (FontHelper.CanOverrideFontFamily && FontHelper.FontFamily != null)
					return new Font(FontHelper.FontFamily, (GetValue(TickControlStyleInfoStore.FontProperty) as Font).Size, (GetValue(TickControlStyleInfoStore.FontProperty) as Font).Style);

				// Without the override the stored Font comes back as it is, so callers share one
				// instance and disposing it would affect every other user of it.
				return (Font)GetValue(TickControlStyleInfoStore.FontProperty);
			}
			// Setting a font only stores it; any family override is applied later, when the value
			// is read.
			set { this.SetValue(TickControlStyleInfoStore.FontProperty, value); }
		}
		/// <summary>
		/// Specifies the back color of control.
		/// </summary>
		[Description("Specifies the back color of control.")]
		[ThemeStudio]
		public Color BackColor
		{
			// Every Color getter unboxes the stored value, so whatever is written under these keys
			// has to be a Color.
			get { return (Color)GetValue(TickControlStyleInfoStore.BackColorProperty); }
			set { this.SetValue(TickControlStyleInfoStore.BackColorProperty, value); }
		}

		/// <summary>
		/// Specifies the disabled back color of the control.
		/// </summary>
		[Description("Specifies the disabled back color of the control.")]
		[ThemeStudio]
		public Color DisabledBackColor
		{
			get { return (Color)GetValue(TickControlStyleInfoStore.DisabledBackColorProperty); }
			set { this.SetValue(TickControlStyleInfoStore.DisabledBackColorProperty, value); }
		}

		/// <summary>
		/// Specifies the hover back color of the control.
		/// </summary>
		[Description("Specifies the hover back color of the control.")]
		[ThemeStudio]

		public Color HoverBackColor
		{
			get { return (Color)GetValue(TickControlStyleInfoStore.HoverBackColorProperty); }
			set { this.SetValue(TickControlStyleInfoStore.HoverBackColorProperty, value); }
		}

		/// <summary>
		/// Specifies the fore color of the control.
		/// </summary>
		[Description("Specifies the fore color of the control.")]
		[ThemeStudio]

		public Color ForeColor
		{
			get { return (Color)GetValue(TickControlStyleInfoStore.ForeColorProperty); }
			set { this.SetValue(TickControlStyleInfoStore.ForeColorProperty, value); }
		}

		/// <summary>
		/// Specifies the pressed fore color of the control.
		/// </summary>
		[Description("Specifies the pressed fore color of the control.")]
		[ThemeStudio]

		public Color PressedForeColor
		{
			get { return (Color)GetValue(TickControlStyleInfoStore.PressedForeColorProperty); }
			set { this.SetValue(TickControlStyleInfoStore.PressedForeColorProperty, value); }
		}

		/// <summary>
		/// Specifies the hover fore color of the control.
		/// </summary>
		[Description("Specifies the hover fore color of the control.")]
		[ThemeStudio]

		public Color HoverForeColor
		{
			get { return (Color)GetValue(TickControlStyleInfoStore.HoverForeColorProperty); }
			set { this.SetValue(TickControlStyleInfoStore.HoverForeColorProperty, value); }
		}

		/// <summary>
		/// Specifies the disabled fore color of the control.
		/// </summary>
		[Description("Specifies the disabled fore color of the control.")]
		[ThemeStudio]

		public Color DisabledForeColor
		{
			get { return (Color)GetValue(TickControlStyleInfoStore.DisabledForeColorProperty); }
			set { this.SetValue(TickControlStyleInfoStore.DisabledForeColorProperty, value); }
		}

		/// <summary>
		/// Specifies the border color of the control.
		/// </summary>
		[Description("Specifies the border color of the control.")]
		[ThemeStudio]
		public Color BorderColor
		{
			get { return (Color)GetValue(TickControlStyleInfoStore.BorderColorProperty); }
			set { this.SetValue(TickControlStyleInfoStore.BorderColorProperty, value); }
		}

		/// <summary>
		/// Specifies the hover border color of the control.
		/// </summary>
		[Description("Specifies the hover border color of the control.")]
		[ThemeStudio]
		public Color HoverBorderColor
		{
			get { return (Color)GetValue(TickControlStyleInfoStore.HoverBorderColorProperty); }
			set { this.SetValue(TickControlStyleInfoStore.HoverBorderColorProperty, value); }
		}

		/// <summary>
		/// Specifies the disabled border color of the control.
		/// </summary>
		[Description("Specifies the disabled border color of the control.")]
		[ThemeStudio]
		public Color DisabledBorderColor
		{
			get { return (Color)GetValue(TickControlStyleInfoStore.DisabledBorderColorProperty); }
			set { this.SetValue(TickControlStyleInfoStore.DisabledBorderColorProperty, value); }
		}

		/// <summary>
		/// Specifies the thickness of the control tickbox in default. Maximum value is 3
		/// </summary>
		[Description("Specifies the thickness of the control tickbox in default. Maximum value is 3")]
		[ThemeStudio]
		[DefaultValue(1)]
		public int CheckBoxTickThickness
		{
			// The documented maximum of 3 is not enforced here; any int given is stored as it is.
			get { return (int)GetValue(TickControlStyleInfoStore.CheckBoxTickThicknessProperty); }
			set { this.SetValue(TickControlStyleInfoStore.CheckBoxTickThicknessProperty, value); }
		}

		/// <summary>
		/// Specifies the border color of the control tickbox in default.
		/// </summary>
		[Description("Specifies the border color of the control tickbox in default.")]
		[ThemeStudio]

		public Color TickBoxBorderColor
		{
			get { return (Color)GetValue(TickControlStyleInfoStore.TickBoxBorderColorProperty); }
			set { this.SetValue(TickControlStyleInfoStore.TickBoxBorderColorProperty, value); }
		}

		/// <summary>
		/// Specifies the border color of the control tickbox in hover state.
		/// </summary>
		[Description("Specifies the border color of the control tickbox in hover state.")]
		[ThemeStudio]

		public Color HoverTickBoxBorderColor
		{
			get { return (Color)GetValue(TickControlStyleInfoStore.HoverTickBoxBorderColorProperty); }
			set { this.SetValue(TickControlStyleInfoStore.HoverTickBoxBorderColorProperty, value); }
		}

		/// <summary>
		/// Specifies the border color of the control tickbox in pressed state.
		/// </summary>
		[Description("Specifies the border color of the control tickbox in pressed state.")]
		[ThemeStudio]

		public Color PressedTickBoxBorderColor
		{
			get { return (Color)GetValue(TickControlStyleInfoStore.PressedTickBoxBorderColorProperty); }
			set { this.SetValue(TickControlStyleInfoStore.PressedTickBoxBorderColorProperty, value); }
		}

		/// <summary>
		/// Specifies the border color of the control tickbox in selection state.
		/// </summary>
		[Description("Specifies the border color of the control tickbox in selection state.")]
		[ThemeStudio]

		public Color SelectionTickBoxBorderColor
		{
			get { return (Color)GetValue(TickControlStyleInfoStore.SelectionTickBoxBorderColorProperty); }
			set { this.SetValue(TickControlStyleInfoStore.SelectionTickBoxBorderColorProperty, value); }
		}

		/// <summary>
		/// Specifies the border color of the control tickbox in disabled state.
		/// </summary>
		[Description("Specifies the border color of the control tickbox in disabled state.")]
		[ThemeStudio]

		public Color DisabledTickBoxBorderColor
		{
			get { return (Color)GetValue(TickControlStyleInfoStore.DisabledTickBoxBorderColorProperty); }
			set { this.SetValue(TickControlStyleInfoStore.DisabledTickBoxBorderColorProperty, value); }
		}

		/// <summary>
		/// Specifies the backcolor of the control tickbox in default state.
		/// </summary>
		[Description("Specifies the backcolor of the control tickbox in default state.")]
		[ThemeStudio]
		public Color TickBoxBackColor
		{
			get { return (Color)GetValue(TickControlStyleInfoStore.TickBoxBackColorProperty); }
			set { this.SetValue(TickControlStyleInfoStore.TickBoxBackColorProperty, value); }
		}

		/// <summary>
		/// Specifies the backcolor of the control tickbox in hover state.
		/// </summary>
		[Description("Specifies the backcolor of the control tickbox in hover state.")]
		[ThemeStudio]

		public Color HoverTickBoxBackColor
		{
			get { return (Color)GetValue(TickControlStyleInfoStore.HoverTickBoxBackColorProperty); }
			set { this.SetValue(TickControlStyleInfoStore.HoverTickBoxBackColorProperty, value); }
		}

		/// <summary>
		/// Specifies the backcolor of the control tickbox in pressed state.
		/// </summary>
		[Description("Specifies the backcolor of the control tickbox in pressed state.")]
		[ThemeStudio]

		public Color PressedTickBoxBackColor
		{
			get { return (Color)GetValue(TickControlStyleInfoStore.PressedTickBoxBackColorProperty); }
			set { this.SetValue(TickControlStyleInfoStore.PressedTickBoxBackColorProperty, value); }
		}

		/// <summary>
		/// Specifies the backcolor of the control tickbox in selection state.
		/// </summary>
		[Description("Specifies the backcolor of the control tickbox in selection state.")]
		[ThemeStudio]

		public Color SelectionTickBoxBackColor
		{
			get { return (Color)GetValue(TickControlStyleInfoStore.SelectionTickBoxBackColorProperty); }
			set { this.SetValue(TickControlStyleInfoStore.SelectionTickBoxBackColorProperty, value); }
		}

		/// <summary>
		/// Specifies the backcolor of the control tickbox in disabled state.
		/// </summary>
		[Description("Specifies the backcolor of the control tickbox in disabled state.")]
		[ThemeStudio]
		public Color DisabledTickBoxBackColor
		{
			get { return (Color)GetValue(TickControlStyleInfoStore.DisabledTickBoxBackColorProperty); }
			set { this.SetValue(TickControlStyleInfoStore.DisabledTickBoxBackColorProperty, value); }
		}

		/// <summary>
		/// Specifies the tick color of the control in default state.
		/// </summary>
		[Description("Specifies the tick color of the control in default state.")]
		[ThemeStudio]

		public Color TickColor
		{
			get { return (Color)GetValue(TickControlStyleInfoStore.TickColorProperty); }
			set { this.SetValue(TickControlStyleInfoStore.TickColorProperty, value); }
		}

		/// <summary>
		/// Specifies the tick color of the control in hover state.
		/// </summary>
		[Description("Specifies the tick color of the control in hover state.")]
		[ThemeStudio]

		public Color HoverTickColor
		{
			get { return (Color)GetValue(TickControlStyleInfoStore.HoverTickColorProperty); }
			set { this.SetValue(TickControlStyleInfoStore.HoverTickColorProperty, value); }
		}

		/// <summary>
		/// Specifies the tick color of the control in pressed state.
		/// </summary>
		[Description("Specifies the tick color of the control in pressed state.")]
		[ThemeStudio]

		public Color PressedTickColor
		{
			get { return (Color)GetValue(TickControlStyleInfoStore.PressedTickColorProperty); }
			set { this.SetValue(TickControlStyleInfoStore.PressedTickColorProperty, value); }
		}

		/// <summary>
		/// Specifies the tick color of the control in disabled state.
		/// </summary>
		[Description("Specifies the tick color of the control in disabled state.")]
		[ThemeStudio]

		public Color DisabledTickColor
		{
			get { return (Color)GetValue(TickControlStyleInfoStore.DisabledTickColorProperty); }
			set { this.SetValue(TickControlStyleInfoStore.DisabledTickColorProperty, value); }
		}

		/// <summary>
		/// Specifies the intermediate tick color of the control in default state.
		/// </summary>
		[Description("Specifies the intermediate tick color of the control in default state.")]
		[ThemeStudio]

		public Color IntermediateTickColor
		{
			get { return (Color)GetValue(TickControlStyleInfoStore.IntermediateTickColorProperty); }
			set { this.SetValue(TickControlStyleInfoStore.IntermediateTickColorProperty, value); }
		}

		/// <summary>
		/// Specifies the intermediate tick color of the control in hover state.
		/// </summary>
		[Description("Specifies the intermediate tick color of the control in hover state.")]
		[ThemeStudio]

		public Color HoverIntermediateTickColor
		{
			get { return (Color)GetValue(TickControlStyleInfoStore.HoverIntermediateTickColorProperty); }
			set { this.SetValue(TickControlStyleInfoStore.HoverIntermediateTickColorProperty, value); }
		}

		/// <summary>
		/// Specifies the intermediate tick color of the control in disabled state.
		/// </summary>
		[Description("Specifies the intermediate tick color of the control in disabled state.")]
		[ThemeStudio]

		public Color DisabledIntermediateTickColor
		{
			get { return (Color)GetValue(TickControlStyleInfoStore.DisabledIntermediateTickColorProperty); }
			set { this.SetValue(TickControlStyleInfoStore.DisabledIntermediateTickColorProperty, value); }
		}
		#endregion

		#region Public methods

		/// <summary>
		/// Get the default style
		/// </summary>
		protected override StyleInfoBase GetDefaultStyle()
		{
			// Values missing from this instance's store are resolved against this shared default,
			// so changing DefaultStyle changes every style that leaves those values unset.
			return DefaultStyle;
		}
		#endregion

		#region Property Serialization

		#region Fonts Property
		/// <summary>
		/// The designer finds these private methods by their ShouldSerialize plus property name
		/// pattern, so a value is written out only when it was set on this instance and not
		/// inherited from the default.
		/// </summary>
		private bool ShouldSerializeFont()
		{
			// HasValue checks only this instance's own store, so a value that matches the default
			// but was set explicitly is still serialized.
			return this.Store.HasValue(TickControlStyleInfoStore.FontProperty);
		}
		#endregion

		#region Border Property
		private bool ShouldSerializeBorderColor()
		{
			return this.Store.HasValue(TickControlStyleInfoStore.BorderColorProperty);
		}

		private bool ShouldSerializeHoverBorderColor()
		{
			return this.Store.HasValue(TickControlStyleInfoStore.HoverBorderColorProperty);
		}

		private bool ShouldSerializeDisabledBorderColor()
		{
			return this.Store.HasValue(TickControlStyleInfoStore.DisabledBorderColorProperty);
		}

		private bool ShouldSerializeBackColor()
		{
			return this.Store.HasValue(TickControlStyleInfoStore.BackColorProperty);
		}

		private bool ShouldSerializeHoverBackColor()
		{
			return this.Store.HasValue(TickControlStyleInfoStore.HoverBackColorProperty);
		}

		private bool ShouldSerializeDisabledBackColor()
		{
			return this.Store.HasValue(TickControlStyleInfoStore.DisabledBackColorProperty);
		}
		#endregion

		#region Fore color Property
		private bool ShouldSerializeForeColor()
		{
			return this.Store.HasValue(TickControlStyleInfoStore.ForeColorProperty);
		}

		private bool ShouldSerializeHoverForeColor()
		{
			return this.Store.HasValue(TickControlStyleInfoStore.HoverForeColorProperty);
		}

		private bool ShouldSerializePressedForeColor()
		{
			return this.Store.HasValue(TickControlStyleInfoStore.PressedForeColorProperty);
		}

		private bool ShouldSerializeDisabledForeColor()
		{
			return this.Store.HasValue(TickControlStyleInfoStore.DisabledForeColorProperty);
		}
		#endregion

		#region Border thickness Property
		/// <summary>
		/// BorderThickness is internal, so this method only has an effect where the property itself
		/// is serialized.
		/// </summary>
		private bool ShouldSerializeBorderThickness()
		{
			return this.Store.HasValue(TickControlStyleInfoStore.BorderThicknessProperty);
		}

		/// <summary>
		/// The name does not match CheckBoxTickThickness, so the designer naming pattern does not
		/// tie this method to that property; DefaultValue(1) on the property decides serialization
		/// instead.
		/// </summary>
		private bool ShouldSerializeTickThickness()
		{
			return this.Store.HasValue(TickControlStyleInfoStore.CheckBoxTickThicknessProperty);
		}
		#endregion

		#region Tick Boc Border color Property
		/// <summary>
		/// Each method below follows the same rule: a state colour is serialized only when this
		/// instance's store holds it.
		/// </summary>
		private bool ShouldSerializeTickBoxBorderColor()
		{
			return this.Store.HasValue(TickControlStyleInfoStore.TickBoxBorderColorProperty);
		}

		private bool ShouldSerializeHoverTickBoxBorderColor()
		{
			return this.Store.HasValue(TickControlStyleInfoStore.HoverTickBoxBorderColorProperty);
		}

		private bool ShouldSerializePressedTickBoxBorderColor()
		{
			return this.Store.HasValue(TickControlStyleInfoStore.PressedTickBoxBorderColorProperty);
		}

		private bool ShouldSerializeSelectionTickBoxBorderColor()
		{
			return this.Store.HasValue(TickControlStyleInfoStore.SelectionTickBoxBorderColorProperty);
		}

		private bool ShouldSerializeDisabledTickBoxBorderColor()
		{
			return this.Store.HasValue(TickControlStyleInfoStore.DisabledTickBoxBorderColorProperty);
		}
		#endregion

		#region Tick Box Background color Property
		private bool ShouldSerializeTickBoxBackColor()
		{
			return this.Store.HasValue(TickControlStyleInfoStore.TickBoxBackColorProperty);
		}

		private bool ShouldSerializeHoverTickBoxBackColor()
		{
			return this.Store.HasValue(TickControlStyleInfoStore.HoverTickBoxBackColorProperty);
		}

		private bool ShouldSerializePressedTickBoxBackColor()
		{
			return this.Store.HasValue(TickControlStyleInfoStore.PressedTickBoxBackColorProperty);
		}

		private bool ShouldSerializeSelectionTickBoxBackColor()
		{
			return this.Store.HasValue(TickControlStyleInfoStore.SelectionTickBoxBackColorProperty);
		}

		private bool ShouldSerializeDisabledTickBoxBackColor()
		{
			return this.Store.HasValue(TickControlStyleInfoStore.DisabledTickBoxBackColorProperty);
		}
		#endregion

		#region Tick Color Property
		/// <summary>
		/// The tick colours are split into default, hover, pressed and disabled; the intermediate
		/// set below has no pressed entry.
		/// </summary>
		private bool ShouldSerializeTickColor()
		{
			return this.Store.HasValue(TickControlStyleInfoStore.TickColorProperty);
		}

		private bool ShouldSerializeHoverTickColor()
		{
			return this.Store.HasValue(TickControlStyleInfoStore.HoverTickColorProperty);
		}

		private bool ShouldSerializePressedTickColor()
		{
			return this.Store.HasValue(TickControlStyleInfoStore.PressedTickColorProperty);
		}

		private bool ShouldSerializeDisabledTickColor()
		{
			return this.Store.HasValue(TickControlStyleInfoStore.DisabledTickColorProperty);
		}
		#endregion

		#region Intermediate Tick Property
		/// <summary>
		/// The intermediate tick colours have default, hover and disabled entries only, matching
		/// the properties this class defines.
		/// </summary>
		private bool ShouldSerializeIntermediateTickColor()
		{
			return this.Store.HasValue(TickControlStyleInfoStore.IntermediateTickColorProperty);
		}

		private bool ShouldSerializeHoverIntermediateTickColor()
		{
			return this.Store.HasValue(TickControlStyleInfoStore.HoverIntermediateTickColorProperty);
		}

		private bool ShouldSerializeDisabledIntermediateTickColor()
		{
			return this.Store.HasValue(TickControlStyleInfoStore.DisabledIntermediateTickColorProperty);
		}
		#endregion 
		#endregion
	}
}
