using Syncfusion.Windows.Forms.Tools;
using System.Collections.Generic;
using System.Windows.Forms;
///<summary>
///<para> Defines the Syncfusion.Windows.Forms.Tools, called NavigationDrawerAccessibility.</para>
///</summary>
namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Represents the class that defines the accessibility of <see cref="NavigationDrawer"/> control.
    /// </summary>
    public class NavigationDrawerAccessibility : Control.ControlAccessibleObject
    {
        /// <summary>
        /// Kept so the overridden properties can read the drawer's current Name, Position and
        /// Transition on every request rather than a snapshot.
        /// </summary>
        private NavigationDrawer m_NavigationDrawer;

        /// <summary>
        /// Initializes a new instance of the <see cref="NavigationDrawerAccessibility"/> control.
        /// </summary>
        /// <param name="navigationDrawer">Advanced navigationDrawer control</param>
        public NavigationDrawerAccessibility(NavigationDrawer navigationDrawer)
            : base(navigationDrawer)
        {
            m_NavigationDrawer = navigationDrawer;
        }

        /// <summary>
        /// Gets the role of the Syncfusion navigationDrawer control.
        /// </summary>
        public override AccessibleRole Role
        { get { return AccessibleRole.List; } }

        /// <summary>
        /// Returns the name of the NavigationDrawer.
        /// </summary>
        public override string Name
        {
            get
            {
                // Follows the control's Name, so renaming the control changes what assistive tools
                // announce.
                return m_NavigationDrawer.Name;
            }
        }

        /// <summary>
        /// Gets the NavigationDrawer accessible description.
        /// </summary>
        public override string Description
        {
            // Built on each read, so it reflects Position and Transition as they are when queried.
            get
            {
                //Returns the NavigationDrawer Accessible description.
                return "NaviagtionDrawer\t\t\t," + m_NavigationDrawer.Position.ToString() + "," + m_NavigationDrawer.Transition.ToString();
            }
        }
    }
}
