using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Syncfusion.Windows.Forms.Tools.Navigation.Design
{
    /// <summary>
    /// Internal class NavigationViewDesigner.
    /// Implements the <see cref="System.Windows.Forms.Design.ControlDesigner" />
    /// </summary>
    /// <seealso cref="System.Windows.Forms.Design.ControlDesigner" />
    internal class NavigationViewDesigner : ControlDesigner
    {
        #region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="NavigationViewDesigner"/> class. 
		/// </summary>
        public NavigationViewDesigner() { }

		#endregion
    }
}
