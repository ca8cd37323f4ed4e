/*
 * Lists eight writing mode values; LRTB is 0 and so the default.
 */
namespace ODF.Base
{
    internal enum WritingMode
    {
        LRTB,
        RLTB,
        TBRL,
        TBLR,
        LR,
        RL,
        TB,
        Page
    }
}
