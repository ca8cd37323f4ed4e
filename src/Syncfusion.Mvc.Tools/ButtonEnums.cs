namespace Syncfusion.Mvc.Tools
{
    public enum ButtonTypes
    {
        Button,
        Submit,
        Reset
    }

    /// <summary>
    /// Which kind of button a ButtonModel describes.
    /// </summary>
    public enum Buttons
    {
        Button,
        SplitButton
    }

    public enum ContentTypes
    {
        TextOnly,
        ImageOnly,
        TextAndImage
    }

    public enum ImagePositions
    {
        Left,
        Right,
        Top,
        Bottom
    }

    public enum ArrowPositions
    {
        Right,
        Bottom
    }

    /// <summary>
    /// jQuery UI themes for the jQuery based controls; None keeps the control's own skin.
    /// </summary>
    public enum jQuerySkins
    {
        None
    }

    /// <summary>
    /// How ResourceHolder hands out generated resources: through the image handler.
    /// </summary>
    public enum ResourceOutputFormat
    {
        Handler
    }
}
