/*
 * Lists case transform choices; none is 0, so default(Transform) is none.
 */
namespace ODF.Base
{
    internal enum Transform
    {
        none,
        lowercase,
        uppercase,
        capitalize
    }
}
