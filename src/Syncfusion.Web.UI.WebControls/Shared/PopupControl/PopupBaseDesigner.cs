using System.ComponentModel;
using System.Web.UI.WebControls;

using System.Web.UI.Design;
using System.Web.UI.Design.WebControls;

namespace Syncfusion.Web.UI.WebControls.Shared.PopupControl
{
    /// <summary>
    /// PopupBase Designer base for Popup controls.
    /// </summary>
    internal class PopupBaseDesigner : PanelContainerDesigner
    {
        #region Constructor and destructor...

        /// <summary>
        /// Constructor.
        /// </summary>
        public PopupBaseDesigner()
            : base()
        {
        }

        #endregion

        #region Properties...
        /// <summary>
        /// PopupBase control hosted by this designer.
        /// </summary>
        public PopupBase HostControl
        {
            get
            {
                // This is null when the designed component is not a PopupBase; the members below
                // then throw instead of falling back.
                return Component as PopupBase;
            }
        }
        #endregion

        #region AutoFormat...
        /// <summary>
        /// AutoFormats for the popup control.
        /// </summary>
        public override DesignerAutoFormatCollection AutoFormats
        {
            get
            {
                // The designer's list of formats comes from the host control, so what the designer
                // offers and what the control applies stay the same set.
                return HostControl.OwnAutoFormatImpl.GetDesignerAutoFormats();
            }
        }
        #endregion
    }
}
