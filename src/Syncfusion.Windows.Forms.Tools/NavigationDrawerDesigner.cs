using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using System;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
///<summary>
///<para> Defines the Syncfusion.Windows.Forms.Tools, called NavigationDrawerDesigner.</para>
///</summary>
namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Represents a class that is used to customize design-time behavior of <see cref="NavigationDrawer"/> control.
    /// </summary>
    public class NavigationDrawerDesigner : ControlDesigner
    {
        //Action lists of the NavigationDrawer
        private DesignerActionListCollection actionLists;

        /// <summary>
        /// Initializes a new instance of the <see cref="NavigationDrawerDesigner"/> control.
        /// </summary>
        public NavigationDrawerDesigner()
            : base()
        { }

        /// <summary>
        /// Gets design-time action list of the NavigationDrawer.
        /// </summary>
        public override DesignerActionListCollection ActionLists
        {
            // The list is built on first read and cached, so the designer shows the same action
            // list instance every time and NavigationDrawerActionList is constructed only once per
            // designer.
            get
            {
                if (this.actionLists == null)
                {
                    this.actionLists = new DesignerActionListCollection();
                    // this.Component is set by Initialize, so the list must not be built before
                    // the designer is associated with a control.
                    this.actionLists.Add(new NavigationDrawerActionList(this.Component));
                }

                return this.actionLists;
            }
        }

        /// <summary>
        /// Initializes designer with the Syncfusion.Windows.Forms.Tools.NavigationDrawer control to design. 
        /// Performs custom initialization that occurs when the designer is associated with a control.
        /// </summary>
        /// <param name="component">The component to associate with the designer.</param>
        public override void Initialize(System.ComponentModel.IComponent component)
        {
            // Only the base association runs; any extra setup for the drawer would go after this
            // call, once Component is available.
            base.Initialize(component);
        }
    }
}
