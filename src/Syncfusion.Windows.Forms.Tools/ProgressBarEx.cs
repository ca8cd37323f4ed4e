using System;
using System.ComponentModel;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// Represents progress bar.
    /// </summary>
    [ToolboxItem(false)]
    [Obsolete("The ProgressBarEx type will soon be replaced with the ProgressBarAdv for consistency in naming in our library. Please replace all occurrences of ProgressBarEx with ProgressBarAdv in your app.")]
    public class ProgressBarEx : ProgressBarAdv
    {
    }
}
