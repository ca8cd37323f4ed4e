/*
 * Defines the themable header colours of a multi-column tree as a style sub-object. The public
 * class exposes four Color properties, which read and write through StyleInfoProperty keys held by
 * the companion store class. The store keeps the actual values and copies them into a new store on
 * Clone. The keys are created once, while the store type initializes, from one shared StaticData
 * that ties the store type to the style type. GetDefaultStyle returns the lazily built Default
 * instance.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.Serialization;
using Syncfusion.Styles;
using Syncfusion.WinForms.Theme;

namespace Syncfusion.Windows.Forms.Tools.MultiColumnTreeView
{
    /// <summary>
    /// The colours of the column headers of a multi-column tree under a visual-style theme.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TreeColumnAdvStyleInfo : StyleInfoSubObjectBase
    {
        #region Constructors

        /// <summary>
        /// Starts with a fresh, empty store and no identity; Default is built through this
        /// constructor.
        /// </summary>
        public TreeColumnAdvStyleInfo()
            : base(new TreeColumnAdvStyleInfoStore())
        {
        }

        public TreeColumnAdvStyleInfo(StyleInfoSubObjectIdentity identity)
            : base(identity, new TreeColumnAdvStyleInfoStore())
        {
        }

        /// <summary>
        /// Wraps a store the caller supplies instead of a new empty one.
        /// </summary>
        public TreeColumnAdvStyleInfo(StyleInfoSubObjectIdentity identity, TreeColumnAdvStyleInfoStore store)
            : base(identity, store)
        {
        }

        #endregion

        #region Default

        /// <summary>
        /// Built on the first read of Default and kept from then on; nothing in this class resets
        /// it.
        /// </summary>
        private static TreeColumnAdvStyleInfo defaultStyle;

        /// <summary>
        /// The values a style takes where it sets none.
        /// </summary>
        public static TreeColumnAdvStyleInfo Default
        {
            get
            {
                if (defaultStyle == null)
                {
                    defaultStyle = new TreeColumnAdvStyleInfo();
                    // Each "#rrggbb" string is parsed only once, here, because the instance is
                    // cached afterwards.
                    defaultStyle.BackColor = ColorTranslator.FromHtml("#f0f0f0");
                    defaultStyle.TextColor = ColorTranslator.FromHtml("#262626");
                    defaultStyle.BorderColor = ColorTranslator.FromHtml("#d2d2d2");
                    defaultStyle.SelectedBorderColor = ColorTranslator.FromHtml("#0078d7");
                }
                return defaultStyle;
            }
        }

        #endregion

        #region Properties

        [Description("Specifies the background color of the column header.")]
        [ThemeStudio]
        public Color BackColor
        {
            // The cast expects GetValue to return a boxed Color, which matches the typeof(Color)
            // the key was created with in the store.
            get { return (Color)GetValue(TreeColumnAdvStyleInfoStore.BackColorProperty); }
            set { SetValue(TreeColumnAdvStyleInfoStore.BackColorProperty, value); }
        }

        [Description("Specifies the text color of the column header.")]
        [ThemeStudio]
        public Color TextColor
        {
            get { return (Color)GetValue(TreeColumnAdvStyleInfoStore.TextColorProperty); }
            set { SetValue(TreeColumnAdvStyleInfoStore.TextColorProperty, value); }
        }

        [Description("Specifies the border color of the column header.")]
        [ThemeStudio]
        public Color BorderColor
        {
            get { return (Color)GetValue(TreeColumnAdvStyleInfoStore.BorderColorProperty); }
            set { SetValue(TreeColumnAdvStyleInfoStore.BorderColorProperty, value); }
        }

        [Description("Specifies the border color of the selected column header.")]
        [ThemeStudio]
        public Color SelectedBorderColor
        {
            get { return (Color)GetValue(TreeColumnAdvStyleInfoStore.SelectedBorderColorProperty); }
            set { SetValue(TreeColumnAdvStyleInfoStore.SelectedBorderColorProperty, value); }
        }

        #endregion

        /// <summary>
        /// Overrides the base hook with the shared Default, so every instance of this class gets
        /// the same default object.
        /// </summary>
        protected override StyleInfoBase GetDefaultStyle()
        {
            return Default;
        }
    }

    [Serializable]
    public class TreeColumnAdvStyleInfoStore : StyleInfoStore
    {
        public TreeColumnAdvStyleInfoStore()
        {
        }

        /// <summary>
        /// Serialization constructor: the protected signature with SerializationInfo lets a
        /// deserialized store restore its values through the base.
        /// </summary>
        protected TreeColumnAdvStyleInfoStore(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Stays null until GetStaticData runs. The key fields below call it while the type
        /// initializes, so StaticDataStore sees it set before any instance can exist.
        /// </summary>
        private static StaticData staticData;

        /// <summary>
        /// Creates the StaticData on the first call and returns the same one afterwards, so all
        /// four keys come from one registry tied to this store and TreeColumnAdvStyleInfo.
        /// </summary>
        private static StaticData GetStaticData()
        {
            if (staticData == null)
            {
                staticData = new StaticData(typeof(TreeColumnAdvStyleInfoStore), typeof(TreeColumnAdvStyleInfo), false);
            }
            return staticData;
        }

        protected override StaticData StaticDataStore
        {
            get { return staticData; }
        }

        public override object Clone()
        {
            // The copy is made into a new store of this exact type, so the clone keeps the derived
            // type and the same static keys.
            StyleInfoStore copy = new TreeColumnAdvStyleInfoStore();
            CopyTo(copy);
            return copy;
        }

        /// <summary>
        /// Static initializers run in textual order, so the keys are created in the order
        /// BackColor, TextColor, BorderColor, SelectedBorderColor. Each name string matches the
        /// style property that uses the key.
        /// </summary>
        public static readonly StyleInfoProperty BackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "BackColor");
        public static readonly StyleInfoProperty TextColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "TextColor");
        public static readonly StyleInfoProperty BorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "BorderColor");
        public static readonly StyleInfoProperty SelectedBorderColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "SelectedBorderColor");
    }
}
