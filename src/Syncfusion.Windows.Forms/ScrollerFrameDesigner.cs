using System.Windows.Forms.Design;

using System.ComponentModel.Design;

namespace Syncfusion.Windows.Forms
{
    /// <summary>

    /// Represents an customized designer for the <see cref="Syncfusion.Windows.Forms.ScrollerFrame"/> control.

    /// </summary>

    public class ScrollerFrameDesigner : ControlDesigner
    {
        #region Fields

        DesignerActionListCollection actionLists;
        #endregion

        #region Constructor

        /// <summary>

        /// Initializes new instance of <see cref="ScrollerFrameDesigner"/> class.

        /// </summary>

        public ScrollerFrameDesigner()
        {

        }

        #endregion


        #region Coverrides
        /// <summary>

        /// Gets the design-time action lists supported by the control.

        /// </summary>

        public override DesignerActionListCollection ActionLists
        {
            get
            {
                // Built on first request and reused afterwards, so each query returns the same
                // collection rather than a new one.
                if (actionLists == null)
                {
                    actionLists = new DesignerActionListCollection();
					// Bound to Component, which is set only once the designer is initialized, so
					// this cannot move into the constructor.
					actionLists.Add(new Syncfusion.Windows.Forms.Tools.ScrollerFrameActionList(Component));
                }
                return actionLists;
            }

        }

        #endregion
    }
}
