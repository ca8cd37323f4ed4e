using System.Collections.Generic;
using System.IO;

namespace Syncfusion.SpellChecker.Base
{
    /// <summary>
    /// A dictionary the spell checker looks words up in. A subclass names where its word list and
    /// its grammar (affix) file come from; the format classes below read them.
    /// </summary>
    public abstract class DictionaryBase
    {
        #region Fields

        private bool loaded;

        #endregion

        #region Internal Methods

        /// <summary>
        /// Gets the stream of the word list, or null when there is none.
        /// </summary>
        internal abstract Stream GetDictionaryStream();

        /// <summary>
        /// Gets the stream of the grammar (affix) file, or null when there is none.
        /// </summary>
        internal abstract Stream GetGrammarStream();

        /// <summary>
        /// Reads the streams on first use.
        /// </summary>
        internal void EnsureLoaded()
        {
            if (!loaded)
            {
                loaded = true;
                Load();
            }
        }

        /// <summary>
        /// Reads the word list (and grammar) into memory.
        /// </summary>
        internal abstract void Load();

        /// <summary>
        /// Tells whether the word is spelt as the dictionary has it.
        /// </summary>
        internal abstract bool Check(string word);

        /// <summary>
        /// Gets the dictionary's words nearest to the given one, nearest first.
        /// </summary>
        internal abstract IEnumerable<string> Suggest(string word);

        #endregion
    }
}
