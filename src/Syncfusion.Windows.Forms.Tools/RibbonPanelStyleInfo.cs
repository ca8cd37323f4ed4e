/*
 * Holds the look of a ribbon panel (back, border and up-down colors, plus up and pin images) as a
 * style sub-object backed by a RibbonPanelStyleInfoStore. Each property reads and writes that
 * store through GetValue and SetValue using the store's static keys. GetDefaultStyle hands the
 * base class one shared, lazily built default whose colors and embedded images are preset. The
 * ShouldSerialize methods keep only locally set colors in designer output.
 */
using Syncfusion.Styles;
using System.Drawing;
using System.ComponentModel;
using System.Reflection;
using Syncfusion.WinForms.Theme;

namespace Syncfusion.Windows.Forms.Tools
{
	public class RibbonPanelStyleInfo : StyleInfoSubObjectBase
	{
		/// <summary>
		/// Each constructor creates a new store of its own, so two instances never share stored
		/// values.
		/// </summary>
		public RibbonPanelStyleInfo()
			: base(new RibbonPanelStyleInfoStore())
		{
		}

		public RibbonPanelStyleInfo(StyleInfoSubObjectIdentity identity)
			: base(identity, new RibbonPanelStyleInfoStore())
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="RibbonPanelStyleInfo"/> class.
		/// </summary>
		/// <param name="identity">The identity.</param>
		/// <param name="store">The store.</param>
		public RibbonPanelStyleInfo(StyleInfoSubObjectIdentity identity, StyleInfoStore store)
			: base(identity, store)
		{

		}

		/// <summary>
		/// Built on the first read of DefaultStyle and then kept for the life of the process;
		/// nothing resets it.
		/// </summary>
		private static RibbonPanelStyleInfo defaultStyle = null;
		public static RibbonPanelStyleInfo DefaultStyle
		{
			get
			{
				if (defaultStyle == null)
				{
					// Built through the parameterless constructor, so the default style has no
					// identity and has a store of its own.
					defaultStyle = new RibbonPanelStyleInfo();
                    // ColorTranslator.FromHtml parses #RRGGBB text, so #F3F3F3 gives red, green
                    // and blue of 243 each, and #D2D2D2 gives 210 each.
                    defaultStyle.PanelBackColor = ColorTranslator.FromHtml("#F3F3F3");
                    defaultStyle.RibbonPanelBorderColor = ColorTranslator.FromHtml("#D2D2D2");
                    defaultStyle.UpDownBackColor = ColorTranslator.FromHtml("#F3F3F3");
                    defaultStyle.UpDownHoverBackColor = ColorTranslator.FromHtml("#E6E6E6");
					// The argument is the full manifest resource name of an image embedded in this
					// assembly.
					defaultStyle.UpImage = GetImage("Syncfusion.Windows.Forms.Tools.Controls.RibbonControlAdv.Resources.2013Up.png");
					defaultStyle.PinImage = GetImage("Syncfusion.Windows.Forms.Tools.Controls.RibbonControlAdv.Resources.2013pin.png");
				}
				return defaultStyle;
			}
		}

		/// <summary>
		/// Returns null only for a null or empty path. A name with no matching embedded resource
		/// makes GetManifestResourceStream return null, and Image.FromStream then throws instead of
		/// returning null.
		/// </summary>
		static Image GetImage(string path)
		{
			Assembly ass = Assembly.GetExecutingAssembly();
			if (ass != null && !string.IsNullOrEmpty(path))
			{
				return Image.FromStream(ass.GetManifestResourceStream(path));
			}
			return null;
		}

		[ThemeStudio]
        [Description("Specifies the back color of RibbonPanel.")]
	
		public Color PanelBackColor
		{
            get { return (Color)GetValue(RibbonPanelStyleInfoStore.PanelBackColorProperty); }
            set { SetValue(RibbonPanelStyleInfoStore.PanelBackColorProperty, value); }
		}

        [Description("Specifies the Border color of the RibbonPanel.")]
        [ThemeStudio]
        public Color RibbonPanelBorderColor
        {
            get { return (Color)GetValue(RibbonPanelStyleInfoStore.RibbonPanelBorderColorProperty); }
            set { SetValue(RibbonPanelStyleInfoStore.RibbonPanelBorderColorProperty, value); }
        }
        [ThemeStudio]
        [Description("Specifies the UpDown back color of RibbonPanel.")]
        public Color UpDownBackColor
        {
            get { return (Color)GetValue(RibbonPanelStyleInfoStore.UpDownBackColorProperty); }
            set { SetValue(RibbonPanelStyleInfoStore.UpDownBackColorProperty, value); }
        }
        [Description("Specifies the UpDown Hover back color of RibbonPanel.")]
        [ThemeStudio]
        public Color UpDownHoverBackColor
        {
            get { return (Color)GetValue(RibbonPanelStyleInfoStore.UpDownHoverBackColorProperty); }
            set { SetValue(RibbonPanelStyleInfoStore.UpDownHoverBackColorProperty, value); }
        }
        /// <summary>
        /// UpImage and PinImage are hidden from the property grid and from designer code, and
        /// unlike the colors they have no ShouldSerialize method.
        /// </summary>
        [Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Image UpImage
		{
            get { return (Image)GetValue(RibbonPanelStyleInfoStore.UpImageProperty); }
            set { SetValue(RibbonPanelStyleInfoStore.UpImageProperty, value); }
		}
        [Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Image PinImage
		{
            get { return (Image)GetValue(RibbonPanelStyleInfoStore.PinImageProperty); }
            set { SetValue(RibbonPanelStyleInfoStore.PinImageProperty, value); }
		}

		#region Overrides
		/// <summary>
		/// Hands the base class the shared DefaultStyle as this style's default.
		/// </summary>
		protected override StyleInfoBase GetDefaultStyle()
		{
			return DefaultStyle;
		}
		#endregion

        #region Serialize

        /// <summary>
        /// The designer finds these private ShouldSerializeX methods by name through reflection.
        /// Each returns true only when the store holds a value for that key, so a color the
        /// instance never set is not written out.
        /// </summary>
        private bool ShouldSerializePanelBackColor()
        {
            return Store.HasValue(RibbonPanelStyleInfoStore.PanelBackColorProperty);
        }

        private bool ShouldSerializeRibbonPanelBorderColor()
        {
            return Store.HasValue(RibbonPanelStyleInfoStore.RibbonPanelBorderColorProperty);
        }

        private bool ShouldSerializeUpDownBackColor()
        {
            return Store.HasValue(RibbonPanelStyleInfoStore.UpDownBackColorProperty);
        }

        private bool ShouldSerializeUpDownHoverBackColor()
        {
            return Store.HasValue(RibbonPanelStyleInfoStore.UpDownHoverBackColorProperty);
        }

        #endregion
    }
}
