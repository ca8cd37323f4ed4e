/*
 * Exposes a ContentViewerContainer to accessibility clients such as screen readers as a list, with
 * the control's Name and a fixed description; all other accessible members come unchanged from
 * Control.ControlAccessibleObject.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    public class ContentViewerContainerAccessibility : Control.ControlAccessibleObject
    {
        /// <summary>
        /// Kept so that Name can read the control's current Name each time it is requested.
        /// </summary>
        private ContentViewerContainer m_ContentViewerContainer;

        public ContentViewerContainerAccessibility(ContentViewerContainer ContentViewerContainer)
            : base(ContentViewerContainer)
        {
            this.m_ContentViewerContainer = ContentViewerContainer;
        }

        public override AccessibleRole Role
        {
            get
            {
                return AccessibleRole.List;
            }
        }

        public override string Name
        {
            get
            {
                return this.m_ContentViewerContainer.Name;
            }
        }

        public override string Description
        {
            get
            {
                return "ContentViewerContainer";
            }
        }
    }
}
