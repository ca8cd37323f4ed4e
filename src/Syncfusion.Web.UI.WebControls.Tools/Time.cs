namespace Syncfusion.Web.UI.WebControls.Tools
{
    /// <summary>
    /// Slot lengths, where each value is the number of minutes and so 60 divides evenly by each.
    /// </summary>
    public enum TimeInterval
    {
        OneHr = 60,
        Thirtymin = 30,
        TwentyMin = 20,
        FifteenMin = 15,
        TenMin = 10,
        SixMin = 6,
        FiveMin = 5
    }

    public enum TimeMode
    {
        AmPm,
        Hours24
    }

    public enum NavigatorPosition
    {
        HeaderLeft,
        HeaderLeftRight,
        // No navigator: the callback scheduler's default for the resource navigator.
        None
    }
}
