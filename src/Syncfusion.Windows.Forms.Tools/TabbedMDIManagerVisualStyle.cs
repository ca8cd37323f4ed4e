using System;
using System.Drawing;
using System.ComponentModel;
using System.Runtime.Serialization;

using Syncfusion.Styles;
using Syncfusion.WinForms.Theme;

namespace Syncfusion.Windows.Forms.Tools
{
	/// <summary>
	/// Specifies the visual style of the <see cref="TabbedMDIManager"/>.
	/// </summary>    
	[TypeConverter(typeof(ExpandableObjectConverter))]
    public class TabbedMDIManagerVisualStyle : VisualStyleBase
    {
        /// <summary>
        /// This is shared by every instance. Changing a property on it changes the fallback for
        /// every style that leaves that property unset.
        /// </summary>
        private static TabbedMDIManagerVisualStyle defaultStyle;

        /// <summary>
        /// Initializes a new instance of the <see cref="TabbedMDIManagerVisualStyle"/> class with default values.
        /// </summary>
        public TabbedMDIManagerVisualStyle()
			: base(new TabbedMDIManagerStyleInfoStore())
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TabbedMDIManagerVisualStyle"/> class for an
        /// identity with default values.
        /// </summary>
        public TabbedMDIManagerVisualStyle(TabbedMDIManagerStyleInfoIdentity identity)
			: base(identity, new TabbedMDIManagerStyleInfoStore())
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TabbedMDIManagerVisualStyle"/> class for an
        /// identity and store.
        /// </summary>
        public TabbedMDIManagerVisualStyle(TabbedMDIManagerStyleInfoIdentity identity, StyleInfoStore store)
			: base(identity, store)
        {
        }

        /// <summary>
        /// Gets the default <see cref="TabbedMDIManagerVisualStyle"/> at run time.
        /// </summary>
        public static TabbedMDIManagerVisualStyle DefaultStyle
        {
            get
            {
                // The shared default is built lazily on first access. Nothing here locks, so two
                // threads reading it at the same time can each build a separate instance.
                if (defaultStyle == null)
                {
                    defaultStyle = new TabbedMDIManagerVisualStyle();

                    defaultStyle.SplitterColor = ColorTranslator.FromHtml("#DADADA");
                    defaultStyle.DisabledSplitterColor = ColorTranslator.FromHtml("#E6E6E6");
                    defaultStyle.SplitterBorderColor = ColorTranslator.FromHtml("#DADADA");
                    defaultStyle.DisabledSplitterBorderColor = ColorTranslator.FromHtml("#E6E6E6");
                    // Border thickness is a float property and splitter thickness is an int
                    // property. Each value is boxed to its own type, which the getters unbox with
                    // a direct cast.
                    defaultStyle.SplitterBorderThickness = 1;
                    // Splitter thickness defaults to 5 and the splitter border to 1.
                    defaultStyle.SplitterThickness = 5;
                }

                return defaultStyle;
            }
        }

        /// <summary>
        /// Gets or sets the color used to draw the splitter in TabbedMDIManager.
        /// </summary>
        [Description(
			@"Gets or sets the color used to draw the splitter in TabbedMDIManager"),
			ThemeStudio]
		public Color SplitterColor
		{
			get { return (Color)GetValue(TabbedMDIManagerStyleInfoStore.SplitterColorProperty); }
			set { SetValue(TabbedMDIManagerStyleInfoStore.SplitterColorProperty, value); }
		}

        /// <summary>
        /// Gets or sets the color used to draw the disabled splitter in TabbedMDIManager.
        /// </summary>
        [Description(
			@"Gets or sets the color used to draw the disabled splitter in TabbedMDIManager"),
			ThemeStudio]
		public Color DisabledSplitterColor
		{
			get { return (Color)GetValue(TabbedMDIManagerStyleInfoStore.DisabledSplitterColorProperty); }
			set { SetValue(TabbedMDIManagerStyleInfoStore.DisabledSplitterColorProperty, value); }
		}

        /// <summary>
        /// Gets or sets the color used to draw the border of the splitter in TabbedMDIManager.
        /// </summary>
        [Description(
			@"Gets or sets the color used to draw the border of the splitter in TabbedMDIManager"),
			ThemeStudio]
		public Color SplitterBorderColor
		{
			get { return (Color)GetValue(TabbedMDIManagerStyleInfoStore.SplitterBorderColorProperty); }
			set { SetValue(TabbedMDIManagerStyleInfoStore.SplitterBorderColorProperty, value); }
		}

        /// <summary>
        /// Gets or sets the value used to specify the thickness of the splitter border in TabbedMDIManager.
        /// </summary>
        [Description(
			@"Gets or sets the value used to specify the thickness of the splitter border in TabbedMDIManager"),
			ThemeStudio]
		public float SplitterBorderThickness
		{
			// The cast is to float. Storing a boxed value of another numeric type here would fail
			// when it is unboxed.
			get { return (float)GetValue(TabbedMDIManagerStyleInfoStore.SplitterBorderThicknessProperty); }
			set { SetValue(TabbedMDIManagerStyleInfoStore.SplitterBorderThicknessProperty, value); }
		}

        /// <summary>
        /// Gets or sets the value used to specify the thickness of the splitter in TabbedMDIManager.
        /// </summary>
        [Description(
			@"Gets or sets the value used to specify the thickness of the splitter in TabbedMDIManager"),
			ThemeStudio]
		public int SplitterThickness
		{
			// The cast is to int. A change to this property is what makes the identity resize the
			// manager's splitter.
			get { return (int)GetValue(TabbedMDIManagerStyleInfoStore.SplitterThicknessProperty); }
			set { SetValue(TabbedMDIManagerStyleInfoStore.SplitterThicknessProperty, value); }
		}

        /// <summary>
        /// Gets or sets the color used to draw the disabled border of the splitter in TabbedMDIManager.
        /// </summary>
        [Description(
			@"Gets or sets the color used to draw the disabled border of the splitter in TabbedMDIManager"),
			ThemeStudio]
		public Color DisabledSplitterBorderColor
		{
			get { return (Color)GetValue(TabbedMDIManagerStyleInfoStore.DisabledSplitterBorderColorProperty); }
			set { SetValue(TabbedMDIManagerStyleInfoStore.DisabledSplitterBorderColorProperty, value); }
		}
        /// <summary>
        /// The base class falls back to DefaultStyle for any property not set in this style's
        /// store.
        /// </summary>
        protected override StyleInfoBase GetDefaultStyle()
        {
            return DefaultStyle;
        }

		/// <summary>
		/// Designer serialization writes a property only when it is explicitly set in the store. A
		/// property left at its inherited default is not written out.
		/// </summary>
		private bool ShouldSerializeSplitterColor()
		{
			return Store.HasValue(TabbedMDIManagerStyleInfoStore.SplitterColorProperty);
		}

		private bool ShouldSerializeDisabledSplitterColor()
		{
			return Store.HasValue(TabbedMDIManagerStyleInfoStore.DisabledSplitterColorProperty);
		}

		private bool ShouldSerializeSplitterBorderThickness()
		{
			return Store.HasValue(TabbedMDIManagerStyleInfoStore.SplitterBorderThicknessProperty);
		}

		private bool ShouldSerializeSplitterThickness()
		{
			return Store.HasValue(TabbedMDIManagerStyleInfoStore.SplitterThicknessProperty);
		}

		private bool ShouldSerializeDisabledSplitterBorderColor()
		{
			return Store.HasValue(TabbedMDIManagerStyleInfoStore.DisabledSplitterBorderColorProperty);
		}

		private bool ShouldSerializeSplitterBorderColor()
		{
			return Store.HasValue(TabbedMDIManagerStyleInfoStore.SplitterBorderColorProperty);
		}


	}
	[Serializable]
	public class TabbedMDIManagerStyleInfoStore : VisualStyleInfoStore
	{
		/// <summary>
		/// This is built lazily by GetStaticData. StaticDataStore returns it as is, so it stays
		/// null until one of the property fields below is initialized.
		/// </summary>
		private static StaticData sd;

		public TabbedMDIManagerStyleInfoStore()
		{
		}

		/// <summary>
		/// This constructor is required for deserialization because the class is marked
		/// Serializable.
		/// </summary>
		protected TabbedMDIManagerStyleInfoStore(SerializationInfo info, StreamingContext context)
            : base(info, context)
		{
		}

		protected override StaticData StaticDataStore
		{
			get
			{
                return sd;
			}
		}

		private static StaticData GetStaticData()
		{
			if (sd == null)
			{
				// The final false argument is passed through to StaticData as is.
				sd = new StaticData(typeof(TabbedMDIManagerStyleInfoStore), typeof(TabbedMDIManagerVisualStyle), false);
			}

			return sd;
		}

		/// <summary>
		/// Each property descriptor is registered through GetStaticData, so the shared StaticData
		/// exists before the first field initializer uses it. The static fields run in textual
		/// order, so sd is set before StaticDataStore is read.
		/// </summary>
		public static readonly StyleInfoProperty SplitterColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "SplitterColor");
		public static readonly StyleInfoProperty DisabledSplitterColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledSplitterColor");
		public static readonly StyleInfoProperty SplitterBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "SplitterBorderColor");
		public static readonly StyleInfoProperty DisabledSplitterBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledSplitterBorderColor");
		public static readonly StyleInfoProperty SplitterBorderThicknessProperty = GetStaticData().CreateStyleInfoProperty(typeof(float), "SplitterBorderThickness");
		public static readonly StyleInfoProperty SplitterThicknessProperty = GetStaticData().CreateStyleInfoProperty(typeof(int), "SplitterThickness");
	}
}
