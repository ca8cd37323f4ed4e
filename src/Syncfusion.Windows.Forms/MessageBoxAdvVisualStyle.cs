using System.ComponentModel;
using System.Drawing;
using Syncfusion.Styles;
using Syncfusion.Windows.Forms;
using Syncfusion.WinForms.Theme;

namespace Syncfusion.Windows.Forms
{
    ///<exclude/>
    ///this is an helper class
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class MessageBoxAdvVisualStyle : VisualStyleBase
    {
        /// <summary>
        /// Created lazily by DefaultStyle and shared by every MessageBoxAdvVisualStyle through
        /// GetDefaultStyle.
        /// </summary>
        private static MessageBoxAdvVisualStyle defaultStyle; 
        /// <summary>
        /// Initializes a new instance of the MessageBoxAdvVisualStyle class.
        /// </summary>
        public MessageBoxAdvVisualStyle()
            : base(new MessageBoxAdvStyleInfoStore())
        { }

        /// <summary>
        /// Initializes a new instance of the MessageBoxAdvVisualStyle class.
        /// </summary>
        public MessageBoxAdvVisualStyle(MessageBoxAdvStyleInfoStore store)
            : base(store)
        { }

        /// <summary>
        /// Initializes a new instance of the MessageBoxAdvVisualStyle class.
        /// </summary>
        public MessageBoxAdvVisualStyle(MessageBoxAdvStyleInfoIdentity identity)
            : base(identity, new MessageBoxAdvStyleInfoStore())
        { }

        /// <summary>
        /// Initializes a new instance of the MessageBoxAdvVisualStyle class.
        /// </summary>        
        public MessageBoxAdvVisualStyle(MessageBoxAdvStyleInfoIdentity identity, MessageBoxAdvStyleInfoStore store)
            : base(identity, store)
        { }

        /// <summary>
        /// Gets the default style for this style information object.
        /// </summary>        
        public static MessageBoxAdvVisualStyle DefaultStyle
        {
            get
            {
                // Not locked; concurrent first reads can build more than one instance.
                if (defaultStyle == null)
                {
                    defaultStyle = new MessageBoxAdvVisualStyle();
                    defaultStyle.BackColor = ColorTranslator.FromHtml("#eff6fc");
                    defaultStyle.BorderColor = ColorTranslator.FromHtml("#ABABAB");
                    defaultStyle.ForeColor = ColorTranslator.FromHtml("#444444");
                    defaultStyle.Font = new Font("Microsoft Sans Serif",8.25f ,FontStyle.Regular); 
                    // The sub-styles are the same shared default objects the title bar and details
                    // view classes return, so a change made through this default reaches those
                    // defaults too.
                    defaultStyle.TitleBarStyle = MessageBoxAdvTitleBarStyleInfo.DefaultStyle;
                    defaultStyle.DetailsViewStyle = MessageBoxAdvDetailsViewStyleInfo.DefaultStyle;
                }
                return defaultStyle;
            }
        }

        /// <summary>
        /// Gets or sets the (possibly inherited) font used for rendering text.
        /// </summary>
        public Font Font
        {
            // With the family override active and a non-null FontFamily, every read returns a new
            // Font in that family keeping the stored size and style; a null stored font throws in
            // that branch.
            get
            { return (Syncfusion.WinForms.Theme.FontHelper.CanOverrideFontFamily && Syncfusion.WinForms.Theme.FontHelper.FontFamily != null) ? new Font(Syncfusion.WinForms.Theme.FontHelper.FontFamily, (GetValue(MessageBoxAdvStyleInfoStore.FontProperty) as Font).Size, (GetValue(MessageBoxAdvStyleInfoStore.FontProperty) as Font).Style) : (Font)GetValue(MessageBoxAdvStyleInfoStore.FontProperty); }
            set
            { SetValue(MessageBoxAdvStyleInfoStore.FontProperty, value); }
        }

        /// <summary>
        /// Gets or sets the style ForeColor.
        /// </summary>
        public Color ForeColor
        {
            get
            { return (Color)GetValue(MessageBoxAdvStyleInfoStore.ForeColorProperty); }
            set
            { SetValue(MessageBoxAdvStyleInfoStore.ForeColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the style BackColor.
        /// </summary>        
        public Color BackColor
        {
            get
            { return (Color)GetValue(MessageBoxAdvStyleInfoStore.BackColorProperty); }
            set
            { SetValue(MessageBoxAdvStyleInfoStore.BackColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the style BorderColor.
        /// </summary>        
        public Color BorderColor
        {
            get
            { return (Color)GetValue(MessageBoxAdvStyleInfoStore.BorderColorProperty); }
            set
            { SetValue(MessageBoxAdvStyleInfoStore.BorderColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the underlying information about the TitleBarStyle.
        /// </summary>
        public MessageBoxAdvTitleBarStyleInfo TitleBarStyle
        {
            // The stored value is cast directly, so anything stored under this property must be a
            // MessageBoxAdvTitleBarStyleInfo.
            get
            { return (MessageBoxAdvTitleBarStyleInfo)GetValue(MessageBoxAdvStyleInfoStore.TitleBarStyleProperty); }
            set
            { SetValue(MessageBoxAdvStyleInfoStore.TitleBarStyleProperty, value); }
        }

        /// <summary>
        /// Gets or sets the underlying information about the DetailsViewStyle.
        /// </summary>
        public MessageBoxAdvDetailsViewStyleInfo DetailsViewStyle
        {
            get
            { return (MessageBoxAdvDetailsViewStyleInfo)GetValue(MessageBoxAdvStyleInfoStore.DetailsViewStyleProperty); }
            set
            { SetValue(MessageBoxAdvStyleInfoStore.DetailsViewStyleProperty, value); }
        }

        /// <summary> 
        /// Helper method to create a Sub-ObjectIdentity for a sub-object property.
        /// </summary>
        public override StyleInfoSubObjectIdentity CreateSubObjectIdentity(StyleInfoProperty sip)
        {
                // Gives each sub-object property such as TitleBarStyle or DetailsViewStyle an
                // identity tied to this owner and that property.
                return new MessageBoxAdvInfoSubObjectIdentity(this, sip);
        }

        /// <summary> 
        /// Provides a default style to be used when the StyleInfo was not initialized.
        /// </summary>
        protected override StyleInfoBase GetDefaultStyle()
        {
            // Unset values, including the two sub-styles, resolve against this shared default.
            return DefaultStyle;
        }

        private bool ShouldSerializeForeColor()
        {
            return Store.HasValue(MessageBoxAdvStyleInfoStore.ForeColorProperty);
        }

        private bool ShouldSerializeBorderColor()
        {
            return Store.HasValue(MessageBoxAdvStyleInfoStore.BorderColorProperty);
        }

        private bool ShouldSerializeBackColor()
        {
            return Store.HasValue(MessageBoxAdvStyleInfoStore.BackColorProperty);
        }

        /// <summary>
        /// Written only when this instance holds its own title bar style, not the inherited
        /// default.
        /// </summary>
        private bool ShouldSerializeTitleBarStyle()
        {
            return Store.HasValue(MessageBoxAdvStyleInfoStore.TitleBarStyleProperty);
        }

        private bool ShouldSerializeDetailsViewStyle()
        {
            return Store.HasValue(MessageBoxAdvStyleInfoStore.DetailsViewStyleProperty);
        }

        private bool ShouldSerializeFont()
        {
            return Store.HasValue(MessageBoxAdvStyleInfoStore.FontProperty);
        }
    }
}
