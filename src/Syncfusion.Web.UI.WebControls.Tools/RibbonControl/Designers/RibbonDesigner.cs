using System;
using System.Web.UI;
using System.Web.UI.Design;
using System.ComponentModel.Design;

namespace Syncfusion.Web.UI.WebControls.Tools.RibbonControl.Designers
{
    /// <summary>
    /// Represents the class that implements integration of the ribbon control.
    /// </summary>
    public class RibbonDesigner : ControlDesigner
    {
        #region Fields

        private DesignerActionListCollection actionList;

        #endregion

        #region Property

        /// <summary>
        /// Property to access ribbon.
        /// </summary>
        public Ribbon Ribbon
        {
            // Null when the designed component is not a Ribbon.
            get { return this.Component as Ribbon; }
        }

        #endregion

        /// <summary>
        /// Specifies the actions associated with ribbon.
        /// </summary>
        public override DesignerActionListCollection ActionLists
        {
            get
            {
                // The collection is built once and cached, so the ribbon's action list is added
                // only a single time, even though the smart-tag panel reads this property
                // repeatedly.
                if (actionList == null)
                {
                    // The base actions are kept and the ribbon actions are appended to that same
                    // collection.
                    actionList = base.ActionLists;
                    actionList.Add(new RibbonDesignerActionList(this));
                }
                return actionList;
            }
        }

        /// <summary>
        /// Gets the HTML markup that is used to represent the control at design time.
        /// </summary>
        /// <returns>
        ///  The HTML markup that is used to represent the control at design time.
        /// </returns>
        public override String GetDesignTimeHtml()
        {
            // These overrides only delegate to the base designer, so design-time rendering and
            // editable-region handling are the default ones.
            return base.GetDesignTimeHtml();
        }

        /// <summary>
        /// Gets the HTML markup that represents the control and defines the regions of the
        ///     control that can and cannot be edited when the associated design surface is
        ///     in editable-region editing mode.
        /// </summary>
        /// <param name="regions"><see cref="T:System.Web.UI.Design.DesignerRegionCollection" /> containing the regions of the control that can and cannot be edited.</param>
        /// <returns>
        /// The HTML markup that is used to represent the control.
        /// </returns>
        public override String GetDesignTimeHtml(DesignerRegionCollection regions)
        {
            return base.GetDesignTimeHtml(regions);
        }

        /// <summary>
        /// Gets the content of the specified region.
        /// </summary>
        /// <param name="region">The <see cref="T:System.Web.UI.Design.EditableDesignerRegion" /> for which to get the content.</param>
        /// <returns>
        /// The content of the editable region.
        /// </returns>
        public override String GetEditableDesignerRegionContent(EditableDesignerRegion region)
        {
            return base.GetEditableDesignerRegionContent(region);
        }

        /// <summary>
        /// Sets the content of the specified editable region.
        /// </summary>
        /// <param name="region">The <see cref="T:System.Web.UI.Design.EditableDesignerRegion" /> for which to set the content.</param>
        /// <param name="content">The new content.</param>
        public override void SetEditableDesignerRegionContent(EditableDesignerRegion region, String content)
        {
            base.SetEditableDesignerRegionContent(region, content);
        }
    }
}
