/*
 * Defines the themable look of an editable list control as style objects backed by
 * Syncfusion.Styles stores. EditableListVisualStyle exposes colors, button border thicknesses and
 * a nested ListItemStyleInfo. Every getter and setter goes through GetValue/SetValue with a
 * StyleInfoProperty key that is registered once per type in the matching store class. Each style
 * type supplies a lazily built, shared DefaultStyle that the base class receives through
 * GetDefaultStyle. EditableListStyleInfoIdentity links a style to an EditableList so that a style
 * change refreshes that list, and StyleGradientObjectConvertor lets the designer write
 * StyleGradientObject values as constructor calls.
 */
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using Syncfusion.WinForms.Theme;
using System;
using Syncfusion.Styles;

namespace Syncfusion.Windows.Forms.Tools
{
    #region EditableListStyleInfo
    /// <summary>
    /// ExpandableObjectConverter makes the property grid show this style as an expandable node
    /// whose child properties can be edited in place.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class EditableListVisualStyle : VisualStyleBase
    {
        /// <summary>
        /// Holds the single instance built by the DefaultStyle getter; stays null until that getter
        /// first runs.
        /// </summary>
        private static EditableListVisualStyle defaultStyle = null;
        /// <summary>
        /// Each new style gets its own fresh EditableListStyleInfoStore, so values set on it are
        /// not shared with other instances; DefaultStyle is created this way.
        /// </summary>
        public EditableListVisualStyle() : base(new EditableListStyleInfoStore()) { }

        /// <summary>
        /// Wraps an existing store, so values already in it show through this style and later
        /// writes go into that same store.
        /// </summary>
        public EditableListVisualStyle(EditableListStyleInfoStore store) : base(store) { }

        /// <summary>
        /// Attaches an identity, such as an EditableListStyleInfoIdentity for a given list, and
        /// gives the style a fresh empty store.
        /// </summary>
        public EditableListVisualStyle(EditableListStyleInfoIdentity identity) : base(identity, new EditableListStyleInfoStore()) { }

        /// <summary>
        /// Combines an identity with a caller-supplied store; the store is typed as StyleInfoStore,
        /// so any store the base class accepts can be passed.
        /// </summary>
        public EditableListVisualStyle(EditableListStyleInfoIdentity identity, StyleInfoStore store) : base(identity, store) { }

        /// <summary>
        /// Built on first access and then cached in defaultStyle, so every later call returns the
        /// same object, and a change made to it is seen by every style that hands it out through
        /// GetDefaultStyle. Colors are parsed from HTML hex notation by ColorTranslator.FromHtml,
        /// and both border thicknesses start at 1.
        /// </summary>
        public static EditableListVisualStyle DefaultStyle
        {
            get
            {
                if (defaultStyle == null)
                {
                    defaultStyle = new EditableListVisualStyle();
                    defaultStyle.BorderColor = ColorTranslator.FromHtml("#ABABAB");
                    defaultStyle.DisabledBackColor = ColorTranslator.FromHtml("#F3F3F3");
                    defaultStyle.ButtonBorderColor = ColorTranslator.FromHtml("#ABABAB");
                    defaultStyle.ButtonBorderThickness = 1;
                    defaultStyle.PressedButtonBorderThickness = 1;
                    defaultStyle.SelectedButtonForeColor = ColorTranslator.FromHtml("#444444");
                    defaultStyle.HoverButtonForeColor = ColorTranslator.FromHtml("#444444");
                    defaultStyle.BackColor = ColorTranslator.FromHtml("#FFFFFF");
                    defaultStyle.ButtonBackColor = ColorTranslator.FromHtml("#FFFFFF");
                    defaultStyle.NormalButtonForeColor = ColorTranslator.FromHtml("#6D6D6D");         
                    // Stores the shared ListItemStyleInfo.DefaultStyle instance itself, so this
                    // property on the default style and ListItemStyleInfo.DefaultStyle are the
                    // same object.
                    defaultStyle.ListItemStyle = ListItemStyleInfo.DefaultStyle;
                    
                }
                return defaultStyle;
            }
        }

        /// <summary>
        /// Each color property reads and writes the store under its own StyleInfoProperty key; the
        /// getter casts the stored object back to Color.
        /// </summary>
        [Description("Specifies the border color of control.")]
        [ThemeStudio]
        public Color BorderColor
        {
            get
            {
                return (Color)this.GetValue(EditableListStyleInfoStore.BorderColorProperty);
            }
            set
            {
                this.SetValue(EditableListStyleInfoStore.BorderColorProperty, value);
            }
        }

        [Description("Specifies the back color of control.")]
        [ThemeStudio]
        public Color BackColor
        {
            get
            {
                return (Color)this.GetValue(EditableListStyleInfoStore.BackColorProperty);
            }
            set
            {
                this.SetValue(EditableListStyleInfoStore.BackColorProperty, value);
            }
        }

        /// <summary>
        /// Content visibility tells the WinForms designer to serialize the nested style's own
        /// properties instead of assigning a new ListItemStyleInfo object.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [ThemeStudio]
        public ListItemStyleInfo ListItemStyle
        {
            get
            {
                return (ListItemStyleInfo)this.GetValue(EditableListStyleInfoStore.ListItemStyleProperty);
            }
            set
            {
                this.SetValue(EditableListStyleInfoStore.ListItemStyleProperty, value);
            }
        }

        [Description("Specifies the disabled back color of control.")]
        [ThemeStudio]
        public Color DisabledBackColor
        {
            get
            {
                return (Color)this.GetValue(EditableListStyleInfoStore.DisabledBackColorProperty);
            }
            set
            {
                this.SetValue(EditableListStyleInfoStore.DisabledBackColorProperty, value);
            }
        }

        [Description("Specifies the button back color of control.")]
        [ThemeStudio]
        public Color ButtonBackColor
        {
            get
            {
                return (Color)this.GetValue(EditableListStyleInfoStore.ButtonBackColorProperty);
            }
            set
            {
                this.SetValue(EditableListStyleInfoStore.ButtonBackColorProperty, value);
            }
        }

        /// <summary>
        /// Button fore color for the normal state; SelectedButtonForeColor and HoverButtonForeColor
        /// hold the other states.
        /// </summary>
        [Description("Specifies the  button forecolor of control.")]
        [ThemeStudio]
        public Color NormalButtonForeColor
        {
            get
            {
                return (Color)this.GetValue(EditableListStyleInfoStore.NormalButtonForeColorProperty);
            }
            set
            {
                this.SetValue(EditableListStyleInfoStore.NormalButtonForeColorProperty, value);
            }
        }

        [Description("Specifies the button border color of control.")]
        [ThemeStudio]
        public Color ButtonBorderColor
        {
            get
            {
                return (Color)this.GetValue(EditableListStyleInfoStore.ButtonBorderColorProperty);
            }
            set
            {
                this.SetValue(EditableListStyleInfoStore.ButtonBorderColorProperty, value);
            }
        }

        /// <summary>
        /// Internal, and unlike the public color properties it has no ThemeStudio attribute;
        /// DefaultStyle sets it to 1.
        /// </summary>
        [Description("Specifies the button border thickness of the control.")]
        internal int ButtonBorderThickness
        {
            get
            {
                return (int)this.GetValue(EditableListStyleInfoStore.ButtonBorderThicknessProperty);
            }
            set
            {
                this.SetValue(EditableListStyleInfoStore.ButtonBorderThicknessProperty, value);
            }
        }

        /// <summary>
        /// Pressed-state counterpart of ButtonBorderThickness, also internal and also set to 1 by
        /// DefaultStyle.
        /// </summary>
        [Description("Specifies the pressed button border thickness of the control.")]
        internal int PressedButtonBorderThickness
        {
            get
            {
                return (int)this.GetValue(EditableListStyleInfoStore.PressedButtonBorderThicknessProperty);
            }
            set
            {
                this.SetValue(EditableListStyleInfoStore.PressedButtonBorderThicknessProperty, value);
            }
        }

        /// <summary>
        /// Its description calls it the pressed button forecolor; it is stored under
        /// SelectedButtonForeColorProperty.
        /// </summary>
        [Description("Specifies the pressed button forecolor of control.")]
        [ThemeStudio]
        public Color SelectedButtonForeColor
        {
            get
            {
                return (Color)this.GetValue(EditableListStyleInfoStore.SelectedButtonForeColorProperty);
            }
            set
            {
                this.SetValue(EditableListStyleInfoStore.SelectedButtonForeColorProperty, value);
            }
        }

        [Description("Specifies the hover button forecolor of control.")]
        [ThemeStudio]
        public Color HoverButtonForeColor
        {
            get
            {
                return (Color)this.GetValue(EditableListStyleInfoStore.HoverButtonForeColorProperty);
            }
            set
            {
                this.SetValue(EditableListStyleInfoStore.HoverButtonForeColorProperty, value);
            }
        }

        /// <summary>
        /// Called for sub-object properties such as ListItemStyle; the returned identity records
        /// this style as owner and sip as the property the nested object sits under, with behavior
        /// from the cached identity base class.
        /// </summary>
        public override Syncfusion.Styles.StyleInfoSubObjectIdentity CreateSubObjectIdentity(Syncfusion.Styles.StyleInfoProperty sip)
        {
            return new EditableListStyleInfoSubObjectIdentity(this, sip);
        }

        /// <summary>
        /// Hands the base class the shared DefaultStyle, building it first if no one has read it
        /// yet.
        /// </summary>
        protected override StyleInfoBase GetDefaultStyle()
        {
            return DefaultStyle;
        }

       
        /// <summary>
        /// The WinForms designer finds private ShouldSerializeXxx methods by name through
        /// reflection. Each one returns true only when the store holds an explicitly set value for
        /// the matching property, so values that were never set are left out of generated code. The
        /// same pattern repeats for every property below.
        /// </summary>
        private bool ShouldSerializeBorderColor()
        {
            return this.Store.HasValue(EditableListStyleInfoStore.BorderColorProperty);
        }

        private bool ShouldSerializeBackColor()
        {
            return this.Store.HasValue(EditableListStyleInfoStore.BackColorProperty);
        }

        private bool ShouldSerializeButtonBackColor()
        {
            return this.Store.HasValue(EditableListStyleInfoStore.ButtonBackColorProperty);
        }

        private bool ShouldSerializeNormalButtonForeColor()
        {
            return this.Store.HasValue(EditableListStyleInfoStore.NormalButtonForeColorProperty);
        }
        private bool ShouldSerializeListItemStyle()
        {
            return this.Store.HasValue(EditableListStyleInfoStore.ListItemStyleProperty);
        }

        private bool ShouldSerializeDisabledBackColor()
        {
            return this.Store.HasValue(EditableListStyleInfoStore.DisabledBackColorProperty);
        }

        private bool ShouldSerializeButtonBorderColor()
        {
            return this.Store.HasValue(EditableListStyleInfoStore.ButtonBorderColorProperty);
        }

        /// <summary>
        /// Also present for the internal thickness properties, keyed on the same store property as
        /// their getters.
        /// </summary>
        private bool ShouldSerializeButtonBorderThickness()
        {
            return this.Store.HasValue(EditableListStyleInfoStore.ButtonBorderThicknessProperty);
        }

        private bool ShouldSerializePressedButtonBorderThickness()
        {
            return this.Store.HasValue(EditableListStyleInfoStore.PressedButtonBorderThicknessProperty);
        }

        private bool ShouldSerializeSelectedButtonForeColor()
        {
            return this.Store.HasValue(EditableListStyleInfoStore.SelectedButtonForeColorProperty);
        }

        private bool ShouldSerializeHoverButtonForeColor()
        {
            return this.Store.HasValue(EditableListStyleInfoStore.HoverButtonForeColorProperty);
        }

    }

    /// <summary>
    /// [Serializable] together with the protected SerializationInfo constructor follows the
    /// ISerializable pattern, so a store's values can be written and read back by the runtime's
    /// formatters.
    /// </summary>
    [Serializable]
    public class EditableListStyleInfoStore : VisualStyleInfoStore
    {
        /// <summary>
        /// Shared registry of all property keys for this store type; created by the first
        /// GetStaticData call, which happens while the static readonly fields below are
        /// initialized.
        /// </summary>
        private static StaticData sd;

        public EditableListStyleInfoStore() { }

        #region ISerializable Members

        /// <summary>
        /// Invoked by the serialization runtime during deserialization; all restoring is done by
        /// the base constructor.
        /// </summary>
        protected EditableListStyleInfoStore(
        System.Runtime.Serialization.SerializationInfo info,
        System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }

        #endregion

        /// <summary>
        /// Gives the base store this type's registry. C# runs static field initializers in textual
        /// order and every key field below calls GetStaticData, so sd is non-null once the type is
        /// initialized.
        /// </summary>
        protected override StaticData StaticDataStore
        {
            get { return EditableListStyleInfoStore.sd; }
        }

        #region static store

        /// <summary>
        /// Creates the StaticData on the first call and returns the same one afterwards, so every
        /// property key of this type registers with one registry tied to both this store and
        /// EditableListVisualStyle.
        /// </summary>
        static StaticData GetStaticData()
        {
            if (EditableListStyleInfoStore.sd == null)
            {
                EditableListStyleInfoStore.sd = new StaticData(typeof(EditableListStyleInfoStore), typeof(EditableListVisualStyle), false);
            }
            return EditableListStyleInfoStore.sd;
        }

        /// <summary>
        /// Each key is created once per process, in declaration order, and is named after the style
        /// property that uses it. A getter, setter and ShouldSerialize method must all use the same
        /// key object, or a getter would not find what its setter wrote.
        /// </summary>
        public readonly static StyleInfoProperty BorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(int), "BorderColor");
        public readonly static StyleInfoProperty BackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(int), "BackColor");
        public readonly static StyleInfoProperty ButtonBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(int), "ButtonBackColor");
        public readonly static StyleInfoProperty NormalButtonForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(int), "NormalButtonForeColor");
        /// <summary>
        /// The one key here whose value is a nested style object rather than a color or thickness.
        /// </summary>
        public readonly static StyleInfoProperty ListItemStyleProperty = GetStaticData().CreateStyleInfoProperty(typeof(ListItemStyleInfo), "ListItemStyle");
        public readonly static StyleInfoProperty DisabledBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(int), "DisabledBackColor");
        public readonly static StyleInfoProperty ButtonBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(int), "ButtonBorderColor");
        public readonly static StyleInfoProperty ButtonBorderThicknessProperty = GetStaticData().CreateStyleInfoProperty(typeof(int), "ButtonBorderThickness");
        public readonly static StyleInfoProperty PressedButtonBorderThicknessProperty = GetStaticData().CreateStyleInfoProperty(typeof(int), "PressedButtonBorderThickness");
        public readonly static StyleInfoProperty SelectedButtonForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(int), "SelectedButtonForeColor");
        public readonly static StyleInfoProperty HoverButtonForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(int), "HoverButtonForeColor");
        #endregion
    }

    /// <summary>
    /// Identity for a style owned directly by an EditableList rather than nested in another style;
    /// it passes a null owner and a null property to the base.
    /// </summary>
    public class EditableListStyleInfoIdentity : StyleInfoSubObjectIdentity
    {
        /// <summary>
        /// The list to refresh on style changes; may be null, in which case changes are only
        /// forwarded to the base.
        /// </summary>
        private EditableList editableList;
        public EditableListStyleInfoIdentity(EditableList EditableList) : base(null, null)
        {
            editableList = EditableList;
        }

        /// <summary>
        /// Returning null gives styles with this identity no base styles, so nothing is inherited
        /// through it.
        /// </summary>
        public override IStyleInfo[] GetBaseStyles(IStyleInfo thisStyleInfo)
        {
            return null;
        }

        /// <summary>
        /// Runs after a property of the attached style changes: the list, if any, is refreshed
        /// first, and the base notification always follows.
        /// </summary>
        public override void OnStyleChanged(StyleInfoBase style, StyleInfoProperty sip)
        {

            if (editableList != null)
            {
                editableList.Refresh();
            }

            base.OnStyleChanged(style, sip);
        }
    }

    /// <summary>
    /// Identity for nested sub-objects of an EditableListVisualStyle, built by
    /// CreateSubObjectIdentity; all behavior comes from CachedStyleInfoSubObjectIdentity.
    /// </summary>
    public class EditableListStyleInfoSubObjectIdentity : CachedStyleInfoSubObjectIdentity
    {
        public EditableListStyleInfoSubObjectIdentity(StyleInfoBase owner, StyleInfoProperty sip) : base(owner, sip)
        {
        }

    }

    /// <summary>
    /// Per-item colors for the list in four states (normal, pressed, hover, disabled), each with a
    /// back and a fore color; reached from EditableListVisualStyle through ListItemStyle.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ListItemStyleInfo : StyleInfoSubObjectBase
    {
        /// <summary>
        /// Cache for DefaultStyle; null until it is first read.
        /// </summary>
        private static ListItemStyleInfo defaultStyle=null;

        /// <summary>
        /// A standalone instance with a fresh store; DefaultStyle is created this way.
        /// </summary>
        public ListItemStyleInfo():base(new ListItemStyleInfoStore()) { }

        /// <summary>
        /// Used as a nested sub-object: takes the identity that links it to its owner and creates
        /// an empty store.
        /// </summary>
        public ListItemStyleInfo(StyleInfoSubObjectIdentity identity) : base(identity, new ListItemStyleInfoStore()) { }

        public ListItemStyleInfo(StyleInfoSubObjectIdentity identity, StyleInfoStore store) : base(identity, store) { }

        /// <summary>
        /// Built once and cached. The same instance is also put into
        /// EditableListVisualStyle.DefaultStyle.ListItemStyle, so a change to it shows up in both
        /// places. All four fore colors start with one value, and the normal and disabled back
        /// colors match each other.
        /// </summary>
        public static ListItemStyleInfo DefaultStyle
        {
            get
            {
                if(defaultStyle == null)
                {
                    defaultStyle = new ListItemStyleInfo();
                    defaultStyle.NormalItemBackColor = ColorTranslator.FromHtml("#FFFFFF");
                    defaultStyle.PressedItemBackColor = ColorTranslator.FromHtml("#c7e0f4");
                    defaultStyle.HoverItemBackColor = ColorTranslator.FromHtml("#deecf9");
                    defaultStyle.DisabledItemBackColor = ColorTranslator.FromHtml("#FFFFFF");
                    defaultStyle.NormalItemForeColor = ColorTranslator.FromHtml("#444444");
                    defaultStyle.PressedItemForeColor = ColorTranslator.FromHtml("#444444");
                    defaultStyle.HoverItemForeColor = ColorTranslator.FromHtml("#444444");
                    defaultStyle.DisabledItemForeColor = ColorTranslator.FromHtml("#444444");
                }

                return defaultStyle;
            }
        }
        [Description("Specifies the item back color of control.")]
        [ThemeStudio]
        public Color NormalItemBackColor
        {
            get
            {
                return (Color)this.GetValue(ListItemStyleInfoStore.NormalItemBackColorProperty);
            }
            set
            {
                this.SetValue(ListItemStyleInfoStore.NormalItemBackColorProperty, value);
            }
        }

        [Description("Specifies the pressed item back color of control.")]
        [ThemeStudio]
        public Color PressedItemBackColor
        {
            get
            {
                return (Color)this.GetValue(ListItemStyleInfoStore.PressedItemBackColorProperty);
            }
            set
            {
                this.SetValue(ListItemStyleInfoStore.PressedItemBackColorProperty, value);
            }
        }

        [Description("Specifies the hover item back color of control.")]
        [ThemeStudio]
        public Color HoverItemBackColor
        {
            get
            {
                return (Color)this.GetValue(ListItemStyleInfoStore.HoverItemBackColorProperty);
            }
            set
            {
                this.SetValue(ListItemStyleInfoStore.HoverItemBackColorProperty, value);
            }
        }

        [Description("Specifies the disabled item back color of control.")]
        [ThemeStudio]
        public Color DisabledItemBackColor
        {
            get
            {
                return (Color)this.GetValue(ListItemStyleInfoStore.DisabledItemBackColorProperty);
            }
            set
            {
                this.SetValue(ListItemStyleInfoStore.DisabledItemBackColorProperty, value);
            }
        }

        [Description("Specifies the  item forecolor of control.")]
        [ThemeStudio]
        public Color NormalItemForeColor
        {
            get
            {
                return (Color)this.GetValue(ListItemStyleInfoStore.NormalItemForeColorProperty);
            }
            set
            {
                this.SetValue(ListItemStyleInfoStore.NormalItemForeColorProperty, value);
            }
        }

        [Description("Specifies the pressed item forecolor of control.")]
        [ThemeStudio]
        public Color PressedItemForeColor
        {
            get
            {
                return (Color)this.GetValue(ListItemStyleInfoStore.PressedItemForeColorProperty);
            }
            set
            {
                this.SetValue(ListItemStyleInfoStore.PressedItemForeColorProperty, value);
            }
        }

        [Description("Specifies the hover item forecolor of control.")]
        [ThemeStudio]
        public Color HoverItemForeColor
        {
            get
            {
                return (Color)this.GetValue(ListItemStyleInfoStore.HoverItemForeColorProperty);
            }
            set
            {
                this.SetValue(ListItemStyleInfoStore.HoverItemForeColorProperty, value);
            }
        }

        /// <summary>
        /// Reads and writes under DisableditemForeColorProperty, whose registered name is
        /// "DisabledItemForeColor".
        /// </summary>
        [Description("Specifies the disbaled item forecolor of control.")]
        [ThemeStudio]
        public Color DisabledItemForeColor
        {
            get
            {
                return (Color)this.GetValue(ListItemStyleInfoStore.DisableditemForeColorProperty);
            }
            set
            {
                this.SetValue(ListItemStyleInfoStore.DisableditemForeColorProperty, value);
            }
        }

        /// <summary>
        /// Supplies the shared ListItemStyleInfo.DefaultStyle to the base class.
        /// </summary>
        protected override StyleInfoBase GetDefaultStyle()
        {
            return DefaultStyle;
        }

        /// <summary>
        /// Designer serialization hook, as on EditableListVisualStyle: it returns true only when
        /// the store holds an explicit value.
        /// </summary>
        private bool ShouldSerializeNormalItemBackColor()
        {
            return this.Store.HasValue(ListItemStyleInfoStore.NormalItemBackColorProperty);
        }

        private bool ShouldSerializeHoverItemBackColor()
        {
            return this.Store.HasValue(ListItemStyleInfoStore.HoverItemBackColorProperty);
        }

        private bool ShouldSerializePressedItemBackColor()
        {
            return this.Store.HasValue(ListItemStyleInfoStore.PressedItemBackColorProperty);
        }

        private bool ShouldSerializeDisabledItemBackColor()
        {
            return this.Store.HasValue(ListItemStyleInfoStore.DisabledItemBackColorProperty);
        }

        private bool ShouldSerializeNormalItemForeColor()
        {
            return this.Store.HasValue(ListItemStyleInfoStore.NormalItemForeColorProperty);
        }

        private bool ShouldSerializePressedItemForeColor()
        {
            return this.Store.HasValue(ListItemStyleInfoStore.PressedItemForeColorProperty);
        }

        private bool ShouldSerializeHoverItemForeColor()
        {
            return this.Store.HasValue(ListItemStyleInfoStore.HoverItemForeColorProperty);
        }

        /// <summary>
        /// Uses the same DisableditemForeColorProperty key as the DisabledItemForeColor property
        /// itself.
        /// </summary>
        private bool ShouldSerializeDisabledItemForeColor()
        {
            return this.Store.HasValue(ListItemStyleInfoStore.DisableditemForeColorProperty);
        }
    }

    /// <summary>
    /// Serializable store for ListItemStyleInfo values, built like EditableListStyleInfoStore but
    /// with its own separate StaticData registry.
    /// </summary>
    [Serializable]
    public class ListItemStyleInfoStore : VisualStyleInfoStore
    {
        /// <summary>
        /// Registry shared by all ListItemStyleInfoStore instances; it is separate from the
        /// editable list store's registry.
        /// </summary>
        private static StaticData sd;

        public ListItemStyleInfoStore() { }

        #region ISerializable Members

        protected ListItemStyleInfoStore(
        System.Runtime.Serialization.SerializationInfo info,
        System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }

        #endregion

        /// <summary>
        /// Non-null after type initialization, because every key field below goes through
        /// GetStaticData.
        /// </summary>
        protected override StaticData StaticDataStore
        {
            get { return ListItemStyleInfoStore.sd; }
        }

        #region static store

        /// <summary>
        /// Lazily creates the registry tied to this store and ListItemStyleInfo, and returns the
        /// same object on later calls.
        /// </summary>
        static StaticData GetStaticData()
        {
            if (ListItemStyleInfoStore.sd == null)
            {
                ListItemStyleInfoStore.sd = new StaticData(typeof(ListItemStyleInfoStore), typeof(ListItemStyleInfo), false);
            }
            return ListItemStyleInfoStore.sd;
        }

        /// <summary>
        /// Eight keys, one per ListItemStyleInfo property, created in declaration order.
        /// </summary>
        public readonly static StyleInfoProperty NormalItemBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(int), "NormalItemBackColor");
        public readonly static StyleInfoProperty PressedItemBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(int), "PressedItemBackColor");
        public readonly static StyleInfoProperty HoverItemBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(int), "HoverItemBackColor");
        public readonly static StyleInfoProperty DisabledItemBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(int), "DisabledItemBackColor");
        public readonly static StyleInfoProperty NormalItemForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(int), "NormalItemForeColor");
        public readonly static StyleInfoProperty PressedItemForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(int), "PressedItemForeColor");
        public readonly static StyleInfoProperty HoverItemForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(int), "HoverItemForeColor");
        /// <summary>
        /// The field name differs in case from its registered name "DisabledItemForeColor"; code
        /// must use the field as spelled.
        /// </summary>
        public readonly static StyleInfoProperty DisableditemForeColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(int), "DisabledItemForeColor");
        
        #endregion
    }

    /// <summary>
    /// Identity with no owner and no property; GetBaseStyles gives no base styles, and
    /// OnStyleChanged only forwards to the base.
    /// </summary>
    public class ListItemStyleInfoIdentity : StyleInfoSubObjectIdentity
    {
        public ListItemStyleInfoIdentity() : base(null, null)
        {
           
        }

        public override IStyleInfo[] GetBaseStyles(IStyleInfo thisStyleInfo)
        {
            return null;
        }

        public override void OnStyleChanged(StyleInfoBase style, StyleInfoProperty sip)
        {
            base.OnStyleChanged(style, sip);
        }
    }

    /// <summary>
    /// Extends ExpandableObjectConverter, so a StyleGradientObject stays expandable in the property
    /// grid and can also be turned into an InstanceDescriptor for designer code generation.
    /// </summary>
    public class StyleGradientObjectConvertor: System.ComponentModel.ExpandableObjectConverter
    {
        /// <summary>
        /// For InstanceDescriptor, looks up the StyleGradientObject constructor taking (Color,
        /// Color, LinearGradientMode) and passes the object's StartColor, EndColor and GradientMode
        /// as arguments in that order. The final true marks the description as complete, so the
        /// designer emits only that constructor call and no property assignments after it. Any
        /// other target type goes to the base converter.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destType)
        {
            if (destType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))
            {
                System.Type[] constructorParamTypes = { typeof(Color), typeof(Color), typeof(System.Drawing.Drawing2D.LinearGradientMode) };
                System.Reflection.ConstructorInfo ci = typeof(StyleGradientObject).GetConstructor(constructorParamTypes);
                StyleGradientObject sgo = (StyleGradientObject)value;
                return new System.ComponentModel.Design.Serialization.InstanceDescriptor(ci, new object[] { sgo.StartColor, sgo.EndColor, sgo.GradientMode }, true);
            }
            return base.ConvertTo(context, culture, value, destType);
        }
        /// <summary>
        /// Must report InstanceDescriptor as supported, or the designer would not ask ConvertTo for
        /// it.
        /// </summary>
        public override bool CanConvertTo(ITypeDescriptorContext context,Type destType)
        {
            if (destType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))
            {
                return true;
            }
            return base.CanConvertTo(context, destType);
        }
    }
    #endregion
}
