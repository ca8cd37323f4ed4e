using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using Syncfusion.Styles;
using Syncfusion.Windows.Forms;
using Syncfusion.WinForms.Theme;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// This class is the DataSource object for the <see cref="Syncfusion.Windows.Forms.Tools.RatingControlVisualStyle"/>.
    /// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
    public class RatingControlVisualStyle : VisualStyleBase
    {
        
        #region Constructors

		/// <summary>
		/// Cached instance behind DefaultStyle; it stays null until the getter first runs and is
		/// then shared by every RatingControlVisualStyle.
		/// </summary>
		private static RatingControlVisualStyle defaultStyle;

        /// <summary>
        ///  Public constructor for RatingControlVisualStyle
        /// </summary>
        public RatingControlVisualStyle() : 
            base(new RatingControlStyleInfoStore())
        {
		
        }

		
		/// <summary>
		/// Public overloaded constructor for RatingControlVisualStyle
		/// </summary>
		public RatingControlVisualStyle(RatingControlStyleInfoStore store) :
			base(store)
		{
		}
		
        /// <summary>
		///  Public overloaded constructor for RatingControlVisualStyle
        /// </summary>
		public RatingControlVisualStyle(RatingControlStyleInfoIdentity identity) :
			base(identity , new RatingControlStyleInfoStore())
		{
		}

        /// <summary>
		///  Public overloaded constructor for RatingControlVisualStyle
        /// </summary>
		public RatingControlVisualStyle(RatingControlStyleInfoIdentity identity, RatingControlStyleInfoStore store) :
			base(identity , store)
		{
		}
        #endregion

        #region Public Properties

		/// <summary>
		/// Static DefaultStyle property accessor.
		/// </summary>
		public static RatingControlVisualStyle DefaultStyle
		{
			// The lazy check and assignment are not locked, so two threads reading this at the
			// same time could each build and publish a default instance.
			get
			{
				if(defaultStyle == null)
				{
					// The instance is assigned to the field before its values are set, so a
					// reentrant read during setup sees a partly filled default.
					defaultStyle = new RatingControlVisualStyle();
	                        				
					// The control back color, disabled back color, border color and disabled
					// border color all use one value, so the border only shows against a different
					// background.
					defaultStyle.BackColor = ColorTranslator.FromHtml("#F3F3F3");
                    defaultStyle.DisabledBackColor = ColorTranslator.FromHtml("#F3F3F3");
                    defaultStyle.BorderColor = ColorTranslator.FromHtml("#F3F3F3");
                    defaultStyle.DisabledBorderColor = ColorTranslator.FromHtml("#F3F3F3");
                    // Thickness is in whole units, as the property is an int; 1 gives a one-unit
                    // border around the control.
                    defaultStyle.BorderThickness = 1;

                    // Items differ from the control surface, and the disabled item colors are set
                    // apart from the enabled ones so a disabled item reads as inactive.
                    defaultStyle.ItemBackColor = ColorTranslator.FromHtml("#D2D2D2");
                    defaultStyle.DisabledItemBackColor = ColorTranslator.FromHtml("#E6E6E6");
                    defaultStyle.ItemBorderColor = ColorTranslator.FromHtml("#D2D2D2");
                    defaultStyle.DisabledItemBorderColor = ColorTranslator.FromHtml("#E6E6E6");
                    defaultStyle.ItemBorderThickness = 1;

                    // The selection color is shared by fill and border, and disabled selection
                    // swaps it for a grey of its own rather than reusing the disabled item color.
                    defaultStyle.ItemSelectionBackColor = ColorTranslator.FromHtml("#0078d4");
                    defaultStyle.DisabledItemSelectionBackColor = ColorTranslator.FromHtml("#ABABAB");
                    defaultStyle.ItemSelectionBorderColor = ColorTranslator.FromHtml("#0078d4");
                    defaultStyle.DisabledItemSelectionBorderColor = ColorTranslator.FromHtml("#ABABAB");

                    // Hover sets only fill and border colors; hover thickness comes from
                    // ItemBorderThickness, as no hover thickness property exists.
                    defaultStyle.HoverItemBackColor = ColorTranslator.FromHtml("#c7e0f4");
                    defaultStyle.HoverItemBorderColor = ColorTranslator.FromHtml("#c7e0f4");
                }
 
				return defaultStyle;
			}
		}
		
		#endregion

        #region VisualProperties

		/// <summary>
		/// Gets or sets <see cref="T:System.Drawing.Color"/> value that indicates the background color of the control.
		/// </summary> 
		[Description("Specifies the back color of the RatingControl.")] 

		[ThemeStudio]
        public Color BackColor
        {
            // The cast assumes the store always yields a Color for this property; a value of
            // another type would throw InvalidCastException here.
            get
            {
                return (Color)GetValue(RatingControlStyleInfoStore.BackColorProperty);
            }
            set
            {
				// The change notice raised by SetValue reaches
				// RatingControlStyleInfoIdentity.OnStyleChanged, which repaints the control when
				// one is attached.
				SetValue(RatingControlStyleInfoStore.BackColorProperty, value);             
            }
        }

		/// <summary>
		/// Gets or sets <see cref="T:System.Drawing.Color"/> value that indicates the disabled back color of the control.
		/// </summary> 
		[Description("Specifies the disabled back color of the RatingControl.")] 

		[ThemeStudio]
		public Color DisabledBackColor
		{
			get
			{
				return (Color)GetValue(RatingControlStyleInfoStore.DisabledBackColorProperty);
			}
			set
			{
				SetValue(RatingControlStyleInfoStore.DisabledBackColorProperty, value);             
			}
		}

		/// <summary>
		/// Gets or sets <see cref="T:System.Drawing.Color"/> value that indicates the border color of the control.
		/// </summary> 
		[Description("Specifies the border color of the RatingControl.")] 

		[ThemeStudio]
		public Color BorderColor
		{
			get
			{
				return (Color)GetValue(RatingControlStyleInfoStore.BorderColorProperty);
			}
			set
			{
				SetValue(RatingControlStyleInfoStore.BorderColorProperty, value);             
			}
		}

		/// <summary>
		/// Gets or sets <see cref="T:System.Drawing.Color"/> value that indicates the disabled border color of the control.
		/// </summary> 
		[Description("Specifies the disabled border color of the RatingControl.")] 

		[ThemeStudio]
		public Color DisabledBorderColor
		{
			get
			{
				return (Color)GetValue(RatingControlStyleInfoStore.DisabledBorderColorProperty);
			}
			set
			{
				SetValue(RatingControlStyleInfoStore.DisabledBorderColorProperty, value);             
			}
		}

		/// <summary>
		/// Gets or sets an <see cref="T:System.Int32"/> value that indicates the border thickness of the control.
		/// </summary> 
		[Description("Specifies the border thickness of the RatingControl.")] 

		[ThemeStudio]
		public int BorderThickness
		{
			get
			{
				// Unboxing to int needs the stored value to be an int exactly; a boxed long or
				// short would throw.
				return (int)GetValue(RatingControlStyleInfoStore.BorderThicknessProperty);
			}
			set
			{
				// The value is stored as given, with no range check, so zero or a negative
				// thickness is kept as is.
				SetValue(RatingControlStyleInfoStore.BorderThicknessProperty, value);             
			}
		}

		/// <summary>
		/// Gets or sets <see cref="T:System.Drawing.Color"/> value that indicates the item's back color of the control.
		/// </summary> 
		[Description("Specifies the item's back color of the RatingControl.")] 

		[ThemeStudio]
		public Color ItemBackColor
		{
			get
			{
				return (Color)GetValue(RatingControlStyleInfoStore.ItemBackColorProperty);
			}
			set
			{
				SetValue(RatingControlStyleInfoStore.ItemBackColorProperty, value);             
			}
		}

		/// <summary>
		/// Gets or sets <see cref="T:System.Drawing.Color"/> value that indicates the disabled item's back color of the control.
		/// </summary> 
		[Description("Specifies the disabled item's back color of the RatingControl.")] 

		[ThemeStudio]
		public Color DisabledItemBackColor
		{
			get
			{
				return (Color)GetValue(RatingControlStyleInfoStore.DisabledItemBackColorProperty);
			}
			set
			{
				SetValue(RatingControlStyleInfoStore.DisabledItemBackColorProperty, value);             
			}
		}

		/// <summary>
		/// Gets or sets <see cref="T:System.Drawing.Color"/> value that indicates the item's border color of the control.
		/// </summary> 
		[Description("Specifies the item's border color of the RatingControl.")] 

		[ThemeStudio]
		public Color ItemBorderColor
		{
			get
			{
				return (Color)GetValue(RatingControlStyleInfoStore.ItemBorderColorProperty);
			}
			set
			{
				SetValue(RatingControlStyleInfoStore.ItemBorderColorProperty, value);             
			}
		}

		/// <summary>
		/// Gets or sets <see cref="T:System.Drawing.Color"/> value that indicates the disabled item's border color of the control.
		/// </summary> 
		[Description("Specifies the disabled item's border color of the RatingControl.")] 

		[ThemeStudio]
		public Color DisabledItemBorderColor
		{
			get
			{
				return (Color)GetValue(RatingControlStyleInfoStore.DisabledItemBorderColorProperty);
			}
			set
			{
				SetValue(RatingControlStyleInfoStore.DisabledItemBorderColorProperty, value);             
			}
		}

		/// <summary>
		/// Gets or sets an <see cref="T:System.Int32"/> value that indicates the item's border thickness of the control.
		/// </summary> 
		[Description("Specifies the item's border thickness of the RatingControl.")] 

		[ThemeStudio]
		public int ItemBorderThickness
		{
			get
			{
				return (int)GetValue(RatingControlStyleInfoStore.ItemBorderThicknessProperty);
			}
			set
			{
				SetValue(RatingControlStyleInfoStore.ItemBorderThicknessProperty, value);             
			}
		}

		/// <summary>
		/// Gets or sets <see cref="T:System.Drawing.Color"/> value that indicates the item's selection back color of the control.
		/// </summary> 
		[Description("Specifies the item's selection back color of the RatingControl.")] 

		[ThemeStudio]
		public Color ItemSelectionBackColor
		{
			get
			{
				return (Color)GetValue(RatingControlStyleInfoStore.ItemSelectionBackColorProperty);
			}
			set
			{
				SetValue(RatingControlStyleInfoStore.ItemSelectionBackColorProperty, value);             
			}
		}

		/// <summary>
		/// Gets or sets <see cref="T:System.Drawing.Color"/> value that indicates the disabled item's selection back color of the control.
		/// </summary> 
		[Description("Specifies the disabled item's selection back color of the RatingControl.")] 

		[ThemeStudio]
		public Color DisabledItemSelectionBackColor
		{
			get
			{
				return (Color)GetValue(RatingControlStyleInfoStore.DisabledItemSelectionBackColorProperty);
			}
			set
			{
				SetValue(RatingControlStyleInfoStore.DisabledItemSelectionBackColorProperty, value);             
			}
		}

		/// <summary>
		/// Gets or sets <see cref="T:System.Drawing.Color"/> value that indicates the item's selection border color of the control.
		/// </summary> 
		[Description("Specifies the item's selection border color of the RatingControl.")] 

		[ThemeStudio]
		public Color ItemSelectionBorderColor
		{
			get
			{
				return (Color)GetValue(RatingControlStyleInfoStore.ItemSelectionBorderColorProperty);
			}
			set
			{
				SetValue(RatingControlStyleInfoStore.ItemSelectionBorderColorProperty, value);             
			}
		}

		/// <summary>
		/// Gets or sets <see cref="T:System.Drawing.Color"/> value that indicates the disabled item's selection border color of the control.
		/// </summary> 
		[Description("Specifies the disabled item's selection border color of the RatingControl.")] 

		[ThemeStudio]
		public Color DisabledItemSelectionBorderColor
		{
			get
			{
				return (Color)GetValue(RatingControlStyleInfoStore.DisabledItemSelectionBorderColorProperty);
			}
			set
			{
				SetValue(RatingControlStyleInfoStore.DisabledItemSelectionBorderColorProperty, value);             
			}
		}

		/// <summary>
		/// Gets or sets <see cref="T:System.Drawing.Color"/> value that indicates the item's hover back color of the control.
		/// </summary> 
		[Description("Specifies the item's hover back color of the RatingControl.")] 

		[ThemeStudio]
		public Color HoverItemBackColor
		{
			get
			{
				return (Color)GetValue(RatingControlStyleInfoStore.HoverItemBackColorProperty);
			}
			set
			{
				SetValue(RatingControlStyleInfoStore.HoverItemBackColorProperty, value);             
			}
		}

		/// <summary>
		/// Gets or sets <see cref="T:System.Drawing.Color"/> value that indicates the item's hover border color of the control.
		/// </summary> 
		[Description("Specifies the item's hover border color of the RatingControl.")] 

		[ThemeStudio]
		public Color HoverItemBorderColor
		{
			get
			{
				return (Color)GetValue(RatingControlStyleInfoStore.HoverItemBorderColorProperty);
			}
			set
			{
				SetValue(RatingControlStyleInfoStore.HoverItemBorderColorProperty, value);             
			}
		}

        #endregion

        #region VisualStyleBase Overrides

		/// <summary>
		///  Override of <see cref="Syncfusion.Styles.VisualStyleBase"/> method
		/// </summary>
		public override StyleInfoSubObjectIdentity CreateSubObjectIdentity(StyleInfoProperty sip)
		{
			// Every nested style object gets an identity that keeps this style as its owner and
			// sip as the property it hangs from.
			return new RatingControlInfoSubObjectIdentity(this , sip);		
		}


		/// <summary>
		/// Override of <see cref="Syncfusion.Styles.VisualStyleBase"/> method
		/// </summary>
		protected override StyleInfoBase GetDefaultStyle()
		{
			// Values missing from this style's store fall back to the shared DefaultStyle, so
			// those defaults apply to every instance that sets nothing itself.
			return DefaultStyle;
		}

        #endregion

        #region Serialization

		/// <summary>
		/// The designer calls the ShouldSerialize methods by name through reflection; each returns
		/// true only when the store holds its own value, so inherited defaults are not written out.
		/// </summary>
		private bool ShouldSerializeBackColor()
		{
			return this.Store.HasValue(RatingControlStyleInfoStore.BackColorProperty);
		}

		private bool ShouldSerializeDisabledBackColor()
		{
			return this.Store.HasValue(RatingControlStyleInfoStore.DisabledBackColorProperty);
		}

		private bool ShouldSerializeBorderColor()
		{
			return this.Store.HasValue(RatingControlStyleInfoStore.BorderColorProperty);
		}

		private bool ShouldSerializeDisabledBorderColor()
		{
			return this.Store.HasValue(RatingControlStyleInfoStore.DisabledBorderColorProperty);
		}

		private bool ShouldSerializeBorderThickness()
		{
			return this.Store.HasValue(RatingControlStyleInfoStore.BorderThicknessProperty);
		}


		private bool ShouldSerializeItemBackColor()
		{
			return this.Store.HasValue(RatingControlStyleInfoStore.ItemBackColorProperty);
		}

		private bool ShouldSerializeDisabledItemBackColor()
		{
			return this.Store.HasValue(RatingControlStyleInfoStore.DisabledItemBackColorProperty);
		}

		private bool ShouldSerializeItemBorderColor()
		{
			return this.Store.HasValue(RatingControlStyleInfoStore.ItemBorderColorProperty);
		}

		private bool ShouldSerializeDisabledItemBorderColor()
		{
			return this.Store.HasValue(RatingControlStyleInfoStore.DisabledItemBorderColorProperty);
		}

		private bool ShouldSerializeItemBorderThickness()
		{
			return this.Store.HasValue(RatingControlStyleInfoStore.ItemBorderThicknessProperty);
		}

		private bool ShouldSerializeItemSelectionBackColor()
		{
			return this.Store.HasValue(RatingControlStyleInfoStore.ItemSelectionBackColorProperty);
		}

		private bool ShouldSerializeDisabledItemSelectionBackColor()
		{
			return this.Store.HasValue(RatingControlStyleInfoStore.DisabledItemSelectionBackColorProperty);
		}

		private bool ShouldSerializeItemSelectionBorderColor()
		{
			return this.Store.HasValue(RatingControlStyleInfoStore.ItemSelectionBorderColorProperty);
		}

		private bool ShouldSerializeDisabledItemSelectionBorderColor()
		{
			return this.Store.HasValue(RatingControlStyleInfoStore.DisabledItemSelectionBorderColorProperty);
		}

		private bool ShouldSerializeHoverItemBackColor()
		{
			return this.Store.HasValue(RatingControlStyleInfoStore.HoverItemBackColorProperty);
		}

		private bool ShouldSerializeHoverItemBorderColor()
		{
			return this.Store.HasValue(RatingControlStyleInfoStore.HoverItemBorderColorProperty);
		}

        #endregion
    }

    /// <summary>
    ///  This class is the visual style sub object identity.
    /// </summary>
	public class RatingControlStyleInfoIdentity : StyleInfoSubObjectIdentity
	{
		/// <summary>
		/// Null when the identity is made without a control; in that case style changes cause no
		/// repaint.
		/// </summary>
		private RatingControl ratingControl;

		#region Constructors
		/// <summary>
		/// This is the constructor of the class <see cref="Syncfusion.Windows.Forms.Tools.RatingControlStyleInfoIdentity"/>.
		/// </summary>
		public RatingControlStyleInfoIdentity(RatingControl ratingcontrol):base(null , null)
        {
			// Base owner and property are passed as null because this identity is tied to a
			// control, not to a parent style.
			ratingControl = ratingcontrol;
        }
		#endregion

		#region Overrides
		/// <summary>
		/// This method returns the available styles.
		/// </summary>
		/// <param name="thisStyleInfo"></param>
		public override IStyleInfo[] GetBaseStyles(IStyleInfo thisStyleInfo)
		{
			// Null means the style has no base styles, so lookups end at the style itself and then
			// its default style.
			return null;
		}

		/// <summary>
		/// This method allows the Control Developer when the Control's style information changes 
		/// </summary>
		/// <param name="style">Reference to the object being changed</param>
		/// <param name="sip">StyleInfoProperty that is changing</param>
		public override void OnStyleChanged(StyleInfoBase style, StyleInfoProperty sip)
		{
			// The null check lets the identity be used without a control.
			if(this.ratingControl != null)
			{
				// Refresh repaints the control straight away, once for every property change.
				this.ratingControl.Refresh();
			}
			// The base handler runs after the repaint, so the control is redrawn before anything
			// further along sees the change.
			base.OnStyleChanged (style, sip);
		}
		#endregion

	}
}
