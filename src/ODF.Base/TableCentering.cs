/*
 * Lists table centering choices, numbered implicitly from zero, so default(TableCentering) is
 * None.
 */
namespace ODF.Base
{
    internal enum TableCentering
    {
        None,
        Horizontal,
        Vertical,
        /// <summary>
        /// Both is 3, which happens to equal Horizontal | Vertical (1 | 2), though the enum carries
        /// no Flags attribute.
        /// </summary>
        Both
    }
}
