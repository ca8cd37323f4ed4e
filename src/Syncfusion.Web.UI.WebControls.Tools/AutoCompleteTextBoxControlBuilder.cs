/*
 * Control builder that drops every piece of literal text placed between the control's tags.
 */
using System.Web.UI;
using System.Web;

namespace Syncfusion.Web.UI.WebControls.Tools
{
  internal class AutoCompleteTextBoxControlBuilder : ControlBuilder
  {
    public override void AppendLiteralString(string s)
    {
       
    }
  }
}
