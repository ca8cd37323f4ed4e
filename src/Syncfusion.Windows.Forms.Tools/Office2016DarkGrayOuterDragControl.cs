/*
 * Builds the outer edge targets of the dark-gray docking guide and routes their events to the
 * handlers of its base class. InitializeProvider creates one target control per outer slot and
 * wires its mouse and visibility events. It then gives the left, top, right and bottom controls
 * their DragTarget and inactive image. Visibility changes are forwarded to the parent's
 * UpdateOwner, and Dispose detaches the move and visibility handlers before the base class
 * disposes.
 */
using System;

namespace Syncfusion.Windows.Forms.Tools
{
    internal class Office2016DarkGrayOuterDragControl : DragOuterControl, IArrowDragControl
    {
        #region Constructors
        
        /// <summary>
        /// Initializes a new instance of the Office2016DarkGrayOuterDragControl class.
        /// </summary>
        /// <param name="parentControl">The parent drag control.</param>
        public Office2016DarkGrayOuterDragControl(DragControl parentControl)
            : base(parentControl)
        {
        }
        
        #endregion

        #region MethodOverrides

        /// <summary>
        /// Creates all four tartgetWindow.
        /// </summary>
        protected override void InitializeProvider()
        {
            //  Create new external windows.
            for (int index = 0;
                index < DragControlConsts.DEF_OUTER_CONTROL_COUNT;
                ++(index))
            {
                // Each new control reports enter, leave, up and move events to this object's
                // handlers and gets this object as its parent.
                Office2016DarkGrayDragTargetControl newControl = new Office2016DarkGrayDragTargetControl();
                m_Controls.Add(newControl);
                newControl.OnMouseEnter += new MouseEnterHandler(MouseEnterEvent);
                newControl.OnMouseLeave += new MouseLeaveHandler(MouseLeaveEvent);
                newControl.OnMouseUp += new MouseUpHandler(MouseUpEvent);
                newControl.OnMouseMove += new MouseMoveHandler(MouseMoveEvent);

                newControl.ParentControl = this;

                // A control without an internal form gets no visibility hook.
                if (newControl.InternalControl != null)
                {
                    newControl.InternalControl.VisibleChanged += new EventHandler(InternalControl_VisibleChanged);
                }
            }

            // Each side gets its fixed DragTarget and an inactive image, looked up by that side's
            // constant index, which Office2016DarkGrayDragTargetControl draws.
            leftControl.DragTarget = DragTarget.OuterLeft;
            leftControl.InactiveImage = GetImage(DragControlConsts.DEF_LEFT_INACTIVE_TARGET);

            topControl.DragTarget = DragTarget.OuterTop;
            topControl.InactiveImage = GetImage(DragControlConsts.DEF_TOP_INACTIVE_TARGET);

            rightControl.DragTarget = DragTarget.OuterRight;
            rightControl.InactiveImage = GetImage(DragControlConsts.DEF_RIGHT_INACTIVE_TARGET);

            bottomControl.DragTarget = DragTarget.OuterBottom;
            bottomControl.InactiveImage = GetImage(DragControlConsts.DEF_BOTTOM_INACTIVE_TARGET);

        }

        private void InternalControl_VisibleChanged(object sender, EventArgs e)
        {
            if (m_ParentControl != null)
            {
                m_ParentControl.UpdateOwner(sender);
            }
        }

        /// <summary>
        /// Releases all resources used by the Office2016DarkGrayOuterDragControl.
        /// </summary>
        public override void Dispose()
        {
            // Walks the same number of slots that InitializeProvider filled, detaching the move
            // and visibility handlers it added. Entries that are not a DragTargetControl are
            // skipped.
            for (int i = 0; i < DragControlConsts.DEF_OUTER_CONTROL_COUNT; ++i)
            {
                DragTargetControl ctrl = m_Controls[i] as DragTargetControl;

                if (ctrl != null)
                {
                    ctrl.OnMouseMove -= new MouseMoveHandler(MouseMoveEvent);

                    if (ctrl.InternalControl != null)
                    {
                        ctrl.InternalControl.VisibleChanged -= new EventHandler(InternalControl_VisibleChanged);
                    }
                }
            }

            base.Dispose();
        }

        #endregion
    }
}
