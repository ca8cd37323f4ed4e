/*
 * Provides one static title bar style for tabbed forms, created the first time DefaultStyle is
 * read. It sets icon and text alignment, button colors for the normal, hover and pressed states,
 * button sizes, font, bar height, padding and the caption image position. Every caller gets that
 * same object, including the TabbedFormStyle default, so all of them share one set of values.
 */
using Syncfusion.WinForms.Controls.Styles;
using System.Drawing;
using System.Windows.Forms.VisualStyles;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    internal class TabbedFormTitleBarStyleInfo : TitleBarStyleInfo
    {
        #region Default Styles
        /// <summary>
        /// Static cache behind DefaultStyle, shared by all callers. It stays null until the getter
        /// first runs.
        /// </summary>
        static TabbedFormTitleBarStyleInfo defaultStyle;

        /// <summary>
        /// Get the Default style.
        /// </summary>
        internal static TabbedFormTitleBarStyleInfo DefaultStyle
        {
            get
            {
                // The whole property block below runs once. After that, any change to the returned
                // object is seen by every later reader.
                if (defaultStyle == null)
                {
                    defaultStyle = new TabbedFormTitleBarStyleInfo();
                    defaultStyle.IconHorizontalAlignment = HorizontalAlignment.Center;
                    defaultStyle.IconVerticalAlignment = VerticalAlignment.Center;
                    defaultStyle.IconBackColor = ColorTranslator.FromHtml("#F2F2F2");
                    defaultStyle.TextHorizontalAlignment = HorizontalAlignment.Left;
                    defaultStyle.TextVerticalAlignment = VerticalAlignment.Center;
                    // The close button uses its own colors. Maximize and minimize keep the same
                    // foreground value in the normal, hover and pressed states.
                    defaultStyle.CloseButtonForeColor = ColorTranslator.FromHtml("#131313");
                    defaultStyle.MaximizeButtonForeColor = ColorTranslator.FromHtml("#333333");
                    defaultStyle.MinimizeButtonForeColor = ColorTranslator.FromHtml("#333333");
                    defaultStyle.HelpButtonForeColor = ColorTranslator.FromHtml("#333333");
                    defaultStyle.CloseButtonHoverForeColor = ColorTranslator.FromHtml("#FFFFFF");
                    defaultStyle.MaximizeButtonHoverForeColor = ColorTranslator.FromHtml("#333333");
                    defaultStyle.MinimizeButtonHoverForeColor = ColorTranslator.FromHtml("#333333");
                    defaultStyle.HelpButtonHoverForeColor = ColorTranslator.FromHtml("#333333");
                    // Close uses the same back color for hover and pressed, so pressing a hovered
                    // close button does not change its background.
                    defaultStyle.CloseButtonHoverBackColor = ColorTranslator.FromHtml("#ED2300");
                    defaultStyle.MaximizeButtonHoverBackColor = ColorTranslator.FromHtml("#E6E6E6");
                    defaultStyle.MinimizeButtonHoverForeColor = ColorTranslator.FromHtml("#333333");
                    defaultStyle.HelpButtonHoverBackColor = ColorTranslator.FromHtml("#E6E6E6");
                    defaultStyle.CloseButtonPressedForeColor = ColorTranslator.FromHtml("#FFFFFF");
                    defaultStyle.MaximizeButtonPressedForeColor = ColorTranslator.FromHtml("#333333");
                    defaultStyle.MinimizeButtonPressedForeColor = ColorTranslator.FromHtml("#333333");
                    defaultStyle.HelpButtonPressedForeColor = Color.Black;
                    defaultStyle.CloseButtonPressedBackColor = ColorTranslator.FromHtml("#ED2300");
                    defaultStyle.MaximizeButtonPressedBackColor = ColorTranslator.FromHtml("#E6E6E6");
                    defaultStyle.MinimizeButtonPressedBackColor = ColorTranslator.FromHtml("#E6E6E6");
                    defaultStyle.HelpButtonPressedBackColor = ColorTranslator.FromHtml("#CCCCCC");
                    // All four caption buttons are 46 by 32. That is one pixel shorter than the 33
                    // pixel bar height set below.
                    defaultStyle.CloseButtonSize = new Size(46, 32);
                    defaultStyle.MaximizeButtonSize = new Size(46, 32);
                    defaultStyle.MinimizeButtonSize = new Size(46, 32);
                    defaultStyle.HelpButtonSize = new Size(46, 32);
                    defaultStyle.BackColor = ColorTranslator.FromHtml("#E6E6E6");
                    defaultStyle.ForeColor = ColorTranslator.FromHtml("#333333");
                    defaultStyle.Font = new Font("Microsoft San Serif", 7.25f, FontStyle.Bold);
                    defaultStyle.Height = 33;
                    // A top padding of 4 on the 33 pixel bar leaves 29 pixels below it.
                    defaultStyle.Padding = new Padding(0, 4, 0, 0);
                    defaultStyle.AllowRichText = false;
                    // The caption image sits at a fixed point (36, 14) rather than being computed
                    // from the icon alignment values set above.
                    defaultStyle.CaptionImageLocation = new Point(36, 14);
                }

                return defaultStyle;
            }
        }
        #endregion               
    }
}
