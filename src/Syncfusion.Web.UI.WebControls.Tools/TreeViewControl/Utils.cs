/*
 * Returns the tree view's default line image names by handing back TreeViewDefaults.LineImages
 * directly.
 */
using System;
using System.Web.UI.WebControls;
using System.Web.UI.Design.WebControls.WebParts;

namespace Syncfusion.Web.UI.WebControls.Tools.TreeViewControl
{
    internal class Utils
    {
        public static System.String[] GetBuiltinImages ()
        {
            return TreeViewDefaults.LineImages;
        }
    }
}
