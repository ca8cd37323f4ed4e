/*
 * Overrides only three color properties of MultiColumnTreeViewRenderer. Every other color keeps
 * its inherited value, and each override parses its hex string with ColorTranslator.FromHtml on
 * every read.
 */
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;


namespace Syncfusion.Windows.Forms.Tools.MultiColumnTreeView
{
	internal class Office2016WhiteMultiColumnTreeViewRenderer : MultiColumnTreeViewRenderer
	{
        internal override Color MultiColumnTreeViewPressedArrowColor
        {
            get
            {
                return ColorTranslator.FromHtml("#444444");
            }
        }

        internal override Color MultiColumnTreeViewRadioButtonCircleBorderHoverColor
        {
            get
            {
                // "#92c0e0" parses to R = 146, G = 192, B = 224. It is the only override here
                // whose channels differ.
                return ColorTranslator.FromHtml("#92c0e0");
            }
        }

        internal override Color MultiColumnTreeViewHeaderBackColor
        {
            get
            {
                return ColorTranslator.FromHtml("#f0f0f0");
            }
        }
    }
}
