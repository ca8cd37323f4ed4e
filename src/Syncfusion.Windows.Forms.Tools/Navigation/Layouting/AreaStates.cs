namespace Syncfusion.Windows.Forms.Tools.Navigation.Layouting
{
    /// <summary>
    /// The states an area of a <see cref="NavigationView"/> (a history button, a bar, a bar's
    /// arrow, a custom button) is drawn in.
    /// </summary>
    public enum AreaStates
    {
        Normal,
        Hover,
        Pressed,
        Disabled
    }
}
