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
    public class GrammarDictionaryBase : Syncfusion.SpellChecker.Base.GrammarDictionaryBase
    {

        #region “Fields”

        /// <summary>
        /// Holds the word-list path; it is read only when the base class asks for the dictionary
        /// stream, so a change takes effect on the next load.
        /// </summary>
        private string dictionaryPath; 
        /// <summary>
        /// Defines the grammar path.
        /// </summary>
        private string grammarPath;

        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the dictionary path.
        /// </summary>
        public string DictionaryPath
        {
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
        /// Resolution of the path, including the built-in resource name and the fallback searches,
        /// is left to PathToStream; a null return means nothing was found.
        /// </summary>
        internal override Stream GetDictionaryStream()
        {
            return PathToStream.GetStream(DictionaryPath);
        }

        /// <summary>
        /// The grammar file goes through the same lookup as the dictionary, so both paths accept
        /// the same forms.
        /// </summary>
        internal override Stream GetGrammarStream()
        {
            return PathToStream.GetStream(GrammarPath);
        }

        #endregion
    }
}
