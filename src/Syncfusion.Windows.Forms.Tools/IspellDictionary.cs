using System.IO;

namespace Syncfusion.Windows.Forms.Tools
{
    /// <summary>
    /// This class defines the properties of the Ispell dictionary
    /// </summary>
    public class IspellDictionary : Syncfusion.SpellChecker.Base.IspellDictionaryBase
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
            // The value is stored as given and resolved only when the stream is requested.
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
        /// A null result means no file matched in any of the lookup steps; otherwise the stream is
        /// open for read and write.
        /// </summary>
        internal override Stream GetDictionaryStream()
        {
            return PathToStream.GetStream(DictionaryPath);
        }

        /// <summary>
        /// The grammar path uses the same resolution as the dictionary path.
        /// </summary>
        internal override Stream GetGrammarStream()
        {
            return PathToStream.GetStream(GrammarPath);
        }

        #endregion
    }
}
