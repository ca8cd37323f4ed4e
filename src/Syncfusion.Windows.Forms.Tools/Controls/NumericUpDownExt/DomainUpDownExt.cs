using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// A domain up-down whose two buttons can stand side by side
    /// (<see cref="SpinOrientation"/> Horizontal): the right one steps up, the left one down.
    /// </summary>
    public class DomainUpDownExt : DomainUpDown
    {
        private Orientation spinOrientation = Orientation.Vertical;
        private UpDownRenderer renderer;

        /// <summary>
        /// Gets or sets how the buttons are laid out: one above the other, or side by side.
        /// </summary>
        [DefaultValue(Orientation.Vertical)]
        public Orientation SpinOrientation
        {
            get { return spinOrientation; }
            set
            {
                if (spinOrientation == value)
                {
                    return;
                }
                spinOrientation = value;
                if (renderer != null)
                {
                    renderer.Detach();
                    renderer = null;
                }
                if (value == Orientation.Horizontal)
                {
                    // Side by side buttons are drawn over the native ones.
                    renderer = new UpDownRenderer(this);
                }
                Invalidate(true);
            }
        }

        /// <summary>
        /// Steps up, or down when the buttons stand side by side and the left one is pressed.
        /// </summary>
        public override void UpButton()
        {
            if (PressedLeftButton())
            {
                base.DownButton();
                return;
            }
            base.UpButton();
        }

        /// <summary>
        /// Steps down, or up when the buttons stand side by side and the right one is pressed.
        /// </summary>
        public override void DownButton()
        {
            if (PressedRightButton())
            {
                base.UpButton();
                return;
            }
            base.DownButton();
        }

        /// <summary>
        /// The native strip tells the buttons apart by height; side by side, the pressed one is
        /// the half of the strip the mouse is in.
        /// </summary>
        private bool PressedLeftButton()
        {
            Point point;
            return PressedButtonPoint(out point) && renderer.DownButtonRectangle.Contains(point);
        }

        private bool PressedRightButton()
        {
            Point point;
            return PressedButtonPoint(out point) && renderer.UpButtonRectangle.Contains(point);
        }

        private bool PressedButtonPoint(out Point point)
        {
            point = Point.Empty;
            if (renderer == null || (Control.MouseButtons & MouseButtons.Left) == 0)
            {
                return false;
            }
            point = renderer.UpDownButtons.PointToClient(Control.MousePosition);
            return renderer.UpDownButtons.ClientRectangle.Contains(point);
        }

        protected override AccessibleObject CreateAccessibilityInstance()
        {
            return new DomainUpDownExtAccessibility(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && renderer != null)
            {
                renderer.Detach();
                renderer = null;
            }
            base.Dispose(disposing);
        }
    }
}
