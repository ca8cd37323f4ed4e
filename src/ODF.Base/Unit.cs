/*
 * Lists length units: Automatic is 0, then MilliMeter through Mile run from 1 to 9.
 */
namespace ODF.Base
{
    internal enum Unit
    {
        Automatic,
        MilliMeter,
        CentiMeter,
        Meter,
        KiloMeter,
        Point,
        Pica,
        Inch,
        Feet,
        Mile
    }
}
