/*
 * Supplies the colours for drawing a tree view, each as a virtual property read on demand. A
 * subclass changes one colour by overriding only that property, and all the others keep following
 * the system colour scheme.
 */
using System.Drawing;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// The colours a <see cref="TreeViewAdv"/> draws its nodes, lines, expand arrows and check boxes
    /// in for one of its styles. This base gives the system colours; the Office 2016 renderers
    /// override them.
    /// </summary>
    internal class TreeViewAdvRenderer
    {
        /// <summary>
        /// Each value comes from SystemColors on every read, so a change of the Windows colour
        /// scheme shows at the next paint without rebuilding the renderer.
        /// </summary>
        internal virtual Color TreeViewAdvBackColor { get { return SystemColors.Window; } }

        internal virtual Color TreeViewAdvDefaultNodeForeColor { get { return SystemColors.WindowText; } }

        internal virtual Color TreeViewAdvLineColor { get { return SystemColors.GrayText; } }

        internal virtual Color TreeViewAdvNormalArrowColor { get { return SystemColors.ControlDarkDark; } }

        /// <summary>
        /// Hover and pressed both return ControlText, so in this base class a pressed arrow looks
        /// the same as a hovered one.
        /// </summary>
        internal virtual Color TreeViewAdvHoverArrowColor { get { return SystemColors.ControlText; } }

        internal virtual Color TreeViewAdvPressedArrowColor { get { return SystemColors.ControlText; } }

        internal virtual Color TreeViewAdvSelectedNodeBackColor { get { return SystemColors.Highlight; } }

        internal virtual Color TreeViewAdvSelectedNodeForeColor { get { return SystemColors.HighlightText; } }

        /// <summary>
        /// Hover uses the light ControlLight while selection uses Highlight, so a hovered row stays
        /// distinguishable from a selected one.
        /// </summary>
        internal virtual Color TreeViewAdvHoverNodeBackColor { get { return SystemColors.ControlLight; } }

        internal virtual Color TreeViewAdvHoverNodeForeColor { get { return SystemColors.ControlText; } }

        internal virtual Color TreeViewAdvTickColor { get { return SystemColors.WindowText; } }

        /// <summary>
        /// The tick keeps WindowText on hover. For a hovered check box only the border changes,
        /// from ControlDark to Highlight, and radio buttons follow the same pattern.
        /// </summary>
        internal virtual Color TreeViewAdvHoverTickColor { get { return SystemColors.WindowText; } }

        internal virtual Color TreeViewAdvCheckBoxBorderColor { get { return SystemColors.ControlDark; } }

        internal virtual Color TreeViewAdvCheckBoxBackColor { get { return SystemColors.Window; } }

        internal virtual Color TreeViewAdvCheckBoxHoverBorderColor { get { return SystemColors.Highlight; } }

        internal virtual Color TreeViewAdvCheckBoxHoverBackColor { get { return SystemColors.Window; } }

        internal virtual Color TreeViewAdvRadioButtonColor { get { return SystemColors.WindowText; } }

        internal virtual Color TreeViewAdvRadioButtonBorderColor { get { return SystemColors.ControlDark; } }

        internal virtual Color TreeViewAdvRadioButtonBackColor { get { return SystemColors.Window; } }

        internal virtual Color TreeViewAdvRadioButtonHoverColor { get { return SystemColors.WindowText; } }

        internal virtual Color TreeViewAdvRadioButtonHoverBorderColor { get { return SystemColors.Highlight; } }

        internal virtual Color TreeViewAdvRadioButtonHoverBackColor { get { return SystemColors.Window; } }
    }
}
