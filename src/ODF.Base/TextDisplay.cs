/*
 * Lists text display settings, with True, none and condition holding 0, 1 and 2.
 */
namespace ODF.Base
{
    internal enum TextDisplay
    {
        True,
        none,
        condition
    }
}
