using System.Windows.Forms;
using System.Drawing;

namespace Syncfusion.Windows.Forms.Tools
{
	#region FormConnector
    /// <summary>
    /// Defines methods that handle mouse down and mouse up.
    /// </summary>
    [Syncfusion.Documentation.DocumentationExcludeAttribute]
    public interface IGroupViewDesignerInvoke
    {
        /// <summary>
        /// Handles the mouse down.
        /// </summary>
        /// <param name="button">The button.</param>
		/// <param name="pt">The clicked point</param>
        void HandleMouseDown(MouseButtons button,Point pt);
        /// <summary>
        /// Handles the mouse up.
        /// </summary>
        /// <param name="button">The button.</param>
		/// <param name="pt">The clicked point</param>
        void HandleMouseUp(MouseButtons button,Point pt);
	}
	#endregion
}
