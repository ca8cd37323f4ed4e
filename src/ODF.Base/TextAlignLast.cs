/*
 * Lists alignment choices for a last line; start is 0, center 1 and justify 2.
 */
namespace ODF.Base
{
    internal enum TextAlignLast
    {
        start,
        center,
        justify
    }
}
