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
    public class MessageBoxAdvDetailsViewStyleInfo : StyleInfoSubObjectBase
    {
        /// <summary>
        /// Created lazily by DefaultStyle and shared by every instance through GetDefaultStyle;
        /// changing its values changes the fallback for all details-view styles.
        /// </summary>
        private static MessageBoxAdvDetailsViewStyleInfo defaultStyle; 
        /// <summary>
        /// Initializes a new instance of the MessageBoxAdvDetailsViewStyleInfo class.
        /// </summary>
        public MessageBoxAdvDetailsViewStyleInfo()
            : base(new MessageBoxAdvDetailsViewStyleInfoStore())
        { }

        /// <summary>
        /// Initializes a new instance of the MessageBoxAdvDetailsViewStyleInfo class.
        /// </summary>
        public MessageBoxAdvDetailsViewStyleInfo(StyleInfoSubObjectIdentity identity)
            : base(identity, new MessageBoxAdvDetailsViewStyleInfoStore())
        { }

        /// <summary>
        /// Initializes a new instance of the MessageBoxAdvDetailsViewStyleInfo class.
        /// </summary>        
        public MessageBoxAdvDetailsViewStyleInfo(StyleInfoSubObjectIdentity identity, StyleInfoStore store)
            : base(identity, store)
        { }

        /// <summary>
        /// Gets the default style for this style information object.
        /// </summary>        
        public static MessageBoxAdvDetailsViewStyleInfo DefaultStyle
        {
            get
            {
                // The check and assignment are not locked, so two threads reading DefaultStyle at
                // once can each build an instance and one of them is replaced.
                if (defaultStyle == null)
                {
                    defaultStyle = new MessageBoxAdvDetailsViewStyleInfo();
                    defaultStyle.BackColor = Color.White;
                    defaultStyle.ForeColor = ColorTranslator.FromHtml("#444444");
                    defaultStyle.BorderColor = ColorTranslator.FromHtml("#ABABAB");
                    // The colours above and this font are the values an instance reports for any
                    // property it has not set itself.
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
            // When CanOverrideFontFamily is true and FontFamily is not null, a new Font is built
            // on every read from the application-wide family with the stored size and style, so
            // callers get a fresh object each time. If the stored font is null in that branch,
            // reading Size throws.
            get
            { return (Syncfusion.WinForms.Theme.FontHelper.CanOverrideFontFamily &&Syncfusion.WinForms.Theme.FontHelper.FontFamily != null) ? new Font(Syncfusion.WinForms.Theme.FontHelper.FontFamily, (GetValue(MessageBoxAdvDetailsViewStyleInfoStore.FontProperty) as Font).Size, (GetValue(MessageBoxAdvDetailsViewStyleInfoStore.FontProperty) as Font).Style) : (Font)GetValue(MessageBoxAdvDetailsViewStyleInfoStore.FontProperty); }
            // Stores the font as given; the family override applies only on read, so the stored
            // family is kept and is what gets serialized.
            set
            { SetValue(MessageBoxAdvDetailsViewStyleInfoStore.FontProperty, value); }
        }

        /// <summary>
        /// Gets or sets the style BackColor.
        /// </summary>        
        public Color BackColor
        {
            get
            { return (Color)GetValue(MessageBoxAdvDetailsViewStyleInfoStore.BackColorProperty); }
            set
            { SetValue(MessageBoxAdvDetailsViewStyleInfoStore.BackColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the style BorderColor.
        /// </summary>        
        public Color BorderColor
        {
            get
            { return (Color)GetValue(MessageBoxAdvDetailsViewStyleInfoStore.BorderColorProperty); }
            set
            { SetValue(MessageBoxAdvDetailsViewStyleInfoStore.BorderColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the style ForeColor.
        /// </summary>        
        public Color ForeColor
        {
            get
            { return (Color)GetValue(MessageBoxAdvDetailsViewStyleInfoStore.ForeColorProperty); }
            set
            { SetValue(MessageBoxAdvDetailsViewStyleInfoStore.ForeColorProperty, value); }
        }

        /// <summary> 
        /// Provides a default style to be used when the StyleInfo was not initialized.
        /// </summary>
        protected override StyleInfoBase GetDefaultStyle()
        {
            // Values not set on this instance resolve against this shared default.
            return DefaultStyle;
        }

        /// <summary>
        /// Used by designer serialization by name: a value is written only when this instance holds
        /// its own, not when it falls back to the default.
        /// </summary>
        private bool ShouldSerializeBackColor()
        {
            return Store.HasValue(MessageBoxAdvDetailsViewStyleInfoStore.BackColorProperty);
        }

        private bool ShouldSerializeForeColor()
        {
            return Store.HasValue(MessageBoxAdvDetailsViewStyleInfoStore.ForeColorProperty);
        }

        private bool ShouldSerializeBorderColor()
        {
            return Store.HasValue(MessageBoxAdvDetailsViewStyleInfoStore.BorderColorProperty);
        }

        private bool ShouldSerializeFont()
        {
            // Checks the stored value, not the overridden family that the getter returns.
            return Store.HasValue(MessageBoxAdvDetailsViewStyleInfoStore.FontProperty);
        }
    }
}
