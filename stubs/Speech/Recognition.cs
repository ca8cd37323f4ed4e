// Part of the System.Speech stand-in: the validator's model names System.Speech.Recognition in a using directive and
// calls nothing of it; this type only gives that namespace a place.
namespace System.Speech.Recognition
{
    internal static class RecognitionNamespace
    {
    }
}
