using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Draws the parts of a <see cref="SplitButton"/> in one look: the arrow of its drop-down
    /// part, the borders of both parts, and its text.
    /// </summary>
    public interface ISplitButtonRenderer
    {
        /// <summary>
        /// Draws the drop-down arrow in the part that starts at <paramref name="left"/>.
        /// </summary>
        void DrawArrow(int left, int top, int width, int height, PaintEventArgs e, Color ArrowColor);

        /// <summary>
        /// Draws the borders of the button part and of the drop-down part (<paramref name="splitwidth"/> wide, at the right).
        /// </summary>
        void DrawBorder(PaintEventArgs e, int width, int height, int splitwidth, Color outerColor, Color innerColor, Color arrowOuter, Color arrowInner, Color buttonInner);

        /// <summary>
        /// Draws the text centred in the button part.
        /// </summary>
        void DrawText(PaintEventArgs e, string text, Font font, Color color, int totalwidth, int totalheight, int splitwidth);
    }
}
