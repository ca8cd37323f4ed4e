/*
 * Defines the StatusStripEx visual style: a property bag whose values are kept in a
 * StatusStripExStyleInfoStore and read and written through GetValue and SetValue with the store's
 * static StyleInfoProperty keys. A lazily built, shared DefaultStyle supplies the fallback values,
 * including nested drop-down and button sub-styles whose identities come from
 * CreateSubObjectIdentity. The private ShouldSerialize methods let the WinForms designer persist
 * only values set in a style's own store. A StatusStripExStyleInfoIdentity ties a style to its
 * control, so any style change repaints that control.
 */
namespace Syncfusion.Windows.Forms.Tools
{
    using System.ComponentModel;


    using System.Drawing;

    using System.Drawing.Drawing2D;

    using System.Windows.Forms;


    using Syncfusion.Styles;

    using Syncfusion.Drawing;

    using Syncfusion.WinForms.Theme;

    /// <summary>
    ///Specifies the default visual style of the status bar.
    /// </summary>
    [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
    public class StatusStripExVisualStyle : VisualStyleBase
    {
        /// <summary>
        /// Backing field for DefaultStyle; it stays null until the first read of DefaultStyle and
        /// then holds the one shared instance for the process.
        /// </summary>
        private static StatusStripExVisualStyle defaultStyle = null;

        /// <summary>
        /// Creates a style with a fresh, empty store, so every property reads as unset until it is
        /// assigned here or resolved through the default style.
        /// </summary>
        public StatusStripExVisualStyle()
            : base(new StatusStripExStyleInfoStore())
        {
        }

        /// <summary>
        /// Wraps an existing store, so this style reads and writes the same values as any other
        /// style built on that store.
        /// </summary>
        public StatusStripExVisualStyle(StatusStripExStyleInfoStore store)
            : base(store)
        {
        }

        /// <summary>
        /// Constructor of StatusStripEx visual style allows to create an instance of VisualStyle with specified identity object. 
        /// </summary>
        /// <param name="identity">sets the identity of the style.</param>
        public StatusStripExVisualStyle(StatusStripExStyleInfoIdentity identity)
            : base(identity, new StatusStripExStyleInfoStore())
        {
        }

        /// <summary>
        /// Constructor of StatusStripEx visual style allows to create an instance of VisualStyle with specified identity object and store. 
        /// </summary>
        /// <param name="identity">sets the identity of the style.</param>
        /// <param name="store">sets the store object of the style.</param>
        public StatusStripExVisualStyle(StatusStripExStyleInfoIdentity identity, StyleInfoStore store)
            : base(identity, store)
        {
        }

        /// <summary>
        ///  Instance that provide the values that are used as the defaults for the style of the control.
        /// </summary>
        public static StatusStripExVisualStyle DefaultStyle
        {
            // Builds the shared default on the first read and returns the same instance on every
            // later read. Changing one of its properties therefore changes the fallback for all
            // styles that use it.
            get
            {
                // The check and the assignment below have no lock, so the first read is expected
                // to happen on one thread, normally the UI thread.
                if (defaultStyle is null)
                {
                    // The field is assigned before the properties are filled in, so any code
                    // reached through these setters already sees this instance.
                    defaultStyle = new StatusStripExVisualStyle();

                    // These two properties are internal, so only this assembly can change these
                    // defaults.
                    defaultStyle.BorderThickness = 1;
                    defaultStyle.CornerRadius = 1;
                    defaultStyle.BorderColor = ColorTranslator.FromHtml("#00000000");
                    defaultStyle.DisabledBorderColor = ColorTranslator.FromHtml("#00000000");
                    defaultStyle.BackColor = ColorTranslator.FromHtml("#0078d4");

                    // The item fore color and the hover fore color get the same value here, so
                    // hovering changes no text color unless a theme sets them apart.
                    defaultStyle.StatusStripExItemForeColor = ColorTranslator.FromHtml("#FFFFFF");

                    defaultStyle.HoverItemForeColor = ColorTranslator.FromHtml("#FFFFFF");

                    defaultStyle.StatusStripExItemDisabledForeColor = ColorTranslator.FromHtml("#4fb3ff");

                    defaultStyle.SizeGripColor = ColorTranslator.FromHtml("#F3F3F3");
                    defaultStyle.SizeGripDisabledColor = ColorTranslator.FromHtml("#E6E6E6");
                    defaultStyle.DisabledBackColor = ColorTranslator.FromHtml("#0078d4");
                    defaultStyle.StatusStripExSeparatorColor = ColorTranslator.FromHtml("#FFFFFF");
                    // This font is the stored value. The Font getter may still return a different
                    // family when FontHelper allows a family override.
                    defaultStyle.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular);
                    // Setting null still writes an entry into the default store, so the grip image
                    // resolves to null instead of being missing.
                    defaultStyle.GripImage = null;

                    // The nested styles default to the shared DefaultStyle instances of their own
                    // classes, so they are shared in the same way as this one.
                    defaultStyle.DropDownStyle = StatusStripExDropDownStyleInfo.DefaultStyle;
                    defaultStyle.ButtonStyle = StatusStripExButtonStyleInfo.DefaultStyle;
                }

                // Every call after the first skips the block above and returns the cached instance
                // unchanged.
                return defaultStyle;
            }
        }

        /// <summary>
        /// Content visibility makes the designer serialize the nested style's own properties
        /// instead of assigning a new object reference.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [ThemeStudioAttribute]
        public StatusStripExDropDownStyleInfo DropDownStyle
        {
            get
            {
                // The cast assumes the stored value has the drop-down style type named when
                // DropDownStyleProperty was created.
                return (StatusStripExDropDownStyleInfo)GetValue(StatusStripExStyleInfoStore.DropDownStyleProperty);
            }
            set
            {
                SetValue(StatusStripExStyleInfoStore.DropDownStyleProperty, value);
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [ThemeStudioAttribute]
        public StatusStripExButtonStyleInfo ButtonStyle
        {
            get
            {
                return (StatusStripExButtonStyleInfo)GetValue(StatusStripExStyleInfoStore.ButtonStyleProperty);
            }
            set
            {
                SetValue(StatusStripExStyleInfoStore.ButtonStyleProperty, value);
            }
        }

        /// <summary>
        /// Internal and hidden from the property grid and designer serialization, yet still written
        /// by DefaultStyle and checked by ShouldSerializeGripImage.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal Image GripImage
        {
            get
            {
                // The getter casts to Bitmap even though the property type is Image. An Image of
                // any other kind would set without error but throw InvalidCastException when read
                // back; null passes through.
                return (Bitmap)GetValue(StatusStripExStyleInfoStore.GripImageProperty);
            }
            set
            {
                SetValue(StatusStripExStyleInfoStore.GripImageProperty, value);
            }
        }

        /// <summary>
        ///Gets or sets the Font of the StatusStripEx.
        /// </summary>
        [
        Description("Specifies the Font of the StatusStripEx")
        ]
        public Font Font
        {
            // When a global family override is active, this returns a new Font on every read.
            // Callers then get a fresh object each time rather than the stored one.
            get
            {
                // Only the family is replaced: the size and style come from the stored font. For
                // example, a stored 8.25pt regular font with an overriding family gives that
                // family at 8.25pt regular.
                if (FontHelper.CanOverrideFontFamily && FontHelper.FontFamily != null)
                    return new Font(FontHelper.FontFamily, (GetValue(StatusStripExStyleInfoStore.FontProperty) as Font).Size, (GetValue(StatusStripExStyleInfoStore.FontProperty) as Font).Style);
               
                // Without an override, the stored or default font object is returned as is.
                return (Font)GetValue(StatusStripExStyleInfoStore.FontProperty);
            }
            set
            {
                SetValue(StatusStripExStyleInfoStore.FontProperty, value);
            }
        }

        /// <summary>
        ///Specifies the corner radius of the StatusStripEx.
        /// </summary>
        [
        Description("Specifies the corner radius of the StatusStripEx.")
        ]
        internal int CornerRadius
        {
            get
            {
                // The cast to int unboxes the stored value, so this property must only ever be set
                // through its int setter.
                return (int)GetValue(StatusStripExStyleInfoStore.CornerRadiusProperty);
            }
            set
            {
                SetValue(StatusStripExStyleInfoStore.CornerRadiusProperty, value);
            }
        }

        /// <summary>
        ///Gets or sets the border thickness of the StatusStripEx.
        /// </summary>
        [Description("Specifies the border thickness of the StatusStripEx")]
        [ThemeStudioAttribute]
        internal int BorderThickness
        {
            get
            {
                // BorderThickness carries the ThemeStudio attribute, but it is internal, so code
                // outside this assembly cannot set it directly.
                return (int)GetValue(StatusStripExStyleInfoStore.BorderThicknessProperty);
            }
            set
            {
                SetValue(StatusStripExStyleInfoStore.BorderThicknessProperty, value);
            }
        }

        /// <summary>
        /// Specifies the border color of the StatusStripEx.
        /// </summary>
        [Description("Specifies the border color of the StatusStripEx.")]
        [ThemeStudioAttribute]
        public Color BorderColor
        {
            get
            {
                return (Color)GetValue(StatusStripExStyleInfoStore.BorderColorProperty);
            }
            set
            {
                SetValue(StatusStripExStyleInfoStore.BorderColorProperty, value);
            }
        }


        /// <summary>
        /// Specifies the disabled back color of the StatusStripEx.
        /// </summary>
        [Description("Specifies the disabled back color of the StatusStripEx.")]
        [ThemeStudioAttribute]
        public Color DisabledBackColor
        {
            get
            {
                return (Color)GetValue(StatusStripExStyleInfoStore.DisabledBackColorProperty);
            }
            set
            {
                SetValue(StatusStripExStyleInfoStore.DisabledBackColorProperty, value);
            }
        }

        /// <summary>
        /// Specifies the back color of the StatusStripEx.
        /// </summary>
        [Description("Specifies the back color of the StatusStripEx.")]
        [ThemeStudioAttribute]
        public Color BackColor
        {
            get
            {
                return (Color)GetValue(StatusStripExStyleInfoStore.BackColorProperty);
            }
            set
            {
                SetValue(StatusStripExStyleInfoStore.BackColorProperty, value);
            }
        }

        /// <summary>
        /// Specifies the disabled border color of the StatusStripEx.
        /// </summary>
        [Description("Specifies the disabled border color of the StatusStripEx.")]
        [ThemeStudioAttribute]
        public Color DisabledBorderColor
        {
            get
            {
                return (Color)GetValue(StatusStripExStyleInfoStore.DisabledBorderColorProperty);
            }
            set
            {
                SetValue(StatusStripExStyleInfoStore.DisabledBorderColorProperty, value);
            }
        }

        /// <summary>
        /// Specifies the forecolor of the StatusStripExItem.
        /// </summary>
        [Description("Specifies the forecolor of the StatusStripExItem.")]
        [Browsable(false)]
        [ThemeStudioAttribute]
        public Color StatusStripExItemForeColor
        {
            get
            {
                // Each color getter unboxes to Color, matching the Color type given when the
                // property's key was registered in the store.
                return (Color)GetValue(StatusStripExStyleInfoStore.StatusStripExItemForeColorProperty);
            }
            set
            {
                SetValue(StatusStripExStyleInfoStore.StatusStripExItemForeColorProperty, value);
            }
        }

        /// <summary>
        /// Specifies the forecolor of the StatusStripExItem.
        /// </summary>
        [Description("Specifies the forecolor of the StatusStripExItem.")]
        [Browsable(false)]
        [ThemeStudioAttribute]
        public Color HoverItemForeColor
        {
            get
            {
                // The value is read as its own entry, separate from StatusStripExItemForeColor,
                // even though its summary repeats that property's wording.
                return (Color)GetValue(StatusStripExStyleInfoStore.HoverItemForeColorProperty);
            }
            set
            {
                SetValue(StatusStripExStyleInfoStore.HoverItemForeColorProperty, value);
            }
        }

        /// <summary>
        /// Specifies the disabled fore color of the StatusStripExItem.
        /// </summary>
        [Description("Specifies the disabled fore color of the StatusStripExItem.")]
        [Browsable(false)]
        [ThemeStudioAttribute]
        public Color StatusStripExItemDisabledForeColor
        {
            get
            {
                return (Color)GetValue(StatusStripExStyleInfoStore.StatusStripExItemDisabledForeColorProperty);
            }
            set
            {
                SetValue(StatusStripExStyleInfoStore.StatusStripExItemDisabledForeColorProperty, value);
            }
        }

        /// <summary>
        /// Specifies the color of the SizeGrip.
        /// </summary>
        [Description("Specifies the color of the SizeGrip.")]
        [ThemeStudioAttribute]
        public Color SizeGripColor
        {
            get
            {
                return (Color)GetValue(StatusStripExStyleInfoStore.SizeGripColorProperty);
            }
            set
            {
                SetValue(StatusStripExStyleInfoStore.SizeGripColorProperty, value);
            }
        }

        /// <summary>
        /// Specifies the disabled color of the SizeGrip.
        /// </summary>
        [Description("Specifies the disabled color of the SizeGrip.")]
        [ThemeStudioAttribute]
        public Color SizeGripDisabledColor
        {
            get
            {
                return (Color)GetValue(StatusStripExStyleInfoStore.SizeGripDisabledColorProperty);
            }
            set
            {
                SetValue(StatusStripExStyleInfoStore.SizeGripDisabledColorProperty, value);
            }
        }

        /// <summary>
        /// Specifies the  color of the Separator.
        /// </summary>
        [Description("Specifies the  color of the Separator.")]
        [ThemeStudioAttribute]
        public Color StatusStripExSeparatorColor
        {
            get
            {
                return (Color)GetValue(StatusStripExStyleInfoStore.StatusStripExSeparatorColorProperty);
            }
            set
            {
                SetValue(StatusStripExStyleInfoStore.StatusStripExSeparatorColorProperty, value);
            }
        }

        /// <summary>
        /// Nested style objects such as DropDownStyle and ButtonStyle are bound to this owner and
        /// to the property that holds them through the identity returned here.
        /// </summary>
        public override StyleInfoSubObjectIdentity CreateSubObjectIdentity(StyleInfoProperty sip)
        {
            // Passing this and sip lets the nested style know which parent and which property it
            // sits under.
            return new StatusStripExStyleInfoSubObjectIdentity(this, sip);
        }

        /// <summary>
        /// Gives the style framework DefaultStyle as the source of values this instance has not set
        /// itself.
        /// </summary>
        protected override StyleInfoBase GetDefaultStyle()
        {
            return DefaultStyle;
        }

        /// <summary>
        /// These private methods follow the WinForms ShouldSerialize naming pattern. The designer
        /// writes a property only when the value is held in this style's own store, not when it
        /// comes from the default.
        /// </summary>
        private bool ShouldSerializeFont()
        {
            // HasValue checks only this store, so a value that matches the default but was
            // assigned explicitly is still serialized.
            return Store.HasValue(StatusStripExStyleInfoStore.FontProperty);
        }

        private bool ShouldSerializeBackColor()
        {
            return Store.HasValue(StatusStripExStyleInfoStore.BackColorProperty);
        }

        private bool ShouldSerializeDisabledBackColor()
        {
            return Store.HasValue(StatusStripExStyleInfoStore.DisabledBackColorProperty);
        }

        private bool ShouldSerializeStatusStripExItemForeColor()
        {
            return Store.HasValue(StatusStripExStyleInfoStore.StatusStripExItemForeColorProperty);
        }
        private bool ShouldSerializeHoverItemForeColor()
        {

            return Store.HasValue(StatusStripExStyleInfoStore.HoverItemForeColorProperty);
        }

        private bool ShouldSerializeStatusStripExItemDisabledForeColor()
        {
            return Store.HasValue(StatusStripExStyleInfoStore.StatusStripExItemDisabledForeColorProperty);
        }


        /// <summary>
        /// CornerRadius is internal, but this method still reports explicitly set radii to the
        /// serializer.
        /// </summary>
        private bool ShouldSerializeCornerRadius()
        {
            return Store.HasValue(StatusStripExStyleInfoStore.CornerRadiusProperty);
        }

        private bool ShouldSerializeBorderColor()
        {
            return Store.HasValue(StatusStripExStyleInfoStore.BorderColorProperty);
        }

        private bool ShouldSerializeDisabledBorderColor()
        {
            return Store.HasValue(StatusStripExStyleInfoStore.DisabledBorderColorProperty);
        }

        private bool ShouldSerializeSizeGripColor()
        {
            return Store.HasValue(StatusStripExStyleInfoStore.SizeGripColorProperty);
        }

        private bool ShouldSerializeSizeGripDisabledColor()
        {

            return Store.HasValue(StatusStripExStyleInfoStore.SizeGripDisabledColorProperty);
        }

        private bool ShouldSerializeStatusStripExSeparatorColor()
        {
            return Store.HasValue(StatusStripExStyleInfoStore.StatusStripExSeparatorColorProperty);
        }

        /// <summary>
        /// Both this method and GripImage are private or internal, so GripImage is serialized only
        /// through code in this assembly.
        /// </summary>
        private bool ShouldSerializeGripImage()
        {
            return Store.HasValue(StatusStripExStyleInfoStore.GripImageProperty);
        }
    }
    /// <summary>
    /// Identity for a top-level StatusStripEx style: it links the style to the control that must
    /// repaint when the style changes. It has no owner or parent property, which is why null is
    /// passed to the base constructor.
    /// </summary>
    public class StatusStripExStyleInfoIdentity : StyleInfoSubObjectIdentity
    {
        /// <summary>
        ///  The StatusStripEx is the control, to which the style will be applied.
        /// </summary>
        private StatusStripEx StatusStripEx;

        /// <summary>
        ///  Constructor of StatusStripExStyleInfoIdentity allows to create an instance of StyleInfoSubObjectIdentity with specified owner and identity is sub object of the instance. 
        /// </summary>
        /// <param name="statusStripEx">sets the control.</param>
        public StatusStripExStyleInfoIdentity(StatusStripEx statusStripEx)
            : base(null, null)
        {
            // The control may be null; OnStyleChanged then skips the repaint and only forwards the
            // notification.
            this.StatusStripEx = statusStripEx;
        }
        /// <summary>
        /// Implements interface IStyleInfoIdentity.
        /// </summary>
        public override IStyleInfo[] GetBaseStyles(IStyleInfo thisStyleInfo)
        {
            // Returning null means this identity supplies no base styles to inherit from.
            return null;
        }

        /// <summary>
        ///  This method overrides style to invalidate the rectangle of the control, to re-paint control.  
        /// </summary>
        /// <param name="style">overridden style.</param>
        /// <param name="sip">overridden style property.</param>
        public override void OnStyleChanged(StyleInfoBase style, StyleInfoProperty sip)
        {
            // Refresh invalidates the control and repaints it at once, so each single property
            // change causes one immediate repaint.
            if (this.StatusStripEx != null)
                this.StatusStripEx.Refresh();
            // The base call runs after the repaint, so base handling still happens even when no
            // control is attached.
            base.OnStyleChanged(style, sip);
        }
    }
}
