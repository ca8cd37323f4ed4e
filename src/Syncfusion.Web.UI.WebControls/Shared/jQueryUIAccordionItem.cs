/*
 * Defines one accordion pane: a Panel holding its content, with a header Text that defaults to
 * empty and a Visible flag that defaults to true.
 */
using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Syncfusion.Web.UI.WebControls.Shared
{
    [ToolboxItem(false), PersistChildren(true),Serializable]
    public class jQueryUIAccordionItem : System.Web.UI.WebControls.Panel
    {
       public jQueryUIAccordionItem()
        {
            this.Text = "";
            this.Visible = true;
        }
       public string Text { get; set; }
       /// <summary>
       /// The auto-property stores its own value and never calls the base Visible, so the accordion
       /// reads it to decide whether to add the pane's header.
       /// </summary>
       public override bool Visible { get; set; }  
    }
}
