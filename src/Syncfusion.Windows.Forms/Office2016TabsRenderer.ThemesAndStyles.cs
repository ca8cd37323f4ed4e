using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.Resources;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;


namespace Syncfusion.Windows.Forms
{
    /// <summary>
    /// Represent Office2016DarkGrayTabsRenderer
    /// </summary>
    internal class Office2016DarkGrayTabsRenderer : Office2016TabsRenderer
    {
        /// <summary>
        /// Represent DefaultOverlapwidth
        /// </summary>
        private const int c_defaultOverlapWidth = 16;

        /// <summary>
        /// Represent CornerCut
        /// </summary>
        private const int c_cornerCut = 2;
       
        /// <summary>
        /// Palette for the dark-gray theme. Each value is parsed once per renderer instance. After
        /// that, only NormalColor can be replaced; the other color overrides below have no setter.
        /// </summary>
        private Color m_NormalColor = ColorTranslator.FromHtml("#D1D3D4");
        private Color m_PushedTabBackColor = ColorTranslator.FromHtml("#666666");
        private Color m_NormalTabBackColor = ColorTranslator.FromHtml("#575757");
        private Color m_BorderColor = ColorTranslator.FromHtml("#535353");
        private Color m_BottomLineColor = ColorTranslator.FromHtml("#ffffff");
        private Color m_TabBorderColor = ColorTranslator.FromHtml("#535353");
        private Color m_SeparatorLineColor = ColorTranslator.FromHtml("#444444");
        private Color m_BackgroundColor = ColorTranslator.FromHtml("#585858");
        private Color m_ThumbNormalColor = ColorTranslator.FromHtml("#ffffff");
        private Color m_ThumbHoverColor = ColorTranslator.FromHtml("#c5c5c5");
        private Color m_ThumbPushedColor = ColorTranslator.FromHtml("#c5c5c5");
        private Color m_ThumbNormalBorderColor = ColorTranslator.FromHtml("#ababab");
        private Color m_ScrollersBackgroundColor = ColorTranslator.FromHtml("#f0f0f0");
        private Color m_ArrowNormalColor = ColorTranslator.FromHtml("#757778");
        private Color m_NormalTabForeColor = ColorTranslator.FromHtml("#bfbfbf");
        private Color m_HoverTabForeColor = ColorTranslator.FromHtml("#ffffff");
        private Color m_PushedTabForeColor = ColorTranslator.FromHtml("#ffffff");
        private Color m_InternalArrowColor = ColorTranslator.FromHtml("#ffffff");
        private Color m_InternalArrowHoverColor = ColorTranslator.FromHtml("#ffffff");
        private Color m_InternalArrowHoverBackColor = ColorTranslator.FromHtml("#b2b2b2");
        private Color m_AddTabButtonColor = ColorTranslator.FromHtml("#c5c5c5");
        private Color m_AddTabButtonHoverColor = ColorTranslator.FromHtml("#969696");
        private Color m_DottedIconColor = ColorTranslator.FromHtml("#c5c5c5");

        /// <summary>
        /// Represent Office2016DarkGrayTabsRenderer
        /// </summary>
        /// <param name="parent">Internal tab</param>
        internal Office2016DarkGrayTabsRenderer(InternalTab parent) : base(parent)
        {

        }

        /// <summary>
        /// Gets selected tabitem font
        /// </summary>
        protected override Font ActiveTabFont
        {
            get
            {
                // Each read builds a new Font from the base font with the style forced to Regular,
                // so the selected tab text is drawn without bold, italic, underline or strikeout.
                // Every call returns a separate GDI+ font object.
                return new Font(base.ActiveTabFont, FontStyle.Regular);
            }
        }

        /// <summary>
        /// Gets forecolor
        /// </summary>
        protected override Color ForeColor
        {
            get
            {
                // Without a Parent there is no pushed state to read, so the base renderer's color
                // is used.
                if (Parent != null)
                {
                    // When a parent exists there are only two results: white while pushed and
                    // black otherwise.
                    if (Parent.Pushed)
                        return Color.White;
                    else
                        return Color.Black;
                }
                // Reached only when Parent is null.
                return base.ForeColor;
            }
        }

        /// <summary>
        /// Get or set the normal background color
        /// </summary>
        internal override Color NormalColor
        {
            get
            {
                // Returns the per-instance field, so a value set on one renderer does not affect
                // other renderers.
                return m_NormalColor;
            }
            set
            {
                // The only color in this renderer that can change after construction. The new
                // value takes effect on the next read.
                m_NormalColor = value;
            }
        }

        /// <summary>
        /// Gets or sets the pushedtab background color
        /// </summary>
        internal override Color PushedTabBackColor
        {
            // Has no setter, so the value stays the field initializer's color for the whole life
            // of the renderer. The same holds for every color override below except NormalColor.
            get
            {
                return m_PushedTabBackColor;
            }
        }

        /// <summary>
        /// Gets or sets the tab background color for normal state
        /// </summary>
        internal override Color NormalTabBackColor
        {
            get
            {
                return m_NormalTabBackColor;
            }
        }

        /// <summary>
        /// Gets or sets the tabbar border color
        /// </summary>
        internal override Color BorderColor
        {
            get
            {
                return m_BorderColor;
            }
        }

        /// <summary>
        /// Gets or sets the tabbar bottom line color
        /// </summary>
        internal override Color BottomLineColor
        {
            get
            {
                return m_BottomLineColor;
            }
        }

        /// <summary>
        /// Gets or sets the tab border color
        /// </summary>
        internal override Color TabBorderColor
        {
            get
            {
                return m_TabBorderColor;
            }
        }

        /// <summary>
        /// Gets or sets the separtorline color
        /// </summary>
        internal override Color SeparatorLineColor
        {
            get
            {
                return m_SeparatorLineColor;
            }
        }

        /// <summary>
        /// Gets or sets the background color
        /// </summary>
        internal override Color BackgroundColor
        {
            get
            {
                return m_BackgroundColor;
            }
        }

        /// <summary>
        /// Gets or sets the thumb normal color
        /// </summary>
        internal override Color ThumbNormalColor
        {
            get
            {
                return m_ThumbNormalColor;
            }
        }

        /// <summary>
        /// Gets or sets the thumb hover color
        /// </summary>
        internal override Color ThumbHoverColor
        {
            get
            {
                return m_ThumbHoverColor;
            }
        }

        /// <summary>
        /// Gets or sets the thumb pushed color
        /// </summary>
        internal override Color ThumbPushedColor
        {
            get
            {
                return m_ThumbPushedColor;
            }
        }

        /// <summary>
        /// Gets or sets the thumb normal border color
        /// </summary>
        internal override Color ThumbNormalBorderColor
        {
            get
            {
                return m_ThumbNormalBorderColor;
            }
        }

        /// <summary>
        /// Gets or sets the scrollers background color
        /// </summary>
        internal override Color ScrollersBackgroundColor
        {
            get
            {
                return m_ScrollersBackgroundColor;
            }
        }

        /// <summary>
        /// Gets or sets the arrow normal color
        /// </summary>
        internal override Color ArrowNormalColor
        {
            get
            {
                return m_ArrowNormalColor;
            }
        }

        /// <summary>
        /// Gets or sets the normal tab forecolor
        /// </summary>
        internal override Color NormalTabForeColor
        {
            get
            {
                return m_NormalTabForeColor;
            }
        }

        /// <summary>
        /// Gets or sets the hover tab forecolor
        /// </summary>
        internal override Color HoverTabForeColor
        {
            get
            {
                return m_HoverTabForeColor;
            }
        }

        /// <summary>
        /// Gets or sets the pushed tab forecolor
        /// </summary>
        internal override Color PushedTabForeColor
        {
            get
            {
                return m_PushedTabForeColor;
            }
        }

        /// <summary>
        /// Gets or sets the internal arrow color
        /// </summary>
        internal override Color InternalArrowColor
        {
            get
            {
                return m_InternalArrowColor;
            }
        }

        /// <summary>
        /// Gets or sets the internal arrow hover color
        /// </summary>
        internal override Color InternalArrowHoverColor
        {
            get
            {
                return m_InternalArrowHoverColor;
            }
        }

        /// <summary>
        /// Gets or sets the internal arrow hover background color
        /// </summary>
        internal override Color InternalArrowHoverBackColor
        {
            get
            {
                return m_InternalArrowHoverBackColor;
            }
        }

        /// <summary>
        /// Gets or sets the add tab button color
        /// </summary>
        internal override Color AddTabButtonColor
        {
            get
            {
                return m_AddTabButtonColor;
            }
        }

        /// <summary>
        /// Gets or sets the add tab button hover color
        /// </summary>
        internal override Color AddTabButtonHoverColor
        {
            get
            {
                return m_AddTabButtonHoverColor;
            }
        }

        /// <summary>
        /// Gets or sets the dotted icon color
        /// </summary>
        internal override Color DottedIconColor
        {
            get
            {
                return m_DottedIconColor;
            }
        }



    }

    /// <summary>
    /// Represent Office2016BlackTabsRenderer
    /// </summary>
    internal class Office2016BlackTabsRenderer : Office2016TabsRenderer
    {
        /// <summary>
        /// Palette for the black theme, covering the same properties as the dark-gray theme with
        /// different values. BottomLineColor, PushedTabForeColor and AddTabButtonHoverColor share
        /// one value here.
        /// </summary>
        private Color m_NormalColor = ColorTranslator.FromHtml("#D1D3D4");
        private Color m_PushedTabBackColor = ColorTranslator.FromHtml("#1e1e1e");
        private Color m_NormalTabBackColor = ColorTranslator.FromHtml("#363636");
        private Color m_BorderColor = ColorTranslator.FromHtml("#555555");
        private Color m_BottomLineColor = ColorTranslator.FromHtml("#58b8fe");
        private Color m_TabBorderColor = ColorTranslator.FromHtml("#555555");
        private Color m_SeparatorLineColor = ColorTranslator.FromHtml("#686868");
        private Color m_BackgroundColor = ColorTranslator.FromHtml("#363636");
        private Color m_ThumbNormalColor = ColorTranslator.FromHtml("#ffffff");
        private Color m_ThumbHoverColor = ColorTranslator.FromHtml("#c5c5c5");
        private Color m_ThumbPushedColor = ColorTranslator.FromHtml("#c5c5c5");
        private Color m_ThumbNormalBorderColor = ColorTranslator.FromHtml("#ababab");
        private Color m_ScrollersBackgroundColor = ColorTranslator.FromHtml("#f0f0f0");
        private Color m_ArrowNormalColor = ColorTranslator.FromHtml("#b2b2b2");
        private Color m_NormalTabForeColor = ColorTranslator.FromHtml("#ffffff");
        private Color m_HoverTabForeColor = ColorTranslator.FromHtml("#ffffff");
        private Color m_PushedTabForeColor = ColorTranslator.FromHtml("#58b8fe");
        private Color m_InternalArrowColor = ColorTranslator.FromHtml("#eaeaea");
        private Color m_InternalArrowHoverColor = ColorTranslator.FromHtml("#ffffff");
        private Color m_InternalArrowHoverBackColor = ColorTranslator.FromHtml("#505050");
        private Color m_AddTabButtonColor = ColorTranslator.FromHtml("#969696");
        private Color m_AddTabButtonHoverColor = ColorTranslator.FromHtml("#58b8fe");
        private Color m_DottedIconColor = ColorTranslator.FromHtml("#727272");

        /// <summary>
        /// Adds no state of its own. Its behavior comes from Office2016TabsRenderer plus the
        /// overrides below.
        /// </summary>
        internal Office2016BlackTabsRenderer(InternalTab parent) : base(parent)
        {

        }

        /// <summary>
        /// Gets selected tabitem font
        /// </summary>
        protected override Font ActiveTabFont
        {
            get
            {
                // Same rule as the dark-gray renderer: a new Regular-style Font is built from the
                // base font on every read.
                return new Font(base.ActiveTabFont, FontStyle.Regular);
            }
        }

        /// <summary>
        /// Gets forecolor
        /// </summary>
        protected override Color ForeColor
        {
            get
            {
                // With no Parent, this falls back to the base renderer's color.
                if (Parent != null)
                {
                    // Pushed gives white and anything else gives black, the same as in the
                    // dark-gray renderer.
                    if (Parent.Pushed)
                        return Color.White;
                    else
                        return Color.Black;
                }
                return base.ForeColor;
            }
        }

        /// <summary>
        /// Get or set the normal background color
        /// </summary>
        internal override Color NormalColor
        {
            get
            {
                // Per-instance value; setting it on one renderer leaves other renderers unchanged.
                return m_NormalColor;
            }
            set
            {
                m_NormalColor = value;
            }
        }

        /// <summary>
        /// Gets or sets the pushedtab background color
        /// </summary>
        internal override Color PushedTabBackColor
        {
            // Read-only, so the value stays this theme's fixed color for the renderer's lifetime.
            // The same applies to the color overrides below.
            get
            {
                return m_PushedTabBackColor;
            }
        }

        /// <summary>
        /// Gets or sets the tab background color for normal state
        /// </summary>
        internal override Color NormalTabBackColor
        {
            get
            {
                return m_NormalTabBackColor;
            }
        }

        /// <summary>
        /// Gets or sets the tabbar border color
        /// </summary>
        internal override Color BorderColor
        {
            get
            {
                return m_BorderColor;
            }
        }

        /// <summary>
        /// Gets or sets the tabbar bottom line color
        /// </summary>
        internal override Color BottomLineColor
        {
            get
            {
                return m_BottomLineColor;
            }
        }

        /// <summary>
        /// Gets or sets the tab border color
        /// </summary>
        internal override Color TabBorderColor
        {
            get
            {
                return m_TabBorderColor;
            }
        }

        /// <summary>
        /// Gets or sets the separtorline color
        /// </summary>
        internal override Color SeparatorLineColor
        {
            get
            {
                return m_SeparatorLineColor;
            }
        }

        /// <summary>
        /// Gets or sets the background color
        /// </summary>
        internal override Color BackgroundColor
        {
            get
            {
                return m_BackgroundColor;
            }
        }

        /// <summary>
        /// Gets or sets the thumb normal color
        /// </summary>
        internal override Color ThumbNormalColor
        {
            get
            {
                return m_ThumbNormalColor;
            }
        }

        /// <summary>
        /// Gets or sets the thumb hover color
        /// </summary>
        internal override Color ThumbHoverColor
        {
            get
            {
                return m_ThumbHoverColor;
            }
        }

        /// <summary>
        /// Gets or sets the thumb pushed color
        /// </summary>
        internal override Color ThumbPushedColor
        {
            get
            {
                return m_ThumbPushedColor;
            }
        }

        /// <summary>
        /// Gets or sets the thumb normal border color
        /// </summary>
        internal override Color ThumbNormalBorderColor
        {
            get
            {
                return m_ThumbNormalBorderColor;
            }
        }

        /// <summary>
        /// Gets or sets the scrollers background color
        /// </summary>
        internal override Color ScrollersBackgroundColor
        {
            get
            {
                return m_ScrollersBackgroundColor;
            }
        }

        /// <summary>
        /// Gets or sets the arrow normal color
        /// </summary>
        internal override Color ArrowNormalColor
        {
            get
            {
                return m_ArrowNormalColor;
            }
        }

        /// <summary>
        /// Gets or sets the normal tab forecolor
        /// </summary>
        internal override Color NormalTabForeColor
        {
            get
            {
                return m_NormalTabForeColor;
            }
        }

        /// <summary>
        /// Gets or sets the hover tab forecolor
        /// </summary>
        internal override Color HoverTabForeColor
        {
            get
            {
                return m_HoverTabForeColor;
            }
        }

        /// <summary>
        /// Gets or sets the pushed tab forecolor
        /// </summary>
        internal override Color PushedTabForeColor
        {
            get
            {
                return m_PushedTabForeColor;
            }
        }

        /// <summary>
        /// Gets or sets the internal arrow color
        /// </summary>
        internal override Color InternalArrowColor
        {
            get
            {
                return m_InternalArrowColor;
            }
        }

        /// <summary>
        /// Gets or sets the internal arrow hover color
        /// </summary>
        internal override Color InternalArrowHoverColor
        {
            get
            {
                return m_InternalArrowHoverColor;
            }
        }

        /// <summary>
        /// Gets or sets the internal arrow hover background color
        /// </summary>
        internal override Color InternalArrowHoverBackColor
        {
            get
            {
                return m_InternalArrowHoverBackColor;
            }
        }

        /// <summary>
        /// Gets or sets the add tab button color
        /// </summary>
        internal override Color AddTabButtonColor
        {
            get
            {
                return m_AddTabButtonColor;
            }
        }

        /// <summary>
        /// Gets or sets the add tab button hover color
        /// </summary>
        internal override Color AddTabButtonHoverColor
        {
            get
            {
                return m_AddTabButtonHoverColor;
            }
        }

        /// <summary>
        /// Gets or sets the dotted icon color
        /// </summary>
        internal override Color DottedIconColor
        {
            get
            {
                return m_DottedIconColor;
            }
        }
    }

    /// <summary>
    /// Represents navigatebutton normal, pressed, hover arrow styles
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class NavigateArrowStyleInfo : Syncfusion.Styles.StyleInfoSubObjectBase
    {
        /// <summary> 
        /// Represent the default property
        /// </summary> 
        private static NavigateArrowStyleInfo defaultStyle = null;
        /// <summary>
        /// Represents the navigatearrowstyleinfo store
        /// </summary>
        public NavigateArrowStyleInfo() : base(new NavigateArrowStyleInfoStore())
        {
        }
        /// <summary> 
        /// Represents navigatebutton arrow style
        /// </summary>
        /// <param name="identity">Styleinfo subobject identity</param>
        public NavigateArrowStyleInfo(Syncfusion.Styles.StyleInfoSubObjectIdentity identity) : base(identity, new NavigateArrowStyleInfoStore())
        {
        }
        /// <summary> 
        /// Represents navigatearrow style info
        /// </summary>
        /// <param name="identity">Styleinfo subobject identity</param>
        /// <param name="store">Navigatearrow styleinfo store</param>
        public NavigateArrowStyleInfo(Syncfusion.Styles.StyleInfoSubObjectIdentity identity, Syncfusion.Styles.StyleInfoStore store) : base(identity, store)
        {
        }

        /// <summary> 
        /// Represents navigatearrow style info
        /// </summary>
        /// <returns>Styleinfo base object</returns>
        protected override Syncfusion.Styles.StyleInfoBase GetDefaultStyle()
        {
           // Returns the shared static default rather than a copy, so every instance resolves
           // against the same object.
           return DefaultStyle;
        }

        /// <summary> 
        /// Gets or sets the Navigate arrow style
        /// </summary> 
        public static NavigateArrowStyleInfo DefaultStyle
        {
            get
            {
                // Built on first read and then cached in a static field. GetDefaultStyle hands
                // this one object to every NavigateArrowStyleInfo, so changing a color on it
                // changes the default for all of them.
                if (defaultStyle == null)
                {
                    // A fresh instance with its own new store, so the defaults below are held
                    // separately from any user-created style.
                    defaultStyle = new NavigateArrowStyleInfo();
                    // Fixed fallback colors for the four arrow states. Hover and pressed share one
                    // value, so those two states look alike unless they are set separately.
                    defaultStyle.ArrowForeColor = ColorTranslator.FromHtml("#6D6D6D");
                    defaultStyle.HoverArrowForeColor = ColorTranslator.FromHtml("#444444");
                    defaultStyle.PressedArrowForeColor = ColorTranslator.FromHtml("#444444");
                    defaultStyle.DisabledArrowForeColor = ColorTranslator.FromHtml("#D2D2D2");
                }
                return defaultStyle;
            }
        }

        /// <summary>
        /// Gets or sets the arrow forecolor
        /// </summary>
        /// <exception cref="T:System.InvalidOperationException">
        /// The property can't be modified because another object is using it.
        /// </exception>
        /// <returns>
        /// System.Drawing.Color Object that represents the arrow forecolor
        /// </returns>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Syncfusion.WinForms.Theme.ThemeStudio]
        public Color ArrowForeColor
        {
            // Values written through the setter are always Color, which matches the typeof(Color)
            // registration of ArrowForeColorProperty that this cast relies on.
            get { return (Color)this.GetValue(NavigateArrowStyleInfoStore.ArrowForeColorProperty); }
            set { this.SetValue(NavigateArrowStyleInfoStore.ArrowForeColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the hover arrow forecolor
        /// </summary>
        /// <exception cref="T:System.InvalidOperationException">
        /// The property can't be modified because another object is using it.
        /// </exception>
        /// <returns>
        /// System.Drawing.Color Object that represents the hover arrow forecolor
        /// </returns>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Syncfusion.WinForms.Theme.ThemeStudio]
        public Color HoverArrowForeColor
        {
            // Same Color storage as ArrowForeColor, but under its own key, so the hover color is
            // set and serialized independently.
            get { return (Color)this.GetValue(NavigateArrowStyleInfoStore.HoverArrowForeColorProperty); }
            set { this.SetValue(NavigateArrowStyleInfoStore.HoverArrowForeColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the pressed arrow forecolor
        /// </summary>
        /// <exception cref="T:System.InvalidOperationException">
        /// The property can't be modified because another object is using it.
        /// </exception>
        /// <returns>
        /// System.Drawing.Color Object that represents the pressed arrow forecolor
        /// </returns>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Syncfusion.WinForms.Theme.ThemeStudio]
        public Color PressedArrowForeColor
        {
            // Stored under its own key, separate from the hover color, even though both defaults
            // share one value.
            get { return (Color)this.GetValue(NavigateArrowStyleInfoStore.PressedArrowForeColorProperty); }
            set { this.SetValue(NavigateArrowStyleInfoStore.PressedArrowForeColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the disabled arrow forecolor
        /// </summary>
        /// <exception cref="T:System.InvalidOperationException">
        /// The property can't be modified because another object is using it.
        /// </exception>
        /// <returns>
        /// System.Drawing.Color Object that represents the disabled arrow forecolor
        /// </returns>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Syncfusion.WinForms.Theme.ThemeStudio]
        public Color DisabledArrowForeColor
        {
            // Stored under its own key, so the disabled color can differ from the normal arrow
            // color.
            get { return (Color)this.GetValue(NavigateArrowStyleInfoStore.DisabledArrowForeColorProperty); }
            set { this.SetValue(NavigateArrowStyleInfoStore.DisabledArrowForeColorProperty, value); }
        }
       /// <summary>
       /// Serializes the arrow forecolor property
       /// </summary>
       /// <returns> Enable Serialization settings </returns>
        private bool ShouldSerializeTArrowForeColor()
        {
            return Store.HasValue(NavigateArrowStyleInfoStore.ArrowForeColorProperty);
        }
       /// <summary>
       /// Serializes the hover arrow forecolor property
       /// </summary>
       /// <returns> Enable Serialization settings </returns>
        private bool ShouldSerializeHoverArrowForeColor()
        {
            // Windows Forms designers find ShouldSerialize methods by name plus the property name,
            // so this method must keep the HoverArrowForeColor suffix. It writes the color only
            // when this store holds its own value for it.
            return Store.HasValue(NavigateArrowStyleInfoStore.HoverArrowForeColorProperty);
        }
       /// <summary>
       /// Serializes the pressed arrow forecolor property
       /// </summary>
       /// <returns> Enable Serialization settings </returns>
        private bool ShouldSerializePressedArrowForeColor()
        {
            // Returns false when no pressed color was set on this store, so the designer leaves
            // the property out of generated code.
            return Store.HasValue(NavigateArrowStyleInfoStore.PressedArrowForeColorProperty);
        }
       /// <summary>
       /// Serializes the disabled arrow forecolor property
       /// </summary>
       /// <returns> Enable Serialization settings </returns>
        private bool ShouldSerializeDisabledArrowForeColor()
        {
            // Like the other checks, this looks only at this store, not at the default style.
            return Store.HasValue(NavigateArrowStyleInfoStore.DisabledArrowForeColorProperty);
        }
    }

    /// <summary>
    /// Represents the Navigatearrow styleinfo store
    /// </summary>
    [Serializable]
    public class NavigateArrowStyleInfoStore : Syncfusion.Styles.VisualStyleInfoStore
    {
        /// <summary>
        /// Represents the static data
        /// </summary>
        private static Syncfusion.Styles.StaticData staticData = null;

        /// <summary>
        /// Creates the new instance of the navigatearrow styleinfo store
        /// </summary>
        public NavigateArrowStyleInfoStore()
        {
        }

        /// <summary>
        /// Creates the new instance of the navigatearrow styleinfo store
        /// </summary>
        protected NavigateArrowStyleInfoStore(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }

        /// <summary>
        /// Returns the static data store
        /// </summary>
        protected override Syncfusion.Styles.StaticData StaticDataStore
        {
            get
            {
                // Non-null by the time any store exists, because the property field initializers
                // have already called GetStaticData during type initialization.
                return staticData;
            }
        }

        /// <summary>
        /// Returns the static data of the navigate arrow store
        /// </summary>
        /// <returns>
        /// returns the staticdata object
        /// </returns>
        private static Syncfusion.Styles.StaticData GetStaticData()
        {
            // This runs from the static property initializers below, before any instance exists.
            // The staticData field and its null initializer are declared above those properties.
            // Static initializers run in textual order, so moving that declaration below the
            // properties would reset the field to null after they had registered.
            if (staticData == null)
            {
                // Created once and then reused, so every StyleInfoProperty below is registered on
                // the same StaticData, which ties this store type to NavigateArrowStyleInfo.
                staticData = new Syncfusion.Styles.StaticData(typeof(NavigateArrowStyleInfoStore), typeof(NavigateArrowStyleInfo), false);
            }

            return staticData;
        }

        /// <summary> 
        /// Styleinfo property
        /// </summary> 
        public static readonly Syncfusion.Styles.StyleInfoProperty ArrowForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "ArrowForeColor");
        /// <summary> 
        /// Styleinfo property
        /// </summary> 
        public static readonly Syncfusion.Styles.StyleInfoProperty HoverArrowForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "HoverArrowForeColor");
        /// <summary> 
        /// Styleinfo property
        /// </summary> 
        public static readonly Syncfusion.Styles.StyleInfoProperty PressedArrowForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "PressedArrowForeColor");
        /// <summary> 
        /// Styleinfo property
        /// </summary> 
        public static readonly Syncfusion.Styles.StyleInfoProperty ArrowBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "ArrowBackColor");
        /// <summary> 
        /// Styleinfo property
        /// </summary> 
        public static readonly Syncfusion.Styles.StyleInfoProperty HoverArrowBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "HoverArrowBackColor");
        /// <summary> 
        /// Styleinfo property
        /// </summary> 
        public static readonly Syncfusion.Styles.StyleInfoProperty PressedArrowBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "PressedArrowBackColor");
        /// <summary> 
        /// Styleinfo property
        /// </summary> 
        public static readonly Syncfusion.Styles.StyleInfoProperty DisabledArrowForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(System.Drawing.Color), "DisabledArrowForeColor");
    }

    /// <summary>
    /// Represents the navigatebutton styleinfo subobject identity
    /// </summary>
    public class NavigateArrowStyleInfoIdentity : Syncfusion.Styles.StyleInfoSubObjectIdentity
    {
        /// <summary>
        /// Creates the new instance of the navigatearrow identity
        /// </summary>
        public NavigateArrowStyleInfoIdentity() : base(null, null)
        {
        }

        /// <summary> 
        /// Returns the base styles
        /// </summary> 
        public override Syncfusion.Styles.IStyleInfo[] GetBaseStyles(Syncfusion.Styles.IStyleInfo thisStyleInfo)
        {
            // Returns null: this identity names no base styles for the style it owns.
            return null;
        }

        /// <summary> 
        /// On styleinfo changed 
        /// </summary> 
        public override void OnStyleChanged(Syncfusion.Styles.StyleInfoBase style, Syncfusion.Styles.StyleInfoProperty sip)
        {
            // Only forwards to the base implementation.
            base.OnStyleChanged(style, sip);
        }
    }

    /// <summary>
    /// Represents the TabBarSplitterStyleInfo foe the TabBarSplitter control
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TabBarSplitterVisualStyle : SplitterControlVisualStyle
    {
        /// <summary> 
        /// Represent the default property
        /// </summary> 
        private static TabBarSplitterVisualStyle defaultStyle = null;

        /// <summary>
        /// Creates the new instance of the tabbarsplitter visualstyle
        /// </summary>
        public TabBarSplitterVisualStyle() : base(new TabBarSplitterStyleInfoStore())
        {
        }

        /// <summary>
        /// Creates the new instance of the tabbarsplitter visualstyle
        /// </summary>
        /// <param name="store">object of the TabBarSplitter styleinfostore</param>
        public TabBarSplitterVisualStyle(TabBarSplitterStyleInfoStore store) : base(store)
        {
        }

        /// <summary>
        /// Creates the new instance of the tabbarsplitter visualstyle
        /// </summary>
        /// <param name="identity">object of the styleinfo subobject identity</param>
        public TabBarSplitterVisualStyle(TabBarSplitterStyleInfoIdentity identity) : base(identity, new TabBarSplitterStyleInfoStore())
        {
        }

        /// <summary>
        /// Creates the new instance of the tabbarsplitter visualstyle
        /// </summary>
        /// <param name="identity">object of the styleinfo subobject identity</param>
        /// <param name="store">object of the TabBarSplitter styleinfostore</param>
        public TabBarSplitterVisualStyle(TabBarSplitterStyleInfoIdentity identity, TabBarSplitterStyleInfoStore store) : base(identity, store)
        {
        }

        /// <summary>
        /// Creates the new inatance of the IStyleInfo with the given property instance
        /// </summary>
        /// <param name="sip">object of the styleinfoproperty</param>
        /// <returns>styleinfo object</returns>
        public override Syncfusion.Styles.StyleInfoSubObjectIdentity CreateSubObjectIdentity(Syncfusion.Styles.StyleInfoProperty sip)
        {
            // Each nested style created for a property gets an identity built from this instance
            // and that property, which binds the sub-object to its owning style.
            return new TabBarSplitterStyleInfoSubObjectIdentity(this, sip);
        }

        /// <summary>
        /// Gets or sets the default tabbarsplitter style
        /// </summary>
        public static TabBarSplitterVisualStyle DefaultStyle
        {
            get
            {
                // Uses the same lazy caching as NavigateArrowStyleInfo.DefaultStyle. One shared
                // instance is built on first read, and GetDefaultStyle returns it for every
                // TabBarSplitterVisualStyle.
                if (defaultStyle == null)
                {
                    defaultStyle = new TabBarSplitterVisualStyle();
                    defaultStyle.SplitterStyle = SplitterBarStyleInfo.DefaultStyle;
                    // The vertical and horizontal scrollbar defaults are both assigned from the
                    // same ScrollBarStyleInfo.DefaultStyle, so they start out alike.
                    defaultStyle.VerticalScrollBarStyle = ScrollBarStyleInfo.DefaultStyle;
                    defaultStyle.HorizontalScrollBarStyle = ScrollBarStyleInfo.DefaultStyle;
                    // Reading NavigateArrowStyleInfo.DefaultStyle builds it first if needed, so
                    // the arrow colors here are the four set in that getter.
                    defaultStyle.ArrowButtonStyle = NavigateArrowStyleInfo.DefaultStyle;
                    // Default background for the splitter panel.
                    defaultStyle.BackgroundColor = System.Drawing.ColorTranslator.FromHtml("#F3F3F3");
                }
                return defaultStyle;
            }
        }

        /// <summary>
        /// Returns the default style of the tabbarsplitter
        /// </summary>
        /// <returns>styleinfo of the tabbarsplitter</returns>
        protected override Syncfusion.Styles.StyleInfoBase GetDefaultStyle()
        {
            // Returns the shared static default, so changes made to it reach every splitter style.
            return DefaultStyle;
        }

        /// <summary>
        /// Gets or sets the tabstyle
        /// </summary>	
        [Category("Appearance")]
        [Description("Specifies the TabBarStyleInfo for the tabs in TabBarSplitterControl.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Syncfusion.WinForms.Theme.ThemeStudio]
        public TabBarStyleInfo TabStyle
        {
            // TabStyle is stored under TabBarStyleProperty. ShouldSerializeTabStyle below checks
            // that same key, so both must change together.
            get { return ((TabBarStyleInfo)this.GetValue(TabBarSplitterStyleInfoStore.TabBarStyleProperty)); }
            set { this.SetValue(TabBarSplitterStyleInfoStore.TabBarStyleProperty, value); }

        }


        /// <summary>
        /// Gets or sets the styles of the arrowbutton
        /// </summary>
        [Category("Appearance")]
        [Description("Specifies the styles of navigate buttons.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Syncfusion.WinForms.Theme.ThemeStudio]
        public NavigateArrowStyleInfo ArrowButtonStyle
        {
            // The cast holds for values written through the setter, which only accepts
            // NavigateArrowStyleInfo.
            get { return ((NavigateArrowStyleInfo)this.GetValue(TabBarSplitterStyleInfoStore.ArrowButtonStyleProperty)); }
            set { this.SetValue(TabBarSplitterStyleInfoStore.ArrowButtonStyleProperty, value); }
        }

        /// <summary>
        /// Gets or sets the background colors of the tabbarsplitterpanel
        /// </summary> 		
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Syncfusion.WinForms.Theme.ThemeStudio]
        public Color BackgroundColor
        {
            // Stored separately from the nested styles, so it can be set without touching the
            // arrow or tab styles.
            get { return (Color)this.GetValue(TabBarSplitterStyleInfoStore.BackgroundColorProperty); }
            set { this.SetValue(TabBarSplitterStyleInfoStore.BackgroundColorProperty, value); }
        }

        /// <summary>
        /// Serializes the Backgroundcolor
        /// </summary>
        /// <returns>enable serialization</returns>
        private bool ShouldSerializeBackgroundColor()
        {
            // The designer writes BackgroundColor only when this store holds its own value, so the
            // default color is not copied into generated code.
            return Store.HasValue(TabBarSplitterStyleInfoStore.BackgroundColorProperty);
        }

        /// <summary>
        /// Serializes the arrowbutton
        /// </summary>
        /// <returns>enable serialization</returns>
        private bool ShouldSerializeArrowButtonStyle()
        {
            // Checks ArrowButtonStyleProperty on this store only; a style that still uses the
            // default arrow style is not serialized.
            return Store.HasValue(TabBarSplitterStyleInfoStore.ArrowButtonStyleProperty);
        }

        /// <summary>
        /// Serializes the tabstyle
        /// </summary>
        /// <returns>enable serialization</returns>
        private bool ShouldSerializeTabStyle()
        {
            // Uses TabBarStyleProperty, the same key as the TabStyle accessors. The method name
            // matches the property name TabStyle, which the designer needs in order to find it.
            return Store.HasValue(TabBarSplitterStyleInfoStore.TabBarStyleProperty);
        }
    }
}
