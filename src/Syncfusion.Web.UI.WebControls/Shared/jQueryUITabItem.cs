/*
 * A single tab in jQueryUITab: Text becomes the anchor label in the header list, and the item's
 * child controls form the tab's content. When Visible is false, jQueryUITab leaves out its header
 * entry and removes all its children. New items start with empty Text and Visible set to true.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Web.UI;
using System.Web.UI.Design;
using System.Security.Permissions;
using Syncfusion.Web.UI.WebControls.Shared.Common;
using System.Web.UI.HtmlControls;
using Syncfusion.Web.UI.WebControls.Shared.Common.Designers;
using System.Web.UI.WebControls;

namespace Syncfusion.Web.UI.WebControls.Shared
{    
    /// <summary> 
    /// Equivalent to span HTML element
    /// </summary>
    [Serializable]
    [ToolboxItem(false)]
    [PersistChildren(true)]
    public class jQueryUITabItem : HtmlContainerControl
    {
        public jQueryUITabItem()
            : base()
        {
            Text = "";
            Visible = true;
        }
        public string Text { get; set; }
        public override bool Visible { get; set; }
    }   
}
