using System.Windows.Forms.Design;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Designer of the radial menu.
    /// </summary>
    public class RadialMenuDesigner : ControlDesigner
    {
    }
}
