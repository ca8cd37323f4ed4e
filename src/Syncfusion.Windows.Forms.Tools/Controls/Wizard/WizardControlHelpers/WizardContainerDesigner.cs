using System.Windows.Forms.Design;

namespace Syncfusion.Windows.Forms.Tools.WizardControlHelpers
{
    /// <summary>
    /// Designer of the wizard's button panel: a parent designer, so the buttons on it can be
    /// selected at design time.
    /// </summary>
    public class WizardContainerDesigner : ParentControlDesigner
    {
    }
}
