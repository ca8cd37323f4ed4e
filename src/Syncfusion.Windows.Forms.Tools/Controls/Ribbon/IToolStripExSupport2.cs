namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// What the launcher's painters read from a ribbon group: whether it shows a launcher and
    /// whether the mouse is over it.
    /// </summary>
    public interface IToolStripExSupport2
    {
        /// <summary>
        /// Gets whether the group shows its launcher button.
        /// </summary>
        bool ShowLauncher { get; }

        /// <summary>
        /// Gets whether the mouse is over the launcher button.
        /// </summary>
        bool LauncherSelected { get; }
    }
}
