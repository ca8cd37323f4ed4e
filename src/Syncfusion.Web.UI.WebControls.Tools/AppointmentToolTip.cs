/*
 * Choices for appointment tooltip content, from single fields up to All or Custom.
 */
using System.ComponentModel.Design;

namespace Syncfusion.Web.UI.WebControls.Tools
{
    public enum AppointmentToolTip
    {
        Text,
        ResourceName,
        StartDate,
        EndDate,
        StartandEndDate,
        All,
        Custom
    }
}
