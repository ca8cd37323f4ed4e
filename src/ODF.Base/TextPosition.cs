/*
 * Holds text position as one of two values: Super at 0 and Sub at 1.
 */
namespace ODF.Base
{
    internal enum TextPosition
    {
        Super,
        Sub
    }
}
