/*
 * Gives a typed, designer-facing view over a TreeViewAdvStyleInfoStore. Each property accessor
 * forwards to GetValue or SetValue with the matching static key from the store class, so the
 * values live in the store and not in fields. A lazily built, shared DefaultStyle holds preset
 * values and is what GetDefaultStyle returns to the base class. The private ShouldSerialize
 * methods report whether a key has an explicit value in the store, and that decides what the
 * Windows Forms designer writes out.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Syncfusion.Styles;
using Syncfusion.WinForms.Theme;


namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Visual Style of the TreeViewAdv - using theme-specific and VisualStyleBase styles.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TreeViewAdvVisualStyle : VisualStyleBase
    {
        /// <summary>
        /// Single cached instance behind DefaultStyle; it stays null until that getter first runs.
        /// </summary>
        private static TreeViewAdvVisualStyle defaultStyle;

        /// <summary>
        /// Creates an uninitialized visual style object.
        /// </summary>
        public TreeViewAdvVisualStyle()
            : base(new TreeViewAdvStyleInfoStore())
        {
        }

        /// <summary>
        /// Creates a new TreeViewAdvVisualStyle based on an existing style store.
        /// </summary>
        /// <param name="store"></param>
        public TreeViewAdvVisualStyle(TreeViewAdvStyleInfoStore store)
            : base(store)
        {
        }



        /// <summary>
        /// Creates a new TreeViewAdv visual style with a new style store, identified by a TreeViewAdvStyleInfoIdentity  object.
        /// </summary>
        public TreeViewAdvVisualStyle(TreeViewAdvStyleInfoIdentity identity)
            : base(identity, new TreeViewAdvStyleInfoStore())
        {
        }


        /// <summary>
        /// Creates a new TreeViewAdv visual style based on an existing style store, which is identified by TreeViewAdvStyleInfoIdentity object.
        /// </summary>
        public TreeViewAdvVisualStyle(TreeViewAdvStyleInfoIdentity identity, TreeViewAdvStyleInfoStore store)
            : base(identity, store)
        {
        }


        /// <include file='TreeViewAdxVisualStyle.doc.xml' path='TreeViewAdx/VisualProperties/DefaultStyle/*'/>
        public static TreeViewAdvVisualStyle DefaultStyle
        {
            get
            {
                // Builds the default only on the first read, and later reads return the same
                // object. Changing a property on DefaultStyle therefore changes it for every
                // caller that obtains it.
                if (defaultStyle == null)
                {
                    defaultStyle = new TreeViewAdvVisualStyle();

                    // ColorTranslator.FromHtml parses these #RRGGBB strings. The border and
                    // disabled border share one color, and the normal and disabled back colors are
                    // both white, so the enabled and disabled defaults match.
                    defaultStyle.BorderColor = System.Drawing.ColorTranslator.FromHtml("#d2d2d2");
                    // The default thickness is 1. It is set here even though the property is
                    // internal rather than public.
                    defaultStyle.BorderThickness = 1;
                    defaultStyle.BackColor = System.Drawing.ColorTranslator.FromHtml("#FFFFFF");
                    defaultStyle.DisabledBorderColor = System.Drawing.ColorTranslator.FromHtml("#d2d2d2");
                    defaultStyle.DisabledBackColor = System.Drawing.ColorTranslator.FromHtml("#FFFFFF");
                    defaultStyle.LineColor = System.Drawing.ColorTranslator.FromHtml("#ababab");
                    // Assigns the shared TreeNodeAdvStyleInfo.Default object instead of building a
                    // separate node style.
                    defaultStyle.TreeNodeAdvStyle = TreeNodeAdvStyleInfo.Default;

                }
                return defaultStyle;
            }
        }

        /// <include file='TreeViewAdxVisualStyle.doc.xml' path='TreeViewAdx/VisualProperties/TreeNodeAdvStyle/*'/> 
        #region "VS TreeViewAdv Specific"

        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
        [ThemeStudio]
        public TreeNodeAdvStyleInfo TreeNodeAdvStyle
        {
            get
            {
                // The cast relies on the key having been registered with the TreeNodeAdvStyleInfo
                // type. The Content serialization attribute makes the designer write the node
                // style's own properties instead of a new object.
                return (TreeNodeAdvStyleInfo)GetValue(TreeViewAdvStyleInfoStore.TreeNodeAdvStyleProperty);
            }
            set
            {
                SetValue(TreeViewAdvStyleInfoStore.TreeNodeAdvStyleProperty, value);
            }
        }
        #endregion

        #region "Theme-Specific Properties/Sub styles"

        /// <include file='TreeViewAdxVisualStyle.doc.xml' path='TreeViewAdx/VisualProperties/BorderThickness/*'/>
        [Description("Specifies the border thickness of the TreeViewAdv.")]
        [ThemeStudio]
        internal int BorderThickness
        {
            get
            {
                // Unboxes the stored object, so the value kept under this key must be an int, as
                // the key declares. Because the property is internal, only code in this assembly
                // can set it.
                return (int)GetValue(TreeViewAdvStyleInfoStore.BorderThicknessProperty);
            }
            set
            {
                SetValue(TreeViewAdvStyleInfoStore.BorderThicknessProperty, value);
            }
        }

        /// <include file='TreeViewAdxVisualStyle.doc.xml' path='TreeViewAdx/VisualProperties/BorderColor/*'/>
        [Description("Specifies the border color of the TreeViewAdv.")]
        [ThemeStudio]
        public System.Drawing.Color BorderColor
        {
            get
            {
                // Like the other color getters, this casts whatever GetValue returns for the key
                // back to Color and adds no default of its own.
                return (System.Drawing.Color)GetValue(TreeViewAdvStyleInfoStore.BorderColorProperty);

            }
            set
            {
                SetValue(TreeViewAdvStyleInfoStore.BorderColorProperty, value);
            }
        }
        /// <include file='TreeViewAdxVisualStyle.doc.xml' path='TreeViewAdx/VisualProperties/DisabledBorderColor/*'/>
        [Description("Specifies the disabled border of the TreeViewAdv.")]
        [ThemeStudio]
        public System.Drawing.Color DisabledBorderColor
        {
            get
            {
                return (System.Drawing.Color)GetValue(TreeViewAdvStyleInfoStore.DisabledBorderColorProperty);

            }
            set
            {
                SetValue(TreeViewAdvStyleInfoStore.DisabledBorderColorProperty, value);
            }
        }
        /// <include file='TreeViewAdxVisualStyle.doc.xml' path='TreeViewAdx/VisualProperties/BackColor/*'/>
        [Description("Specifies the Normal BackColor of the TreeViewAdv.")]
        [ThemeStudio]
        public System.Drawing.Color BackColor
        {
            get
            {
                return (System.Drawing.Color)GetValue(TreeViewAdvStyleInfoStore.BackColorProperty);
            }
            set
            {
                SetValue(TreeViewAdvStyleInfoStore.BackColorProperty, value);
            }
        }

        /// <include file='TreeViewAdxVisualStyle.doc.xml' path='TreeViewAdx/VisualProperties/DisabledBackColor/*'/>
        [Description("Specifies the Disabled BackColor of the TreeViewAdv.")]
        [ThemeStudio]
        public System.Drawing.Color DisabledBackColor
        {
            get
            {
                return (System.Drawing.Color)GetValue(TreeViewAdvStyleInfoStore.DisabledBackColorProperty);
            }
            set
            {
                SetValue(TreeViewAdvStyleInfoStore.DisabledBackColorProperty, value);
            }
        }


        /// <include file='TreeViewAdxVisualStyle.doc.xml' path='TreeViewAdx/VisualProperties/LineColor/*'/>
        [Description("Specifies the Line Color of the TreeViewAdv.")]
        [ThemeStudio]
        public System.Drawing.Color LineColor
        {
            get
            {
                return (System.Drawing.Color)GetValue(TreeViewAdvStyleInfoStore.LineColorProperty);
            }
            set
            {
                SetValue(TreeViewAdvStyleInfoStore.LineColorProperty, value);
            }
        }


        #endregion

        /// <include file='TreeViewAdxVisualStyle.doc.xml' path='TreeViewAdx/methods/CreateSubObjectIdentity/*'/>
        public override StyleInfoSubObjectIdentity CreateSubObjectIdentity(StyleInfoProperty sip)
        {
            // Passes this style as the owner along with the property key, so the identity created
            // for a sub-object refers back to the style and the slot it came from.
            return new TreeViewAdvInfoSubObjectIdentity(this, sip);
        }

        /// <include file='TreeViewAdxVisualStyle.doc.xml' path='TreeViewAdx/methods/GetDefaultStyle/*'/>
        protected override StyleInfoBase GetDefaultStyle()
        {
            // Returns the shared DefaultStyle, so every instance reaches the same default object.
            // That object is created here if nothing has read DefaultStyle yet.
            return DefaultStyle;
        }

        /// <summary>
        /// The designer finds a private ShouldSerialize method named after a property by reflection
        /// and uses it to decide whether to write that property. Returning Store.HasValue means
        /// only values set explicitly in this store are written.
        /// </summary>
        private bool ShouldSerializeBorderThickness()
        {
            return Store.HasValue(TreeViewAdvStyleInfoStore.BorderThicknessProperty);
        }

        private bool ShouldSerializeBackColor()
        {
            return Store.HasValue(TreeViewAdvStyleInfoStore.BackColorProperty);
        }

        private bool ShouldSerializeDisabledBackColor()
        {
            return Store.HasValue(TreeViewAdvStyleInfoStore.DisabledBackColorProperty);
        }

        private bool ShouldSerializeBorderColor()
        {
            return Store.HasValue(TreeViewAdvStyleInfoStore.BorderColorProperty);
        }

        private bool ShouldSerializeDisabledBorderColor()
        {
            return Store.HasValue(TreeViewAdvStyleInfoStore.DisabledBorderColorProperty);
        }
        /// <summary>
        /// When the store holds no node style of its own, nothing is written for it, despite the
        /// Content serialization setting.
        /// </summary>
        private bool ShouldSerializeTreeNodeAdvStyle()
        {
            return Store.HasValue(TreeViewAdvStyleInfoStore.TreeNodeAdvStyleProperty);
        }
        /// <summary>
        /// The same rule applies to the tree line color: it is written only when set directly on
        /// this store.
        /// </summary>
        private bool ShouldSerializeLineColor()
        {
            return Store.HasValue(TreeViewAdvStyleInfoStore.LineColorProperty);
        }
    }
}
