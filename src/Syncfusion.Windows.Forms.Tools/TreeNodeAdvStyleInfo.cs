using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.Serialization;
using Syncfusion.Styles;
using Syncfusion.WinForms.Theme;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// The colours of the nodes of a <see cref="TreeViewAdv"/> under a visual-style theme: text and
    /// background for the normal, hovered, selected and disabled node.
    /// </summary>
    [TypeConverter(typeof(TreeNodeAdvStyleInfoConverter))]
    public class TreeNodeAdvStyleInfo : StyleInfoSubObjectBase
    {
        #region Constructors

        /// <summary>
        /// Initializes a new style with its own store.
        /// </summary>
        public TreeNodeAdvStyleInfo()
            : base(new TreeNodeAdvStyleInfoStore())
        {
        }

        /// <summary>
        /// Initializes a new style that belongs to the owner named by the identity.
        /// </summary>
        public TreeNodeAdvStyleInfo(StyleInfoSubObjectIdentity identity)
            : base(identity, new TreeNodeAdvStyleInfoStore())
        {
        }

        /// <summary>
        /// Initializes a new style on the given store that belongs to the owner named by the identity.
        /// </summary>
        public TreeNodeAdvStyleInfo(StyleInfoSubObjectIdentity identity, TreeNodeAdvStyleInfoStore store)
            : base(identity, store)
        {
        }

        #endregion

        #region Default

        private static TreeNodeAdvStyleInfo defaultStyle;

        /// <summary>
        /// The values a node style falls back on when they are not set.
        /// </summary>
        public static TreeNodeAdvStyleInfo Default
        {
            get
            {
                if (defaultStyle == null)
                {
                    defaultStyle = new TreeNodeAdvStyleInfo();
                    defaultStyle.TextColor = ColorTranslator.FromHtml("#262626");
                    defaultStyle.HoverTextColor = ColorTranslator.FromHtml("#262626");
                    defaultStyle.SelectedTextColor = ColorTranslator.FromHtml("#FFFFFF");
                    defaultStyle.DisabledTextColor = ColorTranslator.FromHtml("#a6a6a6");
                    defaultStyle.BackColor = Color.Transparent;
                    defaultStyle.HoverBackColor = ColorTranslator.FromHtml("#deecf9");
                    defaultStyle.SelectedBackColor = ColorTranslator.FromHtml("#0078d7");
                }
                return defaultStyle;
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// The text colour of a node.
        /// </summary>
        [Description("Specifies the text color of the node.")]
        [ThemeStudio]
        public Color TextColor
        {
            get { return (Color)GetValue(TreeNodeAdvStyleInfoStore.TextColorProperty); }
            set { SetValue(TreeNodeAdvStyleInfoStore.TextColorProperty, value); }
        }

        /// <summary>
        /// The text colour of the node under the mouse.
        /// </summary>
        [Description("Specifies the text color of the hovered node.")]
        [ThemeStudio]
        public Color HoverTextColor
        {
            get { return (Color)GetValue(TreeNodeAdvStyleInfoStore.HoverTextColorProperty); }
            set { SetValue(TreeNodeAdvStyleInfoStore.HoverTextColorProperty, value); }
        }

        /// <summary>
        /// The text colour of a selected node.
        /// </summary>
        [Description("Specifies the text color of the selected node.")]
        [ThemeStudio]
        public Color SelectedTextColor
        {
            get { return (Color)GetValue(TreeNodeAdvStyleInfoStore.SelectedTextColorProperty); }
            set { SetValue(TreeNodeAdvStyleInfoStore.SelectedTextColorProperty, value); }
        }

        /// <summary>
        /// The text colour of a disabled node, or of every node of a disabled tree.
        /// </summary>
        [Description("Specifies the text color of the disabled node.")]
        [ThemeStudio]
        public Color DisabledTextColor
        {
            get { return (Color)GetValue(TreeNodeAdvStyleInfoStore.DisabledTextColorProperty); }
            set { SetValue(TreeNodeAdvStyleInfoStore.DisabledTextColorProperty, value); }
        }

        /// <summary>
        /// The background of a node.
        /// </summary>
        [Description("Specifies the background color of the node.")]
        [ThemeStudio]
        public Color BackColor
        {
            get { return (Color)GetValue(TreeNodeAdvStyleInfoStore.BackColorProperty); }
            set { SetValue(TreeNodeAdvStyleInfoStore.BackColorProperty, value); }
        }

        /// <summary>
        /// The background of the node under the mouse.
        /// </summary>
        [Description("Specifies the background color of the hovered node.")]
        [ThemeStudio]
        public Color HoverBackColor
        {
            get { return (Color)GetValue(TreeNodeAdvStyleInfoStore.HoverBackColorProperty); }
            set { SetValue(TreeNodeAdvStyleInfoStore.HoverBackColorProperty, value); }
        }

        /// <summary>
        /// The background of a selected node.
        /// </summary>
        [Description("Specifies the background color of the selected node.")]
        [ThemeStudio]
        public Color SelectedBackColor
        {
            get { return (Color)GetValue(TreeNodeAdvStyleInfoStore.SelectedBackColorProperty); }
            set { SetValue(TreeNodeAdvStyleInfoStore.SelectedBackColorProperty, value); }
        }

        #endregion

        /// <summary>
        /// Falls back on <see cref="Default"/> for the values not set.
        /// </summary>
        protected override StyleInfoBase GetDefaultStyle()
        {
            return Default;
        }
    }

    /// <summary>
    /// The store of the values of a <see cref="TreeNodeAdvStyleInfo"/>.
    /// </summary>
    [Serializable]
    public class TreeNodeAdvStyleInfoStore : StyleInfoStore
    {
        /// <summary>
        /// Initializes an empty store.
        /// </summary>
        public TreeNodeAdvStyleInfoStore()
        {
        }

        /// <summary>
        /// Initializes a store from serialized data.
        /// </summary>
        protected TreeNodeAdvStyleInfoStore(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        private static StaticData staticData;

        private static StaticData GetStaticData()
        {
            if (staticData == null)
            {
                staticData = new StaticData(typeof(TreeNodeAdvStyleInfoStore), typeof(TreeNodeAdvStyleInfo), false);
            }
            return staticData;
        }

        /// <summary>
        /// The properties this store holds.
        /// </summary>
        protected override StaticData StaticDataStore
        {
            get { return staticData; }
        }

        /// <summary>
        /// A copy of the store with the same values.
        /// </summary>
        public override object Clone()
        {
            StyleInfoStore copy = new TreeNodeAdvStyleInfoStore();
            CopyTo(copy);
            return copy;
        }

        public static readonly StyleInfoProperty TextColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "TextColor");
        public static readonly StyleInfoProperty HoverTextColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "HoverTextColor");
        public static readonly StyleInfoProperty SelectedTextColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "SelectedTextColor");
        public static readonly StyleInfoProperty DisabledTextColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "DisabledTextColor");
        public static readonly StyleInfoProperty BackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "BackColor");
        public static readonly StyleInfoProperty HoverBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "HoverBackColor");
        public static readonly StyleInfoProperty SelectedBackColorProperty = GetStaticData().CreateStyleInfoProperty(typeof(Color), "SelectedBackColor");
    }
}
