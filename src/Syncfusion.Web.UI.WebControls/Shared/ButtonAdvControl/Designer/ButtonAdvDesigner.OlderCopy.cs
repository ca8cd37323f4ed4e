/*
 * Produces the design-time HTML for ButtonAdv. It takes the base designer's markup and rewrites
 * some div opening tags before returning it.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.ComponentModel;
using System.Drawing.Design;
using System.ComponentModel.Design;
using System.Web.UI.Design;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.CodeDom.Compiler;
using System.CodeDom;
using System.Security.Permissions;
using System.Text.RegularExpressions;
using Syncfusion.Web.UI.WebControls.Shared.Common.Designers;
using Syncfusion.Web.UI.HTML;
using Syncfusion.Web.UI.WebControls.Shared.ButtonAdvControl;


namespace Syncfusion.Web.UI.WebControls.Shared.ButtonAdvControl.Designer
{
    public class ButtonAdvDesigner : ControlDesigner
    {
        #region Properties
        public 
        override void Initialize(IComponent component)
        {
            base.Initialize(component);
        }

        public override string GetDesignTimeHtml()
        {
            ButtonAdv buttonAdv = (ButtonAdv)ViewControl;
            try
            {
                string str = base.GetDesignTimeHtml();
                // Matches only div tags whose attributes appear in the order class, empty
                // accessKey, then id, separated by spaces. Group 1 captures the class and group 2
                // the id. Tags in any other form pass through unchanged.
                str = Regex.Replace(str, "<div class=\"([a-zA-Z\x0020_-]*)\"[\x0020]*accessKey=\"\"[\x0020]*id=\"([a-zA-Z\x0020\\\"_\\[\\]-]*)\"[\x0020]*>", delegate(Match n)
                {
                    string strGroup = n.Groups[1].Value;
                    string strId = n.Groups[2].Value;
                    // The rebuilt tag drops the empty accessKey and adds a style that turns off
                    // text selection, keeping class and id.
                    return "<div style=\"-moz-user-select: none;-khtml-user-select: none;\" class=\"" + strGroup + "\" id=\"" + strId + "\">";
                });
                return str;
            }
            finally
            {
            }
        }
        #endregion Properties
    }
}
