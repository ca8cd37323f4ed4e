/*
 * Lists seven wrapping styles numbered 0 to 6, with Inline first and therefore the default.
 */
namespace ODF.Base
{
    internal enum TextWrappingStyle
    {
        Inline,
        TopAndBottom,
        Square,
        InFrontOfText,
        Tight,
        Through,
        Behind
    }
}
