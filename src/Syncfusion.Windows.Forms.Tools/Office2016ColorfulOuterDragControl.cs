/*
 * Creates the four outer docking arrows as Office2016ColorfulDragTargetControl instances and wires
 * each to the base's mouse handlers and to a visibility handler. It then gives each its outer
 * DragTarget and inactive image. Dispose detaches the move and visibility handlers before base
 * disposal.
 */
using System;
using Syncfusion.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    internal class Office2016ColorfulOuterDragControl : DragOuterControl, IArrowDragControl
    {
        public Office2016ColorfulOuterDragControl(DragControl parentControl)
            : base(parentControl)
        {
        }
        protected override void InitializeProvider()
        {
            // Each arrow is parented to this outer control; the visibility hook is added only when
            // the arrow already has a form.
            for (int i = 0; i < 4; i++)
            {
                DragTargetControl control = new Office2016ColorfulDragTargetControl();
                m_Controls.Add(control);
                control.OnMouseEnter += new MouseEnterHandler(MouseEnterEvent);
                control.OnMouseLeave += new MouseLeaveHandler(MouseLeaveEvent);
                control.OnMouseUp += new MouseUpHandler(MouseUpEvent);
                control.OnMouseMove += new MouseMoveHandler(MouseMoveEvent);
                control.ParentControl = this;
                if (control.InternalControl != null)
                {
                    control.InternalControl.VisibleChanged += new EventHandler(InternalControl_VisibleChanged);
                }
            }
            // leftControl, topControl, rightControl and bottomControl are read only after the
            // loop, once all four arrows are in m_Controls.
            leftControl.DragTarget = Tools.DragTarget.OuterLeft;
            leftControl.InactiveImage = GetImage(DragControlConsts.DEF_LEFT_INACTIVE_TARGET);
            topControl.DragTarget = Tools.DragTarget.OuterTop;
            topControl.InactiveImage = GetImage(DragControlConsts.DEF_TOP_INACTIVE_TARGET);
            rightControl.DragTarget = Tools.DragTarget.OuterRight;
            rightControl.InactiveImage = GetImage(DragControlConsts.DEF_RIGHT_INACTIVE_TARGET);
            bottomControl.DragTarget = Tools.DragTarget.OuterBottom;
            bottomControl.InactiveImage = GetImage(DragControlConsts.DEF_BOTTOM_INACTIVE_TARGET);
        }
        /// <summary>
        /// Passes each arrow form's show or hide to the parent's UpdateOwner.
        /// </summary>
        private void InternalControl_VisibleChanged(object sender, EventArgs e)
        {
            if (m_ParentControl != null)
            {
                m_ParentControl.UpdateOwner(sender);
            }
        }
        /// <summary>
        /// Detaches the move and visibility handlers while the four arrows still exist, passing
        /// over any entry that is not a DragTargetControl, then lets the base dispose.
        /// </summary>
        public override void Dispose()
        {
            for (int i = 0; i < 4; i++)
            {
                DragTargetControl control = m_Controls[i] as DragTargetControl;
                if (control != null)
                {
                    control.OnMouseMove -= new MouseMoveHandler(MouseMoveEvent);
                    if (control.InternalControl != null)
                    {
                        control.InternalControl.VisibleChanged -= new EventHandler(InternalControl_VisibleChanged);
                    }
                }
            }
            base.Dispose();
        }
    }
}
