using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;
using System.Windows.Forms.Design;
using Syncfusion.Styles;
using Syncfusion.WinForms.Theme;

namespace Syncfusion.Windows.Forms.Tools
{
	///<summary>
	///Represents the style information of tab control primitive button.
	///</summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class TabControlPrimitiveButtonStyleInfo : StyleInfoSubObjectBase
	{
    
		/// <summary>
		/// Each instance starts with its own empty store, so no property has a value until it is
		/// set. Until then, the ShouldSerialize methods keep every property out of designer code.
		/// </summary>
		public TabControlPrimitiveButtonStyleInfo()
			:base(new TabControlPrimitiveButtonStyleInfoStore())
		{
		}

		/// <summary>
		/// Builds a new wrapper over the store of the given style. A null style throws on
		/// style.Store before the base constructor runs.
		/// </summary>
		public TabControlPrimitiveButtonStyleInfo(TabControlPrimitiveButtonStyleInfo style)
			:base(style.Store)
		{
		}
           
		/// <summary>
		/// Wraps the given store as it is. Values already held in that store count as set for
		/// serialization.
		/// </summary>
		public TabControlPrimitiveButtonStyleInfo(TabControlPrimitiveButtonStyleInfoStore store)
			:base(store)
		{
		}
        
		/// <summary>
		/// Passes the identity on to the base class together with a fresh, empty store.
		/// </summary>
		public TabControlPrimitiveButtonStyleInfo(StyleInfoSubObjectIdentity identity)
			: base(identity, new TabControlPrimitiveButtonStyleInfoStore())
		{
		}

		/// <summary>
		/// Passes both the identity and the caller's store on to the base class unchanged.
		/// </summary>
		public TabControlPrimitiveButtonStyleInfo(StyleInfoSubObjectIdentity identity, TabControlPrimitiveButtonStyleInfoStore store)
			:base(identity, store)
		{
		}

		private static TabControlPrimitiveButtonStyleInfo defaultStyle;

		///<summary>
		///Gets a default style for primitive button in TabPrimitivesHost
		///</summary>
		public static TabControlPrimitiveButtonStyleInfo DefaultStyle
		{
			get
			{
				// DefaultStyle is built once, on first read, and the same instance is handed out
				// from then on. Any change made to it therefore shows up in every style that falls
				// back to it.
				if (defaultStyle == null)
				{
					defaultStyle = new TabControlPrimitiveButtonStyleInfo();
					// Only the two back colours and the three icon colours are set here. Every
					// image property is left unset on the default style.
					defaultStyle.HoverBackColor = ColorTranslator.FromHtml ("#deecf9");
					defaultStyle.PressedBackColor = ColorTranslator.FromHtml ("#c7e0f4");
					// ColorTranslator.FromHtml reads "#rrggbb" as hexadecimal pairs with full
					// alpha. For example, "#6d6d6d" gives R = G = B = 0x6d = 109 and A = 255.
					defaultStyle.IconForeColor = ColorTranslator.FromHtml ("#6d6d6d");
					defaultStyle.DisabledIconForeColor = ColorTranslator.FromHtml ("#d2d2d2");
					defaultStyle.HoverIconForeColor = ColorTranslator.FromHtml ("#444444");
				}

				return defaultStyle;
			}
		}

		/// <summary>
		/// Loads an image from a resource embedded in this assembly. The path must be the full
		/// manifest resource name. A null or empty path returns null without touching the assembly.
		/// </summary>
		private static Image GetImage(string path)
		{
			Assembly executingAssembly = Assembly.GetExecutingAssembly();
			if (executingAssembly != null && !string.IsNullOrEmpty(path))
			{
				// Image.FromStream keeps reading from the stream it is given while the image is in
				// use. The stream is therefore not closed here.
				return Image.FromStream(executingAssembly.GetManifestResourceStream(path));
			}
			return null;
		}

		#region Dependency Properties

		#region Properties

		///<summary>
		///Gets or sets a color value which is used to fill the background color of primitive button on pressed state 
		///</summary>
		[Description("Gets or sets a color value which is used to fill the background color of primitive button on pressed state ")]
		[ThemeStudioAttribute]
		public Color PressedBackColor
		{
			get
			{
				// The cast is an unboxing conversion. It relies on the store holding a Color under
				// PressedBackColorProperty; any other type throws InvalidCastException.
				return (Color) GetValue(TabControlPrimitiveButtonStyleInfoStore.PressedBackColorProperty);
			}
			set
			{
				// Writing through SetValue records the value in the store. From then on HasValue
				// is true for this property, so ShouldSerializePressedBackColor reports it for
				// saving, even when the value equals the default.
				SetValue(TabControlPrimitiveButtonStyleInfoStore.PressedBackColorProperty, value);
			}
		}

		///<summary>
		///Gets or sets a color value which is used to fill the background color of primitive button on hover state 
		///</summary>
		[Description("Gets or sets a color value which is used to fill the background color of primitive button on hover state ")]
		[ThemeStudioAttribute]
		public Color HoverBackColor
		{
			get
			{
				return (Color) GetValue(TabControlPrimitiveButtonStyleInfoStore.HoverBackColorProperty);
			}
			set
			{
				SetValue(TabControlPrimitiveButtonStyleInfoStore.HoverBackColorProperty, value);
			}
		}

		///<summary>
		///Gets or sets an image which is used to represent the last tab in TabPrimitiveHost
		///</summary>
		[Description ("Gets or sets an image which is used to represent the last tab in TabPrimitiveHost")]
		[ThemeStudioAttribute]
		public Image LastTabImage
		{
			get
			{
				// The cast to Image returns null when the store holds null for this property.
				return (Image) GetValue(TabControlPrimitiveButtonStyleInfoStore.LastTabImageProperty);
			}
			set
			{
				SetValue(TabControlPrimitiveButtonStyleInfoStore.LastTabImageProperty, value);
			}
		}

		///<summary>
		///Gets or sets an image which is used to represent the first tab in TabPrimitiveHost
		///</summary>
		[Description ("Gets or sets an image which is used to represent the first tab in TabPrimitiveHost")]
		[ThemeStudioAttribute]
		public Image FirstTabImage
		{
			get
			{
				return (Image) GetValue(TabControlPrimitiveButtonStyleInfoStore.FirstTabImageProperty);
			}
			set
			{
				SetValue(TabControlPrimitiveButtonStyleInfoStore.FirstTabImageProperty, value);
			}
		}

		///<summary>
		///Gets or sets an image which is used to represent the previous page in TabPrimitiveHost
		///</summary>
		[Description ("Gets or sets an image which is used to represent the previous page in TabPrimitiveHost")]
		[ThemeStudioAttribute]
		public Image PreviousPageImage
		{
			get
			{
				return (Image) GetValue(TabControlPrimitiveButtonStyleInfoStore.PreviousPageImageProperty);
			}
			set
			{
				SetValue(TabControlPrimitiveButtonStyleInfoStore.PreviousPageImageProperty, value);
			}
		}

		///<summary>
		///Gets or sets an image which is used to represent the next page in TabPrimitiveHost
		///</summary>
		[Description ("Gets or sets an image which is used to represent the next page in TabPrimitiveHost")]
		[ThemeStudioAttribute]
		public Image NextPageImage
		{
			get
			{
				return (Image) GetValue(TabControlPrimitiveButtonStyleInfoStore.NextPageImageProperty);
			}
			set
			{
				SetValue(TabControlPrimitiveButtonStyleInfoStore.NextPageImageProperty, value);
			}
		}
        

		///<summary>
		///Gets or sets an image which is used to represent the previous tab  in TabPrimitiveHost
		///</summary>
		[Description ("Gets or sets an image which is used to represent the previous tab  in TabPrimitiveHost")]
		[ThemeStudioAttribute]
		public Image PreviousTabImage
		{
			get
			{
				return (Image) GetValue(TabControlPrimitiveButtonStyleInfoStore.PreviousTabImageProperty);
			}
			set
			{
				SetValue(TabControlPrimitiveButtonStyleInfoStore.PreviousTabImageProperty, value);
			}
		}

		///<summary>
		///Gets or sets an image which is used to represent the next tab in TabPrimitiveHost
		///</summary>
		[Description ("Gets or sets an image which is used to represent the next tab in TabPrimitiveHost")]
		[ThemeStudioAttribute]
		public Image NextTabImage
		{
			get
			{
				return (Image) GetValue(TabControlPrimitiveButtonStyleInfoStore.NextTabImageProperty);
			}
			set
			{
				SetValue(TabControlPrimitiveButtonStyleInfoStore.NextTabImageProperty, value);
			}
		}

		///<summary>
		///Gets or sets an image which is used to represent the close button in TabPrimitiveHost
		///</summary>
		[Description ("Gets or sets an image which is used to represent the close button in TabPrimitiveHost")]
		[ThemeStudioAttribute]
		public Image CloseButtonImage
		{
			get
			{
				return (Image) GetValue(TabControlPrimitiveButtonStyleInfoStore.CloseButtonImageProperty);
			}
			set
			{
				SetValue(TabControlPrimitiveButtonStyleInfoStore.CloseButtonImageProperty, value);
			}
		}

		///<summary>
		///Gets or sets an image which is used to represent the over flow drop down button if the tab pages are hidden in the tab panel
		///</summary>
		[Description ("Gets or sets an image which is used to represent the over flow drop down button if the tab pages are hidden in the tab panel")]
		[ThemeStudioAttribute]
		public Image OverFlowDropDownImage
		{
			get
			{
				return (Image) GetValue(TabControlPrimitiveButtonStyleInfoStore.OverFlowDropDownImageProperty);
			}
			set
			{
				SetValue(TabControlPrimitiveButtonStyleInfoStore.OverFlowDropDownImageProperty, value);
			}
		}

		///<summary>
		///Gets or sets an image which is used to represent the drop down button in TabPrimitivesHost
		///</summary>
		[Description ("Gets or sets an image which is used to represent the drop down button in TabPrimitivesHost")]
		[ThemeStudioAttribute]
		public Image DropDownImage
		{
			get
			{
				return (Image) GetValue(TabControlPrimitiveButtonStyleInfoStore.DropDownImageProperty);
			}
			set
			{
				SetValue(TabControlPrimitiveButtonStyleInfoStore.DropDownImageProperty, value);
			}
		}
		
		///<summary>
		///Gets or sets an image used to represent the last tab on hover state in TabPrimitiveHost
		///</summary>
		[Description ("Gets or sets an image used to represent the last tab on hover state in TabPrimitiveHost")]
		[ThemeStudioAttribute]
		public Image LastTabHoverImage
		{
			get
			{
				return (Image) GetValue(TabControlPrimitiveButtonStyleInfoStore.LastTabHoverImageProperty);
			}
			set
			{
				SetValue(TabControlPrimitiveButtonStyleInfoStore.LastTabHoverImageProperty, value);
			}
		}

		///<summary>
		///Gets or sets an image used to represent the first tab on hover state in TabPrimitiveHost
		///</summary>
		[Description ("Gets or sets an image used to represent the first tab on hover state in TabPrimitiveHost")]
		[ThemeStudioAttribute]
		public Image FirstTabHoverImage
		{
			get
			{
				return (Image) GetValue(TabControlPrimitiveButtonStyleInfoStore.FirstTabHoverImageProperty);
			}
			set
			{
				SetValue(TabControlPrimitiveButtonStyleInfoStore.FirstTabHoverImageProperty, value);
			}
		}
		
		///<summary>
		///Gets or sets an image used to represent the previous page on hover state in TabPrimitiveHost
		///</summary>
		[Description ("Gets or sets an image used to represent the previous page on hover state in TabPrimitiveHost")]
		[ThemeStudioAttribute]
		public Image PreviousPageHoverImage
		{
			get
			{
				return (Image) GetValue(TabControlPrimitiveButtonStyleInfoStore.PreviousPageHoverImageProperty);
			}
			set
			{
				SetValue(TabControlPrimitiveButtonStyleInfoStore.PreviousPageHoverImageProperty, value);
			}
		}
		
		///<summary>
		///Gets or sets an image used to represent the next page on hover state in TabPrimitiveHost
		///</summary>
		[Description ("Gets or sets an image used to represent the next page on hover state in TabPrimitiveHost")]
		[ThemeStudioAttribute]
		public Image NextPageHoverImage
		{
			get
			{
				return (Image) GetValue(TabControlPrimitiveButtonStyleInfoStore.NextPageHoverImageProperty);
			}
			set
			{
				SetValue(TabControlPrimitiveButtonStyleInfoStore.NextPageHoverImageProperty, value);
			}
		}
		
		///<summary>
		///Gets or sets an image used to represent the previous tab on hover state in TabPrimitiveHost
		///</summary>
		[Description ("Gets or sets an image used to represent the previous tab on hover state in TabPrimitiveHost")]
		[ThemeStudioAttribute]
		public Image PreviousTabHoverImage
		{
			get
			{
				return (Image) GetValue(TabControlPrimitiveButtonStyleInfoStore.PreviousTabHoverImageProperty);
			}
			set
			{
				SetValue(TabControlPrimitiveButtonStyleInfoStore.PreviousTabHoverImageProperty, value);
			}
		}
		
		///<summary>
		///Gets or sets an image used to represent the next tab on hover state in TabPrimitiveHost
		///</summary>
		[Description ("Gets or sets an image used to represent the next tab on hover state in TabPrimitiveHost")]
		[ThemeStudioAttribute]
		public Image NextTabHoverImage
		{
			get
			{
				return (Image) GetValue(TabControlPrimitiveButtonStyleInfoStore.NextTabHoverImageProperty);
			}
			set
			{
				SetValue(TabControlPrimitiveButtonStyleInfoStore.NextTabHoverImageProperty, value);
			}
		}
		
		///<summary>
		///Gets or sets an image used to represent the close button on hover state in TabPrimitiveHost
		///</summary>
		[Description ("Gets or sets an image used to represent the close button on hover state in TabPrimitiveHost")]
		[ThemeStudioAttribute]
		public Image CloseButtonHoverImage
		{
			get
			{
				return (Image) GetValue(TabControlPrimitiveButtonStyleInfoStore.CloseButtonHoverImageProperty);
			}
			set
			{
				SetValue(TabControlPrimitiveButtonStyleInfoStore.CloseButtonHoverImageProperty, value);
			}
		}

		///<summary>
		///Gets or sets an image used to represent the over flow drop down button on hover state in TabPrimitivesHost
		///</summary>
		[Description ("Gets or sets an image used to represent the over flow drop down button on hover state in TabPrimitivesHost")]
		[ThemeStudioAttribute]
		public Image OverFlowDropDownHoverImage
		{
			get
			{
				return (Image) GetValue(TabControlPrimitiveButtonStyleInfoStore.OverFlowDropDownHoverImageProperty);
			}
			set
			{
				SetValue(TabControlPrimitiveButtonStyleInfoStore.OverFlowDropDownHoverImageProperty, value);
			}
		}
		
		///<summary>
		///Gets or sets an image used to represent the drop down button on hover state in TabPrimitivesHost
		///</summary>
		[Description ("Gets or sets an image used to represent the drop down button on hover state in TabPrimitivesHost")]
		[ThemeStudioAttribute]
		public Image DropDownHoverImage
		{
			get
			{
				return (Image) GetValue(TabControlPrimitiveButtonStyleInfoStore.DropDownHoverImageProperty);
			}
			set
			{
				SetValue(TabControlPrimitiveButtonStyleInfoStore.DropDownHoverImageProperty, value);
			}
		}

		///<summary>
		///Gets or sets an image which is used to represent the disabled close button in TabPrimitiveHost
		///</summary>
		[Description ("Gets or sets an image which is used to represent the disabled close button in TabPrimitiveHost")]
		[ThemeStudioAttribute]
		public Image DisabledCloseButtonImage
		{
			get
			{
				return (Image) GetValue(TabControlPrimitiveButtonStyleInfoStore.DisabledCloseButtonImageProperty);
			}
			set
			{
				SetValue(TabControlPrimitiveButtonStyleInfoStore.DisabledCloseButtonImageProperty, value);
			}
		}
		
		///<summary>
		///Gets or sets an image which is used to represent the disabled drop down button in TabPrimitivesHost
		///</summary>
		[Description ("Gets or sets an image which is used to represent the disabled drop down button in TabPrimitivesHost")]
		[ThemeStudioAttribute]
		public Image DisabledDropDownImage
		{
			get
			{
				return (Image) GetValue(TabControlPrimitiveButtonStyleInfoStore.DisabledDropDownImageProperty);
			}
			set
			{
				SetValue(TabControlPrimitiveButtonStyleInfoStore.DisabledDropDownImageProperty, value);
			}
		}

		///<summary>
		///Gets or sets an image which is used to represent the disabled over flow drop down button if the tab pages are hidden in the tab panel
		///</summary>
		[Description ("Gets or sets an image which is used to represent the disabled over flow drop down button if the tab pages are hidden in the tab panel")]
		[ThemeStudioAttribute]
		public Image DisabledOverFlowDropDownImage
		{
			get
			{
				return (Image) GetValue(TabControlPrimitiveButtonStyleInfoStore.DisabledOverFlowDropDownImageProperty);
			}
			set
			{
				SetValue(TabControlPrimitiveButtonStyleInfoStore.DisabledOverFlowDropDownImageProperty, value);
			}
		}
		
		///<summary>
		///Gets or sets an image which is used to represent the disabled last tab in TabPrimitivesHost
		///</summary>
		[Description ("Gets or sets an image which is used to represent the disabled drop down button in TabPrimitivesHost")]
		[ThemeStudioAttribute]
		public Image DisabledLastTabImage
		{
			get
			{
				return (Image) GetValue(TabControlPrimitiveButtonStyleInfoStore.DisabledLastTabImageProperty);
			}
			set
			{
				SetValue(TabControlPrimitiveButtonStyleInfoStore.DisabledLastTabImageProperty, value);
			}
		}

		///<summary>
		///Gets or sets an image which is used to represent the disabled first tab in TabPrimitivesHost
		///</summary>
		[Description ("Gets or sets an image which is used to represent the disabled drop down button in TabPrimitivesHost")]
		public Image DisabledFirstTabImage
		{
			get
			{
				return (Image) GetValue(TabControlPrimitiveButtonStyleInfoStore.DisabledFirstTabImageProperty);
			}
			set
			{
				SetValue(TabControlPrimitiveButtonStyleInfoStore.DisabledFirstTabImageProperty, value);
			}
		}
		
		///<summary>
		///Gets or sets an image which is used to represent the disabled previous page in TabPrimitivesHost
		///</summary>
		[Description ("Gets or sets an image which is used to represent the disabled drop down button in TabPrimitivesHost")]
		public Image DisabledPreviousPageImage
		{
			get
			{
				return (Image) GetValue(TabControlPrimitiveButtonStyleInfoStore.DisabledPreviousPageImageProperty);
			}
			set
			{
				SetValue(TabControlPrimitiveButtonStyleInfoStore.DisabledPreviousPageImageProperty, value);
			}
		}
		
		///<summary>
		///Gets or sets an image which is used to represent the disabled next page in TabPrimitivesHost
		///</summary>
		[Description ("Gets or sets an image which is used to represent the disabled next page in TabPrimitivesHost")]
		public Image DisabledNextPageImage
		{
			get
			{
				return (Image) GetValue(TabControlPrimitiveButtonStyleInfoStore.DisabledNextPageImageProperty);
			}
			set
			{
				SetValue(TabControlPrimitiveButtonStyleInfoStore.DisabledNextPageImageProperty, value);
			}
		}
		
		///<summary>
		///Gets or sets an image which is used to represent the disabled previous tab in TabPrimitivesHost
		///</summary>
		[Description ("Gets or sets an image which is used to represent the disabled previous tab in TabPrimitivesHost")]
		public Image DisabledPreviousTabImage
		{
			get
			{
				return (Image) GetValue(TabControlPrimitiveButtonStyleInfoStore.DisabledPreviousTabImageProperty);
			}
			set
			{
				SetValue(TabControlPrimitiveButtonStyleInfoStore.DisabledPreviousTabImageProperty, value);
			}
		}
		
		///<summary>
		///Gets or sets an image which is used to represent the disabled next tab in TabPrimitivesHost
		///</summary>
		[Description ("Gets or sets an image which is used to represent the disabled next tab in TabPrimitivesHost")]
		public Image DisabledNextTabImage
		{
			get
			{
				return (Image) GetValue(TabControlPrimitiveButtonStyleInfoStore.DisabledNextTabImageProperty);
			}
			set
			{
				SetValue(TabControlPrimitiveButtonStyleInfoStore.DisabledNextTabImageProperty, value);
			}
		}


		///<summary>
		///Gets or sets a color value which is used to fill the foreground color of primitive button 
		///</summary>
		[Description ("Gets or sets a color value which is used to fill the foreground color of primitive button ")]
		[ThemeStudioAttribute]
		internal Color IconForeColor
		{
			// The icon colours are internal. The property grid lists only public properties, so
			// users cannot edit these there, although DefaultStyle still sets them in code.
			get
			{
				return (Color) GetValue(TabControlPrimitiveButtonStyleInfoStore.IconForeColorProperty);
			}
			set
			{
				SetValue(TabControlPrimitiveButtonStyleInfoStore.IconForeColorProperty, value);
			}
		}

		///<summary>
		///Gets or sets a color value which is used to fill the foreground color of primitive button on hover state 
		///</summary>
		[Description ("Gets or sets a color value which is used to fill the foreground color of primitive button on hover state ")]
		[ThemeStudioAttribute]
		internal Color HoverIconForeColor
		{
			get
			{
				return (Color) GetValue(TabControlPrimitiveButtonStyleInfoStore.HoverIconForeColorProperty);
			}
			set
			{
				SetValue(TabControlPrimitiveButtonStyleInfoStore.HoverIconForeColorProperty, value);
			}
		}

		///<summary>
		///Gets or sets a color value which is used to fill the foreground color of primitive button on disabled state 
		///</summary>
		[Description ("Gets or sets a color value which is used to fill the foreground color of primitive button on disabled state ")]
		[ThemeStudioAttribute]
		internal Color DisabledIconForeColor
		{
			get
			{
				return (Color) GetValue(TabControlPrimitiveButtonStyleInfoStore.DisabledIconForeColorProperty);
			}
			set
			{
				SetValue(TabControlPrimitiveButtonStyleInfoStore.DisabledIconForeColorProperty, value);
			}
		}
          
	        #endregion

		#region Dependency Property Serializer

		/// <summary>
		/// The Windows Forms designer finds each ShouldSerializeX method by reflection, matching it
		/// by name to a property called X. The method returns false when the store holds no value
		/// for that property, so unset properties are left out of the generated designer code. If a
		/// property is renamed, its ShouldSerialize method must be renamed to match, or this check
		/// is no longer applied.
		/// </summary>
		private bool ShouldSerializePressedBackColor()
		{
			return Store.HasValue(TabControlPrimitiveButtonStyleInfoStore.PressedBackColorProperty);
		}

		private bool ShouldSerializeHoverBackColor()
		{
			return Store.HasValue(TabControlPrimitiveButtonStyleInfoStore.HoverBackColorProperty);
		}

		private bool ShouldSerializeFirstTabImage()
		{
			return Store.HasValue(TabControlPrimitiveButtonStyleInfoStore.FirstTabImageProperty);
		}

		private bool ShouldSerializeLastTabImage()
		{
			return Store.HasValue(TabControlPrimitiveButtonStyleInfoStore.LastTabImageProperty);
		}

		private bool ShouldSerializePreviousPageImage()
		{
			return Store.HasValue(TabControlPrimitiveButtonStyleInfoStore.PreviousPageImageProperty);
		}

		private bool ShouldSerializePreviousTabImage()
		{
			return Store.HasValue(TabControlPrimitiveButtonStyleInfoStore.PreviousTabImageProperty);
		}

		private bool ShouldSerializeNextTabImage()
		{
			return Store.HasValue(TabControlPrimitiveButtonStyleInfoStore.NextTabImageProperty);
		}

		private bool ShouldSerializeNextPageImage()
		{
			return Store.HasValue(TabControlPrimitiveButtonStyleInfoStore.NextPageImageProperty);
		}

		private bool ShouldSerializeDropDownImage()
		{
			return Store.HasValue(TabControlPrimitiveButtonStyleInfoStore.DropDownImageProperty);
		}

		private bool ShouldSerializeOverFlowDropDownImage()
		{
			return Store.HasValue(TabControlPrimitiveButtonStyleInfoStore.OverFlowDropDownImageProperty);
		}

		private bool ShouldSerializeCloseButtonImage()
		{
			return Store.HasValue(TabControlPrimitiveButtonStyleInfoStore.CloseButtonImageProperty);
		}

		private bool ShouldSerializeDisabledFirstTabImage()
		{
			return Store.HasValue(TabControlPrimitiveButtonStyleInfoStore.DisabledFirstTabImageProperty);
		}

		private bool ShouldSerializeDisabledLastTabImage()
		{
			return Store.HasValue(TabControlPrimitiveButtonStyleInfoStore.DisabledLastTabImageProperty);
		}

		private bool ShouldSerializeDisabledPreviousPageImage()
		{
			return Store.HasValue(TabControlPrimitiveButtonStyleInfoStore.DisabledPreviousPageImageProperty);
		}

		private bool ShouldSerializeDisabledPreviousTabImage()
		{
			return Store.HasValue(TabControlPrimitiveButtonStyleInfoStore.DisabledPreviousTabImageProperty);
		}

		private bool ShouldSerializeDisabledNextTabImage()
		{
			return Store.HasValue(TabControlPrimitiveButtonStyleInfoStore.DisabledNextTabImageProperty);
		}

		private bool ShouldSerializeDisabledNextPageImageProperty()
		{
			return Store.HasValue(TabControlPrimitiveButtonStyleInfoStore.DisabledNextPageImageProperty);
		}

		private bool ShouldSerializeDisabledDropDownImage()
		{
			return Store.HasValue(TabControlPrimitiveButtonStyleInfoStore.DisabledDropDownImageProperty);
		}

		private bool ShouldSerializeDisabledOverFlowDropDownImage()
		{
			return Store.HasValue(TabControlPrimitiveButtonStyleInfoStore.DisabledOverFlowDropDownImageProperty);
		}

		private bool ShouldSerializeDisabledCloseButtonImage()
		{
			return Store.HasValue(TabControlPrimitiveButtonStyleInfoStore.DisabledCloseButtonImageProperty);
		}

		private bool ShouldSerializeCloseButtonHoverImage()
		{
			return Store.HasValue(TabControlPrimitiveButtonStyleInfoStore.CloseButtonHoverImageProperty);
		}

		private bool ShouldSerializeFirstTabHoverImage()
		{
			return Store.HasValue(TabControlPrimitiveButtonStyleInfoStore.FirstTabHoverImageProperty);
		}

		private bool ShouldSerializeLastTabHoverImage()
		{
			return Store.HasValue(TabControlPrimitiveButtonStyleInfoStore.LastTabHoverImageProperty);
		}

		private bool ShouldSerializePreviousPageHoverImage()
		{
			return Store.HasValue(TabControlPrimitiveButtonStyleInfoStore.PreviousPageHoverImageProperty);
		}

		private bool ShouldSerializePreviousTabHoverImage()
		{
			return Store.HasValue(TabControlPrimitiveButtonStyleInfoStore.PreviousTabHoverImageProperty);
		}

		private bool ShouldSerializeNextTabHoverImage()
		{
			return Store.HasValue(TabControlPrimitiveButtonStyleInfoStore.NextTabHoverImageProperty);
		}

		private bool ShouldSerializeNextPageHoverImage()
		{
			return Store.HasValue(TabControlPrimitiveButtonStyleInfoStore.NextPageHoverImageProperty);
		}

		private bool ShouldSerializeDropDownHoverImage()
		{
			return Store.HasValue(TabControlPrimitiveButtonStyleInfoStore.DropDownHoverImageProperty);
		}

		private bool ShouldSerializeOverFlowDropDownHoverImage()
		{
			return Store.HasValue(TabControlPrimitiveButtonStyleInfoStore.OverFlowDropDownHoverImageProperty);
		}

		private bool ShouldSerializeIconForeColor()
		{
			return Store.HasValue(TabControlPrimitiveButtonStyleInfoStore.IconForeColorProperty);
		}

		private bool ShouldSerializeHoverIconForeColor()
		{
			return Store.HasValue(TabControlPrimitiveButtonStyleInfoStore.HoverIconForeColorProperty);
		}

		private bool ShouldSerializeDisabledIconForeColor()
		{
			return Store.HasValue(TabControlPrimitiveButtonStyleInfoStore.DisabledIconForeColorProperty);
		}

		#endregion

		#endregion

		/// <summary>
		/// Every instance returns the same shared DefaultStyle object here, so all of them use the
		/// five colours set above as their defaults.
		/// </summary>
		protected override StyleInfoBase GetDefaultStyle()
		{
			return DefaultStyle;
		}
	}
}
