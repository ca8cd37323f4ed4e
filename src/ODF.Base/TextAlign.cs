/*
 * Lists text alignment values with their lowercase names kept as written; start is 0 and therefore
 * the default.
 */
namespace ODF.Base
{
    internal enum TextAlign
    {
        start,
        end,
        left,
        right,
        center,
        justify
    }
}
