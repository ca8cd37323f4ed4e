using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;


namespace Syncfusion.Windows.Forms.Tools
{
    ///<summary>
    ///Represents the designer support for HubTile component.
    ///</summary>
    [CLSCompliant(false)]
    public class HubTileDesigner : ControlDesigner
    {
        /// <summary>
        /// Built once on first request and reused afterwards, so the same action list object serves
        /// every later call.
        /// </summary>
        DesignerActionListCollection actionLists;


        ///<summary>
        ///Initializes a new instance of the HubTileDesigner class.
        ///</summary>
        public HubTileDesigner()
            : base()
        {
        }

        ///<summary>
        ///Gets the design-time action lists supported by the component that is associated with the designer.
        ///</summary>
        [CLSCompliant(false)]
        public override DesignerActionListCollection ActionLists
        {
            get
            {
                if (this.actionLists == null)
                {
                    this.actionLists = new DesignerActionListCollection();
                    // The action list is bound to the component this designer was initialised
                    // with, so ActionLists should be read only after Initialize has run.
                    this.actionLists.Add(new HubTileActionList(this.Component));
                }
                return this.actionLists;
            }
        }
        ///<summary>
        ///Initializes the designer with the component for design.
        ///</summary>
        ///<param name="component">IComponent.</param>
        public override void Initialize(IComponent component)
        {
            base.Initialize(component);

        }
    }
}
