/*
 * Holds the themeable look of the split container as typed wrappers over a
 * SplitContainerAdvStyleInfoStore: the back color, the splitter colors for the normal, hover and
 * disabled states, splitter and border thickness, gripper size and border visibility. Each getter
 * reads its key with GetValue and casts it to the registered type, and each setter writes it with
 * SetValue. One shared DefaultStyle, filled with fixed values on first use, is what
 * GetDefaultStyle returns to VisualStyleBase. The private ShouldSerialize methods report whether a
 * value was set in this instance's store, so the designer writes out only those values.
 */
namespace Syncfusion.Windows.Forms.Tools
{
    using System.Drawing;
    using Syncfusion.Styles;
    using System.ComponentModel;

    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class SplitContainerAdvVisualStyle : VisualStyleBase
    {
        #region Member variables

        /// <summary>
        /// The cached theme default, shared by every instance. It stays null until DefaultStyle is
        /// first read.
        /// </summary>
        private static SplitContainerAdvVisualStyle defaultStyle = null; //for storing themestyle

        /// <summary>
        /// This value is copied into DefaultStyle when that style is built. Changing it after the
        /// first DefaultStyle read does not affect the cached style.
        /// </summary>
        private static int  default_SplitterThickness = 7;

        #endregion

        #region Constructor

        /// <summary>
        /// Creates a new, empty store for this style, so it holds no values of its own until a
        /// setter runs.
        /// </summary>
        public SplitContainerAdvVisualStyle()
            : base( new SplitContainerAdvStyleInfoStore() )
        {
        }

        /// <summary>
        /// Works like the parameterless form, and also passes the identity to the base class.
        /// </summary>
        public SplitContainerAdvVisualStyle (SplitContainerAdvStyleInfoIdentity identity) 
            : base( 
                  identity, 
                  new SplitContainerAdvStyleInfoStore()
	            )
        {
        }

        /// <summary>
        /// Takes its store from the caller instead of creating a new one.
        /// </summary>
        public SplitContainerAdvVisualStyle (SplitContainerAdvStyleInfoIdentity identity, StyleInfoStore store) 
            : base( 
                  identity, 
                  store
	            )
        {
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Works as a lazy singleton: the first read builds the style and sets every property, and
        /// later reads return the same object. A property changed on that object stays changed for
        /// every later reader.
        /// </summary>
        public static SplitContainerAdvVisualStyle DefaultStyle
        {
            get
            {
                if (defaultStyle == null)
                {
                    defaultStyle = new SplitContainerAdvVisualStyle();

                    // FromHtml parses #RRGGBB. For example, #F3F3F3 gives an opaque color with
                    // red, green and blue all set to 243.
                    defaultStyle.BackColor = System.Drawing.ColorTranslator.FromHtml("#F3F3F3");
                    defaultStyle.DisabledBackColor = System.Drawing.ColorTranslator.FromHtml("#F3F3F3");

                    // Reads the static field rather than a literal, so whatever that field holds
                    // at build time becomes the default thickness, which is 7 unless changed.
                    defaultStyle.SplitterThickness = SplitContainerAdvVisualStyle.default_SplitterThickness;
                    defaultStyle.SplitterBackColor = System.Drawing.ColorTranslator.FromHtml("#E6E6E6");
                    defaultStyle.HoverSplitterBackColor = System.Drawing.ColorTranslator.FromHtml("#D2D2D2");
                    defaultStyle.SplitterForeColor = System.Drawing.ColorTranslator.FromHtml("#ABABAB");
                    defaultStyle.HoverSplitterForeColor = System.Drawing.ColorTranslator.FromHtml("#444444");
                    defaultStyle.SplitterBorderColor = System.Drawing.ColorTranslator.FromHtml("#E6E6E6");
                    defaultStyle.HoverSplitterBorderColor = System.Drawing.ColorTranslator.FromHtml("#D2D2D2");
                    defaultStyle.DisabledSplitterBorderColor = System.Drawing.ColorTranslator.FromHtml("#E6E6E6");
                    // The int literal 3 converts to the float property type, so the store holds 3f
                    // and the (float) cast in the getter succeeds.
                    defaultStyle.GripperSize = 3;
                    defaultStyle.BorderThickness = 1;
                    defaultStyle.ShowBorder = false;
                }
                return defaultStyle;
            }
        }

        #region Behavior

        #region SplitterThickness
        [Description("Specifies the splitter thickness of the SplitContainerAdv.")]
        internal int SplitterThickness
        {
            // The cast unboxes the stored object, so it only works when that object is an int. The
            // int setter and the typeof(int) registration keep it so.
            get { return (int)this.GetValue(SplitContainerAdvStyleInfoStore.SplitterThicknessProperty); }
            set { this.SetValue(SplitContainerAdvStyleInfoStore.SplitterThicknessProperty, value); }
        }
        #endregion
        #endregion

        #region Appearance

        [Syncfusion.WinForms.Theme.ThemeStudio()]
        [Description("Specifies the back color of SplitContainerAdv.")]
        public new Color BackColor
        {
            get { return (Color)this.GetValue(SplitContainerAdvStyleInfoStore.BackColorProperty); }
            set { this.SetValue(SplitContainerAdvStyleInfoStore.BackColorProperty, value); }
        }

        [ Description("Specifies the pressed back color of the SplitContainerAdv.")]
        public Color DisabledBackColor
        {
            get { return (Color)this.GetValue(SplitContainerAdvStyleInfoStore.DisabledBackColorProperty); }
            set { this.SetValue(SplitContainerAdvStyleInfoStore.DisabledBackColorProperty, value); }
        }

        [Syncfusion.WinForms.Theme.ThemeStudio()]
        [Description("Specifies the splitter back color of the SplitContainerAdv.")]
        public Color SplitterBackColor
        {
            get { return (Color)this.GetValue(SplitContainerAdvStyleInfoStore.SplitterBackColorProperty); }
            set { this.SetValue(SplitContainerAdvStyleInfoStore.SplitterBackColorProperty, value); }
        }

        [Syncfusion.WinForms.Theme.ThemeStudio()]
        [Description("Specifies the splitter hover back color of the SplitContainerAdv.")]
        public Color HoverSplitterBackColor
        {
            get { return (Color)this.GetValue(SplitContainerAdvStyleInfoStore.HoverSplitterBackColorProperty); }
            set { this.SetValue(SplitContainerAdvStyleInfoStore.HoverSplitterBackColorProperty, value); }
        }

        [Syncfusion.WinForms.Theme.ThemeStudio()]
        [Description("Specifies the splitter fore color of the SplitContainerAdv.")]
        public Color SplitterForeColor
        {
            get { return (Color)this.GetValue(SplitContainerAdvStyleInfoStore.SplitterForeColorProperty); }
            set { this.SetValue(SplitContainerAdvStyleInfoStore.SplitterForeColorProperty, value); }
        }
        
        [Syncfusion.WinForms.Theme.ThemeStudio()]
        [Description("Specifies the splitter hover fore color of the SplitContainerAdv.")]
        public Color HoverSplitterForeColor
        {
            get { return (Color)this.GetValue(SplitContainerAdvStyleInfoStore.HoverSplitterForeColorProperty); }
            set { this.SetValue(SplitContainerAdvStyleInfoStore.HoverSplitterForeColorProperty, value); }
        }

        [Syncfusion.WinForms.Theme.ThemeStudio()]
        [Description("Specifies the border color of splitter in SplitContainerAdv.")]
        internal Color SplitterBorderColor
        {
            get { return (Color)this.GetValue(SplitContainerAdvStyleInfoStore.SplitterBorderColorProperty); }
            set { this.SetValue(SplitContainerAdvStyleInfoStore.SplitterBorderColorProperty, value); }
        }

        [Syncfusion.WinForms.Theme.ThemeStudio()]
        [Description("Specifies the border color of splitter in the hover state in SplitContainerAdv.")]
        internal Color HoverSplitterBorderColor
        {
            get { return (Color)this.GetValue(SplitContainerAdvStyleInfoStore.HoverSplitterBorderColorProperty); }
            set { this.SetValue(SplitContainerAdvStyleInfoStore.HoverSplitterBorderColorProperty, value); }
        }

        [Syncfusion.WinForms.Theme.ThemeStudio()]
        [Description("Specifies the border color of splitter in the disabled state in SplitContainerAdv.")]
        internal Color DisabledSplitterBorderColor
        {
            get { return (Color)this.GetValue(SplitContainerAdvStyleInfoStore.DisabledSplitterBorderColorProperty); }
            set { this.SetValue(SplitContainerAdvStyleInfoStore.DisabledSplitterBorderColorProperty, value); }
        }

        [Syncfusion.WinForms.Theme.ThemeStudio()]
        [Description("Specifies the border thickness of splitter in SplitContainerAdv.")]
        internal int BorderThickness
        {
            // Like SplitterThickness this is an int key; DefaultStyle sets it to 1, against 7 for
            // the splitter thickness.
            get { return (int)this.GetValue(SplitContainerAdvStyleInfoStore.BorderThicknessProperty); }
            set { this.SetValue(SplitContainerAdvStyleInfoStore.BorderThicknessProperty, value); }
        }

        [Syncfusion.WinForms.Theme.ThemeStudio()]
        [Description("Specifies the gripper size of splitter in SplitContainerAdv.")]
        public float GripperSize
        {
            // Unboxing needs the exact type, so the stored value must be a float. The float setter
            // and the typeof(float) registration ensure that.
            get { return (float)this.GetValue(SplitContainerAdvStyleInfoStore.GripperSizeProperty); }
            set { this.SetValue(SplitContainerAdvStyleInfoStore.GripperSizeProperty, value); }
        }

        [Syncfusion.WinForms.Theme.ThemeStudio()]
        [Description("Specifies a value that indicates whether to show the splitter border in SplitContainerAdv.")]
        internal bool ShowBorder
        {
            get { return (bool)this.GetValue(SplitContainerAdvStyleInfoStore.ShowBorderProperty); }
            set { this.SetValue(SplitContainerAdvStyleInfoStore.ShowBorderProperty, value); }
        }

        #endregion

        #endregion

        #region Protected Methods
        /// <summary>
        /// Gives the base class the shared DefaultStyle, so every instance gets the same object.
        /// </summary>
        protected override StyleInfoBase GetDefaultStyle()
        {
            return SplitContainerAdvVisualStyle.DefaultStyle;
        }

        #endregion

        #region ShouldSerialize.... Methods

        /// <summary>
        /// Serialization support.
        /// </summary>
        private bool ShouldSerializeBackColor()
        {
            // By the designer's naming rule, a private ShouldSerializeX method decides whether
            // property X is written out. This returns true only when this instance's store has its
            // own BackColor value.
            return Store.HasValue(SplitContainerAdvStyleInfoStore.BackColorProperty);
        }

        /// <summary>
        /// Serialization support.
        /// </summary>
        private bool ShouldSerializeDisabledBackColor()
        {
            return Store.HasValue(SplitContainerAdvStyleInfoStore.DisabledBackColorProperty);
        }


        /// <summary>
        /// Serialization support.
        /// </summary>
        private bool ShouldSerializeSplitterBackColor()
        {
            return Store.HasValue(SplitContainerAdvStyleInfoStore.SplitterBackColorProperty);
        }

        /// <summary>
        /// Serialization support.
        /// </summary>
        private bool ShouldSerializeHoverSplitterBackColor()
        {
            return Store.HasValue(SplitContainerAdvStyleInfoStore.HoverSplitterBackColorProperty);
        }
        /// <summary>
        /// Serialization support.
        /// </summary>
        private bool ShouldSerializeSplitterForeColor()
        {
            return Store.HasValue(SplitContainerAdvStyleInfoStore.SplitterForeColorProperty);
        }

        /// <summary>
        /// Serialization support.
        /// </summary>
        private bool ShouldSerializeHoverSplitterForeColor()
        {
            return Store.HasValue(SplitContainerAdvStyleInfoStore.HoverSplitterForeColorProperty);
        }


        /// <summary>
        /// Runs the same test for the internal SplitterThickness. Like the other ShouldSerialize
        /// methods, it looks only at this store and never at DefaultStyle.
        /// </summary>
        private bool ShouldSerializeSplitterThickness()
        {
            return Store.HasValue(SplitContainerAdvStyleInfoStore.SplitterThicknessProperty);
        }

        /// <summary>
        /// Serialization support.
        /// </summary>
        private bool ShouldSerializeSplitterBorderColor()
        {
            return Store.HasValue(SplitContainerAdvStyleInfoStore.SplitterBorderColorProperty);
        }

        /// <summary>
        /// Serialization support.
        /// </summary>
        private bool ShouldSerializeHoverSplitterBorderColor()
        {
            return Store.HasValue(SplitContainerAdvStyleInfoStore.HoverSplitterBorderColorProperty);
        }

        /// <summary>
        /// Serialization support.
        /// </summary>
        private bool ShouldSerializeDisabledSplitterBorderColor()
        {
            return Store.HasValue(SplitContainerAdvStyleInfoStore.DisabledSplitterBorderColorProperty);
        }

        private bool ShouldSerializeBorderThickness()
        {
            return Store.HasValue(SplitContainerAdvStyleInfoStore.BorderThicknessProperty);
        }

        private bool ShouldSerializeGripperSize()
        {
            return Store.HasValue(SplitContainerAdvStyleInfoStore.GripperSizeProperty);
        }

        private bool ShouldSerializeShowBorder()
        {
            // This is the last ShouldSerialize method. Each of the thirteen checks exactly the
            // store key that its own property getter reads.
            return Store.HasValue(SplitContainerAdvStyleInfoStore.ShowBorderProperty);
        }
        #endregion
    }
}
