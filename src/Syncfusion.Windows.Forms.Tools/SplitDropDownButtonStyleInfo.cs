using System;
using System.Drawing;
using System.ComponentModel;
using Syncfusion.Styles;
using System.Runtime.Serialization;
using Syncfusion.WinForms.Theme;

namespace Syncfusion.Windows.Forms.Tools
{
	/// <summary>
	/// Represents the style info for the split drop down button.
	/// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class SplitDropDownButtonStyleInfo : StyleInfoSubObjectBase
	{
		/// <summary>
		/// static style info
		/// </summary>
		private static SplitDropDownButtonStyleInfo defaultStyle;

		#region Initialization
		/// <summary>
		/// Initialization for the splitDropDownButtonStyleInfo class
		/// </summary>
		public SplitDropDownButtonStyleInfo() : base(new SplitDropDownButtonStyleInfoStore())
		{
		}

		/// <summary>
        /// Initialization for the splitDropDownButtonStyleInfo class
		/// </summary>
		/// <param name="style">SplitDropDownButton Style</param>
		public SplitDropDownButtonStyleInfo(SplitDropDownButtonStyleInfo style) : base(style.Store)
		{}

		/// <summary>
        /// Initialization for the splitDropDownButtonStyleInfo class
        /// </summary>
		/// <param name="store">SplitDropDownButton Style store</param>
		public SplitDropDownButtonStyleInfo(SplitDropDownButtonStyleInfoStore store): base(store)
		{}

		/// <summary>
        /// Initialization for the splitDropDownButtonStyleInfo class
        /// </summary>
		/// <param name="identity"> Splitwindow style identity</param>
		public SplitDropDownButtonStyleInfo(StyleInfoSubObjectIdentity identity): base(identity, new SplitDropDownButtonStyleInfoStore())
		{
		}

		/// <summary>
        /// Initialization for the splitDropDownButtonStyleInfo class
        /// </summary>
		/// <param name="identity">Splitwindow style identity</param>
		/// <param name="store"> Splitwindow style store </param>
		public SplitDropDownButtonStyleInfo(StyleInfoSubObjectIdentity identity,  SplitDropDownButtonStyleInfoStore store): base(identity, store)
		{
		}

		/// <summary>
        ///  returns the default style for the splitDropDownButton class
		/// </summary>
		public static SplitDropDownButtonStyleInfo DefaultStyle
		{
			// Built once on first read and shared by every instance that has no value of its own.
			// The null check has no lock, so two threads reading it at the same time can each
			// build a copy and the last one assigned wins.
			get 
			{
				if (defaultStyle == null)
				{
					defaultStyle = new SplitDropDownButtonStyleInfo();
					// These are the base values that GetDefaultStyle returns for any colour an
					// instance leaves unset. Changing one here changes every button that does not
					// set that colour itself.
					defaultStyle.BackColor = System.Drawing.ColorTranslator.FromHtml("#F2F2F2");
					defaultStyle.HoverBackColor = System.Drawing.ColorTranslator.FromHtml("#E6E6E6");
					defaultStyle.PressedBackColor = System.Drawing.ColorTranslator.FromHtml("#CCCCCC");
					defaultStyle.DisabledBackColor = System.Drawing.ColorTranslator.FromHtml("#F2F2F2");
					defaultStyle.FocusedBackColor = System.Drawing.ColorTranslator.FromHtml("#E6E6E6");
					defaultStyle.ImageForeColor = System.Drawing.ColorTranslator.FromHtml("#333333");
					// Pressed and focused glyphs use pure black, which is darker than the #333333
					// used in the normal and hover states.
					defaultStyle.PressedImageForeColor = System.Drawing.Color.Black;
					defaultStyle.HoverImageForeColor = System.Drawing.ColorTranslator.FromHtml("#333333");
					// The disabled glyph uses the same grey as the pressed back colour.
					defaultStyle.DisabledImageForeColor = System.Drawing.ColorTranslator.FromHtml("#CCCCCC");
					defaultStyle.FocusedImageForeColor = System.Drawing.Color.Black;
				}
				return defaultStyle;
			}
		}
		#endregion

		#region Public Properties

		/// <summary>
		/// Back color of the dropdown button
		/// </summary>
        [ThemeStudio]
        [Description("Specifies the back color of the drop down button.")]
        public Color BackColor
		{
			// GetValue falls back to DefaultStyle when this store holds no value, so the getter
			// returns a colour even when the property was never set.
			get { return (Color)GetValue(SplitDropDownButtonStyleInfoStore.BackColorProperty);}
			set { SetValue(SplitDropDownButtonStyleInfoStore.BackColorProperty, value);}
		}

		/// <summary>
		/// Pressed Back color of the dropdown button
		/// </summary>
        [ThemeStudio]
        [Description("Specifies the pressed back color of the drop down button.")]
        public Color PressedBackColor
		{
			get { return (Color)GetValue(SplitDropDownButtonStyleInfoStore.PressedBackColorProperty);}
			set { SetValue(SplitDropDownButtonStyleInfoStore.PressedBackColorProperty, value);}
		}

		/// <summary>
		/// Hover Back color of the dropdown button
		/// </summary>
        [ThemeStudio]
        [Description("Specifies the hover back color of the drop down button.")]
        public Color HoverBackColor
		{
			get { return (Color)GetValue(SplitDropDownButtonStyleInfoStore.HoverBackColorProperty);}
			set { SetValue(SplitDropDownButtonStyleInfoStore.HoverBackColorProperty, value);}
		}

		/// <summary>
		/// Focused Back color of the dropdown button
		/// </summary>
        [ThemeStudio]
        [Description("Specifies the pressed fore color of the drop down button.")]
        public Color FocusedBackColor
		{
			// The Description attribute on this property says "pressed fore color", but the
			// property reads and writes FocusedBackColorProperty.
			get { return (Color)GetValue(SplitDropDownButtonStyleInfoStore.FocusedBackColorProperty);}
			set { SetValue(SplitDropDownButtonStyleInfoStore.FocusedBackColorProperty, value);}
		}

		/// <summary>
		/// Disabled Back color of the dropdown button
		/// </summary>
        [ThemeStudio]
        [Description("Specifies the disabled back color of the drop down button.")]
        public Color DisabledBackColor
		{
			get { return (Color)GetValue(SplitDropDownButtonStyleInfoStore.DisabledBackColorProperty);}
			set { SetValue(SplitDropDownButtonStyleInfoStore.DisabledBackColorProperty, value);}
		}

		/// <summary>
		/// Image fore color when the button State is Normal
		/// </summary>
        [ThemeStudio]
        [Description("The foreground color of the image in default state of the button.")]
        public Color ImageForeColor
		{
			get { return (Color)GetValue(SplitDropDownButtonStyleInfoStore.ImageForeColorProperty);}
			set { SetValue(SplitDropDownButtonStyleInfoStore.ImageForeColorProperty, value);}
		}

		/// <summary>
		/// Image fore color when the button State is Hovered
		/// </summary>
        [ThemeStudio]
        [Description("The foreground color of the image in hover state of the button.")]
        public Color HoverImageForeColor
		{
			get { return (Color)GetValue(SplitDropDownButtonStyleInfoStore.HoverImageForeColorProperty);}
			set { SetValue(SplitDropDownButtonStyleInfoStore.HoverImageForeColorProperty, value);}
		}

		/// <summary>
		/// Image fore color when the button State is Pressed
		/// </summary>
        [ThemeStudio]
        [Description("The foreground color of the image in pressed state of the button.")]
        public Color PressedImageForeColor
		{
			get { return (Color)GetValue(SplitDropDownButtonStyleInfoStore.PressedImageForeColorProperty);}
			set { SetValue(SplitDropDownButtonStyleInfoStore.PressedImageForeColorProperty, value);}
		}

		/// <summary>
		/// Image fore color when the button State is Focused
		/// </summary>
        [ThemeStudio]
        [Description("The foreground color of the image in focused state of the button.")]
        public Color FocusedImageForeColor
		{
			get { return (Color)GetValue(SplitDropDownButtonStyleInfoStore.FocusedImageForeColorProperty);}
			set { SetValue(SplitDropDownButtonStyleInfoStore.FocusedImageForeColorProperty, value);}
		}

		/// <summary>
		/// Image fore color when the button State is Disabled
		/// </summary>
        [ThemeStudio]
        [Description("The foreground color of the image in disabled state of the button.")]
        public Color DisabledImageForeColor
		{
			get { return (Color)GetValue(SplitDropDownButtonStyleInfoStore.DisabledImageForeColorProperty);}
			set { SetValue(SplitDropDownButtonStyleInfoStore.DisabledImageForeColorProperty, value);}
		}

        #endregion

        #region Overrides
        /// <summary>
        /// Gets the default style.
        /// </summary>
        /// <returns></returns>
        protected override StyleInfoBase GetDefaultStyle()
		{
			// Supplies the fallback values for every property this instance has not set. It is the
			// same shared object for all instances.
			return SplitDropDownButtonStyleInfo.DefaultStyle;
		}

        #endregion


        #region ShouldSerialize methods

        /// <summary>
        /// Only values set on this store are written out, so inherited defaults are not copied into
        /// designer code or serialized output. Each ShouldSerialize method below pairs with the
        /// property of the same name through its naming pattern.
        /// </summary>
        private bool ShouldSerializeBackColor()
		{
			return Store.HasValue(SplitDropDownButtonStyleInfoStore.BackColorProperty);
		}

		private bool ShouldSerializeHoverBackColor()
		{
			return Store.HasValue(SplitDropDownButtonStyleInfoStore.HoverBackColorProperty);
		}

		private bool ShouldSerializeFocusedBackColor()
		{
			return Store.HasValue(SplitDropDownButtonStyleInfoStore.FocusedBackColorProperty);
		}

		private bool ShouldSerializePressedBackColor()
		{
			return Store.HasValue(SplitDropDownButtonStyleInfoStore.PressedBackColorProperty);
		}

		private bool ShouldSerializeDisabledBackColor()
		{
			return Store.HasValue(SplitDropDownButtonStyleInfoStore.DisabledBackColorProperty);
		}

		private bool ShouldSerializeImageForeColor()
		{
			return Store.HasValue(SplitDropDownButtonStyleInfoStore.ImageForeColorProperty);
		}

		private bool ShouldSerializeHoverImageForeColor()
		{
			return Store.HasValue(SplitDropDownButtonStyleInfoStore.HoverImageForeColorProperty);
		}

		private bool ShouldSerializePressedImageForeColor()
		{
			return Store.HasValue(SplitDropDownButtonStyleInfoStore.PressedImageForeColorProperty);
		}

		private bool ShouldSerializeFocusedImageForeColor()
		{
			return Store.HasValue(SplitDropDownButtonStyleInfoStore.FocusedImageForeColorProperty);
		}

		private bool ShouldSerializeDisabledImageForeColor()
		{
			return Store.HasValue(SplitDropDownButtonStyleInfoStore.DisabledImageForeColorProperty);
		}
		#endregion
	}

	/// <summary>
	/// represents the style info store for the SplitDropDownButton class.
	/// </summary>
    [Serializable]
	public class SplitDropDownButtonStyleInfoStore : StyleInfoStore
	{
		/// <summary>
		/// Static StaticData
		/// </summary>
		static StaticData sd;

        #region Serialization
        /// <summary>
        /// SplitDropDownButtonStyleInfoStore class constructor
        /// </summary>
        public SplitDropDownButtonStyleInfoStore()
		{ }

		/// <summary>
		/// SplitDropDownButtonStyleInfoStore class serialization constructor
		/// </summary>
		/// <param name="info"> Serialization Info</param>
		/// <param name="context"> StreamingContext </param>
		protected SplitDropDownButtonStyleInfoStore(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// Building a style object forces SplitDropDownButtonStyleInfoStore's static fields to
			// initialise, which registers the properties in sd before the store is used after
			// deserialization.
			new SplitDropDownButtonStyleInfo();
		}
        #endregion
        /// <summary>
        /// Gets the static data.
        /// </summary>
        /// <value></value>
        protected override StaticData StaticDataStore
		{
			// This is sd as filled in by the static property fields below. It stays null until one
			// of them has run.
			get { return sd; }
		}

		/// <summary>
		/// Clones the store
		/// </summary>
		/// <returns></returns>
		public override object Clone()
		{
			// Handle cloning
			StyleInfoStore clonedStore = new SplitDropDownButtonStyleInfoStore();
			// CopyTo copies only the values held in this store, so the clone also leaves unset
			// properties to fall back to DefaultStyle.
			this.CopyTo(clonedStore);

			return clonedStore;
		}

		/// <summary>
		/// Gets the static data store
		/// </summary>
		/// <returns></returns>
		static StaticData GetStaticData()
		{
			// Lazy creation is needed because the static property fields below call this during
			// type initialisation, before sd has any value. All ten properties must register in
			// the same StaticData.
			if (sd == null)
				sd = new StaticData(typeof (SplitDropDownButtonStyleInfoStore), typeof (SplitDropDownButtonStyleInfo),
                    false);

			// Each CreateStyleInfoProperty call adds one entry, registered in field declaration
			// order, so reordering these fields changes the property order in sd.
			return sd;
		}

		/// <summary>
		/// background color of the splitDropDownButton
		/// </summary>
		public static readonly StyleInfoProperty BackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof (Color), "BackColor");

		/// <summary>
		/// PressedBackColor of the splitDropDownButton
		/// </summary>
		public static readonly StyleInfoProperty PressedBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof (Color), "PressedBackColor");

		/// <summary>
		/// FocusedBackColor of the splitDropDownButton
		/// </summary>
		public static readonly StyleInfoProperty FocusedBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof (Color), "FocusedBackColor");

		/// <summary>
		/// HoverBackColor of the splitDropDownButton
		/// </summary>
		public static readonly StyleInfoProperty HoverBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof (Color), "HoverBackColor");

		/// <summary>
		/// DisabledBackColor of the SplitDropDownButton
		/// </summary>
		public static readonly StyleInfoProperty DisabledBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof (Color), "DisabledBackColor");

		/// <summary>
		/// ImageForeColor of the SplitDropDownButton
		/// </summary>
		public static readonly StyleInfoProperty ImageForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof (Color), "ImageForeColor");

		/// <summary>
		/// HoverImageForeColor of the SplitDropDownButton
		/// </summary>
		public static readonly StyleInfoProperty HoverImageForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof (Color), "HoverImageForeColor");

		/// <summary>
		/// PressedImageForeColor of the SplitDropDownButton
		/// </summary>
		public static readonly StyleInfoProperty PressedImageForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof (Color), "PressedImageForeColor");

		/// <summary>
		/// FocusedImageForeColor of the SplitDropDownButton
		/// </summary>
		public static readonly StyleInfoProperty FocusedImageForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof (Color), "FocusedImageForeColor");

		/// <summary>
		/// DisabledImageForeColor of the SplitDropDownButton
		/// </summary>
		public static readonly StyleInfoProperty DisabledImageForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof (Color), "DisabledImageForeColor");
	}
}
