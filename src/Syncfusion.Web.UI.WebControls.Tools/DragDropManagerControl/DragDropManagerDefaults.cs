/*
 * Supplies the default value of each DragDropManager property; the control reads these when its
 * view state holds nothing for a key, and clears the key whenever a set value equals its default.
 */
#region NameSpace
namespace Syncfusion.Web.UI.WebControls.Tools.DragDropManagerControl
{
    using System;
    using System.Web.UI;
#endregion

    /// <summary>
    /// Default values of the DragDropManager properties.
    /// </summary>
    public class DragDropManagerDefaults
    {
        #region Array Constant declaration for Viewstate object
        #region script constant
        public  const     string ClientSideOnDragStart          = "";

        public  const     string ClientSideOnDrag               = "";

        public  const     string ClientSideOnDragEnd            = "";

        public  const     bool AutoPostBackOnDrop               = false;

        public  const     string ClientObjectID                 = "";

        public  const     string ScriptFilesPath                = "/Syncfusion_4_4_0_51/Resources/ToolsWeb/Scripts";
        #endregion script constant
        #region style constant
        public  const     DragDropManager.DraggingStyleType     DraggingStyle                   = DragDropManager.DraggingStyleType.GhostCopy;

        /// <summary>
        /// An empty list registers no drag elements, because every blank entry left by the comma
        /// split is skipped.
        /// </summary>
        public  const     string  DragElementIDs                          = "";
        #endregion style constant
        #endregion
    }
}
