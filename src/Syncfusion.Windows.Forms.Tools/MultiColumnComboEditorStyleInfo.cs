/*
 * Holds the themeable colors of a multi-column combo's editor area: back color (normal and
 * disabled), text color (normal, focused, disabled) and border color (normal, hover, focused,
 * disabled). MultiColumnComboEditorStyleInfo keeps no fields of its own. Each Color property reads
 * and writes a key that MultiColumnComboEditorStyleInfoStore registers statically. A static
 * DefaultStyle is built on first access and handed to the base class. ShouldSerialize methods
 * report only values set in the store. Nested sub-objects get a
 * MultiColumnComboBoxInfoSubObjectIdentity built from this style, and the separate identity class
 * reports no base styles.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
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
    /// Lets a property grid expand the object so each editor color can be edited separately.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class MultiColumnComboEditorStyleInfo : StyleInfoSubObjectBase
    {
        /// <summary>
        /// Shared default instance, null until DefaultStyle is first read.
        /// </summary>
        static MultiColumnComboEditorStyleInfo defaultStyle;

        /// <summary>
        /// Fresh empty store and no identity; DefaultStyle creates its instance this way.
        /// </summary>
        public MultiColumnComboEditorStyleInfo() : base(new MultiColumnComboEditorStyleInfoStore())
        {
        }

        /// <summary>
        /// Attaches an owner identity while still starting from a new empty store.
        /// </summary>
        public MultiColumnComboEditorStyleInfo(StyleInfoSubObjectIdentity identity): base(identity, new MultiColumnComboEditorStyleInfoStore())
        {
        }

        /// <summary>
        /// Works on the caller's store directly, so instances sharing a store share values.
        /// </summary>
        public MultiColumnComboEditorStyleInfo(StyleInfoSubObjectIdentity identity, StyleInfoStore store) : base(identity, store)
        {
        }
        /// <summary>
        /// All instances return the same static DefaultStyle object.
        /// </summary>
        protected override StyleInfoBase GetDefaultStyle()
        {
            return DefaultStyle;
        }

        /// <summary>
        /// DebuggerStepThrough makes the debugger step over this method. Each call builds a new
        /// MultiColumnComboBoxInfoSubObjectIdentity from this style and the given property, so a
        /// nested sub-object knows which style and key it belongs to.
        /// </summary>
        [DebuggerStepThrough]
        public override StyleInfoSubObjectIdentity CreateSubObjectIdentity(StyleInfoProperty sip)
        {
            return new MultiColumnComboBoxInfoSubObjectIdentity(this, sip);
        }

        /// <summary>
        /// The field is assigned before the nine setters run, so they fill the new instance's own
        /// store; later gets return that same object.
        /// </summary>
        public static MultiColumnComboEditorStyleInfo DefaultStyle
        {
            get
            {
                if (defaultStyle == null)
                {
                    defaultStyle = new MultiColumnComboEditorStyleInfo();

                    // Parsed from HTML hex strings; only normal and disabled back colors exist
                    // here.
                    defaultStyle.BackColor = ColorTranslator.FromHtml("#ffffff");
                    defaultStyle.DisabledBackColor = ColorTranslator.FromHtml("#ffffff");

                    // Text colors cover normal, focused and disabled states; this style has no
                    // hover text color.
                    defaultStyle.TextColor = ColorTranslator.FromHtml("#444444");
                    defaultStyle.FocusedTextColor = ColorTranslator.FromHtml("#444444");
                    defaultStyle.DisabledTextColor = ColorTranslator.FromHtml("#989898");

                    // Border colors cover normal, hover, focused and disabled, so all nine keys
                    // are set in the default style.
                    defaultStyle.BorderColor = ColorTranslator.FromHtml("#c5c5c5");
                    defaultStyle.HoverBorderColor = ColorTranslator.FromHtml("#969696");
                    defaultStyle.FocusedBorderColor = ColorTranslator.FromHtml("#969696");
                    defaultStyle.DisabledBorderColor = ColorTranslator.FromHtml("#c5c5c5");
                }
                return defaultStyle;
            }
        }

        /// <summary>
        /// The setter stores the value under the store key through SetValue; the getter casts the
        /// result of GetValue back to Color.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [ThemeStudio]
        public Color BackColor
        {
            get { return (Color)GetValue(MultiColumnComboEditorStyleInfoStore.BackColorProperty); }
            set { SetValue(MultiColumnComboEditorStyleInfoStore.BackColorProperty, value); }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [ThemeStudio]
        public Color DisabledBackColor
        {
            get { return (Color)GetValue(MultiColumnComboEditorStyleInfoStore.DisabledBackColorProperty); }
            set { SetValue(MultiColumnComboEditorStyleInfoStore.DisabledBackColorProperty, value); }
        }

        /// <summary>
        /// Text colors use the same wrapper pattern with the store's text keys.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [ThemeStudio]
        public Color TextColor
        {
            get { return (Color)GetValue(MultiColumnComboEditorStyleInfoStore.TextColorProperty); }
            set { SetValue(MultiColumnComboEditorStyleInfoStore.TextColorProperty, value); }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [ThemeStudio]
        public Color FocusedTextColor
        {
            get { return (Color)GetValue(MultiColumnComboEditorStyleInfoStore.FocusedTextColorProperty); }
            set { SetValue(MultiColumnComboEditorStyleInfoStore.FocusedTextColorProperty, value); }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [ThemeStudio]
        public Color DisabledTextColor
        {
            get { return (Color)GetValue(MultiColumnComboEditorStyleInfoStore.DisabledTextColorProperty); }
            set { SetValue(MultiColumnComboEditorStyleInfoStore.DisabledTextColorProperty, value); }
        }

        /// <summary>
        /// Border colors follow the same pattern with the four border keys.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [ThemeStudio]
        public Color BorderColor
        {
            get { return (Color)GetValue(MultiColumnComboEditorStyleInfoStore.BorderColorProperty); }
            set { SetValue(MultiColumnComboEditorStyleInfoStore.BorderColorProperty, value); }
        }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [ThemeStudio]
        public Color HoverBorderColor
        {
            get { return (Color)GetValue(MultiColumnComboEditorStyleInfoStore.HoverBorderColorProperty); }
            set { SetValue(MultiColumnComboEditorStyleInfoStore.HoverBorderColorProperty, value); }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [ThemeStudio]
        public Color FocusedBorderColor
        {
            get { return (Color)GetValue(MultiColumnComboEditorStyleInfoStore.FocusedBorderColorProperty); }
            set { SetValue(MultiColumnComboEditorStyleInfoStore.FocusedBorderColorProperty, value); }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [ThemeStudio]
        public Color DisabledBorderColor
        {
            get { return (Color)GetValue(MultiColumnComboEditorStyleInfoStore.DisabledBorderColorProperty); }
            set { SetValue(MultiColumnComboEditorStyleInfoStore.DisabledBorderColorProperty, value); }
        }

        /// <summary>
        /// The designer matches these methods to properties by name through reflection; each
        /// returns true only when this style's store holds its own value for the key, so unset
        /// colors are skipped.
        /// </summary>
        bool ShouldSerializeBackColor()
        {
            return Store.HasValue(MultiColumnComboEditorStyleInfoStore.BackColorProperty);
        }

        bool ShouldSerializeDisabledBackColor()
        {
            return Store.HasValue(MultiColumnComboEditorStyleInfoStore.DisabledBackColorProperty);
        }
        bool ShouldSerializeTextColor()
        {
            return Store.HasValue(MultiColumnComboEditorStyleInfoStore.TextColorProperty);
        }
        bool ShouldSerializeFocusedTextColor()
        {
            return Store.HasValue(MultiColumnComboEditorStyleInfoStore.FocusedTextColorProperty);
        }
        bool ShouldSerializeDisabledTextColor()
        {
            return Store.HasValue(MultiColumnComboEditorStyleInfoStore.DisabledTextColorProperty);
        }

        /// <summary>
        /// Same HasValue test for the border keys.
        /// </summary>
        bool ShouldSerializeBorderColor()
        {
            return Store.HasValue(MultiColumnComboEditorStyleInfoStore.BorderColorProperty);
        }
        bool ShouldSerializeHoverBorderColor()
        {
            return Store.HasValue(MultiColumnComboEditorStyleInfoStore.HoverBorderColorProperty);
        }
        bool ShouldSerializeFocusedBorderColor()
        {
            return Store.HasValue(MultiColumnComboEditorStyleInfoStore.FocusedBorderColorProperty);
        }

        bool ShouldSerializeDisabledBorderColor()
        {
            return Store.HasValue(MultiColumnComboEditorStyleInfoStore.DisabledBorderColorProperty);
        }
    }

    /// <summary>
    /// Serializable store; the protected SerializationInfo constructor is the matching
    /// deserialization path.
    /// </summary>
    [Serializable]
    public class MultiColumnComboEditorStyleInfoStore : VisualStyleInfoStore
    {
        /// <summary>
        /// One StaticData for this store type, shared by all instances.
        /// </summary>
        static StaticData staticData;

        public MultiColumnComboEditorStyleInfoStore()
        {
        }

        protected MultiColumnComboEditorStyleInfoStore(SerializationInfo info, StreamingContext context): base(info, context)
        {
        }
        /// <summary>
        /// Reading the static field triggers the static initializers, so the nine keys exist before
        /// this returns.
        /// </summary>
        protected override StaticData StaticDataStore
        {
            get { return staticData; }
        }

        /// <summary>
        /// Built by the first static field initializer; later calls reuse it. The typeof arguments
        /// link this store to MultiColumnComboEditorStyleInfo.
        /// </summary>
        static StaticData GetStaticData()
        {
            if (staticData == null)
            {
                staticData = new StaticData(typeof(MultiColumnComboEditorStyleInfoStore), typeof(MultiColumnComboEditorStyleInfo), false);
            }
            return staticData;
        }

        /// <summary>
        /// Keys register in textual order, so text keys come first, then border keys, then
        /// back-color keys, unlike the property order in the style-info class.
        /// </summary>
        public static readonly StyleInfoProperty TextColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "TextColor");
        public static readonly StyleInfoProperty FocusedTextColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "FocusedTextColor");
        public static readonly StyleInfoProperty DisabledTextColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledTextColor");

        public static readonly StyleInfoProperty BorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "BorderColor");
        public static readonly StyleInfoProperty HoverBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "HoverBorderColor");
        public static readonly StyleInfoProperty FocusedBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "FocusedBorderColor");
        public static readonly StyleInfoProperty DisabledBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledBorderColor");

        /// <summary>
        /// Back-color keys are registered last.
        /// </summary>
        public static readonly StyleInfoProperty BackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "BackColor");
        public static readonly StyleInfoProperty DisabledBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledBackColor");
    }

    /// <summary>
    /// Base constructor gets null for both arguments, so the identity has no owner.
    /// </summary>
    public class MultiColumnComboEditorStyleInfoIdentity : StyleInfoSubObjectIdentity
    {
        public MultiColumnComboEditorStyleInfoIdentity() : base(null, null)
        {
        }

        /// <summary>
        /// Returns null, so no base styles are reported for values to come from.
        /// </summary>
        public override IStyleInfo[] GetBaseStyles(IStyleInfo thisStyleInfo)
        {
            return null;
        }

        /// <summary>
        /// Only passes the notification to the base handler, adding no behavior.
        /// </summary>
        public override void OnStyleChanged(StyleInfoBase style, StyleInfoProperty sip)
        {
            base.OnStyleChanged(style, sip);
        }
    }
}
