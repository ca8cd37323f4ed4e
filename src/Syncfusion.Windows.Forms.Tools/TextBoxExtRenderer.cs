/*
 * Supplies the text, border and fill colors for TextBoxExt under each supported theme. The base
 * class sets a default palette in its field initializers. Each subclass constructor overwrites
 * some of those fields after the base initializers have run, so any field a subclass does not
 * assign keeps the base value. The virtual read-only properties expose the fields, and
 * GetColorTable picks which class to construct for a given theme, returning null for any theme it
 * does not list.
 */
using System.Drawing;
namespace Syncfusion.Windows.Forms.Tools
{
	/// <summary>
	/// Summary description for TextBoxExtRenderer.
	/// </summary>
	internal class TextBoxExtRenderer
	{
		/// <summary>
		/// Fields are internal and writable so that the subclass constructors can replace them;
		/// each instance parses its own colors from the HTML color strings.
		/// </summary>
		internal Color textBoxEnableTextColor = ColorTranslator.FromHtml("#444444");
		internal Color textBoxSelectedTextColor= ColorTranslator.FromHtml("#444444");
		internal Color textBoxDisableTextColor = ColorTranslator.FromHtml("#e1e1e1");

		/// <summary>
		/// Exposed through TextBoxSelectionTextBackColor, not through a property of the same name.
		/// </summary>
		internal Color textBoxSelectionTextColor = ColorTranslator.FromHtml("#9bcaef");

		internal Color textBoxEnableBorderColor = ColorTranslator.FromHtml("#c5c5c5");
		internal Color textBoxDisableBorderColor = ColorTranslator.FromHtml("#e1e1e1");

		internal Color textBoxHoverBorderColor = ColorTranslator.FromHtml("#969696");
		internal Color textBoxSelectedBorderColor = ColorTranslator.FromHtml("#969696");

		internal Color textBoxFillColor= ColorTranslator.FromHtml("#ffffff");
		internal Color textBoxDisableFillColor= ColorTranslator.FromHtml("#ffffff");


		#region properties
		
		/// <summary>
		/// Each getter only returns its field; because the getters are virtual, a subclass could
		/// also override the property instead of reassigning the field.
		/// </summary>
		public virtual Color TextBoxEnableTextColor{
            get
            {
    			return this.textBoxEnableTextColor;
            }
		}

        public virtual Color TextBoxSelectedTextColor
        {
            get
            {
                return this.textBoxSelectedTextColor;
            }
		}

        public virtual Color TextBoxSelectionTextBackColor
        {
            get
            {
                return this.textBoxSelectionTextColor;
            }
		}

        public virtual Color TextBoxEnableBorderColor
        {
            get
            {
                return this.textBoxEnableBorderColor;
            }
		}

        public virtual Color TextBoxDisableBorderColor
        {
            get
            {
                return this.textBoxDisableBorderColor;
            }
		}

        public virtual Color TextBoxDisableTextColor
        {
            get
            {
                return this.textBoxDisableTextColor;
            }
		}

		public virtual Color TextBoxHoverBorderColor
        {
			get
            {
                return this.textBoxHoverBorderColor;
            }
		
		}

		public virtual Color TextBoxSelectedBorderColor
        {
			get
            {
                return this.textBoxSelectedBorderColor;
            }
		
		}

        public virtual Color TextBoxFillColor
        {
			get
            {
                return this.textBoxFillColor;
            }
		
		}

        public virtual Color TextBoxDisableFillColor
        {
			get
            {
                return this.textBoxDisableFillColor;
            }
		}

		#endregion properties

        /// <summary>
        /// Builds a new renderer on each call, so the writable fields of one instance are never
        /// shared with another caller. Office2016Colorful gets the base class itself, so its colors
        /// are exactly the field initializers above.
        /// </summary>
        public static TextBoxExtRenderer GetColorTable(TextBoxExt.theme theme)
        {
            TextBoxExtRenderer textBoxExtRenderer = null;
            switch (theme)
            {
                case TextBoxExt.theme.Office2016Colorful:
                    textBoxExtRenderer = new TextBoxExtRenderer();
                    break;
                case TextBoxExt.theme.Office2016White:
                    textBoxExtRenderer = new Office2016WhiteTextBoxExtRenderer();
                    break;
                case TextBoxExt.theme.Office2016DarkGray:
                    textBoxExtRenderer = new Office2016DaryGrayTextBoxExtRenderer();
                    break;
                case TextBoxExt.theme.Office2016Black:
                    textBoxExtRenderer = new Office2016BlackTextBoxExtRenderer();
                    break;
                // Every other theme value yields null, so a caller must check the result before
                // reading any color from it.
                default:
                    textBoxExtRenderer = null;
                    break;
            }
            return textBoxExtRenderer;
        }
	}

    internal class Office2016WhiteTextBoxExtRenderer : TextBoxExtRenderer
    {
        /// <summary>
        /// Only the four border colors change here; the text, selection and fill colors stay at the
        /// base values.
        /// </summary>
        internal Office2016WhiteTextBoxExtRenderer()
            : base()
        {
			textBoxEnableBorderColor = ColorTranslator.FromHtml("#ababab");
			textBoxDisableBorderColor = ColorTranslator.FromHtml("#e1e1e1");

			textBoxHoverBorderColor = ColorTranslator.FromHtml("#92c0e0");
			textBoxSelectedBorderColor = ColorTranslator.FromHtml("#2a8dd4");
		}
    }

    internal class Office2016BlackTextBoxExtRenderer : TextBoxExtRenderer
    {
        /// <summary>
        /// All ten fields are reassigned, so none of the base palette remains in this renderer.
        /// </summary>
        internal Office2016BlackTextBoxExtRenderer()
            : base()
        {
			textBoxEnableTextColor = ColorTranslator.FromHtml("#d3d3d3");
			textBoxDisableTextColor = ColorTranslator.FromHtml("#262626");
			textBoxSelectedTextColor= ColorTranslator.FromHtml("#ffffff");

			textBoxSelectionTextColor = ColorTranslator.FromHtml("#0173c7");

			textBoxEnableBorderColor = ColorTranslator.FromHtml("#5e5e5e");
			textBoxDisableBorderColor = ColorTranslator.FromHtml("#444444");

			textBoxHoverBorderColor = ColorTranslator.FromHtml("#b2b2b2");
            textBoxSelectedBorderColor = ColorTranslator.FromHtml("#808080");

            textBoxFillColor = ColorTranslator.FromHtml("#444444");
            textBoxDisableFillColor = ColorTranslator.FromHtml("#363636");
		}
    }

    internal class Office2016DaryGrayTextBoxExtRenderer : TextBoxExtRenderer
    {
        /// <summary>
        /// Like the Black renderer, this constructor reassigns all ten fields, so nothing from the
        /// base palette remains.
        /// </summary>
        internal Office2016DaryGrayTextBoxExtRenderer()
            : base()
        {
			textBoxEnableTextColor = ColorTranslator.FromHtml("#f0f0f0");
			textBoxDisableTextColor = ColorTranslator.FromHtml("#666666");
			textBoxSelectedTextColor= ColorTranslator.FromHtml("#262626");

			textBoxSelectionTextColor = ColorTranslator.FromHtml("#0173c7");

			textBoxEnableBorderColor = ColorTranslator.FromHtml("#444444");
			textBoxDisableBorderColor = ColorTranslator.FromHtml("#808080");

			textBoxHoverBorderColor = ColorTranslator.FromHtml("#0173c7");
            textBoxSelectedBorderColor = ColorTranslator.FromHtml("#0067b0");

			textBoxFillColor = ColorTranslator.FromHtml("#666666");
			textBoxDisableFillColor = ColorTranslator.FromHtml("#b2b2b2");
        }
    }
}
