/*
 * Lists vertical text area alignments; Top is 0, so an unset value reads as Top.
 */
namespace ODF.Base
{
    internal enum TextAreaVAlign
    {
        Top,
        Middle,
        Bottom,
        Justify
    }
}
