#region Using NameSpaces

using System.ComponentModel.Design;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using Syncfusion.Windows.Forms;
using Syncfusion.Drawing;
#endregion

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Provides the design-time support for <see cref="Syncfusion.Windows.Forms.Tools.EditableListBox"/> control.
    /// </summary>
    public class EditableListDesigner : ControlDesigner
    {
        #region Field

        /// <summary>
        /// Collection of DesignerAction Items.
        /// </summary>
        private DesignerActionListCollection actionLists = null;

        #endregion

        #region DesignerAction

        /// <summary>
        /// Gets the collection of DesignerActionList item associated with the <see cref="Syncfusion.Windows.Forms.Tools.EditableListBox"/>.
        /// </summary>
        public override DesignerActionListCollection ActionLists
        {
            // The collection is built once on first access and cached, so every later call returns
            // the same instance rather than a fresh list.
            get
            {
                if(actionLists == null)
                {
                    actionLists = new DesignerActionListCollection();
                    // The single action list is bound to the component being designed.
                    actionLists.Add(new EditableListActionList(this.Component));
                }

                return actionLists;
            }
        }
        #endregion
    }

}
