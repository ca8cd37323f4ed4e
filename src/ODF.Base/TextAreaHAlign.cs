/*
 * Lists horizontal text area alignments, numbered 0 to 3 in declared order, with Left as default.
 */
namespace ODF.Base
{
    internal enum TextAreaHAlign
    {
        Left,
        Center,
        Right,
        Justify
    }
}
