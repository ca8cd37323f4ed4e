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
    public class MessageBoxAdvTitleBarStyleInfo : StyleInfoSubObjectBase
    {
        /// <summary>
        /// Created lazily by DefaultStyle and shared by every title bar style through
        /// GetDefaultStyle.
        /// </summary>
        private static MessageBoxAdvTitleBarStyleInfo defaultStyle; 
        /// <summary>
        /// Initializes a new instance of the MessageBoxAdvTitleBarStyleInfo class.
        /// </summary>
        public MessageBoxAdvTitleBarStyleInfo()
            : base(new MessageBoxAdvTitleBarStyleInfoStore())
        { }

        /// <summary>
        /// Initializes a new instance of the MessageBoxAdvTitleBarStyleInfo class.
        /// </summary>
        public MessageBoxAdvTitleBarStyleInfo(StyleInfoSubObjectIdentity identity)
            : base(identity, new MessageBoxAdvTitleBarStyleInfoStore())
        { }

        /// <summary>
        /// Initializes a new instance of the MessageBoxAdvTitleBarStyleInfo class.
        /// </summary>        
        public MessageBoxAdvTitleBarStyleInfo(StyleInfoSubObjectIdentity identity, StyleInfoStore store)
            : base(identity, store)
        { }

        /// <summary>
        /// Gets the default style for this style information object.
        /// </summary>        
        public static MessageBoxAdvTitleBarStyleInfo DefaultStyle
        {
            get
            {
                // Not locked; concurrent first reads can build more than one instance.
                if (defaultStyle == null)
                {
                    defaultStyle = new MessageBoxAdvTitleBarStyleInfo();
                    // No BorderColor is set here, as this style has no border property.
                    defaultStyle.BackColor = ColorTranslator.FromHtml("#eff6fc");
                    defaultStyle.ForeColor = ColorTranslator.FromHtml("#444444");
                    defaultStyle.Font = new Font("Microsoft Sans Serif",8.25f, FontStyle.Regular); 
                }
                return defaultStyle;
            }
        }

        /// <summary>
        /// Gets or sets the (possibly inherited) font used for rendering text.
        /// </summary>
        public Font Font
        {
            // With the family override active and a non-null FontFamily, each read builds a new
            // Font from that family with the stored size and style; a null stored font throws in
            // that branch.
            get
            { return (Syncfusion.WinForms.Theme.FontHelper.CanOverrideFontFamily &&Syncfusion.WinForms.Theme.FontHelper.FontFamily != null) ? new Font(Syncfusion.WinForms.Theme.FontHelper.FontFamily, (GetValue(MessageBoxAdvTitleBarStyleInfoStore.FontProperty) as Font).Size, (GetValue(MessageBoxAdvTitleBarStyleInfoStore.FontProperty) as Font).Style) : (Font)GetValue(MessageBoxAdvTitleBarStyleInfoStore.FontProperty); }
            set
            { SetValue(MessageBoxAdvTitleBarStyleInfoStore.FontProperty, value); }
        }

        /// <summary>
        /// Gets or sets the style BackColor.
        /// </summary>
        public Color BackColor
        {
            get
            { return (Color)GetValue(MessageBoxAdvTitleBarStyleInfoStore.BackColorProperty); }
            set
            { SetValue(MessageBoxAdvTitleBarStyleInfoStore.BackColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the style ForeColor.
        /// </summary>
        public Color ForeColor
        {
            get
            { return (Color)GetValue(MessageBoxAdvTitleBarStyleInfoStore.ForeColorProperty); }
            set
            { SetValue(MessageBoxAdvTitleBarStyleInfoStore.ForeColorProperty, value); }
        }

        /// <summary> 
        /// Provides a default style to be used when the StyleInfo was not initialized.
        /// </summary>
        protected override StyleInfoBase GetDefaultStyle()
        {
            // Unset values on this instance resolve against this shared default.
            return DefaultStyle;
        }

        /// <summary>
        /// Designer serialization writes a property only when this instance holds its own value.
        /// </summary>
        private bool ShouldSerializeFont()
        {
            return Store.HasValue(MessageBoxAdvTitleBarStyleInfoStore.FontProperty);
        }

        private bool ShouldSerializeBackColor()
        {
            return Store.HasValue(MessageBoxAdvTitleBarStyleInfoStore.BackColorProperty);
        }

        private bool ShouldSerializeForeColor()
        {
            return Store.HasValue(MessageBoxAdvTitleBarStyleInfoStore.ForeColorProperty);
        }
    }
}
