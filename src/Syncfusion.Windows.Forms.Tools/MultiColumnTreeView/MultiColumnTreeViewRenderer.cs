/*
 * Supplies the fixed colours for one look of the multi-column tree view. Each virtual property
 * builds a Color on every read, mostly by parsing an HTML "#rrggbb" string, and a subclass for
 * another style overrides only the values it changes and inherits the rest. The class holds no
 * state, so its properties can be read in any order and from any instance.
 */
using System.Drawing;

namespace Syncfusion.Windows.Forms.Tools.MultiColumnTreeView
{
    /// <summary>
    /// The colours a <see cref="MultiColumnTreeView"/> draws its header, column cells and check boxes
    /// in for one of its styles. This base gives the light Office 2016 colours; the Office 2016
    /// renderers override the ones that differ.
    /// </summary>
    internal class MultiColumnTreeViewRenderer
    {
        /// <summary>
        /// The named White is used here and for the check-box and circle backgrounds, so these
        /// Colors keep a known-colour name, unlike the values parsed from hex strings.
        /// </summary>
        internal virtual Color MultiColumnTreeViewBackColor { get { return Color.White; } }

        /// <summary>
        /// ColorTranslator.FromHtml parses the string again on every get and returns a new Color
        /// with the same value each time.
        /// </summary>
        internal virtual Color MultiColumnTreeViewBorderColor { get { return ColorTranslator.FromHtml("#c6c6c6"); } }

        internal virtual Color MultiColumnTreeViewHeaderBackColor { get { return ColorTranslator.FromHtml("#e6e6e6"); } }

        internal virtual Color MultiColumnTreeViewHeaderHighlightBorderColor { get { return ColorTranslator.FromHtml("#2b579a"); } }

        internal virtual Color MultiColumnTreeViewLineColor { get { return ColorTranslator.FromHtml("#ababab"); } }

        internal virtual Color MultiColumnTreeViewDefaultNodeForeColor { get { return ColorTranslator.FromHtml("#262626"); } }

        /// <summary>
        /// The selected-node background and the selection fill return the same value here, and so
        /// do the tick, hover-arrow and radio-button colours. An override can still make them
        /// differ, because each is its own property.
        /// </summary>
        internal virtual Color MultiColumnTreeViewSelectedNodeBackColor { get { return ColorTranslator.FromHtml("#c5c5c5"); } }

        internal virtual Color MultiColumnTreeViewSelectedNodeForeColor { get { return ColorTranslator.FromHtml("#262626"); } }

        internal virtual Color MultiColumnTreeViewHoverNodeBackColor { get { return ColorTranslator.FromHtml("#e6f2fa"); } }

        internal virtual Color MultiColumnTreeViewHoverNodeForeColor { get { return ColorTranslator.FromHtml("#262626"); } }

        internal virtual Color MultiColumnTreeViewSelectionFillColor { get { return ColorTranslator.FromHtml("#c5c5c5"); } }

        internal virtual Color MultiColumnTreeViewNormalArrowColor { get { return ColorTranslator.FromHtml("#808080"); } }

        internal virtual Color MultiColumnTreeViewHoverArrowColor { get { return ColorTranslator.FromHtml("#444444"); } }

        internal virtual Color MultiColumnTreeViewPressedArrowColor { get { return ColorTranslator.FromHtml("#262626"); } }

        internal virtual Color MultiColumnTreeViewTickColor { get { return ColorTranslator.FromHtml("#444444"); } }

        internal virtual Color MultiColumnTreeViewCheckBoxTickBackgroundColor { get { return Color.White; } }

        internal virtual Color MultiColumnTreeViewCircleBorderColor { get { return ColorTranslator.FromHtml("#ababab"); } }

        internal virtual Color MultiColumnTreeViewCircleBackColor { get { return Color.White; } }

        internal virtual Color MultiColumnTreeViewCircleHoverBackColor { get { return Color.White; } }

        internal virtual Color MultiColumnTreeViewRadioButtonColor { get { return ColorTranslator.FromHtml("#444444"); } }

        /// <summary>
        /// Returns the same value as the header highlight border, so both change together only if a
        /// subclass overrides both.
        /// </summary>
        internal virtual Color MultiColumnTreeViewRadioButtonCircleBorderHoverColor { get { return ColorTranslator.FromHtml("#2b579a"); } }
    }
}
