using System;

namespace Syncfusion.Web.UI.WebControls.Tools.Common
{
    /// <summary>
    /// TO manage client side script for the control: the shared script manager under the name the
    /// Tools controls use.
    /// </summary>
    abstract internal class CommonClientScriptManager : Syncfusion.Web.UI.WebControls.Shared.Common.CommonClientScriptManager
    {
        public CommonClientScriptManager( string sControlID, string sControlClientID, string sScriptObj )
            : base( sControlID, sControlClientID, sScriptObj )
        {
        }
    }
}
