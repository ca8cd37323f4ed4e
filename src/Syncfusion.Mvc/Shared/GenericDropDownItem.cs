/*
 * Drop-down item that adds nothing; all item data and attribute parsing come from BaseItem.
 */
using System.Web;
using Syncfusion.Mvc.Tools;
using System.Web.Mvc.Html;

namespace Syncfusion.Mvc.Shared
{
    public class GenericDropDownItem:BaseItem
    {
    }
}
