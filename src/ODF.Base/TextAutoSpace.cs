/*
 * Holds a two-value text auto space setting, where none is 0 and the default.
 */
namespace ODF.Base
{
    internal enum TextAutoSpace
    {
        none,
        ideographalpha
    }
}
