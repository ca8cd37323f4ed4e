/*
 * Loads a line-based word list from a UTF-8 stream into an in-memory list, one entry per line.
 * Repeated calls append to the same list, so words from several streams accumulate and duplicates
 * are kept.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Syncfusion.SpellChecker.Base
{
    /// <summary>
    /// This helps to read the custom dictionary file.
    /// </summary>
    internal class DictionaryHelper
    {
        #region Fields

        #region Internal Fields

        /// <summary>
        /// Holds every line read so far as a string. It is created on the first call with a
        /// non-null stream and is never cleared here.
        /// </summary>
        internal List<Object> _wordCollection;

        #endregion

        #endregion

        #region Methods

        #region Internal Methods

        /// <summary>
        /// Reads the custom dictionary stream.
        /// </summary>
        /// <param name="dictionaryStream">The dictionary file stream.</param>
        /// <returns>true if read the dictionary.</returns>
        internal bool ReadDictionary(Stream dictionaryStream)
        {
            if (dictionaryStream == null)
            {
                return false;
            }
            if (_wordCollection == null)
            {
                _wordCollection = new List<Object>();
            }
            string lineString;
            // Reading and appending run under a lock on this instance, so concurrent calls add
            // their lines one stream at a time.
            lock (this)
            {
                lineString = string.Empty;
                StreamReader wordListReader;
                UTF8Encoding decodeUTF8;
                try
                {
                    decodeUTF8 = new UTF8Encoding();
                    wordListReader = new StreamReader(dictionaryStream, decodeUTF8);
                    while ((lineString = wordListReader.ReadLine()) != null)
                    {
                        // Lines are stored exactly as read, including empty lines and surrounding
                        // whitespace.
                        _wordCollection.Add(lineString);
                    }
                    // Disposing the reader also closes the caller's stream.
                    wordListReader.Dispose();
                }
                catch (Exception)
                {
                    // Lines added before the failure stay in the list even though false is
                    // returned.
                    return false;
                }
            }
            return true;
        }

        #endregion

        #endregion
    }
}
