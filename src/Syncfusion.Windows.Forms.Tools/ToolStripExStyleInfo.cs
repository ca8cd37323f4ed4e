using System;
using System.Drawing;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using Syncfusion.Styles;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using Syncfusion.Text;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.Windows.Forms.Design;
using Syncfusion.WinForms.Controls;
using Syncfusion.WinForms.Theme;
namespace Syncfusion.Windows.Forms.Tools
{
	/// <summary>
	/// Exposes the StyleInfo properties used to style the Windows Forms ToolStripEx.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public class ToolStripExStyleInfo : VisualStyleBase
	{
	    private static ToolStripExStyleInfo defaultStyle;
      
		/// <summary>
		/// Initializes a new instance of the <see cref="ToolStripExStyleInfo"/> class.
		/// </summary>
		public ToolStripExStyleInfo()
			: base(new ToolStripExStyleInfoStore())
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ToolStripExStyleInfo"/> class.
		/// </summary>
		/// <param name="identity">The identity.</param>
		public ToolStripExStyleInfo(ToolStripExStyleInfoIdentity identity)
			: base(identity, new ToolStripExStyleInfoStore())
		{
		}


        /// <summary>
        /// Initializes a new instance of the <see cref="ToolStripExStyleInfo"/> class.
        /// </summary>
        /// <param name="identity">The identity.</param>
        /// <param name="store">The store.</param>
        public ToolStripExStyleInfo(ToolStripExStyleInfoIdentity identity, StyleInfoStore store)
			: base(identity, store)
		{
		}


        /// <summary>
        /// Gets the Default style of the ToolStripEx.
        /// </summary>
        /// <value>The Default style.</value>
        public static ToolStripExStyleInfo DefaultStyle
        {
            get
            {
                // The default is built once on first read and then shared. Every style that falls
                // back to the default reads from this instance. Changing a property on it changes
                // the look of all of them.
                if (ToolStripExStyleInfo.defaultStyle == null)
                {
                    ToolStripExStyleInfo.defaultStyle = new ToolStripExStyleInfo();
                    // The default item font is 8.25 pt regular. ItemFont may still swap its family
                    // at read time when FontHelper overrides it.
                    ToolStripExStyleInfo.defaultStyle.ItemFont = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular);
                    // FromHtml reads "#RRGGBB" as an opaque colour. For example, "#F3F3F3" gives R
                    // = G = B = 243 with alpha 255.
                    ToolStripExStyleInfo.defaultStyle.CaptionBackColor = ColorTranslator.FromHtml("#F3F3F3");
                    ToolStripExStyleInfo.defaultStyle.CaptionForeColor = ColorTranslator.FromHtml("#444444");
                    // This matches CaptionBackColor and BottomToolStripBackColor, which are all
                    // "#F3F3F3". Change them together to keep those areas uniform.
                    ToolStripExStyleInfo.defaultStyle.BackColor = ColorTranslator.FromHtml("#F3F3F3");
                    // The hover back, "#DADADA" (218 per channel), is lighter than the pressed
                    // back, "#C5C5C5" (197 per channel).
                    ToolStripExStyleInfo.defaultStyle.HoverItemBackColor = ColorTranslator.FromHtml("#DADADA");
                    ToolStripExStyleInfo.defaultStyle.PressedItemBackColor = ColorTranslator.FromHtml("#C5C5C5");
                    // The item, hover and caption fore colours all use "#444444", so hovering
                    // changes only the back colour by default.
                    ToolStripExStyleInfo.defaultStyle.ItemForeColor = ColorTranslator.FromHtml("#444444");
                    ToolStripExStyleInfo.defaultStyle.HoverItemForeColor = ColorTranslator.FromHtml("#444444");
                    // The disabled fore colour, "#ABABAB" (171 per channel), sits between the text
                    // colour (68) and the background (243).
                    ToolStripExStyleInfo.defaultStyle.DisabledItemForeColor = ColorTranslator.FromHtml("#ABABAB");
                    ToolStripExStyleInfo.defaultStyle.SplitterColor = ColorTranslator.FromHtml("#D2D2D2");
                    ToolStripExStyleInfo.defaultStyle.BottomToolStripBackColor = ColorTranslator.FromHtml("#F3F3F3");
                    ToolStripExStyleInfo.defaultStyle.ArrowColor = ColorTranslator.FromHtml("#6D6D6D");
                    ToolStripExStyleInfo.defaultStyle.HoverArrowColor = ColorTranslator.FromHtml("#6D6D6D");
                    // The disabled arrow uses the splitter colour "#D2D2D2", which is lighter than
                    // the normal and hover arrow "#6D6D6D" (109 per channel).
                    ToolStripExStyleInfo.defaultStyle.DisabledArrowColor = ColorTranslator.FromHtml("#D2D2D2");
                    // The nested defaults are the sub-style classes' own DefaultStyle objects. An
                    // unset nested style on any instance resolves to these.
                    ToolStripExStyleInfo.defaultStyle.CheckBoxStyle = CheckBoxStyleInfo.DefaultStyle;
                    ToolStripExStyleInfo.defaultStyle.GalleryStyle = GalleryStyleInfo.DefaultStyle;
                    ToolStripExStyleInfo.defaultStyle.DropDownStyle = ToolStripDropDownStyleInfo.DefaultStyle;
                    ToolStripExStyleInfo.defaultStyle.LauncherStyle = LauncherStyleInfo.DefaultStyle;
                    ToolStripExStyleInfo.defaultStyle.SplitButtonStyle = ToolStripSplitButtonStyleInfo.DefaultStyle;
                    ToolStripExStyleInfo.defaultStyle.ComboBoxStyle = ToolStripComboBoxExStyleInfo.DefaultStyle;
                }
                // The same instance is returned on every call after the first.
                return ToolStripExStyleInfo.defaultStyle;
            }

        }

        /// <summary>
        /// Specifies the Checkbox style which can change the appearances of Checkbox inside the ToolStripEx.
        /// </summary>
        [ThemeStudio]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public CheckBoxStyleInfo CheckBoxStyle
        {
            // The nested style is stored and resolved like any other value. Content visibility
            // makes the designer write the nested object's own properties instead of assigning a
            // new instance.
            get { return (CheckBoxStyleInfo)this.GetValue(ToolStripExStyleInfoStore.CheckBoxStyleProperty); }
            set { this.SetValue(ToolStripExStyleInfoStore.CheckBoxStyleProperty, value); }
        }

        /// <summary>
        /// Specifies the Gallery style which can change the appearances of Gallery inside the ToolStripEx.
        /// </summary>
        [ThemeStudio]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GalleryStyleInfo GalleryStyle
        {
            get { return (GalleryStyleInfo)this.GetValue(ToolStripExStyleInfoStore.GalleryStyleProperty); }
            set { this.SetValue(ToolStripExStyleInfoStore.GalleryStyleProperty, value); }
        }

        /// <summary>
        /// Content visibility works the same as for CheckBoxStyle. The designer writes the
        /// drop-down style's inner properties, and an unset value resolves to
        /// ToolStripDropDownStyleInfo.DefaultStyle.
        /// </summary>
        [ThemeStudio]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ToolStripDropDownStyleInfo DropDownStyle
        {
            get { return (ToolStripDropDownStyleInfo)this.GetValue(ToolStripExStyleInfoStore.DropDownStyleProperty); }
            set { this.SetValue(ToolStripExStyleInfoStore.DropDownStyleProperty, value); }
        }

        [ThemeStudio]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public LauncherStyleInfo LauncherStyle
        {
            get { return (LauncherStyleInfo)this.GetValue(ToolStripExStyleInfoStore.LauncherStyleProperty); }
            set { this.SetValue(ToolStripExStyleInfoStore.LauncherStyleProperty, value); }
        }

        [ThemeStudio]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ToolStripSplitButtonStyleInfo SplitButtonStyle
        {
            get { return (ToolStripSplitButtonStyleInfo)this.GetValue(ToolStripExStyleInfoStore.SplitButtonStyleProperty); }
            set { this.SetValue(ToolStripExStyleInfoStore.SplitButtonStyleProperty, value); }
        }


        /// <summary>
        /// This property is registered under the name "ComboBoxStyle". When unset, it resolves to
        /// ToolStripComboBoxExStyleInfo.DefaultStyle.
        /// </summary>
        [ThemeStudio]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ToolStripComboBoxExStyleInfo ComboBoxStyle
        {
            get { return (ToolStripComboBoxExStyleInfo)this.GetValue(ToolStripExStyleInfoStore.ComboBoxStyleProperty); }
            set { this.SetValue(ToolStripExStyleInfoStore.ComboBoxStyleProperty, value); }
        }

        /// <summary>
        /// Specifies the Caption back color of ToolStripEx.
        /// </summary>
        [Description("Specifies the Caption back color of ToolStripEx.")]
        [ThemeStudio]
        public Color CaptionBackColor
        {
            // GetValue returns the local value or, when none is set, the value from DefaultStyle.
            // The cast unboxes, so the value stored under this property must be a Color.
            get { return (Color)this.GetValue(ToolStripExStyleInfoStore.CaptionBackColorProperty); }
            set { this.SetValue(ToolStripExStyleInfoStore.CaptionBackColorProperty, value); }
        }

        /// <summary>
        /// Specifies the Caption Fore color of the ToolStripEx.
        /// </summary>
        [Description("Specifies the Caption Fore color of the ToolStripEx.")]
        [ThemeStudio]
        public Color CaptionForeColor
        {
            get { return (Color)GetValue(ToolStripExStyleInfoStore.CaptionForeColorProperty); }
            set { this.SetValue(ToolStripExStyleInfoStore.CaptionForeColorProperty, value); }
        }

        /// <summary>
        /// Specifies the Arrow back color of ToolStripEx.
        /// </summary>
        [Description("Specifies the Arrow back color of ToolStripEx.")]
        [ThemeStudio]
        public Color ArrowColor
        {
            get { return (Color)this.GetValue(ToolStripExStyleInfoStore.ArrowColorProperty); }
            set { this.SetValue(ToolStripExStyleInfoStore.ArrowColorProperty, value); }
        }

        /// <summary>
        /// Specifies the Arrow hover back color of ToolStripEx.
        /// </summary>
        [Description("Specifies the Arrow hover back color of ToolStripEx.")]
        [ThemeStudio]
        public Color HoverArrowColor
        {
            get { return (Color)this.GetValue(ToolStripExStyleInfoStore.HoverArrowColorProperty); }
            set { this.SetValue(ToolStripExStyleInfoStore.HoverArrowColorProperty, value); }
        }
        /// <summary>
        /// Specifies the disabled Arrow back color of ToolStripEx.
        /// </summary>
        [Description("Specifies the disabled Arrow back color of ToolStripEx.")]
        [ThemeStudio]
        public Color DisabledArrowColor
        {
            get { return (Color)this.GetValue(ToolStripExStyleInfoStore.DisabledArrowColorProperty); }
            set { this.SetValue(ToolStripExStyleInfoStore.DisabledArrowColorProperty, value); }
        }

        /// <summary>
        /// Specifies the back color of ToolStripEx.
        /// </summary>
        [Description("Specifies the back color of ToolStripEx.")]
        [ThemeStudio]
        public Color BackColor
        {
            get { return (Color)this.GetValue(ToolStripExStyleInfoStore.BackColorProperty); }
            set { this.SetValue(ToolStripExStyleInfoStore.BackColorProperty, value); }
        }

        /// <summary>
        /// Specifies the pressed back color of buttons the ToolStripEx.
        /// </summary>
        [Description("Specifies the pressed back color of buttons the ToolStripEx.")]
        [ThemeStudio]
        public Color PressedItemBackColor
        {
            get { return (Color)this.GetValue(ToolStripExStyleInfoStore.PressedItemBackColorProperty); }
            set { this.SetValue(ToolStripExStyleInfoStore.PressedItemBackColorProperty, value); }
        }

        /// <summary>
        /// Specifies the Hover back color of buttons in ToolStripEx.
        /// </summary>
        [Description("Specifies the Hover back color of buttons in ToolStripEx.")]
        [ThemeStudio]
        public Color HoverItemBackColor
        {
            get { return (Color)this.GetValue(ToolStripExStyleInfoStore.HoverItemBackColorProperty); }
            set { this.SetValue(ToolStripExStyleInfoStore.HoverItemBackColorProperty, value); }
        }

        /// <summary>
        /// Specifies the Disabled Fore color of the ToolStripEx.
        /// </summary>
        [Description("Specifies the Disabled Fore color of the ToolStripEx.")]
        [ThemeStudio]
        public Color DisabledItemForeColor
        {
            get { return (Color)GetValue(ToolStripExStyleInfoStore.DisabledItemForeColorProperty); }
            set { this.SetValue(ToolStripExStyleInfoStore.DisabledItemForeColorProperty, value); }
        }

        /// <summary>
        /// Specifies the Fore color of ToolStripItem.
        /// </summary>
        [Description("Specifies the Fore color of ToolStripItem.")]
        [ThemeStudio]
        public Color ItemForeColor
        {
            get { return (Color)GetValue(ToolStripExStyleInfoStore.ItemForeColorProperty); }
            set { this.SetValue(ToolStripExStyleInfoStore.ItemForeColorProperty, value); }
        }

        /// <summary>
        /// Specifies the Hover Fore color of ToolStripItem.
        /// </summary>
        [Description("Specifies the Hover Fore color of ToolStripItem.")]
        [ThemeStudio]
        public Color HoverItemForeColor
        {
            get { return (Color)GetValue(ToolStripExStyleInfoStore.HoverItemForeColorProperty); }
            set { this.SetValue(ToolStripExStyleInfoStore.HoverItemForeColorProperty, value); }
        }


        /// <summary>
        /// Specifies the splitter color of the ToolStripEx.
        /// </summary>
        [Description("Specifies the pressed back color of the ToolStripEx.")]
        [ThemeStudio]
        public Color SplitterColor
        {
            get { return (Color)this.GetValue(ToolStripExStyleInfoStore.SplitterColorProperty); }
            set { this.SetValue(ToolStripExStyleInfoStore.SplitterColorProperty, value); }
        }

        /// <summary>
        /// Specifies the back color of BottomToolStrip in ToolStripEx.
        /// </summary>
        [Description("Specifies the back color of BottomToolStrip in ToolStripEx.")]
        [ThemeStudio]
        public Color BottomToolStripBackColor
        {
            get { return (Color)this.GetValue(ToolStripExStyleInfoStore.BottomToolStripBackColorProperty); }
            set { this.SetValue(ToolStripExStyleInfoStore.BottomToolStripBackColorProperty, value); }
        }

        /// <summary>
        /// Specifies the Font of ToolStripItem in the ToolStripEx.
        /// </summary>
        [Description("Specifies the Font of ToolStripItem in the ToolStripEx.")]
        [ThemeStudio]
        public Font ItemFont
        {
            get
            {
                // The family override applies only when both conditions hold. Otherwise the
                // resolved font is returned exactly as stored.
                if (Syncfusion.WinForms.Theme.FontHelper.CanOverrideFontFamily && Syncfusion.WinForms.Theme.FontHelper.FontFamily != null)
                {
                    // Each read builds a new Font. The family comes from FontHelper, and the size
                    // and style come from the stored or inherited font. Two reads therefore give
                    // different instances, so compare fonts by value rather than by reference.
                    // This path expects the resolved value to be a Font, and DefaultStyle provides
                    // one.
                    return new Font(Syncfusion.WinForms.Theme.FontHelper.FontFamily , (this.GetValue(ToolStripExStyleInfoStore.ItemFontProperty) as Font).Size, (this.GetValue(ToolStripExStyleInfoStore.ItemFontProperty) as Font).Style);
                }
                return (Font)this.GetValue(ToolStripExStyleInfoStore.ItemFontProperty);
            }

            set { this.SetValue(ToolStripExStyleInfoStore.ItemFontProperty, value); }
        }

		/// <summary>
		/// Gets the default style.
		/// </summary>
		/// <returns><see cref="StyleInfoBase"/>.DefaultStyle</returns>
		protected override StyleInfoBase GetDefaultStyle()
		{
            // Any value not set in an instance's store resolves through this shared default.
            return ToolStripExStyleInfo.DefaultStyle;
        }

        /// <summary>
        /// Creates a sub-object identity used for caching.
        /// </summary>
        /// <param name="sip">Property which is a parent of the sub-object.</param>
        /// <returns>New identity</returns>
        public override StyleInfoSubObjectIdentity CreateSubObjectIdentity(StyleInfoProperty sip)
        {
            // Each nested style gets an identity bound to this owner and to the parent property.
            // The caching identity manager uses it to tell sub-objects apart.
            return new ToolStripExStyleInfoSubObjectIdentity(this, sip);
        }
        
        #region ShouldSerialize
        /// <summary>
        /// The Windows Forms designer finds ShouldSerialize methods by reflection, so they can stay
        /// private. Each returns true only when the store holds a local value, so values that
        /// resolve from DefaultStyle are not written out. A property set to a value equal to the
        /// default still counts as local and is serialized.
        /// </summary>
        private bool ShouldSerializeCheckBoxStyle()
        {
            return this.Store.HasValue(ToolStripExStyleInfoStore.CheckBoxStyleProperty);
        }
        private bool ShouldSerializeGalleryStyle() { return this.Store.HasValue(ToolStripExStyleInfoStore.GalleryStyleProperty); }
        private bool ShouldSerializeLauncherStyle() { return this.Store.HasValue(ToolStripExStyleInfoStore.LauncherStyleProperty); }
        private bool ShouldSerializeComboBoxExStyle() { return this.Store.HasValue(ToolStripExStyleInfoStore.ComboBoxStyleProperty); }
        private bool ShouldSerializeDropDownStyle() { return this.Store.HasValue(ToolStripExStyleInfoStore.DropDownStyleProperty); }
        private bool ShouldSerializeSplitButtonStyle() { return this.Store.HasValue(ToolStripExStyleInfoStore.SplitButtonStyleProperty); }
        private bool ShouldSerializeCaptionBackColor() { return this.Store.HasValue(ToolStripExStyleInfoStore.CaptionBackColorProperty); }
        private bool ShouldSerializeCaptionForeColor() { return this.Store.HasValue(ToolStripExStyleInfoStore.CaptionForeColorProperty); }
        private bool ShouldSerializeBackColor() { return this.Store.HasValue(ToolStripExStyleInfoStore.BackColorProperty); }
        private bool ShouldSerializeArrowColor() { return this.Store.HasValue(ToolStripExStyleInfoStore.ArrowColorProperty); }
        private bool ShouldSerializeHoverArrowColor() { return this.Store.HasValue(ToolStripExStyleInfoStore.HoverArrowColorProperty); }
        private bool ShouldSerializeDisabledArrowColor() { return this.Store.HasValue(ToolStripExStyleInfoStore.DisabledArrowColorProperty); }
        private bool ShouldSerializePressedItemBackColor() { return this.Store.HasValue(ToolStripExStyleInfoStore.PressedItemBackColorProperty); }
        private bool ShouldSerializeHoverItemBackColor() { return this.Store.HasValue(ToolStripExStyleInfoStore.HoverItemBackColorProperty); }
        private bool ShouldSerializeDisabledItemForeColor() { return this.Store.HasValue(ToolStripExStyleInfoStore.DisabledItemForeColorProperty); }
        private bool ShouldSerializeItemForeColor() { return this.Store.HasValue(ToolStripExStyleInfoStore.ItemForeColorProperty); }
        private bool ShouldSerializeHoverItemForeColor() { return this.Store.HasValue(ToolStripExStyleInfoStore.HoverItemForeColorProperty); }
        private bool ShouldSerializeSplitterColor() { return this.Store.HasValue(ToolStripExStyleInfoStore.SplitterColorProperty); }
        private bool ShouldSerializeBottomToolStripBackColor() { return this.Store.HasValue(ToolStripExStyleInfoStore.BottomToolStripBackColorProperty); }
        private bool ShouldSerializeItemFont() { return this.Store.HasValue(ToolStripExStyleInfoStore.ItemFontProperty); } 
        #endregion
    }

    /// <summary>
    /// This class is used for the identity of the ToolStrip style object
    /// </summary>
    public class ToolStripExStyleInfoIdentity : StyleInfoSubObjectIdentity
    {
        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="ToolStripExStyleInfoIdentity"/> class.
        /// </summary>
        public ToolStripExStyleInfoIdentity():base(null, null)
        {
        }
        #endregion

        #region Methods
        /// <summary>
        /// Derived subclasses have to implement this member to return the styles that are the styles the
        ///             subclass is based on. The identity calls this method when it creates a unique identitity 
        ///             for this sub object that is cached to optimize style resolution speed.
        /// </summary>
        /// <param name="thisStyleInfo">The style info.</param>
        /// <returns>Always null.</returns>
        public override IStyleInfo[] GetBaseStyles(IStyleInfo thisStyleInfo)
        {
            // With no base styles, a value resolves from the local store straight to the default
            // style.
            return null;
        }

        /// <summary>
		/// Called by the Change Event Dispatcher to allow the object to initialize itself when it has a Style assigned and is activated by the user.
		/// </summary>
		/// <param name="style">Reference to the style.</param>
		/// <param name="sip">The sip.</param>
        public override void OnStyleChanged(StyleInfoBase style, StyleInfoProperty sip)
        {
            // This only forwards to the base, and no extra setup happens here.
            base.OnStyleChanged (style, sip);
            
        }
        #endregion
    }

    /// <summary>
    /// Defines the StyleInfo Store for the ToolStripEx.
    /// </summary>
    [Serializable]
    public class ToolStripExStyleInfoStore : VisualStyleInfoStore
    {
        /// <summary>
        /// This field must stay declared above the StyleInfoProperty fields. Static initializers
        /// run in textual order, and each property field below calls GetStaticData. A null
        /// initializer placed after them would reset the StaticData that holds every registered
        /// property.
        /// </summary>
        private static StaticData staticData = null;

        #region StyleInfoProperty
        /// <summary>
        /// Identifies the CheckBoxStyle property.
        /// </summary>
        public static readonly StyleInfoProperty CheckBoxStyleProperty = GetStaticData().CreateStyleInfoProperty(typeof(CheckBoxStyleInfo), "CheckBoxStyle");

        /// <summary>
        /// Identifies the GalleryStyle property.
        /// </summary>
        public static readonly StyleInfoProperty GalleryStyleProperty = GetStaticData().CreateStyleInfoProperty(typeof(GalleryStyleInfo), "GalleryStyle");

        /// <summary>
        /// Identifies the DropDownStyle property.
        /// </summary>
        public static readonly StyleInfoProperty DropDownStyleProperty = GetStaticData().CreateStyleInfoProperty(typeof(ToolStripDropDownStyleInfo), "DropDownStyle");

        /// <summary>
        /// Identifies the LauncherStyle property.
        /// </summary>
        public static readonly StyleInfoProperty LauncherStyleProperty = GetStaticData().CreateStyleInfoProperty(typeof(LauncherStyleInfo), "LauncherStyle");

        /// <summary>
        /// Identifies the ComboBoxStyle property.
        /// </summary>
        public static readonly StyleInfoProperty ComboBoxStyleProperty = GetStaticData().CreateStyleInfoProperty(typeof(ToolStripComboBoxExStyleInfo), "ComboBoxStyle");

        /// <summary>
        /// Identifies the SplitButtonStyle property.
        /// </summary>
        public static readonly StyleInfoProperty SplitButtonStyleProperty = GetStaticData().CreateStyleInfoProperty(typeof(ToolStripSplitButtonStyleInfo), "SplitButtonStyle");

        /// <summary>
        /// Identifies the CaptionBackColor property.
        /// </summary>
        public static readonly StyleInfoProperty CaptionBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "CaptionBackColor");

        /// <summary>
        /// Identifies the CaptionForeColor property used in the ToolStripEx.
        /// </summary>
        public static readonly StyleInfoProperty CaptionForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "CaptionForeColor");

        /// <summary>
        /// Identifies the ArrowColor property.
        /// </summary>
        public static readonly StyleInfoProperty ArrowColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "ArrowColor");

        /// <summary>
        /// Identifies the HoverArrowColor property.
        /// </summary>
        public static readonly StyleInfoProperty HoverArrowColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "HoverArrowColor");

        /// <summary>
        /// Identifies the DisabledArrowColor property.
        /// </summary>
        public static readonly StyleInfoProperty DisabledArrowColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledArrowColor");

        /// <summary>
        /// Identifies the BackColor property.
        /// </summary>
        public static readonly StyleInfoProperty BackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "BackColor");

        /// <summary>
        /// Identifies the PressedItemBackColor property.
        /// </summary>
        public static readonly StyleInfoProperty PressedItemBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "PressedItemBackColor");

        /// <summary>
        /// Identifies the HoverItemBackColor property.
        /// </summary>
        public static readonly StyleInfoProperty HoverItemBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "HoverItemBackColor");

        /// <summary>
        /// Identifies the DisabledItemForeColor property used in the ToolStripEx.
        /// </summary>
        public static readonly StyleInfoProperty DisabledItemForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledItemForeColor");

        /// <summary>
        /// Identifies the ItemForeColor property used in the ToolStripEx.
        /// </summary>
        public static readonly StyleInfoProperty ItemForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "ItemForeColor");

        /// <summary>
        /// Identifies the HoverItemForeColor property used in the ToolStripEx.
        /// </summary>
        public static readonly StyleInfoProperty HoverItemForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "HoverItemForeColor");

        /// <summary>
        /// Identifies the SplitterColor property, This property for splitter line.
        /// </summary>
        public static readonly StyleInfoProperty SplitterColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "SplitterColor");

        /// <summary>
        /// Identifies the BottomToolStripBackColor property.
        /// </summary>
        public static readonly StyleInfoProperty BottomToolStripBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "BottomToolStripBackColor");

        /// <summary>
        /// Identifies the ItemFont property.
        /// </summary>
        public static readonly StyleInfoProperty ItemFontProperty = GetStaticData().CreateStyleInfoProperty(typeof(Font), "ItemFont");

        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="ToolStripExStyleInfoStore"/> class.
        /// </summary>
        public ToolStripExStyleInfoStore()
        {

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ToolStripExStyleInfoStore"/> class used for Serialization. 
        /// </summary>
        /// <param name="info">The info.</param>
        /// <param name="context">The context.</param>
        protected ToolStripExStyleInfoStore(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            
        }
        #endregion

        #region StaticDataStore
        /// <summary>
        /// Gets the static data associated with this object.
        /// </summary>
        protected override StaticData StaticDataStore
        {
            get
            {
                // Every store instance of this type shares this object. It is non-null once the
                // class has initialized, because the property fields create it.
                return staticData;
            }
        }

        /// <summary>
        /// Gets the static data.
        /// </summary>
        /// <returns>The static data.</returns>
        private static StaticData GetStaticData()
        {
            if (staticData == null)
            {
                // The first call happens while the static property fields initialize. All
                // properties of this store are therefore registered in this one instance.
                staticData = new StaticData(typeof(ToolStripExStyleInfoStore), typeof(ToolStripExStyleInfo), false);
            }
            return staticData;
        }
        #endregion
    }

    /// <summary>
    /// This class is used for the identity of the store within the identity manager used for caching
    /// </summary>
    public class ToolStripExStyleInfoSubObjectIdentity : CachedStyleInfoSubObjectIdentity
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ToolStripExStyleInfoSubObjectIdentity"/> class.
        /// </summary>
        /// <param name="owner">The owner.</param>
        /// <param name="sip">The sip.</param>
        public ToolStripExStyleInfoSubObjectIdentity(StyleInfoBase owner, StyleInfoProperty sip)
            : base(owner, sip)
        {

        }
    }

    #region ToolStripSplitButtonStyleInfo
    /// <summary>
    /// Exposes the StyleInfo properties used to style the Windows Forms ToolStripSplitButtonStyleInfo.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ToolStripSplitButtonStyleInfo : StyleInfoSubObjectBase
    {
        private static ToolStripSplitButtonStyleInfo defaultStyle;
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="ToolStripSplitButtonStyleInfo"/> class.
        /// </summary>
        public ToolStripSplitButtonStyleInfo()
            : base(new ToolStripSplitButtonStyleInfoStore())
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ToolStripSplitButtonStyleInfo"/> class.
        /// </summary>
        /// <param name="identity">The identity.</param>
        public ToolStripSplitButtonStyleInfo(StyleInfoSubObjectIdentity identity)
            : base(identity, new ToolStripSplitButtonStyleInfoStore())
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ToolStripSplitButtonStyleInfo"/> class.
        /// </summary>
        /// <param name="identity">The identity.</param>
        /// <param name="store">The store.</param>
        public ToolStripSplitButtonStyleInfo(StyleInfoSubObjectIdentity identity, StyleInfoStore store)
            : base(identity, store)
        {
        }

        /// <summary>
        /// Gets the Default style of the split button.
        /// </summary>
        /// <value>The Default style.</value>
        public static ToolStripSplitButtonStyleInfo DefaultStyle
        {
            get
            {
                // The split button default is built once on first read and shared by every split
                // button style that falls back to it.
                if (ToolStripSplitButtonStyleInfo.defaultStyle == null)
                {
                    ToolStripSplitButtonStyleInfo.defaultStyle = new ToolStripSplitButtonStyleInfo();
                    // These are the same pressed and hover backs as the ToolStripEx items
                    // ("#C5C5C5" and "#DADADA"). A split button therefore matches the other
                    // buttons by default.
                    ToolStripSplitButtonStyleInfo.defaultStyle.PressedBackColor = ColorTranslator.FromHtml("#C5C5C5");
                    ToolStripSplitButtonStyleInfo.defaultStyle.HoverBackColor = ColorTranslator.FromHtml("#DADADA");
                }
                return ToolStripSplitButtonStyleInfo.defaultStyle;
            }
        }
        #endregion

        #region Properties

        /// <summary>
        /// Specifies the pressed back color of splitbutton in ToolStripEx.
        /// </summary> 
        [Description("Specifies the back color of splitbutton in ToolStripEx.")]
        [ThemeStudio]
        public Color PressedBackColor
        {
            get { return (Color)this.GetValue(ToolStripSplitButtonStyleInfoStore.PressedBackColorProperty); }
            set { this.SetValue(ToolStripSplitButtonStyleInfoStore.PressedBackColorProperty, value); }
        }

        /// <summary>
        /// Specifies the hover back color of splitbutton in ToolStripEx.
        /// </summary>
        [Description("Specifies the hover back color of splitbutton in ToolStripEx.")]
        [ThemeStudio]
        public Color HoverBackColor
        {
            get { return (Color)this.GetValue(ToolStripSplitButtonStyleInfoStore.HoverBackColorProperty); }
            set { this.SetValue(ToolStripSplitButtonStyleInfoStore.HoverBackColorProperty, value); }
        }
        #endregion

        #region GetDefaultStyle
        /// <summary>
        /// Gets the default style.
        /// </summary>
        /// <returns><see cref="StyleInfoBase"/>.DefaultStyle</returns>
        protected override StyleInfoBase GetDefaultStyle()
        {
            // Unset split button colours resolve through this shared default.
            return ToolStripSplitButtonStyleInfo.DefaultStyle;
        }
        #endregion

        #region ShouldSerialize
        /// <summary>
        /// The designer writes only locally set split button colours. Colours inherited from
        /// DefaultStyle are left out.
        /// </summary>
        private bool ShouldSerializePressedBackColor() { return this.Store.HasValue(ToolStripSplitButtonStyleInfoStore.PressedBackColorProperty); }
        private bool ShouldSerializeHoverBackColor() { return this.Store.HasValue(ToolStripSplitButtonStyleInfoStore.HoverBackColorProperty); }
        #endregion
    }
    #endregion

    #region ToolStripSplitButtonStyleInfoStore
    /// <summary>
    /// Defines the StyleInfo Store for the ToolStripSplitButtonStyleInfo.
    /// </summary>
    [Serializable]
    public class ToolStripSplitButtonStyleInfoStore : VisualStyleInfoStore
    {
        /// <summary>
        /// This field must stay above the property fields for the same reason as in
        /// ToolStripExStyleInfoStore. Static initializers run top to bottom, and both property
        /// fields register through GetStaticData.
        /// </summary>
        private static StaticData staticData = null;

        #region StyleInfoProperty
        /// <summary>
        /// Identifies the PressedBackColor property.
        /// </summary>
        public static readonly StyleInfoProperty PressedBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "PressedBackColor");

        /// <summary>
        /// Identifies the HoverBackColor property.
        /// </summary>
        public static readonly StyleInfoProperty HoverBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "HoverBackColor"); 
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="ToolStripSplitButtonStyleInfoStore"/> class.
        /// </summary>
        public ToolStripSplitButtonStyleInfoStore()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ToolStripSplitButtonStyleInfoStore"/> class used for Serialization. 
        /// </summary>
        /// <param name="info">The info.</param>
        /// <param name="context">The context.</param>
        protected ToolStripSplitButtonStyleInfoStore(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
        #endregion

        #region StaticDataStore
        /// <summary>
        /// Gets the static data associated with this object.
        /// </summary>
        protected override StaticData StaticDataStore
        {
            get
            {
                return staticData;
            }
        }

        /// <summary>
        /// Gets the static data.
        /// </summary>
        /// <returns>The static data.</returns>
        private static StaticData GetStaticData()
        {
            if (staticData == null)
            {
                staticData = new StaticData(typeof(ToolStripSplitButtonStyleInfoStore), typeof(ToolStripSplitButtonStyleInfo), false);
            }
            return staticData;
        } 
        #endregion
    }
    #endregion

}
