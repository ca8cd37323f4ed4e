/*
 * Holds the look of the panels inside a StatusBarAdv: border thickness, border color, fore color
 * and back color, with a disabled variant for each color. It is a nested style, so a
 * StatusBarAdvVisualStyle holds it as its StatusBarPanelItemStyle. Values live in a
 * StatusBarPanelItemStyleInfoStore and are reached through GetValue and SetValue with that store's
 * StyleInfoProperty fields. GetDefaultStyle returns a lazily built DefaultStyle holding the
 * built-in panel values. The ShouldSerialize methods report only values set in this object's own
 * store.
 */
using System.ComponentModel;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.Styles;
using Syncfusion.WinForms.Theme;

namespace Syncfusion.Windows.Forms.Tools
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class StatusBarPanelItemStyleInfo : StyleInfoSubObjectBase
    {
        /// <summary>
        /// Shared default instance, created on the first access of DefaultStyle.
        /// </summary>
        private static StatusBarPanelItemStyleInfo defaultStyle;


        /// <summary>
        /// Creates a style with no identity and a new empty store. DefaultStyle is built this way.
        /// </summary>
        public StatusBarPanelItemStyleInfo()
            : base(new StatusBarPanelItemStyleInfoStore())
        {

        }
        /// <summary>
        /// Links the object to its owner through identity, such as one returned by
        /// StatusBarAdvVisualStyle.CreateSubObjectIdentity, and gives it an empty store.
        /// </summary>
        public StatusBarPanelItemStyleInfo(StyleInfoSubObjectIdentity identity)
            : base(identity, new StatusBarPanelItemStyleInfoStore())
        {

        }

        /// <summary>
        /// The store is not type-checked here. The accessors below look up
        /// StatusBarPanelItemStyleInfoStore properties in whatever store is given.
        /// </summary>
        public StatusBarPanelItemStyleInfo(StyleInfoSubObjectIdentity identity, StyleInfoStore store)
            : base(identity, store)
        {
        }

        [Description("Specifies the border thickness of the PanelItem.")]
        [ThemeStudio]
        internal int PanelItemBorderThickness
        {
            get
            {
                // Unboxes the stored value as int, the type the property is registered with.
                return (int)this.GetValue(StatusBarPanelItemStyleInfoStore.PanelItemBorderThicknessProperty);
            }
            set
            {
                this.SetValue(StatusBarPanelItemStyleInfoStore.PanelItemBorderThicknessProperty, value);
            }
        }
        [Description("Specifies the border color of the PanelItem in default state.")]
        [ThemeStudio]
        public Color PanelItemBorderColor
        {
            get
            {
                // Each color getter casts the stored object to Color, the type its
                // StyleInfoProperty is registered with.
                return (Color)(this.GetValue(StatusBarPanelItemStyleInfoStore.PanelItemBorderColorProperty));
            }
            set
            {
                this.SetValue(StatusBarPanelItemStyleInfoStore.PanelItemBorderColorProperty, value);
            }
        }
        [Description("Specifies the disabled border of the PanelItem in disabled state.")]
        [ThemeStudio]
        public Color DisabledPanelItemBorderColor
        {
            get
            {
                return (Color)(this.GetValue(StatusBarPanelItemStyleInfoStore.DisabledPanelItemBorderColorProperty));
            }
            set
            {
                this.SetValue(StatusBarPanelItemStyleInfoStore.DisabledPanelItemBorderColorProperty, value);
            }
        }
        [Description("Specifies the forecolor of the  panel item in default state.")]
        [Browsable(false)]
        [ThemeStudio]
        public Color PanelItemForeColor
        {
            get
            {
                return (Color)(this.GetValue(StatusBarPanelItemStyleInfoStore.PanelItemForeColorProperty));
            }
            set
            {
                this.SetValue(StatusBarPanelItemStyleInfoStore.PanelItemForeColorProperty, value);
            }
        }
        [Description("Specifies the disabled fore color of the panel item.")]
        [Browsable(false)]
        [ThemeStudio]
        public Color DisabledPanelItemForeColor
        {
            get
            {
                return (Color)(this.GetValue(StatusBarPanelItemStyleInfoStore.DisabledPanelItemForeColorProperty));
            }
            set
            {
                this.SetValue(StatusBarPanelItemStyleInfoStore.DisabledPanelItemForeColorProperty, value);
            }
        }
        [Description("Specifies the back color of the panel item in default state.")]
        [Browsable(false)]
        [ThemeStudio]
        public Color PanelItemBackColor
        {
            get
            {
                return (Color)(this.GetValue(StatusBarPanelItemStyleInfoStore.PanelItemBackColorProperty));
            }
            set
            {
                this.SetValue(StatusBarPanelItemStyleInfoStore.PanelItemBackColorProperty, value);
            }
        }
        [Description("Specifies the disabled back color of the panel item.")]
        [Browsable(false)]
        [ThemeStudio]
        public Color DisabledPanelItemBackColor
        {
            get
            {
                return (Color)(this.GetValue(StatusBarPanelItemStyleInfoStore.DisabledPanelItemBackColorProperty));
            }
            set
            {
                this.SetValue(StatusBarPanelItemStyleInfoStore.DisabledPanelItemBackColorProperty, value);
            }
        }

        protected override StyleInfoBase GetDefaultStyle()
        {
            // Points the base class at DefaultStyle as the source of default values.
            return DefaultStyle;
        }

        public static StatusBarPanelItemStyleInfo DefaultStyle
        {
            get
            {
                // Built once. The same object is returned on every later read, so edits to it are
                // seen by all later callers.
                if (defaultStyle == null)
                {
                    defaultStyle = new StatusBarPanelItemStyleInfo();
                    // Colors use the same HTML hex parsing as the status bar defaults. The border,
                    // fore and disabled border and fore values match
                    // StatusBarAdvVisualStyle.DefaultStyle, while the back colors differ.
                    defaultStyle.PanelItemBorderColor = ColorTranslator.FromHtml("#D2D2D2");
                    defaultStyle.PanelItemBorderThickness = 1;
                    defaultStyle.PanelItemForeColor = ColorTranslator.FromHtml("#444444");
                    defaultStyle.DisabledPanelItemBorderColor = ColorTranslator.FromHtml("#E6E6E6");
                    defaultStyle.DisabledPanelItemForeColor = ColorTranslator.FromHtml("#808080");
                    // Both panel back colors are "#F3F3F3", so a disabled panel keeps the same
                    // background as an enabled one.
                    defaultStyle.PanelItemBackColor = ColorTranslator.FromHtml("#F3F3F3");
                    defaultStyle.DisabledPanelItemBackColor = ColorTranslator.FromHtml("#F3F3F3");
                }
                return StatusBarPanelItemStyleInfo.defaultStyle;
            }
        }

        #region ShouldSerialize Methods



        /// <summary>
        /// Returns true only for values set in this object's store, so the designer skips values
        /// that come from DefaultStyle.
        /// </summary>
        private bool ShouldSerializePanelItemBorderThickness()
        {
            return Store.HasValue(StatusBarPanelItemStyleInfoStore.PanelItemBorderThicknessProperty);
        }
        private bool ShouldSerializePanelItemBorderColor()
        {
            return Store.HasValue(StatusBarPanelItemStyleInfoStore.PanelItemBorderColorProperty);
        }


        private bool ShouldSerializeDisabledPanelItemBorderColor()
        {
            return Store.HasValue(StatusBarPanelItemStyleInfoStore.DisabledPanelItemBorderColorProperty);
        }


        private bool ShouldSerializePanelItemForeColor()
        {
            return Store.HasValue(StatusBarPanelItemStyleInfoStore.PanelItemForeColorProperty);
        }


        private bool ShouldSerializeDisabledPanelItemForeColor()
        {
            return Store.HasValue(StatusBarPanelItemStyleInfoStore.DisabledPanelItemForeColorProperty);
        }


        private bool ShouldSerializePanelItemBackColor()
        {
            return Store.HasValue(StatusBarPanelItemStyleInfoStore.PanelItemBackColorProperty);
        }


        private bool ShouldSerializeDisabledPanelItemBackColor()
        {
            // Each of the seven properties above has a matching ShouldSerialize method ending with
            // this one.
            return Store.HasValue(StatusBarPanelItemStyleInfoStore.DisabledPanelItemBackColorProperty);
        }


        #endregion
    }
}
