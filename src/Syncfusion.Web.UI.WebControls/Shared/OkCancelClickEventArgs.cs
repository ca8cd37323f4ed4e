/*
 * Carries the result, dialog type and command type of an OK/Cancel click as three strings fixed at
 * construction; handlers can read them only through the read-only properties.
 */
using System.Web;
using Syncfusion.Web;

namespace Syncfusion.Web.UI.WebControls.Shared  
{    
    public class OkCancelClickEventArgs
    {
        
        private string dialog_result;
        private string dialog_type;
        private string command_type;
        public OkCancelClickEventArgs(string result, string dialog, string command)
        {
            dialog_result = result;
            dialog_type = dialog;
            command_type = command;
        }
        public string DialogResult { get { return dialog_result; } }
        public string DialogType { get { return dialog_type; } }
        public string CommandType { get { return command_type; } }        
    }
}
