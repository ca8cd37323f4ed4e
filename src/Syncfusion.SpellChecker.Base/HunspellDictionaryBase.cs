using System.Collections.Generic;
using System.IO;
using WeCantSpell.Hunspell;

namespace Syncfusion.SpellChecker.Base
{
    /// <summary>
    /// A Hunspell dictionary: the .dic word list with the .aff affix file as its grammar. The
    /// Hunspell port on NuGet reads, checks and suggests.
    /// </summary>
    public abstract class HunspellDictionaryBase : DictionaryBase
    {
        private WordList wordList;

        internal override void Load()
        {
            Stream dictionary = GetDictionaryStream();
            Stream grammar = GetGrammarStream();
            if (dictionary == null || grammar == null)
            {
                return;
            }
            using (dictionary)
            using (grammar)
            {
                wordList = WordList.CreateFromStreams(dictionary, grammar);
            }
        }

        internal override bool Check(string word)
        {
            EnsureLoaded();
            return wordList != null && wordList.Check(word);
        }

        internal override IEnumerable<string> Suggest(string word)
        {
            EnsureLoaded();
            return wordList != null ? wordList.Suggest(word) : new string[0];
        }
    }
}
