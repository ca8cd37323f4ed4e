using Syncfusion.ObviTro.iOS;
using UIKit;
using System.Collections.Generic;

namespace Syncfusion.ObviTro.XForms.iOS
{
    /// <summary>
    /// Converts a Forms label style into a native style.
    /// </summary>
    public class StyleMapping
    {
        /// <summary>
        /// Return respective iOS SFStyle object for the given TextStyle object.
        /// </summary>
        /// <param name="textStyle">TextStyle object.</param>
        /// <returns>The SFStyle object.</returns>
        public SFStyle GetNativeTextStyle(Style textStyle)
        {
            // A new native style is built on every call, and later changes to the Forms style are
            // not followed, since no handler is attached.
            SFStyle nativeStyle = new SFStyle();
            List<string> lst = ObviTroRenderer.GetPropertiesChanged(typeof(Style), nativeStyle);

            foreach (string properties in lst)
            {
                OnStylePropertiesChanged(properties, textStyle, nativeStyle);
            }

            lst.Clear();

            return nativeStyle;
        }

        /// <summary>
        /// Method to handle style properties changed.
        /// </summary>
        /// <param name="propertyName">Property Name.</param>
        /// <param name="formStyle">Forms style.</param>
        /// <param name="nativeStyle">Native style.</param>
        public void OnStylePropertiesChanged(string propertyName, Style formStyle, SFStyle nativeStyle)
        {
            if (propertyName == Style.FontProperty.PropertyName)
            {
                // The font is always the bold system font; only the size comes from the Forms
                // style.
                nativeStyle.Font = UIFont.BoldSystemFontOfSize((float)formStyle.Font.FontSize);
            }
            else if (propertyName == Style.ColorProperty.PropertyName)
            {
                // Transparency in the Forms colour is lost because only red, green and blue are
                // passed.
                nativeStyle.Color = UIColor.FromRGB((float)formStyle.Color.R, (float)formStyle.Color.G, (float)formStyle.Color.B);
            }
        }
    }
}
