using System.Web;
using Syncfusion.Mvc.Tools;
using System.Web.Mvc.Html;

namespace Syncfusion.Mvc.Shared
{
    /// <summary>
    /// Contains field mapping configuration for the drop-down control.
    /// </summary>
    public class GenericDropDownFields : BaseFields
    {

    }
}
