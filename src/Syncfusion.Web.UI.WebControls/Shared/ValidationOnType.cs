using Syncfusion.Web.UI.WebControls.Shared;
using System.Web.UI.WebControls;

namespace Syncfusion.Web.UI.WebControls.Shared
{
    //**********************************************************

    //**********************************************************
    // Validation

    public enum ValidationOnType { No, Yes }

    //-----------------------------------------------------------

    //**********************************************************

}//namespace Syncfusion.Web.UI.WebControls.Shared
