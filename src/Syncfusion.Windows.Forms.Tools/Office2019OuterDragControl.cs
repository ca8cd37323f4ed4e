/*
 * Supplies the four edge drag targets of an outer drag control. InitializeProvider creates the
 * targets, routes their mouse events to this control's handlers and gives each a direction and an
 * inactive image. Visibility changes on a target's internal control are forwarded to the parent
 * drag control through UpdateOwner. Dispose detaches the mouse-move and visibility handlers from
 * those four targets before base disposal.
 */
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using System;

namespace Syncfusion.Windows.Forms.Tools
{
    internal class Office2019OuterDragControl : DragOuterControl, IArrowDragControl, IDragControl
    {

        public Office2019OuterDragControl(DragControl parentControl)
            : base(parentControl)
        {
        }

        /// <summary>
        /// It creates 4 left,top,right and bottom arrows and adds event handlers for mouse enter,mouse leave,mouse up and mouse move.
        /// It also sets the drag target and inactive icon for each of these arrows.
        /// </summary>

        protected override void InitializeProvider()
        {
            // Each new target is added to m_Controls before its handlers are attached, and the
            // visibility handler goes on the internal control only when one exists.
            for (int i = 0; i < 4; i++)
            {
                Office2019DragTargetControl dragTargetControlLocal = new Office2019DragTargetControl();
                m_Controls.Add((DragTargetControl)dragTargetControlLocal);
                dragTargetControlLocal.OnMouseEnter += new MouseEnterHandler(this.MouseEnterEvent);
                dragTargetControlLocal.OnMouseLeave += new MouseLeaveHandler(this.MouseLeaveEvent);
                dragTargetControlLocal.OnMouseUp += new MouseUpHandler(this.MouseUpEvent);
                dragTargetControlLocal.OnMouseMove += new MouseMoveHandler(this.MouseMoveEvent);
                dragTargetControlLocal.ParentControl = this;

                if (dragTargetControlLocal.InternalControl != null)
                {
                    dragTargetControlLocal.InternalControl.VisibleChanged += new EventHandler(InternalControl_VisibleChanged);
                }
            }

            leftControl.DragTarget = DragTarget.OuterLeft;
            leftControl.InactiveImage = this.GetImage(DragControlConsts.DEF_LEFT_INACTIVE_TARGET);
            topControl.DragTarget = DragTarget.OuterTop;
            topControl.InactiveImage = this.GetImage(DragControlConsts.DEF_TOP_INACTIVE_TARGET);
            rightControl.DragTarget = DragTarget.OuterRight;
            rightControl.InactiveImage = this.GetImage(DragControlConsts.DEF_RIGHT_INACTIVE_TARGET);
            bottomControl.DragTarget = DragTarget.OuterBottom;
            bottomControl.InactiveImage = this.GetImage(DragControlConsts.DEF_BOTTOM_INACTIVE_TARGET);
        }

        private void InternalControl_VisibleChanged(object sender, EventArgs e)
        {
            // The sender is the internal control whose visibility changed and is passed unchanged
            // to UpdateOwner; with no parent control, the change is ignored.
            if (m_ParentControl != null)
                m_ParentControl.UpdateOwner(sender);
        }

        public override void Dispose()
        {
            // The loop reads indexes 0 to 3, so it depends on m_Controls holding at least the four
            // targets that InitializeProvider adds; entries that are not a DragTargetControl are
            // skipped.
            for (int i = 0; i < 4; i++)
            {
                DragTargetControl dragTargetControlLocal = m_Controls[i] as DragTargetControl;

                if (dragTargetControlLocal != null)
                {
                    dragTargetControlLocal.OnMouseMove -= new MouseMoveHandler(this.MouseMoveEvent);
                    if (dragTargetControlLocal.InternalControl != null)
                    {
                        dragTargetControlLocal.InternalControl.VisibleChanged -= new EventHandler(InternalControl_VisibleChanged);
                    }
                }
            }

            base.Dispose();
        }
    }
}
