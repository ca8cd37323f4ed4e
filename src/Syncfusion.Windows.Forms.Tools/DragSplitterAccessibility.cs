using System.Windows.Forms;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Represents the accessibility object of DockSplitter.
    /// </summary>
    public class DragSplitterAccessibility : Control.ControlAccessibleObject 
    {
         /// <summary>
         /// Held for later members. The role below does not need it.
         /// </summary>
         private DragSplitter dragSplitter;

      
         /// <summary>
        /// Creates the instance of DockSplitterAccessibility
        /// </summary>
        /// <param name="dragSplitter">DragSplitter object.</param>
         public DragSplitterAccessibility(DragSplitter dragSplitter)
            : base(dragSplitter)
        {
            this.dragSplitter = dragSplitter;
        }

        /// <summary>
        /// Gets the DragSplitter role.
        /// </summary>
        public override AccessibleRole Role
        {
            get
            {
                // Reported as a separator, so tools announce the splitter as a divider between
                // docked regions. All other members come from the base control object.
                return AccessibleRole.Separator;
            }
        }
    }
}
