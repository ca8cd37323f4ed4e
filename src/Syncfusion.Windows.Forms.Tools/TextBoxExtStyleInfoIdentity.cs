/*
 * Pushes changes made to a TextBoxExt visual style onto the control this identity was built for.
 * The identity keeps the control and reports no base styles. On each style change, it copies the
 * changed colour, font or corner radius to the control when visual styles are enabled. It then
 * repaints the control and passes the change on to the base class.
 */
using System.Drawing;
using Syncfusion.Styles;
using Syncfusion.Windows.Forms.Tools;
namespace Syncfusion.Windows.Forms.Tools
{
    public class TextBoxExtStyleInfoIdentity:StyleInfoSubObjectIdentity
    {
        /// <summary>
        /// May be null; OnStyleChanged checks it before each use, so with no control a change only
        /// reaches the base class.
        /// </summary>
        TextBoxExt textBoxExt;

        /// <summary>
        /// Initializes a new instance of the <see cref="TextBoxExtStyleInfoIdentity"/> class
        /// </summary>
        /// <param name="TextBoxExt">TextBoxExt.</param>
        public TextBoxExtStyleInfoIdentity(TextBoxExt TextBoxExt): base(null,null)
        {
            this.textBoxExt = TextBoxExt;
        }

        /// <summary>
        /// Gets the base styles.
        /// </summary>
        /// <param name="thisStyleInfo">Custom style information for a child control</param>
        /// <returns>The base styles.</returns>
        public override IStyleInfo[] GetBaseStyles(IStyleInfo thisStyleInfo)
        {
            // Null: this identity offers no base styles to inherit from.
            return null;
        }

        /// <summary>
        /// Called when [style changed].
        /// </summary>
        /// <param name="style">Represents all of the styling data for a <see cref="T:Syncfusion.Windows.Forms.VisualStyles.IVisualStyle" /> object.</param>
        /// <param name="sip">The sip.</param>
        public override void OnStyleChanged(StyleInfoBase style, StyleInfoProperty sip)
        {
            if (textBoxExt != null && textBoxExt.IsVisualStyleEnabled)
            {
                // Only a TextBoxExtVisualStyle change that names a property is mapped; any other
                // change skips straight to the repaint below.
                if (style is TextBoxExtVisualStyle && sip != null)
                {
                    // Colour pairs follow the Enabled state: for example, changing
                    // DisabledBackColor while the control is enabled sets nothing. Font and
                    // CornerRadius apply in either state. Unlisted property names are ignored.
                    if (sip.PropertyName == "BackColor" && textBoxExt.Enabled)
                        textBoxExt.BackColor = (style as TextBoxExtVisualStyle).BackColor;
                    else if (sip.PropertyName == "DisabledBackColor" && !textBoxExt.Enabled)
                        textBoxExt.BackColor = (style as TextBoxExtVisualStyle).DisabledBackColor;
                    else if (sip.PropertyName == "ForeColor" && textBoxExt.Enabled)
                        textBoxExt.ForeColor = (style as TextBoxExtVisualStyle).ForeColor;
                    else if (sip.PropertyName == "DisabledForeColor" && !textBoxExt.Enabled)
                        textBoxExt.ForeColor = (style as TextBoxExtVisualStyle).DisabledForeColor;
                    else if (sip.PropertyName == "BorderColor" && textBoxExt.Enabled)
                        textBoxExt.BorderColor = (style as TextBoxExtVisualStyle).BorderColor;
                    else if (sip.PropertyName == "DisabledBorderColor" && !textBoxExt.Enabled)
                        textBoxExt.BorderColor = (style as TextBoxExtVisualStyle).DisabledBorderColor;
                    else if (sip.PropertyName == "Font")
                        textBoxExt.Font = (style as TextBoxExtVisualStyle).Font;
                    else if (sip.PropertyName == "CornerRadius")
                        textBoxExt.CornerRadius = (style as TextBoxExtVisualStyle).CornerRadius;
                }
            }
            // The repaint runs whenever the control exists, even if visual styles are off or no
            // property matched.
            if (textBoxExt != null)
            {
                textBoxExt.Refresh();
                textBoxExt.InvalidateWindow();
            }
            base.OnStyleChanged(style, sip);
        }
    }
}
