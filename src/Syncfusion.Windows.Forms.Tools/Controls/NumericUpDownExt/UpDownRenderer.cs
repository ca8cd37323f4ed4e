using System;
using System.Drawing;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Draws the up and down buttons of an up-down control (<see cref="UpDownControl"/>) over the
    /// native ones: after each paint of the button strip (<see cref="UpDownButtons"/>) it calls
    /// <see cref="Render"/> with the state of each button. A button under the mouse is
    /// <see cref="ButtonState.Normal"/>, a pressed one <see cref="ButtonState.Pushed"/>, the others
    /// <see cref="ButtonState.Flat"/>, and both are <see cref="ButtonState.Inactive"/> while the
    /// control is disabled. The derived renderers choose the colours.
    /// </summary>
    public class UpDownRenderer
    {
        private const int WM_PAINT = 0x000F;
        private const int WM_MOUSEMOVE = 0x0200;
        private const int WM_LBUTTONDOWN = 0x0201;
        private const int WM_LBUTTONUP = 0x0202;
        private const int WM_MOUSELEAVE = 0x02A3;

        private readonly UpDownBase upDownControl;
        private readonly TextBox upDownTextBox;
        private readonly Control upDownButtons;
        private readonly ButtonsWindow buttonsWindow;
        private ButtonState upState = ButtonState.Flat;
        private ButtonState downState = ButtonState.Flat;

        /// <summary>
        /// Takes over the drawing of the control's buttons.
        /// </summary>
        public UpDownRenderer(UpDownBase upDownControl)
        {
            this.upDownControl = upDownControl;
            foreach (Control child in upDownControl.Controls)
            {
                if (child is TextBox)
                {
                    upDownTextBox = (TextBox)child;
                }
                else
                {
                    upDownButtons = child;
                }
            }
            buttonsWindow = new ButtonsWindow(this);
            if (upDownButtons.IsHandleCreated)
            {
                buttonsWindow.AssignHandle(upDownButtons.Handle);
            }
            upDownButtons.HandleCreated += OnButtonsHandleCreated;
            upDownButtons.HandleDestroyed += OnButtonsHandleDestroyed;
            upDownButtons.Invalidate();
        }

        /// <summary>
        /// Gets the up-down control whose buttons are drawn.
        /// </summary>
        public UpDownBase UpDownControl
        {
            get { return upDownControl; }
        }

        /// <summary>
        /// Gets the control's edit box.
        /// </summary>
        public TextBox UpDownTextBox
        {
            get { return upDownTextBox; }
        }

        /// <summary>
        /// Gets the strip that holds the two buttons.
        /// </summary>
        public Control UpDownButtons
        {
            get { return upDownButtons; }
        }

        /// <summary>
        /// Gets how the two buttons are laid out: one above the other, or side by side (the up
        /// button on the right) for a <see cref="DomainUpDownExt"/> turned horizontal.
        /// </summary>
        public Orientation UpDownSpinOrientation
        {
            get
            {
                DomainUpDownExt domain = upDownControl as DomainUpDownExt;
                return domain != null ? domain.SpinOrientation : Orientation.Vertical;
            }
        }

        /// <summary>
        /// Gets the bounds of the up button in the strip.
        /// </summary>
        public Rectangle UpButtonRectangle
        {
            get
            {
                Rectangle strip = upDownButtons.ClientRectangle;
                if (UpDownSpinOrientation == Orientation.Horizontal)
                {
                    return new Rectangle(strip.X + strip.Width / 2, strip.Y, strip.Width - strip.Width / 2, strip.Height);
                }
                return new Rectangle(strip.X, strip.Y, strip.Width, strip.Height / 2);
            }
        }

        /// <summary>
        /// Gets the bounds of the down button in the strip.
        /// </summary>
        public Rectangle DownButtonRectangle
        {
            get
            {
                Rectangle strip = upDownButtons.ClientRectangle;
                if (UpDownSpinOrientation == Orientation.Horizontal)
                {
                    return new Rectangle(strip.X, strip.Y, strip.Width / 2, strip.Height);
                }
                return new Rectangle(strip.X, strip.Y + strip.Height / 2, strip.Width, strip.Height - strip.Height / 2);
            }
        }

        /// <summary>
        /// Draws both buttons.
        /// </summary>
        public virtual void Render(Graphics g, ButtonState upButtonState, ButtonState downButtonState)
        {
            DrawScrollButton(g, UpButtonRectangle, upButtonState, ButtonID.UpButton);
            DrawScrollButton(g, DownButtonRectangle, downButtonState, ButtonID.DownButton);
            DrawScrollButtonBorder(g, UpButtonRectangle, upButtonState);
            DrawScrollButtonBorder(g, DownButtonRectangle, downButtonState);
            DrawArrow(g, UpButtonRectangle, upButtonState, true);
            DrawArrow(g, DownButtonRectangle, downButtonState, false);
        }

        /// <summary>
        /// Draws one button's face.
        /// </summary>
        public virtual void DrawScrollButton(Graphics g, Rectangle buttonRectangle, ButtonState buttonState, ButtonID buttonID)
        {
            DrawScrollButtonBackground(g, buttonRectangle, buttonState);
        }

        /// <summary>
        /// Fills one button's background.
        /// </summary>
        public virtual void DrawScrollButtonBackground(Graphics g, Rectangle buttonRectangle, ButtonState buttonState)
        {
            ControlPaint.DrawButton(g, buttonRectangle, buttonState == ButtonState.Pushed ? ButtonState.Pushed : ButtonState.Normal);
        }

        /// <summary>
        /// Draws one button's border.
        /// </summary>
        public virtual void DrawScrollButtonBorder(Graphics g, Rectangle buttonRectangle, ButtonState buttonState)
        {
        }

        /// <summary>
        /// Draws the arrow of one button.
        /// </summary>
        public virtual void DrawArrow(Graphics g, Rectangle buttonRectangle, ButtonState buttonState, bool upper)
        {
            ScrollButton arrow = UpDownSpinOrientation == Orientation.Horizontal ? (upper ? ScrollButton.Right : ScrollButton.Left) : (upper ? ScrollButton.Up : ScrollButton.Down);
            ControlPaint.DrawScrollButton(g, buttonRectangle, arrow, ButtonState.Flat);
        }

        /// <summary>
        /// Stops drawing the buttons: the native ones show again.
        /// </summary>
        public void Detach()
        {
            upDownButtons.HandleCreated -= OnButtonsHandleCreated;
            upDownButtons.HandleDestroyed -= OnButtonsHandleDestroyed;
            buttonsWindow.ReleaseHandle();
            upDownButtons.Invalidate();
        }

        private void OnButtonsHandleCreated(object sender, EventArgs e)
        {
            buttonsWindow.AssignHandle(upDownButtons.Handle);
        }

        private void OnButtonsHandleDestroyed(object sender, EventArgs e)
        {
            buttonsWindow.ReleaseHandle();
        }

        /// <summary>
        /// The button states as the mouse leaves them: a pressed button stays pressed until the
        /// button is released.
        /// </summary>
        private void TrackMouse(int message, Point point)
        {
            ButtonState oldUp = upState, oldDown = downState;
            bool onUp = UpButtonRectangle.Contains(point);
            bool onDown = DownButtonRectangle.Contains(point);
            switch (message)
            {
                case WM_MOUSEMOVE:
                    if (upState != ButtonState.Pushed && downState != ButtonState.Pushed)
                    {
                        upState = onUp ? ButtonState.Normal : ButtonState.Flat;
                        downState = onDown ? ButtonState.Normal : ButtonState.Flat;
                    }
                    break;
                case WM_LBUTTONDOWN:
                    upState = onUp ? ButtonState.Pushed : ButtonState.Flat;
                    downState = onDown ? ButtonState.Pushed : ButtonState.Flat;
                    break;
                case WM_LBUTTONUP:
                    upState = onUp ? ButtonState.Normal : ButtonState.Flat;
                    downState = onDown ? ButtonState.Normal : ButtonState.Flat;
                    break;
                case WM_MOUSELEAVE:
                    upState = ButtonState.Flat;
                    downState = ButtonState.Flat;
                    break;
            }
            if (oldUp != upState || oldDown != downState)
            {
                upDownButtons.Invalidate();
            }
        }

        private void Paint()
        {
            bool enabled = upDownControl.Enabled;
            using (Graphics g = Graphics.FromHwnd(upDownButtons.Handle))
            {
                Render(g, enabled ? upState : ButtonState.Inactive, enabled ? downState : ButtonState.Inactive);
            }
        }

        /// <summary>
        /// Listens to the button strip's window: draws after its own paint and follows the mouse.
        /// </summary>
        private sealed class ButtonsWindow : NativeWindow
        {
            private readonly UpDownRenderer renderer;

            public ButtonsWindow(UpDownRenderer renderer)
            {
                this.renderer = renderer;
            }

            protected override void WndProc(ref Message m)
            {
                base.WndProc(ref m);
                switch (m.Msg)
                {
                    case WM_PAINT:
                        renderer.Paint();
                        break;
                    case WM_MOUSEMOVE:
                    case WM_LBUTTONDOWN:
                    case WM_LBUTTONUP:
                    case WM_MOUSELEAVE:
                        int position = unchecked((int)(long)m.LParam);
                        renderer.TrackMouse(m.Msg, new Point((short)(position & 0xffff), (short)(position >> 16)));
                        break;
                }
            }
        }
    }
}
