namespace Syncfusion.Windows.Forms.Events
{
    /// <summary>
    /// Handles the change of a control's theme name.
    /// </summary>
    public delegate void ThemeChangedEventHandler(object sender, ThemeChangedEventArgs e);
}
