/*
 * Lists vertical alignment values top through baseline, numbered 0 to 4 by position.
 */
namespace ODF.Base
{
    internal enum VerticalAlign
    {
        top,
        middle,
        bottom,
        automatic,
        baseline
    }
}
