using System.Collections.Generic;
using System.IO;

namespace Syncfusion.SpellChecker.Base
{
    /// <summary>
    /// A plain word list: one word a line, no affix rules.
    /// </summary>
    public abstract class GrammarDictionaryBase : WordListDictionary
    {
        internal override void Load()
        {
            Stream stream = GetDictionaryStream();
            if (stream == null)
            {
                return;
            }
            foreach (string word in ReadLines(stream))
            {
                words.Add(word);
            }
        }
    }
}
