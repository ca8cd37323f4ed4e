/*
 * Holds a rotation scale setting; Fixed is 0, so an unset field reads as Fixed.
 */
namespace ODF.Base
{
    internal enum TextRotationScale
    {
        Fixed,
        lineheight
    }
}
