namespace Syncfusion.Web.UI.WebControls.Tools.CaptchaControl
{
    using System.Web.UI.Design;

    /// <summary>
    /// The design-time view of the Captcha: the control as it renders.
    /// </summary>
    public class CaptchaControlDesigner : ControlDesigner
    {
    }
}
