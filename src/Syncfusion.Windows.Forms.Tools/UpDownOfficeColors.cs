using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
	/// <summary>
	/// 	<para>Supplies color schemes for the Office zoom(up and down) buttons of NumericUpDown control.</para>
	/// </summary>
	/// <remarks>
	/// 	<para>
	/// 		<see cref="UpDownOfficeColors"></see>
	/// provides
	/// 	a set of system colors that are used to paint the zoom(up and down) buttons of NumericUpDown Syncfusion control
	/// 	 in rendering the UI mimicking the Office style. Derive from this class and override this properties to supply custom colors to
	/// 	Up/Down elements.
	/// 	<para></para>
	/// 	 The NumericUpDown control will use the colors returned by these properties rather than the default colors while painting
	/// 	itself.
	/// 	</para>
	/// </remarks>
	/// <seealso cref="System.Windows.Forms.ProfessionalColorTable"></seealso>
	public class UpDownOfficeColors
	{
		#region FIELDS
		/// <summary>
		/// 	<para>The color used to render the pressed background area.</para>
		/// </summary>
		protected Color m_UpDownPressedColor = ColorTranslator.FromHtml("#969696");

		/// <summary>
		/// Represents the colors used by the renderer to fill the background of a hoverd over button.
		/// </summary>
		protected Color m_UpDownHoverColor = ColorTranslator.FromHtml("#c5c5c5");

		/// <summary>
		/// 	<para>The color used to render the background line.</para>
		/// </summary>
		protected Color m_UpDownBackgroundColor = Color.White;

		/// <summary>
		/// 	<para>The color used to render the disabled background.</para>
		/// </summary>
		protected Color m_UpDownDisabledBackgroundColor = Color.White;

		/// <summary>
		/// 	<para>The color used to render the borders of the pressed Up/Down element.</para>
		/// </summary>
		protected Color m_UpDownPressedBordercolor = ColorTranslator.FromHtml("#969696");

		/// <summary>
		/// 	<para>The color used to render the border of a Up/Down element.</para>
		/// </summary>
		protected Color m_UpDownBorderColor = ColorTranslator.FromHtml("#c5c5c5");

		/// <summary>
		/// 	<para>The color used to render the border of a disabled Up/Down element.</para>
		/// </summary>
		protected Color m_UpDownDisabledBorderColor = ColorTranslator.FromHtml("#c5c5c5");

		/// <summary>
		/// 	<para>The color used to render the border of a Up/Down element when the mouse over.</para>
		/// </summary>
		protected Color m_UpDownHoverBorderColor = ColorTranslator.FromHtml("#969696");

		/// <summary>
		/// 	<para>The color used to render the mouse hover arrow of a Up/Down element.</para>
		/// </summary>
		protected Color m_UpDownArrowHoverColor = ColorTranslator.FromHtml("#505050");

		/// <summary>
		/// 	<para>The color used to render the enabled arrow of a Up/Down element.</para>
		/// </summary>
		protected Color m_UpDownArrowEnabledColor = ColorTranslator.FromHtml("#727272");

		/// <summary>
		/// 	<para>The color used to render the disabled arrow of a Up/Down element.</para>
		/// </summary>
		protected Color m_UpDownArrowDisabledColor = ColorTranslator.FromHtml("#c5c5c5");

		/// <summary>
		/// 	<para>The color used to render the presssed arrow of a Up/Down element when presssed.</para>
		/// </summary>
		protected Color m_UpDownArrowPressedColor = ColorTranslator.FromHtml("#505050");

		/// <summary>
		/// 	<para>The fore color applied to the Up/Down control.</para>
		/// </summary>
		protected Color m_UpDownForecolor = ColorTranslator.FromHtml("#444444");

		#endregion //FIELDS

		#region PROPERTIES
		/// <summary>
		/// <para>The fore color to render the foreground colour of the up and down buttons.</para>
		/// </summary>
		public virtual Color UpDownForecolor
		{
			// The backing field m_UpDownForecolor is read only through this property, so
			// subclasses that override it use their own field.
			get{return this.m_UpDownForecolor;}
			set
			{
				// The inequality check skips a redundant write; there is no change notification,
				// so the result is the same either way.
				if(this.m_UpDownForecolor != value)
					this.m_UpDownForecolor = value;
			}
		}

		/// <summary>
		/// Gets or sets the color used to render the pressed background area.
		/// </summary>
		public virtual Color UpDownPressedBackColor
		{
			// The pressed background and the pressed border share the same default gray in this
			// table.
			get{return this.m_UpDownPressedColor;}
			set
			{
				if(this.m_UpDownPressedColor != value)
					this.m_UpDownPressedColor = value;
			}
		}
		/// <summary>
		/// Gets or sets the color used to render the border of a Up/Down element.
		/// </summary>
		public virtual Color UpDownNormalBorderColor
		{
			// The normal border, disabled border and hover background share one gray by default.
			get{return this.m_UpDownBorderColor;}
			set
			{
				if(this.m_UpDownBorderColor != value)
					this.m_UpDownBorderColor = value;
			}
		}

		/// <summary>
		/// Gets or sets the color used to render the border of a disabled Up/Down element.
		/// </summary>
		public virtual Color UpDownDisabledBorderColor
		{
			get{return this.m_UpDownDisabledBorderColor;}
			set
			{
				if(this.m_UpDownDisabledBorderColor != value)
					this.m_UpDownDisabledBorderColor = value;
			}
		}

		/// <summary>
		/// Gets or sets the color used to render the border of a pressed Up/Down element.
		/// </summary>
		public virtual Color UpDownPressedBorderColor
		{
			get{return this.m_UpDownPressedBordercolor;}
			set
			{
				if(this.m_UpDownPressedBordercolor != value)
					this.m_UpDownPressedBordercolor = value;
			}
		}

		/// <summary>
		/// Gets or sets the color used to render the enabled arrow of a Up/Down element.
		/// </summary>
		public virtual Color UpDownArrowEnabledColor
		{
			get{return this.m_UpDownArrowEnabledColor;}
			set
			{
				if(this.m_UpDownArrowEnabledColor != value)
					this.m_UpDownArrowEnabledColor = value;
			}
		}

		/// <summary>
		/// Gets or sets the color used to render the disabled arrow of a Up/Down element.
		/// </summary>
		public virtual Color UpDownArrowDisabledColor
		{
			get{return this.m_UpDownArrowDisabledColor;}
			set
			{
				if(this.m_UpDownArrowDisabledColor != value)
					this.m_UpDownArrowDisabledColor = value;
			}
		}

		/// <summary>
		/// Gets or sets the color used to render the background of a hoverd over button.
		/// </summary>
		public virtual Color UpDownHovercolor
		{
			// Used to fill a hovered button, which the renderer receives as ButtonState.Normal.
			get{return this.m_UpDownHoverColor;}
			set
			{
				if(this.m_UpDownHoverColor != value)
					this.m_UpDownHoverColor = value;
			}
		}

		/// <summary>
		/// Gets or sets the color used to render the borders of a hoverd over button.
		/// </summary>
		public virtual Color UpDownHoverBorderColor
		{
			// Chosen by GetBorderPen when the state is ButtonState.Normal, which the renderer
			// treats as hover.
			get{return this.m_UpDownHoverBorderColor;}
			set
			{
				if(this.m_UpDownHoverBorderColor != value)
					this.m_UpDownHoverBorderColor = value;
			}
		}

		/// <summary>
		/// Gets or sets the color used to paint the background.
		/// </summary>
		public virtual Color UpDownBackgroundColor
		{
			// Used for the Flat button fill and, unless the control is read-only, applied to the
			// control's own BackColor on each render.
			get{ return this.m_UpDownBackgroundColor; }
			set
			{
				if( this.m_UpDownBackgroundColor != value)
					this.m_UpDownBackgroundColor = value;
			}
		}

		/// <summary>
		/// Gets or sets the color used to paint the disable background.
		/// </summary>
		public virtual Color UpDownDisabledBackgroundColor
		{
			get{ return this.m_UpDownDisabledBackgroundColor; }
			set
			{
				if( this.m_UpDownDisabledBackgroundColor != value)
					this.m_UpDownDisabledBackgroundColor = value;
			}
		}


		/// <summary>
		/// Gets or sets the color used to render the arrow of a Up/Down element when presssed.
		/// </summary>
		public virtual Color UpDownArrowPressedColor
		{
			// Used for the arrow only while the control is enabled and the button is Pushed.
			get{return this.m_UpDownArrowPressedColor;}
			set
			{
				if(this.m_UpDownArrowPressedColor != value)
					this.m_UpDownArrowPressedColor = value;
			}
		}

		/// <summary>
		/// Gets or sets the color used to render the borders of mouse hover arrow of a Up/Down element.
		/// </summary>
		public virtual Color UpDownArrowHoverColor
		{
			// Used for the arrow while enabled and in the Normal state, which here means hovered.
			get{return this.m_UpDownArrowHoverColor;}
			set
			{
				if(this.m_UpDownArrowHoverColor != value)
					this.m_UpDownArrowHoverColor = value;
			}
		}

		#endregion
		/// <summary>
		/// Returns a new table on each call. Office2016Colorful uses this base class's defaults,
		/// and the three subclasses cover the other themes.
		/// </summary>
		public static UpDownOfficeColors GetColorTable(Syncfusion.Windows.Forms.VisualStyle theme)
	    {
			UpDownOfficeColors renderer = null;
            switch (theme)
            {
                // The Colorful theme uses the defaults declared in this class.
                case Syncfusion.Windows.Forms.VisualStyle.Office2016Colorful:
                    renderer = new UpDownOfficeColors();
                    break;
                case Syncfusion.Windows.Forms.VisualStyle.Office2016Black:
			        renderer = new UpDownOffice2016BlackRenderer();
			        break;
		        case Syncfusion.Windows.Forms.VisualStyle.Office2016White:
			        renderer = new UpDownOffice2016WhiteRenderer();
                    break;
                // UpDownOffice2016DarkGrayRenderer is selected here for DarkGray.
                case Syncfusion.Windows.Forms.VisualStyle.Office2016DarkGray:
                    renderer = new UpDownOffice2016DarkGrayRenderer();
			        break;
                default:
                    // Any other VisualStyle yields null; callers that read a color from the result
                    // throw a NullReferenceException.
                    renderer = null;
                    break;
            }

		    // The result is not cached, so changing a color on it lasts only as long as the caller
		    // keeps that instance.
		    return renderer;
	    }
	}
	
}
