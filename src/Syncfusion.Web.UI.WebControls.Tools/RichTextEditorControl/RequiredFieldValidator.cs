/*
 * Server-side validator that fails when the RichTextEditor named by ControlToValidate has empty
 * Html.
 */
using Syncfusion.Web.UI.WebControls;

namespace Syncfusion.Web.UI.WebControls.Tools.RichTextEditorControl
{
    [System.ComponentModel.ToolboxItem( false )]
    public class RequiredFieldValidator : System.Web.UI.WebControls.BaseValidator
    {
        private RichTextEditor _editor = new RichTextEditor();

        public RequiredFieldValidator()
            : base()
        {
			// With client script off, the check runs only on the server.
			EnableClientScript = false;
        }

        protected override bool ControlPropertiesValid()
        {
            System.Web.UI.Control obj = this.FindControl( ControlToValidate );
            if ( obj != null )
            {
                // The cast throws if the found control is not a RichTextEditor.
                _editor = (RichTextEditor)obj;
                return ( _editor != null );
            }
            return false;
        }
        protected override bool EvaluateIsValid()
        {
            // Relies on _editor set by ControlPropertiesValid; only an exactly empty string fails.
            return _editor.Html != "";
        }
    }
}
