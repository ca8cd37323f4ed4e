using System.IO;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// This class defines the properties of the OpenOffice dictionary
    /// </summary>
    public class OpenOfficeDictionary : HunspellDictionary
    {
        /// <summary>
        /// Repeats the inherited lookup unchanged, so both paths still resolve through
        /// PathToStream.
        /// </summary>
        internal override Stream GetDictionaryStream()
        {
            return PathToStream.GetStream(DictionaryPath);
        }

        internal override Stream GetGrammarStream()
        {
            return PathToStream.GetStream(GrammarPath);
        }

    }

}
