#region Using directives

using System.Data;
using System.IO;
using Syncfusion.SpellChecker.Base;

#endregion

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// This class defines the properties of the dictionary
    /// </summary>
    public class HunspellDictionary: HunspellDictionaryBase
    {

        #region Fields

        /// <summary>
        /// Defines the grammar path.
        /// </summary>
        private string grammarPath;        
        /// <summary>
        /// Defines the dictionary path.
        /// </summary>
        private string dictionaryPath;        

        #endregion
        #region Properties
        /// <summary>
        /// Gets or sets the dictionary path.
        /// </summary>
        public string DictionaryPath
        {
            // No check is made on set; an empty or null path only fails later, when PathToStream
            // is asked for the stream.
            get { return dictionaryPath; }
            set { dictionaryPath = value; }
        }
        /// <summary>
        /// Gets or sets the grammar path.
        /// </summary>
        public string GrammarPath
        {
            get { return grammarPath; }
            set { grammarPath = value; }
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Returns null when no lookup step finds the file, and a found file is opened for read and
        /// write.
        /// </summary>
        internal override Stream GetDictionaryStream()
        {
            return PathToStream.GetStream(DictionaryPath);
        }

        /// <summary>
        /// The grammar path resolves by the same rules as the dictionary path, so the two may sit
        /// in different places.
        /// </summary>
        internal override Stream GetGrammarStream()
        {
            return PathToStream.GetStream(GrammarPath);
        }

        #endregion
    }
}
