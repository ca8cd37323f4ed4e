/*
 * Exposes a SplitButton to accessibility clients by overriding ControlAccessibleObject members.
 * Each answer is read live from the wrapped control, so bounds, visibility, focus and text match
 * its current state.
 */
namespace Syncfusion.Windows.Forms.Tools
{
    public class SplitButtonAccessibility : System.Windows.Forms.Control.ControlAccessibleObject
    {
        private SplitButton m_SplitButton;

        public SplitButtonAccessibility(SplitButton SplitButton)
            : base(SplitButton)
        {
            m_SplitButton = SplitButton;
        }

        /// <summary>
        /// Accessibility clients work in screen coordinates, so the client rectangle is mapped
        /// through RectangleToScreen.
        /// </summary>
        public override System.Drawing.Rectangle Bounds => m_SplitButton.RectangleToScreen(m_SplitButton.ClientRectangle);

        public override System.Windows.Forms.AccessibleRole Role => System.Windows.Forms.AccessibleRole.SplitButton;

        /// <summary>
        /// Packs several facts into the name: the control Name, four tab characters, then the
        /// comma-separated drop-down position, drop-down item count and style. For example, a
        /// button named b1 with 3 drop-down items gives
        /// "b1\t\t\t\t,&lt;position&gt;,3,&lt;style&gt;".
        /// </summary>
        public override string Name => m_SplitButton.Name + "\t\t\t\t," + m_SplitButton.DropDownPosition.ToString() + "," + m_SplitButton.DropDownItems.Count.ToString() + "," + m_SplitButton.Style.ToString();

        public override string Description => "SplitButton";

        /// <summary>
        /// Only visibility is reported: a visible button yields None, with no focus or enabled
        /// flags added.
        /// </summary>
        public override System.Windows.Forms.AccessibleStates State => !m_SplitButton.Visible ? System.Windows.Forms.AccessibleStates.Invisible : System.Windows.Forms.AccessibleStates.None;

        public override string Help => string.Empty;

        /// <summary>
        /// The parent is taken from the control's parent container.
        /// </summary>
        public override System.Windows.Forms.AccessibleObject Parent => base.Parent;

        public override string Value { get => m_SplitButton.Text; set => m_SplitButton.Text = value; }

        public override System.Windows.Forms.AccessibleObject GetFocused()
        {
            return m_SplitButton.Focused ? (System.Windows.Forms.AccessibleObject)this : null;
        }

        public override System.Windows.Forms.AccessibleObject GetSelected()
        {
            return base.GetSelected();
        }

        public override System.Windows.Forms.AccessibleObject HitTest(int x, int y)
        {
            System.Windows.Forms.Control childAtPoint = m_SplitButton.GetChildAtPoint(m_SplitButton.PointToClient(new System.Drawing.Point(x, y)));
            // HitTest receives screen coordinates, so they are converted to client space before
            // looking for a child control; with no child at that point the base result is
            // returned.
            return childAtPoint != null ? childAtPoint.AccessibilityObject : base.HitTest(x, y);
        }
    }
}
