/*
 * A naming container that keeps the IDs of Snap template children unique. It is hidden from the
 * toolbox and stores its owning Snap.
 */
using System.ComponentModel;
using System.Security.Permissions;
using System.Web.UI;

namespace Syncfusion.Web.UI.WebControls.Tools.Snap
{
	[ ToolboxItem(false) ]
    public class SnapTemplateContainer : Control, INamingContainer
    {
        private Snap m_sParentControl;

        public SnapTemplateContainer(Snap SnapControl) : base()
        {
            m_sParentControl = SnapControl;
        }
    }
}
