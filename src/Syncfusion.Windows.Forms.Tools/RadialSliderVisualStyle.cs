using System.Linq;
using System.ComponentModel;
using System.Drawing;
using Syncfusion.Styles;
using Syncfusion.Windows.Forms;
using Syncfusion.WinForms.Theme;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Represents the visual style of the <see cref="RadialSliderControl.RadialSlider"/> class.
    /// </summary>
    [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
	public class RadialSliderVisualStyle : VisualStyleBase
	{       
        /// <summary>
        /// Shared default look returned by DefaultStyle and GetDefaultStyle. It stays null until
        /// DefaultStyle is first read and is never reset afterwards, so one instance serves every
        /// RadialSliderVisualStyle in the process. The class-level ExpandableObjectConverter lets a
        /// property grid show the style as an expandable node listing the properties below. Each
        /// property reads and writes through a StyleInfoProperty key registered in
        /// RadialSliderStyleInfoStore, and the key's registered type has to match the cast in the
        /// getter.
        /// </summary>
        private static RadialSliderVisualStyle defaultStyle = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="RadialSliderVisualStyle"/> class.
        /// </summary>
        /// <!--<codebrief>
        /// <p>This section explains why RadialSliderVisualStyle constructor creates a new RadialSliderVisualStyle object with 
        /// store of type RadialSliderStyleInfoStore by overriding the base class constructor</p>
        /// </codebrief>-->
        public RadialSliderVisualStyle():base(new RadialSliderStyleInfoStore())
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="RadialSliderVisualStyle"/> class from the specified store.
		/// </summary>
		/// <param name="store">Specifies the store.</param>
        /// <!--<codebrief>
        /// <p>This section explains why RadialSliderVisualStyle constructor creates a new RadialSliderVisualStyle object with 
        /// store from the specified one by overriding the base class constructor</p>
        /// </codebrief>-->
        public RadialSliderVisualStyle(RadialSliderStyleInfoStore store)
			: base(store)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="RadialSliderVisualStyle"/> class. 
		/// Identity is a key, which is used to identify a particular sub object.
		/// </summary>
		/// <param name="identity">Specifies the identity.</param>
        /// <!--<codebrief>
        /// <p>This section explains why RadialSliderVisualStyle constructor creates a new RadialSliderVisualStyle object with 
        /// identity by overriding the base class constructor</p>
        /// </codebrief>-->
        public RadialSliderVisualStyle(RadialSliderStyleInfoIdentity identity) : 
			base(identity, new RadialSliderStyleInfoStore())
		{
		}

		/// <summary>
		/// Initializes a new instance of the RadialSliderVisualStyle class.
		/// </summary>
		/// <param name="identity">Specifies the identity.</param>
		/// <param name="store">Specifies the store.</param>
        /// <!--<codebrief>
        /// <p>This section explains why RadialSliderVisualStyle constructor creates a new RadialSliderVisualStyle object with 
        /// identity and store from the specified one by overriding the base class constructor</p>
        /// </codebrief>-->
        public RadialSliderVisualStyle(RadialSliderStyleInfoIdentity identity, RadialSliderStyleInfoStore store) 
			: base(identity, store)
		{
		}

		/// <summary>
		/// Gets the <see cref="RadialSliderVisualStyle"/> of the RadialSlider class.
		/// </summary>
		/// <!--<codebrief>
		/// <p>This section explains why DefaultStyle property returns a RadialSliderVisualStyle object with predefined settings</p>
        /// <h3>Default Settings</h3>
		/// <table>
		/// <tr>
		/// <th>Style Name</th><th>Default Value</th>
		/// </tr>
		/// <tr>
		/// <td>Font</td><td>Microsoft Sans Serif, 12pt</td>
		/// </tr>
		/// <tr>
		/// <td>BackColor</td><td>Color #F3F3F3</td>
		/// </tr>
		/// <tr>
		/// <td>ForeColor</td><td>Color #444444</td>
		/// </tr>
		/// <tr>
		/// <td>LabelForeColor</td><td>Color #444444</td>
		/// </tr>
		/// <tr>
		/// <td>LabelFont</td><td>Microsoft Sans Serif, 8.25pt</td>
		/// </tr>
		/// <tr>
		/// <td>InnerCircleColor</td><td>Color #0078D4</td>
		/// </tr>
		/// <tr>
		/// <td>OuterCircleColor</td><td>Color #0078D4</td>
		/// </tr>
		/// <tr>
		/// <td>TickColor</td><td>Color #0078D4</td>
		/// </tr>
		/// <tr>
		/// <td>NeedleColor</td><td>Color #0078D4</td>
		/// </tr>
		/// <tr>
		/// <td>FrameBorderColor</td><td>Color #D2D2D2</td>
		/// </tr>
		/// <tr>
		/// <td>FillColor</td><td>Color #0078D4</td>
		/// </tr>
		/// <tr>
		/// <td>ShowLabel</td><td>True</td>
		/// </tr>
		/// <tr>
		/// <td>ShowValue</td><td>True</td>
		/// </tr>
		/// <tr>
		/// <td>ShowTick</td><td>True</td>
		/// </tr>
		/// <tr>
		/// <td>ShowSliderLabel</td><td>True</td>
		/// </tr>
		/// <tr>
		/// <td>NeedleThickness</td><td>1</td>
		/// </tr>
		/// <tr>
		/// <td>OuterCircleThickness</td><td>1</td>
		/// </tr>
		/// <tr>
		/// <td>InnerCircleThickness</td><td>1</td>
		/// </tr>
		/// <tr>
		/// <td>FrameBorderThickness</td><td>1</td>
		/// </tr>
		/// <tr>
		/// <td>DisabledBackColor</td><td>Color #F3F3F3</td>
		/// </tr>
		/// <tr>
		/// <td>DisabledForeColor</td><td>Color #ABABAB</td>
		/// </tr>
		/// <tr>
		/// <td>DisabledLabelForeColor</td><td>Color #ABABAB</td>
		/// </tr>
		/// <tr>
		/// <td>DisabledInnerCircleColor</td><td>Color #D2D2D2</td>
		/// </tr>
		/// <tr>
		/// <td>DisabledOuterCircleColor</td><td>Color #D2D2D2</td>
		/// </tr>
		/// <tr>
		/// <td>DisabledTickColor</td><td>Color #D2D2D2</td>
		/// </tr>
		/// <tr>
		/// <td>DisabledNeedleColor</td><td>Color #D2D2D2</td>
		/// </tr>
		/// <tr>
		/// <td>DisabledFrameBorderColor</td><td>Color #E6E6E6</td>
		/// </tr>
		/// <tr>
		/// <td>DisabledFillColor</td><td>Color #D2D2D2</td>
		/// </tr>
		/// </table>
		/// </codebrief>-->
		public static RadialSliderVisualStyle DefaultStyle 
		{
			// The style is built on the first read and returned unchanged on every later read.
			// Callers receive the shared instance itself, not a copy, so assigning a property on
			// the returned object changes the default for every style whose GetDefaultStyle
			// returns it.
			get
			{
                if (defaultStyle == null)                  
                {
				    // The parameterless constructor gives the new instance its own empty
				    // RadialSliderStyleInfoStore. The block then assigns all 28 properties, so
				    // Store.HasValue is true for each of them on this instance and all of its
				    // ShouldSerialize methods return true. A property added to the class but left
				    // out here has no value in this object.
				    defaultStyle = new RadialSliderVisualStyle();
				    // The label face is 8.25pt against 12pt for the main font, and both are
				    // Regular. The shared style holds these two Font objects for as long as it
				    // lives.
				    defaultStyle.LabelFont = new Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular);
				    defaultStyle.Font = new Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular);
				    // FromHtml reads "#RRGGBB" as an opaque color. For example, "#F3F3F3" gives
				    // alpha 255 and R = G = B = 0xF3 = 243.
				    defaultStyle.BackColor = ColorTranslator.FromHtml("#F3F3F3");
				    // ForeColor and LabelForeColor share "#444444", which is R = G = B = 0x44 =
				    // 68, so both start out the same.
				    defaultStyle.ForeColor = ColorTranslator.FromHtml("#444444");
				    defaultStyle.LabelForeColor = ColorTranslator.FromHtml("#444444");
				    // Hex digits are read case-insensitively, so "#0078d4" here equals "#0078D4"
				    // in the table above: R 0, G 0x78 = 120, B 0xD4 = 212. The inner circle, outer
				    // circle, tick, needle and fill all start with this one color.
				    defaultStyle.InnerCircleColor = ColorTranslator.FromHtml("#0078d4");
				    defaultStyle.OuterCircleColor = ColorTranslator.FromHtml("#0078d4");
				    defaultStyle.TickColor = ColorTranslator.FromHtml("#0078d4");
				    defaultStyle.NeedleColor = ColorTranslator.FromHtml("#0078d4");
				    // The frame border starts at "#D2D2D2", which is 210 per channel.
				    defaultStyle.FrameBorderColor = ColorTranslator.FromHtml("#D2D2D2");
				    defaultStyle.FillColor = ColorTranslator.FromHtml("#0078d4");
				    // All four visibility flags start on. A style that should hide a part must set
				    // its flag to false itself.
				    defaultStyle.ShowValue = true;
				    defaultStyle.ShowLabel = true;
				    defaultStyle.ShowTick = true;
				    defaultStyle.ShowSliderLabel =  true;
				    // InnerCircleThickness, OuterCircleThickness, NeedleThickness and
				    // FrameBorderThickness all start at 1.
				    defaultStyle.InnerCircleThickness = 1;
				    defaultStyle.OuterCircleThickness = 1;
				    defaultStyle.NeedleThickness = 1;
				    defaultStyle.FrameBorderThickness = 1;
				    // DisabledBackColor repeats BackColor ("#F3F3F3"), so the background color is
				    // the same in both states. Every other disabled color differs from its normal
				    // counterpart.
				    defaultStyle.DisabledBackColor = ColorTranslator.FromHtml("#F3F3F3");
				    // Disabled text colors use "#ABABAB" (171 per channel), lighter than the
				    // normal "#444444" (68).
				    defaultStyle.DisabledForeColor = ColorTranslator.FromHtml("#ABABAB");
				    // The disabled fill, circles, needle and tick use "#D2D2D2" (210 per channel).
				    // Only the disabled frame border is lighter, at "#E6E6E6" (230).
				    defaultStyle.DisabledFillColor = ColorTranslator.FromHtml("#D2D2D2");
				    defaultStyle.DisabledFrameBorderColor  = ColorTranslator.FromHtml("#E6E6E6");
				    defaultStyle.DisabledInnerCircleColor  = ColorTranslator.FromHtml("#D2D2D2");
				    defaultStyle.DisabledLabelForeColor = ColorTranslator.FromHtml("#ABABAB");
				    defaultStyle.DisabledNeedleColor = ColorTranslator.FromHtml("#D2D2D2");
				    defaultStyle.DisabledOuterCircleColor = ColorTranslator.FromHtml("#D2D2D2");
				    defaultStyle.DisabledTickColor = ColorTranslator.FromHtml("#D2D2D2");
                }
				return defaultStyle;
			}
		}

		/// <summary>
		/// Gets or sets the Font of the RadialSlider.
		/// </summary>
		/// <value>The Font of the RadialSlider.</value>
        /// <!--<codebrief>
        /// <p>This section explains why Font property gets or sets the Font of the RadialSlider</p>
        /// </codebrief>-->
        [Description("Specifies the Font of the RadialSlider.")]
        public Font Font
        {
            get
            {
                // This is the override path: when FontHelper allows it and supplies a family, the
                // stored font keeps only its size and style, and its family is swapped. The check
                // runs on every read, so a change to FontHelper shows on the next read without
                // storing anything.
                if(FontHelper.CanOverrideFontFamily && FontHelper.FontFamily != null)
                {
                    // Example: a stored 12pt Regular font read under an override family F comes
                    // back as F, 12pt, Regular. A new Font is built on each read, so two reads
                    // return different objects. The stored value must be a Font here, because the
                    // as cast gives null otherwise and reading Size then throws.
                    return new Font(FontHelper.FontFamily, (this.GetValue(RadialSliderStyleInfoStore.FontProperty) as Font).Size, (this.GetValue(RadialSliderStyleInfoStore.FontProperty) as Font).Style);
                }
                // Without an override, the value from GetValue is returned with its own family.
                return (Font)GetValue(RadialSliderStyleInfoStore.FontProperty);
            }
			set
			{
				// The value is stored exactly as given. The FontHelper family swap happens only
				// when reading, so the stored font keeps the family set here, and that stored
				// value is what ShouldSerializeFont checks.
				SetValue(RadialSliderStyleInfoStore.FontProperty, value); 
			}
		}

		/// <summary>
		/// Gets or sets the back color of the RadialSlider.
		/// </summary>
		/// <value>The back color of the RadialSlider.</value>
        /// <!--<codebrief>
        /// <p>This section explains why BackColor property gets or sets the back color of the RadialSlider</p>
        /// </codebrief>-->
        [Description("Specifies the back color of the RadialSlider.")]
        [ThemeStudioAttribute()]
        public Color BackColor
		{
			get
			{
				// This is an unboxing cast. BackColorProperty is registered with typeof(Color),
				// and every color getter in this class relies on its key being registered as Color
				// in the same way.
				return (Color)GetValue(RadialSliderStyleInfoStore.BackColorProperty);
			}
			set
			{
				// Any Color is accepted, Color.Empty included. After this call Store.HasValue
				// reports the key as set, so ShouldSerializeBackColor returns true even when the
				// value equals the default.
				SetValue(RadialSliderStyleInfoStore.BackColorProperty, value); 
			}
		}

        /// <summary>
        /// Gets or sets the disabled back color of the RadialSlider.
        /// </summary>
        /// <value>The back color of the RadialSlider.</value>
        /// <!--<codebrief>
        /// <p>This section explains why DisabledBackColor property gets or sets the disabled back color of the RadialSlider</p>
        /// </codebrief>-->
        [Description("Specifies the disabled back color of the RadialSlider.")]
        [ThemeStudioAttribute()]
        public Color DisabledBackColor
		{
			get
			{
                // Each disabled color is a separate key with its own default, so setting BackColor
                // leaves DisabledBackColor unchanged. The same holds for every normal and disabled
                // pair below.
                return (Color)GetValue(RadialSliderStyleInfoStore.DisabledBackColorProperty);
			}
			set
			{
                SetValue(RadialSliderStyleInfoStore.DisabledBackColorProperty, value); 
			}
		}

		/// <summary>
		/// Gets or sets the fore color of the RadialSlider.
		/// </summary>
		/// <value>The fore color of the RadialSlider.</value>
        /// <!--<codebrief>
        /// <p>This section explains why ForeColor property gets or sets the fore color of the RadialSlider</p>
        /// </codebrief>-->
        [Description("Specifies the fore color of the RadialSlider.")]
        [ThemeStudioAttribute()]
        public Color ForeColor
		{
			get
			{
				return (Color)GetValue(RadialSliderStyleInfoStore.ForeColorProperty);
			}
			set
			{
				SetValue(RadialSliderStyleInfoStore.ForeColorProperty, value); 
			}
		}

        /// <summary>
        /// Gets or sets the disabled fore color of the RadialSlider.
        /// </summary>
        /// <value>The fore color of the RadialSlider.</value>
        /// <!--<codebrief>
        /// <p>This section explains why DisabledForeColor property gets or sets the disabled fore color of the RadialSlider</p>
        /// </codebrief>-->
        [Description("Specifies the disabled fore color of the RadialSlider.")]
        [ThemeStudioAttribute()]
        public Color DisabledForeColor
		{
			get
			{
                return (Color)GetValue(RadialSliderStyleInfoStore.DisabledForeColorProperty);
			}
			set
			{
                SetValue(RadialSliderStyleInfoStore.DisabledForeColorProperty, value); 
			}
		}

		/// <summary>
		/// Gets or sets the inner circle color of the RadialSlider.
		/// </summary>
		/// <value>The inner circle color of the RadialSlider.</value>
        /// <!--<codebrief>
        /// <p>This section explains why InnerCircleColor property gets or sets the inner circle color of the RadialSlider</p>
        /// </codebrief>-->
        [Description("Specifies the inner circle color of the RadialSlider.")]
        [ThemeStudioAttribute()]
        public Color InnerCircleColor
		{
			get
			{
                return (Color)GetValue(RadialSliderStyleInfoStore.InnerCircleColorProperty);
			}
			set
			{
				SetValue(RadialSliderStyleInfoStore.InnerCircleColorProperty, value); 
			}
		}

        /// <summary>
        /// Gets or sets the disabled inner circle color of the RadialSlider.
        /// </summary>
        /// <value>The inner circle color of the RadialSlider.</value>
        /// <!--<codebrief>
        /// <p>This section explains why DisabledInnerCircleColor property gets or sets the disabled inner circle color of the RadialSlider</p>
        /// </codebrief>-->
        [Description("Specifies the disabled inner circle color of the RadialSlider.")]
        [ThemeStudioAttribute()]
        public Color DisabledInnerCircleColor
		{
			get
			{
                return (Color)GetValue(RadialSliderStyleInfoStore.DisabledInnerCircleColorProperty);
			}
			set
			{
                SetValue(RadialSliderStyleInfoStore.DisabledInnerCircleColorProperty, value); 
			}
		}

		/// <summary>
		/// Gets or sets the outer circle color of the RadialSlider.
		/// </summary>
		/// <value>The outer circle color of the RadialSlider.</value>
        /// <!--<codebrief>
        /// <p>This section explains why OuterCircleColor property gets or sets the outer circle color of the RadialSlider</p>
        /// </codebrief>-->
        [Description("Specifies the outer circle color of the RadialSlider.")]
        [ThemeStudioAttribute()]
        public Color OuterCircleColor
		{
			get
			{
                return (Color)GetValue(RadialSliderStyleInfoStore.OuterCircleColorProperty);
			}
			set
			{
				SetValue(RadialSliderStyleInfoStore.OuterCircleColorProperty, value); 
			}
		}

        /// <summary>
        /// Gets or sets the disabled outer circle color of the RadialSlider.
        /// </summary>
        /// <value>The outer circle color of the RadialSlider.</value>
        /// <!--<codebrief>
        /// <p>This section explains why DisabledOuterCircleColor property gets or sets the disabled outer circle color of the RadialSlider</p>
        /// </codebrief>-->
        [Description("Specifies the disabled outer circle color of the RadialSlider.")]
        [ThemeStudioAttribute()]
        public Color DisabledOuterCircleColor
		{
			get
			{
                return (Color)GetValue(RadialSliderStyleInfoStore.DisabledOuterCircleColorProperty);
			}
			set
			{
                SetValue(RadialSliderStyleInfoStore.DisabledOuterCircleColorProperty, value); 
			}
		}
       
		/// <summary>
		/// Gets or sets the tick color of the RadialSlider.
		/// </summary>
		/// <value>The tick color of the RadialSlider.</value>
        /// <!--<codebrief>
        /// <p>This section explains why TickColor property gets or sets the tick color of the RadialSlider</p>
        /// </codebrief>-->
        [Description("Specifies the tick color of the RadialSlider.")]
        [ThemeStudioAttribute()]
        public Color TickColor
		{
			get
			{
                return (Color)GetValue(RadialSliderStyleInfoStore.TickColorProperty);
			}
			set
			{
                SetValue(RadialSliderStyleInfoStore.TickColorProperty, value); 
			}
		}

        /// <summary>
        /// Gets or sets the disabled tick color of the RadialSlider.
        /// </summary>
        /// <value>The tick color of the RadialSlider.</value>
        /// <!--<codebrief>
        /// <p>This section explains why DisabledTickColor property gets or sets the disabled tick color of the RadialSlider</p>
        /// </codebrief>-->
        [Description("Specifies the disabled tick color of the RadialSlider.")]
        [ThemeStudioAttribute()]
        public Color DisabledTickColor
		{
			get
			{
                return (Color)GetValue(RadialSliderStyleInfoStore.DisabledTickColorProperty);
			}
			set
			{
                SetValue(RadialSliderStyleInfoStore.DisabledTickColorProperty, value); 
			}
		}

		/// <summary>
		/// Gets or sets the needle color of the RadialSlider.
		/// </summary>
		/// <value>The needle color of the RadialSlider.</value>
        /// <!--<codebrief>
        /// <p>This section explains why NeedleColor property gets or sets the needle color of the RadialSlider</p>
        /// </codebrief>-->
        [Description("Specifies the needle color of the RadialSlider.")]
        [ThemeStudioAttribute()]
        public Color NeedleColor
		{
			get
			{
				return (Color)GetValue(RadialSliderStyleInfoStore.NeedleColorProperty);
			}
			set
			{
				SetValue(RadialSliderStyleInfoStore.NeedleColorProperty, value); 
			}
		}

        /// <summary>
        /// Gets or sets the disabled needle color of the RadialSlider.
        /// </summary>
        /// <value>The needle color of the RadialSlider.</value>
        /// <!--<codebrief>
        /// <p>This section explains why DisabledNeedleColor property gets or sets the disabled needle color of the RadialSlider</p>
        /// </codebrief>-->
        [Description("Specifies the disabled needle color of the RadialSlider.")]
        [ThemeStudioAttribute()]
        public Color DisabledNeedleColor
		{
			get
			{
                return (Color)GetValue(RadialSliderStyleInfoStore.DisabledNeedleColorProperty);
			}
			set
			{
                SetValue(RadialSliderStyleInfoStore.DisabledNeedleColorProperty, value); 
			}
		}

		/// <summary>
		/// Gets or sets the fill color of the RadialSlider.
		/// </summary>
		/// <value>The fill color of the RadialSlider.</value>
        /// <!--<codebrief>
        /// <p>This section explains why FillColor property gets or sets the fill color of the RadialSlider</p>
        /// </codebrief>-->
        [Description("Specifies the fill color of the RadialSlider.")]
        [ThemeStudioAttribute()]
        public Color FillColor
		{
			get
			{
				return (Color)GetValue(RadialSliderStyleInfoStore.FillColorProperty);
			}
			set
			{
				SetValue(RadialSliderStyleInfoStore.FillColorProperty, value); 
			}
		}

        /// <summary>
        /// Gets or sets the disabled fill color of the RadialSlider.
        /// </summary>
        /// <value>The fill color of the RadialSlider.</value>
        /// <!--<codebrief>
        /// <p>This section explains why DisabledFillColor property gets or sets the disabled fill color of the RadialSlider</p>
        /// </codebrief>-->
        [Description("Specifies the disabled fill color of the RadialSlider.")]
        [ThemeStudioAttribute()]
        public Color DisabledFillColor
		{
			get
			{
                return (Color)GetValue(RadialSliderStyleInfoStore.DisabledFillColorProperty);
			}
			set
			{
                SetValue(RadialSliderStyleInfoStore.DisabledFillColorProperty, value); 
			}
		}

		/// <summary>
		/// Gets or sets the Label Font of the RadialSlider.
		/// </summary>
		/// <value>The Label Font of the RadialSlider.</value>
        /// <!--<codebrief>
        /// <p>This section explains why LabelFont property gets or sets the Label Font of the RadialSlider</p>
        /// </codebrief>-->
        [Description("Specifies the Label Font of the RadialSlider.")]
        public Font LabelFont
		{
			get
			{
                if(FontHelper.CanOverrideFontFamily && FontHelper.FontFamily != null)
                {
                    // This is the same override as Font, applied to the label font. The default
                    // 8.25pt Regular label read under an override family F comes back as F,
                    // 8.25pt, Regular, as a new Font on each read.
                    return new Font(FontHelper.FontFamily, (this.GetValue(RadialSliderStyleInfoStore.LabelFontProperty) as Font).Size, (this.GetValue(RadialSliderStyleInfoStore.LabelFontProperty) as Font).Style);
                }
                return (Font)GetValue(RadialSliderStyleInfoStore.LabelFontProperty);
			}
			set
			{
				// The value is stored unchanged, as with Font, and the family override is applied
				// only in the getter.
				SetValue(RadialSliderStyleInfoStore.LabelFontProperty, value); 
			}
		}  

		/// <summary>
		/// Gets or sets the label fore color of the RadialSlider.
		/// </summary>
		/// <value>The label fore color of the RadialSlider.</value>
        /// <!--<codebrief>
        /// <p>This section explains why LabelForeColor property gets or sets the label fore color of the RadialSlider</p>
        /// </codebrief>-->
        [Description("Specifies the label fore color of the RadialSlider.")]
        [ThemeStudioAttribute()]
        public Color LabelForeColor
		{
			get
			{
				return (Color)GetValue(RadialSliderStyleInfoStore.LabelForeColorProperty);
			}
			set
			{
				SetValue(RadialSliderStyleInfoStore.LabelForeColorProperty, value); 
			}
		}

        /// <summary>
        /// Gets or sets the disabled label fore color of the RadialSlider.
        /// </summary>
        /// <value>The fore color of the RadialSlider.</value>
        /// <!--<codebrief>
        /// <p>This section explains why DisabledLabelForeColor property gets or sets the disabled label fore color of the RadialSlider</p>
        /// </codebrief>-->
        [Description("Specifies the disabled label fore color of the RadialSlider.")]
        [ThemeStudioAttribute()]
        public Color DisabledLabelForeColor
		{
			get
			{
                return (Color)GetValue(RadialSliderStyleInfoStore.DisabledLabelForeColorProperty);
			}
			set
			{
                SetValue(RadialSliderStyleInfoStore.DisabledLabelForeColorProperty, value); 
			}
		}

		/// <summary>
		/// Gets or sets the frame border color of the RadialSlider.
		/// </summary>
		/// <value>The frame border color of the RadialSlider.</value>
        /// <!--<codebrief>
        /// <p>This section explains why FrameBorderColor property gets or sets the frame border color of the RadialSlider</p>
        /// </codebrief>-->
        [Description("Specifies the frame border color of the RadialSlider.")]
        [ThemeStudioAttribute()]
        public Color FrameBorderColor
		{
			get
			{
				return (Color)GetValue(RadialSliderStyleInfoStore.FrameBorderColorProperty);
			}
			set
			{
				SetValue(RadialSliderStyleInfoStore.FrameBorderColorProperty, value); 
			}
		}

        /// <summary>
        /// Gets or sets the disabled frame border color of the RadialSlider.
        /// </summary>
        /// <value>The frame border color of the RadialSlider.</value>
        /// <!--<codebrief>
        /// <p>This section explains why DisabledFrameBorderColor property gets or sets the disabled frame border color of the RadialSlider</p>
        /// </codebrief>-->
        [Description("Specifies the disabled frame border color of the RadialSlider.")]
        [ThemeStudioAttribute()]
        public Color DisabledFrameBorderColor
		{
			get
			{
                return (Color)GetValue(RadialSliderStyleInfoStore.DisabledFrameBorderColorProperty);
			}
			set
			{
                SetValue(RadialSliderStyleInfoStore.DisabledFrameBorderColorProperty, value); 
			}
		}

		/// <summary>
		/// Gets or sets the visibility of label.
		/// </summary>
		/// <value>The visibility of label.</value>
        /// <!--<codebrief>
        /// <p>This section explains why ShowLabel property gets or sets the visibility of label</p>
        /// </codebrief>-->
        [Description("Specifies the visibility of the label.")]
        [ThemeStudioAttribute()]
        public bool ShowLabel
		{
			get
			{
				// This unboxes to bool. ShowLabelProperty is registered with typeof(bool), as are
				// ShowValue, ShowTick and ShowSliderLabel.
				return (bool)GetValue(RadialSliderStyleInfoStore.ShowLabelProperty);
			}
			set
			{
				SetValue(RadialSliderStyleInfoStore.ShowLabelProperty, value); 
			}
		}

		/// <summary>
		/// Gets or sets the visibility of value.
		/// </summary>
		/// <value>The visibility of value.</value>
        /// <!--<codebrief>
        /// <p>This section explains why ShowValue property gets or sets the visibility of value</p>
        /// </codebrief>-->
        [Description("Specifies the visibility of the value.")]
        [ThemeStudioAttribute()]
        public bool ShowValue
		{
			get
			{
				return (bool)GetValue(RadialSliderStyleInfoStore.ShowValueProperty);
			}
			set
			{
				SetValue(RadialSliderStyleInfoStore.ShowValueProperty, value); 
			}
		}

		/// <summary>
		/// Gets or sets the visibility of tick.
		/// </summary>
		/// <value>The visibility of tick.</value>
        /// <!--<codebrief>
        /// <p>This section explains why ShowTick property gets or sets the visibility of tick</p>
        /// </codebrief>-->
        [Description("Specifies the visibility of the tick.")]
        [ThemeStudioAttribute()]
        public bool ShowTick
		{
			get
			{
				return (bool)GetValue(RadialSliderStyleInfoStore.ShowTickProperty);
			}
			set
			{
				SetValue(RadialSliderStyleInfoStore.ShowTickProperty, value); 
			}
		}

		/// <summary>
		/// Gets or sets the visibility of slider label.
		/// </summary>
		/// <value>The visibility of slider label.</value>
        /// <!--<codebrief>
        /// <p>This section explains why ShowSliderLabel property gets or sets the visibility of slider label</p>
        /// </codebrief>-->
        [Description("Specifies the visibility of the slider label.")]
        [ThemeStudioAttribute()]
        public bool ShowSliderLabel
		{
			get
			{
				return (bool)GetValue(RadialSliderStyleInfoStore.ShowSliderLabelProperty);
			}
			set
			{
				SetValue(RadialSliderStyleInfoStore.ShowSliderLabelProperty, value); 
			}
		}        

		/// <summary>
		/// Gets or sets the inner circle border thickness of the RadialSlider for
		/// the default slider style.
		/// </summary>
		/// <value>The inner circle border thickness of the RadialSlider for
		/// the default slider style.</value>
        /// <!--<codebrief>
        /// <p>This section explains why InnerCircleThickness property gets or sets the inner circle border thickness of the RadialSlider for
        /// the default slider style</p>
        /// </codebrief>-->
        [Description("Specifies the inner circle border thickness of the RadialSlider for the default slider style.")]
        [ThemeStudioAttribute()]
        public int InnerCircleThickness
		{
			get
			{
				// This unboxes to int. All four thickness keys are registered with typeof(int).
				return (int)GetValue(RadialSliderStyleInfoStore.InnerCircleThicknessProperty);
			}
			set
			{
				// No bounds are applied here, so zero or a negative value is stored as given. The
				// same holds for the other three thickness setters.
				SetValue(RadialSliderStyleInfoStore.InnerCircleThicknessProperty, value); 
			}
		}

		/// <summary>
		/// Gets or sets the outer circle border thickness of the RadialSlider for
		/// the default slider style.
		/// </summary>
		/// <value>The outer circle border thickness of the RadialSlider for
		/// the default slider style.</value>
        /// <!--<codebrief>
        /// <p>This section explains why OuterCircleThickness property gets or sets the outer circle border thickness of the RadialSlider for
        /// the default slider style</p>
        /// </codebrief>-->
        [Description("Specifies the outer circle border thickness of the RadialSlider for the default slider style.")]
        [ThemeStudioAttribute()]
        public int OuterCircleThickness
		{
			get
			{
				return (int)GetValue(RadialSliderStyleInfoStore.OuterCircleThicknessProperty);
			}
			set
			{
				SetValue(RadialSliderStyleInfoStore.OuterCircleThicknessProperty, value); 
			}
		}

		/// <summary>
		/// Gets or sets the needle thickness of the RadialSlider for
		/// the default slider style.
		/// </summary>
		/// <value>The needle thickness of the RadialSlider for
		/// the default slider style.</value>
        /// <!--<codebrief>
        /// <p>This section explains why NeedleThickness property gets or sets the needle thickness of the RadialSlider for
        /// the default slider style</p>
        /// </codebrief>-->
        [Description("Specifies the needle thickness of the RadialSlider for the default slider style.")]
        [ThemeStudioAttribute()]
        public int NeedleThickness
		{
			get
			{
				return (int)GetValue(RadialSliderStyleInfoStore.NeedleThicknessProperty);
			}
			set
			{
				SetValue(RadialSliderStyleInfoStore.NeedleThicknessProperty, value); 
			}
		}

		/// <summary>
		/// Gets or sets the frame border thickness of the RadialSlider for
		/// the frame slider style.
		/// </summary>
		/// <value>The frame border thickness of the RadialSlider for
		/// the frame slider style.</value>
        /// <!--<codebrief>
        /// <p>This section explains why FrameBorderThickness property gets or sets the frame border thickness of the RadialSlider for
        /// the frame slider style</p>
        /// </codebrief>-->
        [Description("Specifies the frame border thickness of the RadialSlider for the frame slider style.")]
        [ThemeStudioAttribute()]
        public int FrameBorderThickness
		{
			get
			{
				return (int)GetValue(RadialSliderStyleInfoStore.FrameBorderThicknessProperty);
			}
			set
			{
				SetValue(RadialSliderStyleInfoStore.FrameBorderThicknessProperty, value); 
			}
		}

		/// <summary>
		/// Creates a new information subobject identity.
		/// </summary>
		/// <param name="sip">The style info property for the subobject identity to create.</param>
		/// <returns>A new style subobject identity.</returns> 
        /// <!--<codebrief>
        /// <p>This section explains why CreateSubObjectIdentity method creates a new RadialSliderInfoSubObjectIdentity from
        /// the specified StyleInfoProperty</p>
        /// </codebrief>-->
        public override StyleInfoSubObjectIdentity CreateSubObjectIdentity(StyleInfoProperty sip)
		{
			return new RadialSliderInfoSubObjectIdentity(this, sip);
		}

        /// <summary>
        /// Retrieves the default style for the RadialSlider sub-object
        /// </summary>
        /// <returns> The style information object for the default visual settings.</returns>
        /// <!--<codebrief>
        /// <p>This section explains why GetDefaultStyle method retrieves the default style for the RadialSlider sub-object</p>
        /// </codebrief>-->
        protected override StyleInfoBase GetDefaultStyle()
        {
            // Every instance returns the same shared DefaultStyle, which assigns all 28
            // properties. The first call also builds it through the DefaultStyle getter.
            return DefaultStyle;
        }

        #region ShouldSerialize
        /// <summary>
        /// Determines whether the BackColor property should be persisted 	
        /// </summary>
        /// <!--<codebrief>
        /// <p>This section explains why ShouldSerializeBackColor method returns a boolean value that indicates whether the BackColor property should be persisted</p>
        /// </codebrief>-->
        private bool ShouldSerializeBackColor()
		{
			// The designer and PropertyGrid find ShouldSerializeXxx methods by name through
			// reflection, private ones included. They use them to decide whether to write a
			// property and whether to show it as changed. Each method name must keep matching its
			// property name. Only keys set in this instance's own store count, so a property never
			// set on this instance returns false and is not written.
			return this.Store.HasValue(RadialSliderStyleInfoStore.BackColorProperty);
		}

        /// <summary>
        /// Determines whether the DisabledBackColor property should be persisted 	
        /// </summary>
        /// <!--<codebrief>
        /// <p>This section explains why ShouldSerializeDisabledBackColor method returns a boolean value that indicates whether the DisabledBackColor property should be persisted</p>
        /// </codebrief>-->
        private bool ShouldSerializeDisabledBackColor()
		{
			return this.Store.HasValue(RadialSliderStyleInfoStore.DisabledBackColorProperty);
		}

        /// <summary>
        /// Determines whether the ForeColor property should be persisted 	
        /// </summary>
        /// <!--<codebrief>
        /// <p>This section explains why ShouldSerializeForeColor method returns a boolean value that indicates whether the ForeColor property should be persisted</p>
        /// </codebrief>-->
        private bool ShouldSerializeForeColor()
		{
			return this.Store.HasValue(RadialSliderStyleInfoStore.ForeColorProperty);
		}

        /// <summary>
        /// Determines whether the DisabledForeColor property should be persisted 	
        /// </summary>
        /// <!--<codebrief>
        /// <p>This section explains why ShouldSerializeDisabledForeColor method returns a boolean value that indicates whether the DisabledForeColor property should be persisted</p>
        /// </codebrief>-->
        private bool ShouldSerializeDisabledForeColor()
		{
			return this.Store.HasValue(RadialSliderStyleInfoStore.DisabledForeColorProperty);
		}

        /// <summary>
        /// Determines whether the InnerCircleColor property should be persisted 	
        /// </summary>
        /// <!--<codebrief>
        /// <p>This section explains why ShouldSerializeInnerCircleColor method returns a boolean value that indicates whether the InnerCircleColor property should be persisted</p>
        /// </codebrief>-->
        private bool ShouldSerializeInnerCircleColor()
		{
			return this.Store.HasValue(RadialSliderStyleInfoStore.InnerCircleColorProperty);
		}

        /// <summary>
        /// Determines whether the DisabledInnerCircleColor property should be persisted 	
        /// </summary>
        /// <!--<codebrief>
        /// <p>This section explains why ShouldSerializeDisabledInnerCircleColor method returns a boolean value that indicates whether the DisabledInnerCircleColor property should be persisted</p>
        /// </codebrief>-->
        private bool ShouldSerializeDisabledInnerCircleColor()
		{
			return this.Store.HasValue(RadialSliderStyleInfoStore.DisabledInnerCircleColorProperty);
		}

        /// <summary>
        /// Determines whether the OuterCircleColor property should be persisted 	
        /// </summary>
        /// <!--<codebrief>
        /// <p>This section explains why ShouldSerializeOuterCircleColor method returns a boolean value that indicates whether the OuterCircleColor property should be persisted</p>
        /// </codebrief>-->
        private bool ShouldSerializeOuterCircleColor()
		{
			return this.Store.HasValue(RadialSliderStyleInfoStore.OuterCircleColorProperty);
		}

        /// <summary>
        /// Determines whether the DisabledOuterCircleColor property should be persisted 	
        /// </summary>
        /// <!--<codebrief>
        /// <p>This section explains why ShouldSerializeDisabledOuterCircleColor method returns a boolean value that indicates whether the DisabledOuterCircleColor property should be persisted</p>
        /// </codebrief>-->
        private bool ShouldSerializeDisabledOuterCircleColor()
		{
			return this.Store.HasValue(RadialSliderStyleInfoStore.DisabledOuterCircleColorProperty);
		}


        /// <summary>
        /// Determines whether the TickColor property should be persisted 	
        /// </summary>
        /// <!--<codebrief>
        /// <p>This section explains why ShouldSerializeTickColor method returns a boolean value that indicates whether the TickColor property should be persisted</p>
        /// </codebrief>-->
        private bool ShouldSerializeTickColor()
		{
			return this.Store.HasValue(RadialSliderStyleInfoStore.TickColorProperty);
		}

        /// <summary>
        /// Determines whether the DisabledTickColor property should be persisted 	
        /// </summary>
        /// <!--<codebrief>
        /// <p>This section explains why ShouldSerializeDisabledTickColor method returns a boolean value that indicates whether the DisabledTickColor property should be persisted</p>
        /// </codebrief>-->
        private bool ShouldSerializeDisabledTickColor()
		{
			return this.Store.HasValue(RadialSliderStyleInfoStore.DisabledTickColorProperty);
		}
 
        /// <summary>
        /// Determines whether the NeedleColor property should be persisted 	
        /// </summary>
        /// <!--<codebrief>
        /// <p>This section explains why ShouldSerializeNeedleColor method returns a boolean value that indicates whether the NeedleColor property should be persisted</p>
        /// </codebrief>-->
        private bool ShouldSerializeNeedleColor()
		{
			return this.Store.HasValue(RadialSliderStyleInfoStore.NeedleColorProperty);
		}

        /// <summary>
        /// Determines whether the DisabledNeedleColor property should be persisted 	
        /// </summary>
        /// <!--<codebrief>
        /// <p>This section explains why ShouldSerializeDisabledNeedleColor method returns a boolean value that indicates whether the DisabledNeedleColor property should be persisted</p>
        /// </codebrief>-->
        private bool ShouldSerializeDisabledNeedleColor()
		{
			return this.Store.HasValue(RadialSliderStyleInfoStore.DisabledNeedleColorProperty);
		}

        /// <summary>
        /// Determines whether the FillColor property should be persisted 	
        /// </summary>
        /// <!--<codebrief>
        /// <p>This section explains why ShouldSerializeFillColor method returns a boolean value that indicates whether the FillColor property should be persisted</p>
        /// </codebrief>-->
        private bool ShouldSerializeFillColor()
		{
			return this.Store.HasValue(RadialSliderStyleInfoStore.FillColorProperty);
		}

        /// <summary>
        /// Determines whether the DisabledFillColor property should be persisted 	
        /// </summary>
        /// <!--<codebrief>
        /// <p>This section explains why ShouldSerializeDisabledFillColor method returns a boolean value that indicates whether the DisabledFillColor property should be persisted</p>
        /// </codebrief>-->
        private bool ShouldSerializeDisabledFillColor()
		{
			return this.Store.HasValue(RadialSliderStyleInfoStore.DisabledFillColorProperty);
		}

        /// <summary>
        /// Determines whether the Font property should be persisted 	
        /// </summary>
        /// <!--<codebrief>
        /// <p>This section explains why ShouldSerializeFont method returns a boolean value that indicates whether the Font property should be persisted</p>
        /// </codebrief>-->
        private bool ShouldSerializeFont()
		{
			// This checks the stored key, not the getter result. A FontHelper family override
			// alone does not make Font count as set, and a stored font is written with its own
			// family.
			return this.Store.HasValue(RadialSliderStyleInfoStore.FontProperty);
		}

        /// <summary>
        /// Determines whether the LabelFont property should be persisted 	
        /// </summary>
        /// <!--<codebrief>
        /// <p>This section explains why ShouldSerializeLabelFont method returns a boolean value that indicates whether the LabelFont property should be persisted</p>
        /// </codebrief>-->
        private bool ShouldSerializeLabelFont()
		{
			// As with Font, the family override applied by the LabelFont getter plays no part
			// here. Only a label font stored on this instance counts.
			return this.Store.HasValue(RadialSliderStyleInfoStore.LabelFontProperty);
		}

        /// <summary>
        /// Determines whether the LabelForeColor property should be persisted 	
        /// </summary>
        /// <!--<codebrief>
        /// <p>This section explains why ShouldSerializeLabelForeColor method returns a boolean value that indicates whether the LabelForeColor property should be persisted</p>
        /// </codebrief>-->
        private bool ShouldSerializeLabelForeColor()
		{
			return this.Store.HasValue(RadialSliderStyleInfoStore.LabelForeColorProperty);
		}

        /// <summary>
        /// Determines whether the DisabledLabelForeColor property should be persisted 	
        /// </summary>
        /// <!--<codebrief>
        /// <p>This section explains why ShouldSerializeDisabledLabelForeColor method returns a boolean value that indicates whether the DisabledLabelForeColor property should be persisted</p>
        /// </codebrief>-->
        private bool ShouldSerializeDisabledLabelForeColor()
		{
			return this.Store.HasValue(RadialSliderStyleInfoStore.DisabledLabelForeColorProperty);
		}

        /// <summary>
        /// Determines whether the FrameBorderColor property should be persisted 	
        /// </summary>
        /// <!--<codebrief>
        /// <p>This section explains why ShouldSerializeFrameBorderColor method returns a boolean value that indicates whether the FrameBorderColor property should be persisted</p>
        /// </codebrief>-->
        private bool ShouldSerializeFrameBorderColor()
		{
			return this.Store.HasValue(RadialSliderStyleInfoStore.FrameBorderColorProperty);
		}

        /// <summary>
        /// Determines whether the DisabledFrameBorderColor property should be persisted 	
        /// </summary>
        /// <!--<codebrief>
        /// <p>This section explains why ShouldSerializeDisabledFrameBorderColor method returns a boolean value that indicates whether the DisabledFrameBorderColor property should be persisted</p>
        /// </codebrief>-->
        private bool ShouldSerializeDisabledFrameBorderColor()
		{
			return this.Store.HasValue(RadialSliderStyleInfoStore.DisabledFrameBorderColorProperty);
		}

        /// <summary>
        /// Determines whether the ShowLabel property should be persisted 	
        /// </summary>
        /// <!--<codebrief>
        /// <p>This section explains why ShouldSerializeShowLabel method returns a boolean value that indicates whether the ShowLabel property should be persisted</p>
        /// </codebrief>-->
        private bool ShouldSerializeShowLabel()
		{
			return this.Store.HasValue(RadialSliderStyleInfoStore.ShowLabelProperty);
		}

        /// <summary>
        /// Determines whether the ShowValue property should be persisted 	
        /// </summary>
        /// <!--<codebrief>
        /// <p>This section explains why ShouldSerializeShowValue method returns a boolean value that indicates whether the ShowValue property should be persisted</p>
        /// </codebrief>-->
        private bool ShouldSerializeShowValue()
        {
            return this.Store.HasValue(RadialSliderStyleInfoStore.ShowValueProperty);
        }

        /// <summary>
        /// Determines whether the ShowTick property should be persisted 	
        /// </summary>
        /// <!--<codebrief>
        /// <p>This section explains why ShouldSerializeShowTick method returns a boolean value that indicates whether the ShowTick property should be persisted</p>
        /// </codebrief>-->
        private bool ShouldSerializeShowTick()
        {
            return this.Store.HasValue(RadialSliderStyleInfoStore.ShowTickProperty);
        }

        /// <summary>
        /// Determines whether the ShowSliderLabel property should be persisted 	
        /// </summary>
        /// <!--<codebrief>
        /// <p>This section explains why ShouldSerializeShowSliderLabel method returns a boolean value that indicates whether the ShowSliderLabel property should be persisted</p>
        /// </codebrief>-->
        private bool ShouldSerializeShowSliderLabel()
        {
            return this.Store.HasValue(RadialSliderStyleInfoStore.ShowSliderLabelProperty);
        }

        /// <summary>
        /// Determines whether the InnerCircleThickness property should be persisted 	
        /// </summary>
        /// <!--<codebrief>
        /// <p>This section explains why ShouldSerializeInnerCircleThickness method determines whether the InnerCircleThickness property should be persisted</p>
        /// </codebrief>-->
        private bool ShouldSerializeInnerCircleThickness()
        {
            // Presence decides, not value. Setting a thickness back to 1, its default, still
            // leaves the key set, so it is written.
            return this.Store.HasValue(RadialSliderStyleInfoStore.InnerCircleThicknessProperty);
        }

        /// <summary>
        /// Determines whether the OuterCircleThickness property should be persisted 	
        /// </summary>
        /// <!--<codebrief>
        /// <p>This section explains why ShouldSerializeOuterCircleThickness method determines whether the OuterCircleThickness property should be persisted</p>
        /// </codebrief>-->
        private bool ShouldSerializeOuterCircleThickness()
        {
            return this.Store.HasValue(RadialSliderStyleInfoStore.OuterCircleThicknessProperty);
        }

        /// <summary>
        /// Determines whether the NeedleThickness property should be persisted 	
        /// </summary>
        /// <!--<codebrief>
        /// <p>This section explains why ShouldSerializeNeedleThickness method determines whether the NeedleThickness property should be persisted</p>
        /// </codebrief>-->
        private bool ShouldSerializeNeedleThickness()
        {
            return this.Store.HasValue(RadialSliderStyleInfoStore.NeedleThicknessProperty);
        }

        /// <summary>
        /// Determines whether the FrameBorderThickness property should be persisted 	
        /// </summary>
        /// <!--<codebrief>
        /// <p>This section explains why ShouldSerializeFrameBorderThickness method determines whether the FrameBorderThickness property should be persisted</p>
        /// </codebrief>-->
        private bool ShouldSerializeFrameBorderThickness()
        {
            return this.Store.HasValue(RadialSliderStyleInfoStore.FrameBorderThicknessProperty);
        }
        #endregion
    }
}
