using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Syncfusion.SpellChecker.Base
{
    /// <summary>
    /// A dictionary held as a set of words: looks words up regardless of case and suggests the
    /// words one edit (a letter deleted, swapped with the next, replaced or inserted) away, then
    /// those two edits away.
    /// </summary>
    public abstract class WordListDictionary : DictionaryBase
    {
        #region Fields

        private const string Letters = "abcdefghijklmnopqrstuvwxyz'";

        internal HashSet<string> words = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        #endregion

        #region Internal Methods

        internal override bool Check(string word)
        {
            EnsureLoaded();
            return words.Contains(word);
        }

        internal override IEnumerable<string> Suggest(string word)
        {
            EnsureLoaded();
            string lower = word.ToLowerInvariant();
            List<string> near = Edits(lower).Where(words.Contains).Distinct().ToList();
            if (near.Count == 0)
            {
                near = Edits(lower).SelectMany(Edits).Where(words.Contains).Distinct().ToList();
            }
            // Words that keep the first letter come first, then by how close their length is.
            return near.OrderBy(w => w[0] == lower[0] ? 0 : 1).ThenBy(w => Math.Abs(w.Length - lower.Length)).ThenBy(w => w, StringComparer.Ordinal);
        }

        /// <summary>
        /// Reads one word a line; empty lines are skipped.
        /// </summary>
        internal static IEnumerable<string> ReadLines(Stream stream)
        {
            using (StreamReader reader = new StreamReader(stream, new UTF8Encoding()))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    line = line.Trim();
                    if (line.Length > 0)
                    {
                        yield return line;
                    }
                }
            }
        }

        #endregion

        #region Private Methods

        private static IEnumerable<string> Edits(string word)
        {
            for (int i = 0; i <= word.Length; i++)
            {
                string head = word.Substring(0, i), tail = word.Substring(i);
                if (tail.Length > 0)
                {
                    yield return head + tail.Substring(1);
                }
                if (tail.Length > 1)
                {
                    yield return head + tail[1] + tail[0] + tail.Substring(2);
                }
                foreach (char c in Letters)
                {
                    if (tail.Length > 0 && c != tail[0])
                    {
                        yield return head + c + tail.Substring(1);
                    }
                    yield return head + c + tail;
                }
            }
        }

        #endregion
    }
}
