/*
 * Creates the four outer dock targets (left, top, right, bottom) placed around the docking area in
 * the Office 2016 Black style. InitializeProvider builds four Office2016BlackDragTargetControl
 * instances, adds them to m_Controls, wires their mouse events to the base class handlers and
 * their visibility changes to UpdateOwner, then gives each direction its DragTarget and inactive
 * image. Dispose detaches the move and visibility handlers from the first four controls before
 * base cleanup runs.
 */
using System;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;

namespace Syncfusion.Windows.Forms.Tools
{
    internal class Office2016BlackOuterDragControl : DragOuterControl, IArrowDragControl
    {
        #region Constructor

        /// <summary>
        /// Initializes instance of an Office2016BlackOuterDragControl
        /// </summary>
        /// <param name="parentControl"></param>
        public Office2016BlackOuterDragControl(DragControl parentControl) : base(parentControl)
        { 
        }

        #endregion

        #region Implementation

        /// <summary>
        /// Represents the provider interface with all its drag targets
        /// </summary>
        protected override void InitializeProvider()
        {
            // Exactly four targets are created. Dispose walks the same four entries of m_Controls.
            for (int index = 0; index < 4; index++)
            {
                Office2016BlackDragTargetControl targetControl = new Office2016BlackDragTargetControl();
                this.m_Controls.Add(targetControl);
                targetControl.OnMouseEnter += new MouseEnterHandler(this.MouseEnterEvent);
                targetControl.OnMouseLeave += new MouseLeaveHandler(this.MouseLeaveEvent);
                targetControl.OnMouseUp += new MouseUpHandler(this.MouseUpEvent);
                targetControl.OnMouseMove += new MouseMoveHandler(this.MouseMoveEvent);
                targetControl.ParentControl = this;
                // The visibility hook is attached only when the target already has its form.
                if (targetControl.InternalControl != null)
                {
                    targetControl.InternalControl.VisibleChanged += new EventHandler(this.InternalControl_VisibleChanged);
                }
            }

            // Each direction gets its DragTarget and the image shown while it is not hovered.
            leftControl.DragTarget = DragTarget.OuterLeft;
            leftControl.InactiveImage = GetImage(DragControlConsts.DEF_LEFT_INACTIVE_TARGET);

            topControl.DragTarget = DragTarget.OuterTop;
            topControl.InactiveImage = GetImage(DragControlConsts.DEF_TOP_INACTIVE_TARGET);
    
            rightControl.DragTarget = DragTarget.OuterRight;
            rightControl.InactiveImage = GetImage(DragControlConsts.DEF_RIGHT_INACTIVE_TARGET);

            bottomControl.DragTarget = DragTarget.OuterBottom;
            bottomControl.InactiveImage = GetImage(DragControlConsts.DEF_BOTTOM_INACTIVE_TARGET);
        }

        /// <summary>
        /// Update the UI after the drag control is shown or hidden
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void InternalControl_VisibleChanged(object sender, EventArgs e)
        {
            // Forwards a target form's visibility change to the parent through UpdateOwner, when a
            // parent exists.
            if (m_ParentControl != null)
            {
                m_ParentControl.UpdateOwner(sender);
            }
        }

        /// <summary>
        /// Helps to dispose the object
        /// </summary>
        public override void Dispose()
        {
            for (int buttonIndex = 0; buttonIndex < 4; buttonIndex++)
            {
                // Entries that are not DragTargetControl instances are skipped.
                DragTargetControl dragTargetControl = m_Controls[buttonIndex] as DragTargetControl;
                if (dragTargetControl != null)
                {
                    dragTargetControl.OnMouseMove -= new MouseMoveHandler(MouseMoveEvent);
                    if (dragTargetControl.InternalControl != null)
                    {
                        dragTargetControl.InternalControl.VisibleChanged -= new EventHandler(this.InternalControl_VisibleChanged);
                    }
                }
            }
            // Base cleanup runs only after the local handlers are detached.
            base.Dispose();
        }

        #endregion
    }
}
