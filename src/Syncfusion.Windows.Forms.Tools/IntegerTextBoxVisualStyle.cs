using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using Syncfusion.Styles;

namespace Syncfusion.Windows.Forms.Tools
{
	/// <summary>
	/// Represents a Visual Style for the IntegerTextBox.
	/// </summary> 
    [TypeConverter(typeof(ExpandableObjectConverter))]
	public class IntegerTextBoxVisualStyle : TextBoxExtVisualStyle
	{
		/// <summary>
		/// Shared lazily built default; one instance serves every IntegerTextBoxVisualStyle.
		/// </summary>
		private static IntegerTextBoxVisualStyle defaultStyle;

		/// <summary>
		/// Initialize a new instance of the IntegerTextBoxVisualStyle class.
		/// </summary>
		public IntegerTextBoxVisualStyle() : base(new TextBoxExtStyleInfoStore ())
		{

		}

		/// <summary>
		/// Initialize a new instance of the IntegerTextBoxVisualStyle class based in the specified TextBoxExtStyleInfoStore.
		/// </summary>
		/// <param name="store">The TextBoxExtStyleInfoStore to be used.</param>
		public IntegerTextBoxVisualStyle(TextBoxExtStyleInfoStore store) : base(store)
		{

		}
		
		/// <summary>
		/// Initialize a new instance of the IntegerTextBoxVisualStyle class based in the IntegerTextBoxStyleInfoIdentity.
		/// </summary>
		/// <param name="identity">The IntegerTextBoxStyleInfoIdentity to be used.</param>
		public IntegerTextBoxVisualStyle(IntegerTextBoxStyleInfoIdentity identity) : base(identity, new TextBoxExtStyleInfoStore())
		{

		}

		/// <summary>
		/// Initialize a new instance of the IntegerTextBoxVisualStyle class based in the specified IntegerTextBoxStyleInfoIdentity and TextBoxExtStyleInfoStore.
		/// </summary>
		/// <param name="identity">The IntegerTextBoxStyleInfoIdentity to be used.</param>
		/// <param name="store">The TextBoxExtStyleInfoStore to be used.</param>
		public IntegerTextBoxVisualStyle(IntegerTextBoxStyleInfoIdentity identity, TextBoxExtStyleInfoStore store) : base(identity, store)
		{

		}

		/// <summary>
		/// Gets the default IntegerTextBoxVisualStyle which is used by the control.
		/// </summary>
		public static IntegerTextBoxVisualStyle DefaultStyle
		{
			get
			{
				// Built on first access only and not locked, so two threads reaching this at once
				// can each build a default; the last assignment wins.
				if (defaultStyle == null)
				{
					// The defaults are filled in after the field is assigned, so any re-entrant
					// read during this block sees a partly filled style.
					defaultStyle = new IntegerTextBoxVisualStyle();

					defaultStyle.BackColor = Color.White;
					defaultStyle.ForeColor = ColorTranslator.FromHtml("#444444");
					defaultStyle.BorderColor = ColorTranslator.FromHtml("#ABABAB");
					defaultStyle.FocusedBorderColor = ColorTranslator.FromHtml("#0078d4");
					defaultStyle.DisabledBorderColor = ColorTranslator.FromHtml("#E6E6E6");
					defaultStyle.HoverBorderColor = ColorTranslator.FromHtml("#71afe5");
					defaultStyle.DisabledBackColor = ColorTranslator.FromHtml("#F3F3F3");
					defaultStyle.DisabledForeColor = ColorTranslator.FromHtml("#ABABAB");
					defaultStyle.CornerRadius = 0;
					// The Font is created once and shared by every user of the default; disposing
					// it from one place would affect them all.
					defaultStyle.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular);
					// A negative value is drawn in a distinct colour, while zero uses the same
					// colour as ordinary text.
					defaultStyle.NegativeForeColor = ColorTranslator.FromHtml("#ED2300");
					defaultStyle.ZeroForeColor = ColorTranslator.FromHtml("#444444");
					// Read-only boxes share the disabled back colour by default.
					defaultStyle.ReadOnlyBackColor = ColorTranslator.FromHtml("#F3F3F3");
				}

				return defaultStyle;
			}
		}
		#region Public Properties


		/// <summary>
		/// Specifies the fore color of the textbox when text value is negative.
		/// </summary>
		[Description("Specifies the fore color of the textbox when text value is negative.")]
        [Syncfusion.WinForms.Theme.ThemeStudio]
		public Color NegativeForeColor
		{
			get 
			{
				// The cast assumes the store always yields a Color for this property.
				return (Color) this.GetValue(TextBoxExtStyleInfoStore.NegativeForeColorProperty);
			}

			set 
			{
				this.SetValue(TextBoxExtStyleInfoStore.NegativeForeColorProperty, value);
			}
		}
		
		/// <summary>
		/// Specifies the fore color of the textbox when text value is zero.
		/// </summary>
		[Description("Specifies the fore color of the textbox when text value is zero.")]
        [Syncfusion.WinForms.Theme.ThemeStudio]
		public Color ZeroForeColor
		{
			get 
			{
				return (Color) this.GetValue(TextBoxExtStyleInfoStore.ZeroForeColorProperty);
			}

			set 
			{
				this.SetValue(TextBoxExtStyleInfoStore.ZeroForeColorProperty, value);
			}
		}
		
		/// <summary>
		/// Specifies the back color of the textbox when text value is read only.
		/// </summary>
		[Description("Specifies the back color of the textbox when text value is read only.")]
        [Syncfusion.WinForms.Theme.ThemeStudio]
		public Color ReadOnlyBackColor
		{
			get 
			{
				return (Color) this.GetValue(TextBoxExtStyleInfoStore.ReadOnlyBackColorProperty);
			}

			set 
			{
				this.SetValue(TextBoxExtStyleInfoStore.ReadOnlyBackColorProperty, value);
			}
		}
		#endregion
	

		#region Methods

		/// <summary>
		/// Creates a StyleInfoSubObjectIdentity for the the given StyleInfoProperty.
		/// </summary>
		/// <param name="sip">The StyleInfoProperty to get the Identity for.</param>
		/// <returns>An Identity or null if not implemented. </returns>
		public override StyleInfoSubObjectIdentity CreateSubObjectIdentity(StyleInfoProperty sip)
		{
			// Returns an Integer-specific identity so sub-objects know which style owns them.
			return new IntegerTextBoxInfoSubObjectIdentity(this, sip);
		}
		/// <summary>
		/// Returns the default Style when using Blend-Support.
		/// </summary>
		protected override StyleInfoBase GetDefaultStyle()
		{
			// Unset properties are resolved against the shared default built above.
			return DefaultStyle;
		}

		#endregion

		#region Shouldserialize

		/// <summary>
		/// Found by the designer through its name pattern; only values set on this instance are
		/// written out, so inherited defaults are not persisted.
		/// </summary>
		private bool ShouldSerializeNegativeForeColor()
		{
				return this.Store.HasValue(TextBoxExtStyleInfoStore.NegativeForeColorProperty);
		}

		private bool ShouldSerializeZeroForeColor()
		{
				return this.Store.HasValue(TextBoxExtStyleInfoStore.ZeroForeColorProperty);
		}

		private bool ShouldSerializeReadOnlyBackColor()
		{
				return this.Store.HasValue(TextBoxExtStyleInfoStore.ReadOnlyBackColorProperty);
		}
		#endregion

	}
}
