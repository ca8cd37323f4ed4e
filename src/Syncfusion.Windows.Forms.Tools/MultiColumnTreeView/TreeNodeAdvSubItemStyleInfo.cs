/*
 * Defines the themable text colours of a node's entries in the columns after the first, as a style
 * sub-object. TreeNodeAdvSubItemStyleInfo exposes normal, selected and disabled text colours and
 * keeps no values itself. It reads and writes them through keys owned by
 * TreeNodeAdvSubItemStyleInfoStore, which holds the values and is cloned by copying into a new
 * store. The keys come from a single StaticData created during the store's type initialization,
 * and GetDefaultStyle returns the lazily built Default instance.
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
    /// The colours of the texts a node shows in the columns after the first, under a visual-style theme.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TreeNodeAdvSubItemStyleInfo : StyleInfoSubObjectBase
    {
        #region Constructors

        /// <summary>
        /// A new empty store and no identity; Default is created this way.
        /// </summary>
        public TreeNodeAdvSubItemStyleInfo()
            : base(new TreeNodeAdvSubItemStyleInfoStore())
        {
        }

        public TreeNodeAdvSubItemStyleInfo(StyleInfoSubObjectIdentity identity)
            : base(identity, new TreeNodeAdvSubItemStyleInfoStore())
        {
        }

        /// <summary>
        /// Uses the store passed in rather than allocating one.
        /// </summary>
        public TreeNodeAdvSubItemStyleInfo(StyleInfoSubObjectIdentity identity, TreeNodeAdvSubItemStyleInfoStore store)
            : base(identity, store)
        {
        }

        #endregion

        #region Default

        /// <summary>
        /// Filled on the first read of Default and reused for every later read.
        /// </summary>
        private static TreeNodeAdvSubItemStyleInfo defaultStyle;

        /// <summary>
        /// The values a style takes where it sets none.
        /// </summary>
        public static TreeNodeAdvSubItemStyleInfo Default
        {
            get
            {
                if (defaultStyle == null)
                {
                    defaultStyle = new TreeNodeAdvSubItemStyleInfo();
                    // The three colours are set once here; later reads return the same cached
                    // object with these values.
                    defaultStyle.TextColor = ColorTranslator.FromHtml("#262626");
                    defaultStyle.SelectedTextColor = ColorTranslator.FromHtml("#FFFFFF");
                    defaultStyle.DisabledTextColor = ColorTranslator.FromHtml("#a6a6a6");
                }
                return defaultStyle;
            }
        }

        #endregion

        #region Properties

        [Description("Specifies the text color of the sub item.")]
        [ThemeStudio]
        public Color TextColor
        {
            // The unboxing cast relies on the key having been created with typeof(Color) in the
            // store.
            get { return (Color)GetValue(TreeNodeAdvSubItemStyleInfoStore.TextColorProperty); }
            set { SetValue(TreeNodeAdvSubItemStyleInfoStore.TextColorProperty, value); }
        }

        [Description("Specifies the text color of the sub item of the selected node.")]
        [ThemeStudio]
        public Color SelectedTextColor
        {
            get { return (Color)GetValue(TreeNodeAdvSubItemStyleInfoStore.SelectedTextColorProperty); }
            set { SetValue(TreeNodeAdvSubItemStyleInfoStore.SelectedTextColorProperty, value); }
        }

        [Description("Specifies the text color of the sub item of a disabled node.")]
        [ThemeStudio]
        public Color DisabledTextColor
        {
            // A disabled node's sub-item text uses this colour, kept apart from the normal and
            // selected colours so a theme can dim it separately.
            get { return (Color)GetValue(TreeNodeAdvSubItemStyleInfoStore.DisabledTextColorProperty); }
            set { SetValue(TreeNodeAdvSubItemStyleInfoStore.DisabledTextColorProperty, value); }
        }

        #endregion

        /// <summary>
        /// Every instance gets the same shared Default from this hook.
        /// </summary>
        protected override StyleInfoBase GetDefaultStyle()
        {
            return Default;
        }
    }

    [Serializable]
    public class TreeNodeAdvSubItemStyleInfoStore : StyleInfoStore
    {
        public TreeNodeAdvSubItemStyleInfoStore()
        {
        }

        /// <summary>
        /// Needed because the store is [Serializable]; it hands the serialized data to the base to
        /// restore the values.
        /// </summary>
        protected TreeNodeAdvSubItemStyleInfoStore(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Null until the first call to GetStaticData, which happens while the key fields below are
        /// initialized.
        /// </summary>
        private static StaticData staticData;

        private static StaticData GetStaticData()
        {
            if (staticData == null)
            {
                // Tying the store type to TreeNodeAdvSubItemStyleInfo here is what links these
                // keys to that style class.
                staticData = new StaticData(typeof(TreeNodeAdvSubItemStyleInfoStore), typeof(TreeNodeAdvSubItemStyleInfo), false);
            }
            return staticData;
        }

        protected override StaticData StaticDataStore
        {
            // Returns the field directly; it is already set, because the key initializers ran
            // before any instance could be built.
            get { return staticData; }
        }

        public override object Clone()
        {
            // Creating the concrete store type keeps the same keys and type in the copy; CopyTo
            // then fills in the values.
            StyleInfoStore copy = new TreeNodeAdvSubItemStyleInfoStore();
            CopyTo(copy);
            return copy;
        }

        /// <summary>
        /// The name strings match the style properties, and the keys are created in textual order:
        /// TextColor, then SelectedTextColor, then DisabledTextColor.
        /// </summary>
        public static readonly StyleInfoProperty TextColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "TextColor");
        public static readonly StyleInfoProperty SelectedTextColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "SelectedTextColor");
        public static readonly StyleInfoProperty DisabledTextColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledTextColor");
    }
}
