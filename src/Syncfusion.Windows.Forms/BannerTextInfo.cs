using System;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics.CodeAnalysis;

namespace Syncfusion.Windows.Forms
{
	/// <summary>
	/// Represents spin button banner options.
	/// </summary>
	[TypeConverter(typeof(BannerTextInfoTypeConverter))]
    public class BannerTextInfo
	{
        System.Drawing.StringAlignment textAlignment;

		string m_sText = string.Empty;
        bool m_bVisible;
		Font m_font;
		/// <summary>
		/// Kept in step with ShouldSerializeColor and ResetColor, which use this value through
		/// Empty.
		/// </summary>
		Color m_color = SystemColors.ControlDark;
		BannerTextMode m_mode;

		/// <summary>
		/// Empty banner.
		/// </summary>
		public static readonly BannerTextInfo Empty;

		/// <summary>
		/// BannerTextInfo class initialization.
		/// </summary>
		static BannerTextInfo()
		{
			// static initialization.
			Empty = new BannerTextInfo();
		}

		/// <summary>
		/// Creates BannerTextInfo.
		/// </summary>
		public BannerTextInfo()
		{
		}

		/// <summary>
		/// Creates BannerTextInfo.
		/// </summary>
		public BannerTextInfo(BannerTextInfo other)
		{
			// The other instance must be non-null. The Font reference is shared, not cloned.
			// TextAlignment is not copied and stays Near.
			Color = other.Color;
			Font = other.Font;
			Mode = other.Mode;
			Text = other.Text;
			Visible = other.Visible;
		}

		/// <summary>
		/// Creates BannerTextInfo object.
		/// </summary>
		/// <param name="text">Default banner text.</param>
		/// <param name="bVisible">Banner visibility state.</param>
		/// <param name="font">Banner text font.</param>
		/// <param name="color">Banner text color.</param>
		/// <param name="mode">Banner text rendering mode.</param>
		public BannerTextInfo(string text,
			bool bVisible,
			Font font,
			Color color,
			BannerTextMode mode)
		{
			// Values are stored as given, so a null text or font is kept.
			Text = text;
			Visible = bVisible;
			Font = font;
			Color = color;
			Mode = mode;
		}

		/// <summary>
		/// Specifies banner text.
		/// </summary>
		[Description("Specifies banner text.")]
		[DefaultValue("")]
		[Localizable(true)]
		public string Text
		{
			get { return m_sText; }
			set { m_sText = value; }
		}

        /// <summary>
        /// Gets or sets the value to indicate the Text alignment 
        /// for BannerTextInfo.
        /// </summary>
        [Description("Gets or sets the value to indicate the Text alignment for BannerTextInfo")]
        [DefaultValue(StringAlignment.Near)]
        public System.Drawing.StringAlignment TextAlignment 
        {
            get { return this.textAlignment; }
            set { this.textAlignment = value; }
        }

        /// <summary>
        /// Indicates whether the <see cref="TextAlignment"/> property should be serialized.
        /// </summary>
        /// <returns>true if the text alignment differs from its default value; otherwise, false.</returns>
        protected bool ShouldSerializeTextAlignment()
        {
            // Near is the zero value of StringAlignment and so the initial field value. Only other
            // values are written by the designer.
            return TextAlignment != System.Drawing.StringAlignment.Near;
        }

        /// <summary>
        /// Reset the <see cref="TextAlignment"/> property to default value..
        /// </summary>
        protected void ResetTextAlignment()
        {
            TextAlignment = System.Drawing.StringAlignment.Near;
        }

		/// <summary>
		/// Specifies whether banner text is visible.
		/// </summary>
		[Description("Specifies whether banner text is visible.")]
		[DefaultValue(false)]
		public bool Visible
		{
			get { return m_bVisible; }
			set { m_bVisible = value; }
		}

		/// <summary>
		/// Specifies font of banner text.
		/// </summary>
		[Description("Specifies font of banner text.")]
		[DefaultValue(null)]
		public Font Font
		{
			get { return m_font; }
			set { m_font = value; }
		}

		/// <summary>
		/// Specifies banner text rendering mode. See BannerTextMode for details.
		/// </summary>
		[Description("Specifies banner text rendering mode. See BannerTextMode for details.")]
		[DefaultValue(BannerTextMode.FocusMode)]
		public BannerTextMode Mode
		{
			get { return m_mode; }
			set { m_mode = value; }
		}

		/// <summary>
		/// Specifies banner text color.
		/// </summary>
		[Description("Specifies banner text color.")]
		public Color Color
		{
			get
			{
				return m_color;
			}
			set
			{
				m_color = value;
			}
		}

		/// <summary>
		/// Determines whether or not to serialize
		/// <see cref="Color"/> type property
		/// </summary>
		/// <returns>true if must serialize <see cref="Color"/> type; otherwise, false.</returns>
		protected bool ShouldSerializeColor()
		{
			// Empty is built by the parameterless constructor, so its Color is
			// SystemColors.ControlDark. That is the designer default for Color, which has no
			// DefaultValue attribute.
			return Color != Empty.Color;
		}

		/// <summary>
		/// Resets <see cref="Color"/> to its default value 
		/// </summary>
		protected void ResetColor()
		{
			Color = Empty.Color;
		}

		/// <summary>
		/// Evaluates the hash code for the current object.
		/// </summary>
		/// <returns>Calculated hash code.</returns>
        public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		/// <summary>
		/// Checks if this object is equal to another object.
		/// </summary>
		/// <param name="obj">The object against which current object must be compared.</param>
		/// <returns>true if this object is eqaul to another object; false otherwise.</returns>
        public override bool Equals(object obj)
		{
			bool bRetVal = false;

			if (obj != null)
			{
				// Reference identity answers at once, before any fields are compared.
				bRetVal = ((object)this == obj);

				if (!bRetVal)
				{
					// An object of any other type leaves the result false.
					BannerTextInfo bt = obj as BannerTextInfo;
					if (bt != null)
					{
						// Only Text, Visible, Color, Mode and Font take part, so two instances
						// that differ only in TextAlignment compare equal.
						bRetVal = (
							Text == bt.Text &&
							Visible == bt.Visible &&
							Color == bt.Color &&
							Mode == bt.Mode);

						if (bRetVal)
						{
							#region Font verification

							// At this point a null Font matches only another null Font.
							if (Font == null)
							{
								bRetVal = (bt.Font == null);
							}
							else if (bt.Font == null)
							{
								bRetVal = (Font == null);
							}
							else
							{
								// Fonts are compared by their ToString() text (name, size, unit,
								// charset and vertical flag), so two separate Font instances with
								// the same settings count as equal.
								bRetVal =
									(Font.ToString() == bt.Font.ToString());
							}

							#endregion
						}
					}
				}
			}

			return bRetVal;
		}

		/// <summary>
		/// Defines equality of two BannerText objects.
		/// </summary>
		/// <param name="lVal">Left value.</param>
		/// <param name="rVal">Right value.</param>
		/// <returns>true if left and right values are equal; false otherwise</returns>
		public static bool operator ==(BannerTextInfo lVal, BannerTextInfo rVal)
		{
			// The casts to object stop this operator from calling itself. A null left side is
			// equal only to a null right side; otherwise Equals handles a null right side.
			return ((object)lVal != null) ?
				lVal.Equals((object)rVal) :
				((object)rVal == null);
		}

		/// <summary>
		/// Inequality.
		/// </summary>
		/// <param name="lVal">Left value.</param>
		/// <param name="rVal">Right value.</param>
		/// <returns>true if two objects are different; false otherwise.</returns>
		public static bool operator !=(BannerTextInfo lVal, BannerTextInfo rVal)
		{
			return !(lVal == rVal);
		}
	}
}
