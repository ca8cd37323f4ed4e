using System;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
	#region PreviewDockHintsEventArgs

    /// <summary>
    /// Represents the Arguments used for PreviewDockHintsEvent
    /// </summary>
    [CLSCompliant(false)]
    public class PreviewDockHintsEventArgs : System.EventArgs
    {
        #region private members

        // holds the Draggingsource Control Info
        private Control draggingSource;
        // holds the Draggingt Target Control Info
        private Control draggingTarget;
        // holds the Dockability
        private DockAbility dockability;
        // holds the IsOuterDockHints
        private bool isOuterDockHints;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="PreviewDockHintsEventArgs"/> class.
        /// </summary>
        /// <param name="draggingSource">The dragging source.</param>
        /// <param name="draggingTarget">The dragging target.</param>
        /// <param name="dockability">The dockability.</param>
        /// <param name="isOuterDockHints">if set to <c>true</c> [is outer dock hints].</param>
        public PreviewDockHintsEventArgs(Control draggingSource, Control draggingTarget, DockAbility dockability, bool isOuterDockHints)
        {
            this.draggingSource = draggingSource;
            this.draggingTarget = draggingTarget;
            this.dockability = dockability;
            // Stored unchanged; after construction only code in this assembly can change it,
            // through the internal setter.
            this.isOuterDockHints = isOuterDockHints;
        }
        #endregion

        #region Public properties

        /// <summary>
        /// Gets the dragging control info.
        /// </summary>
        /// <value>The dragging source.</value>
        public Control DraggingSource
        {
            get
            {
                // No setter is declared for the source or the target, so both stay as passed to
                // the constructor, including null.
                return this.draggingSource;
            }
        }

        /// <summary>
        /// Gets the dragging target.
        /// </summary>
        /// <value>The dragging target.</value>
        public Control DraggingTarget
        {
            get
            {
                return this.draggingTarget;
            }
        }

        /// <summary>
        /// Gets or sets the dock ability.
        /// </summary>
        /// <value>The dock ability.</value>
        public DockAbility DockAbility
        {
            get
            {
                return this.dockability;
            }
            set
            {
                // DockAbility is the only publicly settable member, so a handler can replace the
                // value passed to the constructor; it is not copied, so the raiser sees the change
                // on this same instance.
                this.dockability = value;
            }
        }

        /// <summary>
        /// this sets/gets the IsOuterDockHint property
        /// </summary>
        public bool IsOuterDockHints
        {
            get
            {
                return this.isOuterDockHints;
            }
            // Handlers can read this flag but not change it; only code in this assembly can set
            // it.
            internal set
            {
                this.isOuterDockHints = value;
            }
        }

        #endregion        
    }

	#endregion
}
