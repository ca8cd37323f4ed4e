using Syncfusion.Windows.Forms.Tools;
using Syncfusion.Styles;
using Syncfusion.WinForms.Theme;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Represents a NavigationDropDownStyleInfo used for customizing the appearance of the drop-down button in NavigationView control.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class NavigationDropDownStyleInfo: StyleInfoSubObjectBase
    {
        /// <summary>
        /// Created lazily by DefaultStyle and then shared by every instance through
        /// GetDefaultStyle, so changing it changes the fallback for all of them.
        /// </summary>
        private static NavigationDropDownStyleInfo defaultStyle;

        #region Ctors
        /// <summary>
        /// Initializes a new instance of the NavigationDropDownStyleInfo class.
        /// </summary>
        public NavigationDropDownStyleInfo()
            : base(new NavigationDropDownStyleInfoStore())
        {
        }
        /// <summary>
        /// Copy Constructor
        /// </summary>
        public NavigationDropDownStyleInfo(NavigationDropDownStyleInfo style)
            : base(style.Store)
        {
        }

        /// <summary>
        /// Copy Constructor
        /// </summary>
        public NavigationDropDownStyleInfo(NavigationDropDownStyleInfoStore store)
            : base(store)
        {
        }

        /// <summary>
        /// Constructs a new StyleInfo object using the identity passed in and a new store
        /// </summary>
        /// <param name="identity">The StyleInfo identity</param>
        public NavigationDropDownStyleInfo(StyleInfoSubObjectIdentity identity)
            : base(identity, new NavigationDropDownStyleInfoStore())
        {
        }

        /// <summary>
        /// Constructs a new StyleInfo object using the identity passed in and store
        /// </summary>
        /// <param name="identity">The StyleInfo identity</param>
        /// <param name="store">The StyleInfo store</param>
        public NavigationDropDownStyleInfo(StyleInfoSubObjectIdentity identity, NavigationDropDownStyleInfoStore store)
            : base(identity, store)
        {
        }

        /// <summary>
        /// Gets the default style for the drop-down button in NavigationView control.
        /// </summary>
        public static NavigationDropDownStyleInfo DefaultStyle
        {
            get
            {
                // The null check is not locked, so two threads that first read DefaultStyle
                // together can each build an instance, and the last one written wins.
                if (defaultStyle == null)
                {
                    defaultStyle = new NavigationDropDownStyleInfo();
                    // These two colours are the only non-null defaults; any property that an
                    // instance has not set falls back to these values.
                    defaultStyle.ButtonHoverBackColor = ColorTranslator.FromHtml("#deecf9");
                    defaultStyle.PressedButtonBackColor = ColorTranslator.FromHtml("#c7e0f4");
                    // All four icons default to null, so a consumer that reads an icon the style
                    // has not set gets null and must allow for it.
                    defaultStyle.DropDownIcon = null;
                    defaultStyle.DropDownHoverIcon = null;
                    defaultStyle.PressedDropDownIcon = null;
                    defaultStyle.DisabledDropDownIcon = null;
                }

                return defaultStyle;
            }
        }

        /// <summary>
        /// Gets or sets the background color of drop-down button(header and footer buttons) in the hover state in NavigationView.
        /// </summary>
        [Description("Specifies the background color of drop-down button in the hover state in NavigationView.")]
        [ThemeStudio]
        public Color ButtonHoverBackColor
        {
            get
            {
                // GetValue returns the value stored on this instance, or the DefaultStyle value
                // when nothing has been set, so the cast to Color always finds a value.
                return (Color)GetValue(NavigationDropDownStyleInfoStore.ButtonHoverBackColorProperty);
            }
            set
            {
                SetValue(NavigationDropDownStyleInfoStore.ButtonHoverBackColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the background color of drop-down button(header and footer buttons) in the pressed state in NavigationView.
        /// </summary>
        [Description("Specifies the background color of drop-down button in the pressed state in NavigationView.")]
        [ThemeStudio]
        public Color PressedButtonBackColor
        {
            get
            {
                return (Color)GetValue(NavigationDropDownStyleInfoStore.PressedButtonBackColorProperty);
            }
            set
            {
                SetValue(NavigationDropDownStyleInfoStore.PressedButtonBackColorProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the icon value of drop-down button in NavigationView.
        /// </summary>
        [Description("Specifies the icon value of drop-down button in NavigationView.")]
        [ThemeStudio(true)]
        public Image DropDownIcon
        {
            get
            {
                // The store registers this property as a Bitmap, so an Image assigned here that is
                // not a Bitmap would make this cast throw when it is read back.
                return (Bitmap)GetValue(NavigationDropDownStyleInfoStore.DropDownIconProperty);
            }
            set
            {
                SetValue(NavigationDropDownStyleInfoStore.DropDownIconProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the icon value of drop-down button in the hover state in NavigationView.
        /// </summary>
        [Description("Specifies the icon value of drop-down button in the hover state in NavigationView.")]
        [ThemeStudio(true)]
        public Image DropDownHoverIcon
        {
            get
            {
                return (Bitmap)GetValue(NavigationDropDownStyleInfoStore.DropDownHoverIconProperty);
            }
            set
            {
                SetValue(NavigationDropDownStyleInfoStore.DropDownHoverIconProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the icon value of drop-down button in the pressed state in NavigationView.
        /// </summary>
        [Description("Specifies the icon value of drop-down button in the pressed state in NavigationView.")]
        [ThemeStudio(true)]
        public Image PressedDropDownIcon
        {
            get
            {
                return (Bitmap)GetValue(NavigationDropDownStyleInfoStore.PressedDropDownIconProperty);
            }
            set
            {
                SetValue(NavigationDropDownStyleInfoStore.PressedDropDownIconProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the icon value of drop-down button in the disabled state in NavigationView.
        /// </summary>
        [Description("Specifies the icon value of drop-down button in the disabled state in NavigationView.")]
        [ThemeStudio(true)]
        public Image DisabledDropDownIcon
        {
            get
            {
                return (Bitmap)GetValue(NavigationDropDownStyleInfoStore.DisabledDropDownIconProperty);
            }
            set
            {
                SetValue(NavigationDropDownStyleInfoStore.DisabledDropDownIconProperty, value);
            }
        }
        #endregion

        /// <summary>
        /// Used for getting the default style.
        /// </summary> 
        protected override StyleInfoBase GetDefaultStyle()
        {
            // The base class uses this as the fallback for properties that have not been set,
            // which ties every instance to the same shared DefaultStyle.
            return NavigationDropDownStyleInfo.DefaultStyle;
        }

        /// <summary>
        /// These methods follow the designer convention, so a property is written out only when
        /// this store holds its own value, and inherited defaults are left out.
        /// </summary>
        private bool ShouldSerializeButtonHoverBackColor()
        {
            return Store.HasValue(NavigationDropDownStyleInfoStore.ButtonHoverBackColorProperty);
        }
        private bool ShouldSerializePressedButtonBackColor()
        {
            return Store.HasValue(NavigationDropDownStyleInfoStore.PressedButtonBackColorProperty);
        }

        private bool ShouldSerializeDropDownIcon()
        {
            return Store.HasValue(NavigationDropDownStyleInfoStore.DropDownIconProperty);
        }

        private bool ShouldSerializeDropDownHoverIcon()
        {
            return Store.HasValue(NavigationDropDownStyleInfoStore.DropDownHoverIconProperty);
        }

        private bool ShouldSerializePressedDropDownIcon()
        {
            return Store.HasValue(NavigationDropDownStyleInfoStore.PressedDropDownIconProperty);
        }

        private bool ShouldSerializeDisabledDropDownIcon()
        {
            return Store.HasValue(NavigationDropDownStyleInfoStore.DisabledDropDownIconProperty);
        }

    }
}
