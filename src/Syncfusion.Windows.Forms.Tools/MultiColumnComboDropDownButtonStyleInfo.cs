/*
 * Holds the themeable colors of a multi-column combo's drop-down button: back, border and arrow
 * colors, each for the normal, hover, pressed and disabled states.
 * MultiColumnComboDropDownButtonStyleInfo keeps no color fields. Each property reads and writes
 * the style's store through a key that MultiColumnComboDropDownButtonStyleInfoStore registers
 * statically. A static DefaultStyle, built on first use, is handed to the base class as the
 * default style. The ShouldSerialize methods report only values set in the store. The identity
 * class reports no base styles and passes change notifications straight to its base.
 */
using System;
using System.ComponentModel;
using System.Resources;
using System.Xml.Serialization;
using System.Drawing;
using System.Drawing.Design;
using System.Runtime.Serialization;
using Syncfusion.Styles;
using Syncfusion.WinForms.Theme;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// ExpandableObjectConverter lets a property grid show this object as an expandable node, so
    /// each state color can be edited on its own.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class MultiColumnComboDropDownButtonStyleInfo : StyleInfoSubObjectBase
    {
        /// <summary>
        /// Shared default instance; it stays null until DefaultStyle is first read and then keeps
        /// that one object for the rest of the run.
        /// </summary>
        static MultiColumnComboDropDownButtonStyleInfo defaultStyle;

        /// <summary>
        /// Gives the style a fresh, empty store and no owner identity; DefaultStyle builds its
        /// instance through this constructor.
        /// </summary>
        public MultiColumnComboDropDownButtonStyleInfo() : base(new MultiColumnComboDropDownButtonStyleInfoStore())
        {
        }

        /// <summary>
        /// Ties the style to an owner identity but still starts from a new empty store, so no
        /// values are inherited from an existing store.
        /// </summary>
        public MultiColumnComboDropDownButtonStyleInfo(StyleInfoSubObjectIdentity identity): base(identity, new MultiColumnComboDropDownButtonStyleInfoStore())
        {
        }

        /// <summary>
        /// Uses the caller's store as is, so two instances built on the same store read and write
        /// the same values.
        /// </summary>
        public MultiColumnComboDropDownButtonStyleInfo(StyleInfoSubObjectIdentity identity, StyleInfoStore store) : base(identity, store)
        {
        }
        /// <summary>
        /// Every instance hands back the same static DefaultStyle object rather than building its
        /// own.
        /// </summary>
        protected override StyleInfoBase GetDefaultStyle()
        {
            return DefaultStyle;
        }
        /// <summary>
        /// On the first get, the field is assigned before any color is set, so the twelve setters
        /// below write into that new instance's own store; every later get returns the same object
        /// without rebuilding it.
        /// </summary>
        public static MultiColumnComboDropDownButtonStyleInfo DefaultStyle
        {
            get
            {
                if (defaultStyle == null)
                {
                    defaultStyle = new MultiColumnComboDropDownButtonStyleInfo();

                    // Each default is parsed from an HTML hex string by ColorTranslator.FromHtml;
                    // the four back colors cover normal, hover, pressed and disabled in that
                    // order.
                    defaultStyle.BackColor = ColorTranslator.FromHtml("#ffffff");
                    defaultStyle.HoverBackColor = ColorTranslator.FromHtml("#c5c5c5");
                    defaultStyle.PressedBackColor = ColorTranslator.FromHtml("#969696");
                    defaultStyle.DisabledBackColor = ColorTranslator.FromHtml("#ffffff");

                    // Border defaults follow the same state order as the back colors.
                    defaultStyle.BorderColor = ColorTranslator.FromHtml("#c5c5c5");
                    defaultStyle.HoverBorderColor = ColorTranslator.FromHtml("#969696");
                    defaultStyle.PressedBorderColor = ColorTranslator.FromHtml("#969696");
                    defaultStyle.DisabledBorderColor = ColorTranslator.FromHtml("#c5c5c5");

                    // Arrow defaults, again in normal, hover, pressed, disabled order; after this
                    // block all twelve keys hold a value in the default style's store.
                    defaultStyle.ArrowColor = ColorTranslator.FromHtml("#6d6d6d");
                    defaultStyle.ArrowHoverColor = ColorTranslator.FromHtml("#505050");
                    defaultStyle.ArrowPressedColor = ColorTranslator.FromHtml("#505050");
                    defaultStyle.ArrowDisabledColor = ColorTranslator.FromHtml("#c5c5c5");
                }
                return defaultStyle;
            }
        }

        /// <summary>
        /// Each property is a thin wrapper: the setter stores the value under the store's static
        /// key via SetValue, and the getter casts whatever GetValue returns back to Color.
        /// </summary>
        [Description("Specifies the back color of the dropdown button in normal state.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [ThemeStudio]
        public Color BackColor
        {
            get { return (Color)GetValue(MultiColumnComboDropDownButtonStyleInfoStore.BackColorProperty); }
            set { SetValue(MultiColumnComboDropDownButtonStyleInfoStore.BackColorProperty, value); }
        }

        [Description("Specifies the back color of the dropdown button in hover state.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [ThemeStudio]
        public Color HoverBackColor
        {
            get { return (Color)GetValue(MultiColumnComboDropDownButtonStyleInfoStore.HoverBackColorProperty); }
            set { SetValue(MultiColumnComboDropDownButtonStyleInfoStore.HoverBackColorProperty, value); }
        }
        [Description("Specifies the back color of the dropdown button in pressed state.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [ThemeStudio]
        public Color PressedBackColor
        {
            get { return (Color)GetValue(MultiColumnComboDropDownButtonStyleInfoStore.PressedBackColorProperty); }
            set { SetValue(MultiColumnComboDropDownButtonStyleInfoStore.PressedBackColorProperty, value); }
        }
        [Description("Specifies the back color of the dropdown button in disabled state.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [ThemeStudio]
        public Color DisabledBackColor
        {
            get { return (Color)GetValue(MultiColumnComboDropDownButtonStyleInfoStore.DisabledBackColorProperty); }
            set { SetValue(MultiColumnComboDropDownButtonStyleInfoStore.DisabledBackColorProperty, value); }
        }

        /// <summary>
        /// Border colors use the same get/set pattern, keyed by the store's border properties.
        /// </summary>
        [Description("Specifies the border color of the dropdown button in normal state.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [ThemeStudio]
        public Color BorderColor
        {
            get { return (Color)GetValue(MultiColumnComboDropDownButtonStyleInfoStore.BorderColorProperty); }
            set { SetValue(MultiColumnComboDropDownButtonStyleInfoStore.BorderColorProperty, value); }
        }
        [Description("Specifies the border color of the dropdown button in hover state.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [ThemeStudio]
        public Color HoverBorderColor
        {
            get { return (Color)GetValue(MultiColumnComboDropDownButtonStyleInfoStore.HoverBorderColorProperty); }
            set { SetValue(MultiColumnComboDropDownButtonStyleInfoStore.HoverBorderColorProperty, value); }
        }
        [Description("Specifies the border color of the dropdown button in pressed state.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [ThemeStudio]
        public Color PressedBorderColor
        {
            get { return (Color)GetValue(MultiColumnComboDropDownButtonStyleInfoStore.PressedBorderColorProperty); }
            set { SetValue(MultiColumnComboDropDownButtonStyleInfoStore.PressedBorderColorProperty, value); }
        }
        [Description("Specifies the border color of the dropdown button in disabled state.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [ThemeStudio]
        public Color DisabledBorderColor
        {
            get { return (Color)GetValue(MultiColumnComboDropDownButtonStyleInfoStore.DisabledBorderColorProperty); }
            set { SetValue(MultiColumnComboDropDownButtonStyleInfoStore.DisabledBorderColorProperty, value); }
        }

        /// <summary>
        /// Arrow colors complete the set of twelve, again one store key per state.
        /// </summary>
        [Description("Specifies the arrow color of the dropdown button in normal state.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [ThemeStudio]
        public Color ArrowColor
        {
            get { return (Color)GetValue(MultiColumnComboDropDownButtonStyleInfoStore.ArrowColorProperty); }
            set { SetValue(MultiColumnComboDropDownButtonStyleInfoStore.ArrowColorProperty, value); }
        }
        [Description("Specifies the arrow color of the dropdown button in hover state.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [ThemeStudio]
        public Color ArrowHoverColor
        {
            get { return (Color)GetValue(MultiColumnComboDropDownButtonStyleInfoStore.ArrowHoverColorProperty); }
            set { SetValue(MultiColumnComboDropDownButtonStyleInfoStore.ArrowHoverColorProperty, value); }
        }
        [Description("Specifies the arrow color of the dropdown button in pressed state.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [ThemeStudio]
        public Color ArrowPressedColor
        {
            get { return (Color)GetValue(MultiColumnComboDropDownButtonStyleInfoStore.ArrowPressedColorProperty); }
            set { SetValue(MultiColumnComboDropDownButtonStyleInfoStore.ArrowPressedColorProperty, value); }
        }
        [Description("Specifies the arrow color of the dropdown button in disabled state.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [ThemeStudio]
        public Color ArrowDisabledColor
        {
            get { return (Color)GetValue(MultiColumnComboDropDownButtonStyleInfoStore.ArrowDisabledColorProperty); }
            set { SetValue(MultiColumnComboDropDownButtonStyleInfoStore.ArrowDisabledColorProperty, value); }
        }

        /// <summary>
        /// The designer finds ShouldSerialize&lt;Property&gt; methods by name through reflection,
        /// so they can stay private; each returns true only when this style's own store holds a
        /// value for the key, so unset colors are not written out.
        /// </summary>
        bool ShouldSerializeBackColor()
        {
            return Store.HasValue(MultiColumnComboDropDownButtonStyleInfoStore.BackColorProperty);
        }
        bool ShouldSerializeHoverBackColor()
        {
            return Store.HasValue(MultiColumnComboDropDownButtonStyleInfoStore.HoverBackColorProperty);
        }
        bool ShouldSerializePressedBackColor()
        {
            return Store.HasValue(MultiColumnComboDropDownButtonStyleInfoStore.PressedBackColorProperty);
        }
        bool ShouldSerializeDisabledBackColor()
        {
            return Store.HasValue(MultiColumnComboDropDownButtonStyleInfoStore.DisabledBackColorProperty);
        }

        /// <summary>
        /// Same HasValue test for the four border keys.
        /// </summary>
        bool ShouldSerializeBorderColor()
        {
            return Store.HasValue(MultiColumnComboDropDownButtonStyleInfoStore.BorderColorProperty);
        }
        bool ShouldSerializeHoverBorderColor()
        {
            return Store.HasValue(MultiColumnComboDropDownButtonStyleInfoStore.HoverBorderColorProperty);
        }
        bool ShouldSerializePressedBorderColor()
        {
            return Store.HasValue(MultiColumnComboDropDownButtonStyleInfoStore.PressedBorderColorProperty);
        }
        bool ShouldSerializeDisabledBorderColor()
        {
            return Store.HasValue(MultiColumnComboDropDownButtonStyleInfoStore.DisabledBorderColorProperty);
        }

        /// <summary>
        /// Same HasValue test for the four arrow keys; renaming a property without renaming its
        /// method breaks the pairing.
        /// </summary>
        bool ShouldSerializeArrowColor()
        {
            return Store.HasValue(MultiColumnComboDropDownButtonStyleInfoStore.ArrowColorProperty);
        }
        bool ShouldSerializeArrowHoverColor()
        {
            return Store.HasValue(MultiColumnComboDropDownButtonStyleInfoStore.ArrowHoverColorProperty);
        }
        bool ShouldSerializeArrowPressedColor()
        {
            return Store.HasValue(MultiColumnComboDropDownButtonStyleInfoStore.ArrowPressedColorProperty);
        }
        bool ShouldSerializeArrowDisabledColor()
        {
            return Store.HasValue(MultiColumnComboDropDownButtonStyleInfoStore.ArrowDisabledColorProperty);
        }
    }

    /// <summary>
    /// Marked serializable and paired with the protected SerializationInfo constructor below, so
    /// stored color values can be written and read back through runtime serialization.
    /// </summary>
    [Serializable]
    public class MultiColumnComboDropDownButtonStyleInfoStore : VisualStyleInfoStore
    {
        /// <summary>
        /// One StaticData per store type, shared by every instance and holding the property keys
        /// declared below.
        /// </summary>
        static StaticData staticData;

        public MultiColumnComboDropDownButtonStyleInfoStore()
        {
        }

        /// <summary>
        /// Deserialization constructor; it only passes the serialized data to the base store.
        /// </summary>
        protected MultiColumnComboDropDownButtonStyleInfoStore(SerializationInfo info, StreamingContext context): base(info, context)
        {
        }
        /// <summary>
        /// Reading the static field forces the static initializers to run first, so by the time
        /// this returns the twelve keys have been registered.
        /// </summary>
        protected override StaticData StaticDataStore
        {
            get { return staticData; }
        }

        /// <summary>
        /// Creates the StaticData on the first call, which comes from the first static field
        /// initializer; each later call returns the same object. The two typeof arguments link this
        /// store type to its style-info type.
        /// </summary>
        static StaticData GetStaticData()
        {
            if (staticData == null)
            {
                staticData = new StaticData(typeof(MultiColumnComboDropDownButtonStyleInfoStore), typeof(MultiColumnComboDropDownButtonStyleInfo), false);
            }
            return staticData;
        }

        /// <summary>
        /// Static readonly initializers run in textual order, each registering one Color property
        /// under a name equal to the matching wrapper property in the style-info class.
        /// </summary>
        public static readonly StyleInfoProperty BackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "BackColor");
        public static readonly StyleInfoProperty HoverBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "HoverBackColor");
        public static readonly StyleInfoProperty PressedBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "PressedBackColor");
        public static readonly StyleInfoProperty DisabledBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledBackColor");

        /// <summary>
        /// Border keys, registered after the four back-color keys.
        /// </summary>
        public static readonly StyleInfoProperty BorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "BorderColor");
        public static readonly StyleInfoProperty HoverBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "HoverBorderColor");
        public static readonly StyleInfoProperty PressedBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "PressedBorderColor");
        public static readonly StyleInfoProperty DisabledBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledBorderColor");

        /// <summary>
        /// Arrow keys, registered last.
        /// </summary>
        public static readonly StyleInfoProperty ArrowColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "ArrowColor");
        public static readonly StyleInfoProperty ArrowHoverColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "ArrowHoverColor");
        public static readonly StyleInfoProperty ArrowPressedColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "ArrowPressedColor");
        public static readonly StyleInfoProperty ArrowDisabledColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "ArrowDisabledColor");
    }

    /// <summary>
    /// Passes null for both base constructor arguments, so this identity starts with no owner.
    /// </summary>
    public class MultiColumnComboDropDownButtonStyleInfoIdentity : StyleInfoSubObjectIdentity
    {
        public MultiColumnComboDropDownButtonStyleInfoIdentity() : base(null, null)
        {
        }

        /// <summary>
        /// Returning null means this identity gives no base styles for a style to draw values from.
        /// </summary>
        public override IStyleInfo[] GetBaseStyles(IStyleInfo thisStyleInfo)
        {
            return null;
        }

        /// <summary>
        /// Adds no behavior of its own; the override only calls the base handler with the same
        /// style and property.
        /// </summary>
        public override void OnStyleChanged(StyleInfoBase style, StyleInfoProperty sip)
        {
            base.OnStyleChanged(style, sip);
        }
    }
}
