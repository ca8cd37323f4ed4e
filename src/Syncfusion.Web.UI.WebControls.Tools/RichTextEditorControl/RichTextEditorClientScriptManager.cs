/*
 * Client script manager for the rich text editor. It passes the host control and script object
 * name to its base, then sets two code-generation flags on it.
 */
using System.Web.UI;
using Syncfusion.Web.UI.WebControls.Shared.Common;

namespace Syncfusion.Web.UI.WebControls.Tools.RichTextEditorControl
{
	internal class RichTextEditorClientScriptManager : CommonClientScriptManager
	{
        public RichTextEditorClientScriptManager(Control ctrlHostControl, string sScriptObj)
            : base(ctrlHostControl, sScriptObj)
        {
            this.CreateDefinitionCode = true;
            this.AddCreateCodeToConstructor = false;
        }
    } 
}
