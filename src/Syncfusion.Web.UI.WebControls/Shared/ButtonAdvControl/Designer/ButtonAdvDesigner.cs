/*
 * Design-time designer for ButtonAdv. It exposes the designed component as a ButtonAdv and adds
 * the AutoFormat action list to the base smart-tag lists, while its HTML overrides return the base
 * rendering unchanged.
 */
using System.Web.UI;
using System.Web.UI.Design;
using System.Windows.Forms;
using Syncfusion.Web.UI.WebControls.Shared.Common;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace Syncfusion.Web.UI.WebControls.Shared.ButtonAdvControl.Designer
{
    public class ButtonAdvDesigner : ControlDesigner
    {
        private DesignerActionListCollection actionList;
        public ButtonAdv Button
        {
            get
            {
                // Returns null when the component is not a ButtonAdv, because the cast uses as.
                return this.Component as ButtonAdv;
            }
        }
        public ButtonAdvDesigner()
        {
        }

        public override DesignerActionListCollection ActionLists
        {
            get
            {
                // Built once and cached: the first access takes the base lists and appends the
                // ButtonAdv list, so later accesses do not append it again.
                if (actionList == null)
                {
                    actionList = base.ActionLists;
                    actionList.Add(new ButtonAdvActionLists(this));
                }                
                return actionList;
            }
        }
        public override string GetDesignTimeHtml()
        {
            return base.GetDesignTimeHtml();
        }
        public override string GetDesignTimeHtml(DesignerRegionCollection regions)
        {
            return base.GetDesignTimeHtml(regions);
        }
        protected override string GetEmptyDesignTimeHtml()
        {
            return base.GetEmptyDesignTimeHtml();
        }
    }
}
