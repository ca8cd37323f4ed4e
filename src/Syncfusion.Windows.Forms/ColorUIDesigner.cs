/*
 * Design-time designer that gives the control a smart-tag panel, lazily creating a single action
 * list bound to the component being designed.
 */
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel.Design;
using Syncfusion.Windows.Forms.Tools;
using System.ComponentModel;

namespace Syncfusion.Windows.Forms
{
    public class ColorUIDesigner : ControlDesigner
    {
        private DesignerActionListCollection actionLists;

        public ColorUIDesigner()
        {
        }

        public override DesignerActionListCollection ActionLists
        {
            get
            {
                // Built on first request and cached, so the same collection is returned
                // afterwards.
                if (this.actionLists == null)
                {
                    this.actionLists = new DesignerActionListCollection();
                    this.actionLists.Add(new ColorUIActionList(this.Component));
                }
                return this.actionLists;
            }
        }
    }
}
