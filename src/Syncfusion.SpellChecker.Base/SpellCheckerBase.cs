using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Syncfusion.SpellChecker.Base
{
    /// <summary>
    /// Checks words against a dictionary and a custom dictionary of the user's own words, finds
    /// the misspelt words of a text and suggests corrections.
    /// </summary>
    public class SpellCheckerBase
    {
        #region Fields

        private static readonly Regex WordPattern = new Regex(@"[\p{L}\p{N}']+");

        private static readonly char[] Punctuation = { '\'', '"', '.', ',', ';', ':', '!', '?', '(', ')', '[', ']' };

        private readonly DictionaryHelper customDictionary = new DictionaryHelper();

        private string customDictionaryPath;

        #endregion

        #region Constructor

        /// <summary>
        /// Creates a spell checker on the given dictionary.
        /// </summary>
        public SpellCheckerBase(DictionaryBase dictionary)
        {
            Dictionary = dictionary;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the dictionary words are looked up in.
        /// </summary>
        public DictionaryBase Dictionary { get; set; }

        /// <summary>
        /// Gets or sets whether words written all in capitals are skipped.
        /// </summary>
        public bool IgnoreUpperCaseWords { get; set; }

        /// <summary>
        /// Gets or sets whether words with digits in them are skipped.
        /// </summary>
        public bool IgnoreAlphaNumericWords { get; set; }

        /// <summary>
        /// Gets or sets whether e-mail addresses are skipped.
        /// </summary>
        public bool IgnoreEmailAddress { get; set; }

        /// <summary>
        /// Gets or sets whether web addresses and file paths are skipped.
        /// </summary>
        public bool IgnoreUrl { get; set; }

        /// <summary>
        /// Gets the words of the custom dictionary.
        /// </summary>
        public IList<string> CustomWords
        {
            get
            {
                if (customDictionary._wordCollection == null)
                {
                    customDictionary._wordCollection = new List<object>();
                }
                return customDictionary._wordCollection.Select(w => w as string).Where(w => !string.IsNullOrEmpty(w)).ToList();
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Reads the custom dictionary (one word a line) from a file; words added later are
        /// appended to it.
        /// </summary>
        public bool LoadCustomDictionary(string path, Stream stream)
        {
            customDictionaryPath = path;
            customDictionary._wordCollection = null;
            return customDictionary.ReadDictionary(stream);
        }

        /// <summary>
        /// Adds a word to the custom dictionary (and to its file, when one was loaded). Returns
        /// false for an empty word or one the custom dictionary already has.
        /// </summary>
        public bool AddWordToDictionary(string word)
        {
            if (string.IsNullOrEmpty(word) || CustomWords.Contains(word, StringComparer.OrdinalIgnoreCase))
            {
                return false;
            }
            customDictionary._wordCollection.Add(word);
            if (!string.IsNullOrEmpty(customDictionaryPath))
            {
                File.AppendAllText(customDictionaryPath, word + Environment.NewLine, new UTF8Encoding());
            }
            return true;
        }

        /// <summary>
        /// Removes a word from the custom dictionary and rewrites its file.
        /// </summary>
        public bool RemoveWordFromDictionary(string word)
        {
            List<string> kept = CustomWords.Where(w => !string.Equals(w, word, StringComparison.OrdinalIgnoreCase)).ToList();
            if (kept.Count == CustomWords.Count)
            {
                return false;
            }
            customDictionary._wordCollection = kept.Cast<object>().ToList();
            if (!string.IsNullOrEmpty(customDictionaryPath))
            {
                File.WriteAllLines(customDictionaryPath, kept, new UTF8Encoding());
            }
            return true;
        }

        /// <summary>
        /// Tells whether a word is misspelt: in neither dictionary and not skipped by the options.
        /// </summary>
        public bool HasError(string word)
        {
            string trimmed = word.Trim(Punctuation);
            if (trimmed.Length == 0 || IsIgnored(trimmed))
            {
                return false;
            }
            if (CustomWords.Contains(trimmed, StringComparer.OrdinalIgnoreCase))
            {
                return false;
            }
            return Dictionary == null || !Dictionary.Check(trimmed);
        }

        /// <summary>
        /// Gets the misspelt words of a text, in the order they appear. An e-mail or web address
        /// the options skip is skipped whole; elsewhere punctuation separates words.
        /// </summary>
        public List<string> GetMisspelledWords(string text)
        {
            List<string> misspelled = new List<string>();
            foreach (string token in (text ?? string.Empty).Split((char[])null, StringSplitOptions.RemoveEmptyEntries))
            {
                if (IsIgnored(token.Trim(Punctuation)))
                {
                    continue;
                }
                foreach (Match match in WordPattern.Matches(token))
                {
                    string word = match.Value.Trim('\'');
                    if (word.Length > 0 && HasError(word))
                    {
                        misspelled.Add(word);
                    }
                }
            }
            return misspelled;
        }

        /// <summary>
        /// Gets suggestions for a misspelt word, in its case (capitalised or all capitals).
        /// </summary>
        public List<string> GetSuggestions(string word)
        {
            if (Dictionary == null || string.IsNullOrEmpty(word))
            {
                return new List<string>();
            }
            IEnumerable<string> found = Dictionary.Suggest(word).Concat(CustomWords.Where(w => IsNear(w, word)));
            return found.Select(s => MatchCase(s, word)).Distinct().Take(10).ToList();
        }

        #endregion

        #region Private Methods

        private bool IsIgnored(string word)
        {
            if (IgnoreUpperCaseWords && word.Any(char.IsLetter) && word.Where(char.IsLetter).All(char.IsUpper))
            {
                return true;
            }
            if (IgnoreAlphaNumericWords && word.Any(char.IsDigit))
            {
                return true;
            }
            if (IgnoreEmailAddress && word.Contains("@"))
            {
                return true;
            }
            if (IgnoreUrl && (word.Contains("://") || word.StartsWith("www.", StringComparison.OrdinalIgnoreCase) || word.Contains("\\") || word.Contains("/")))
            {
                return true;
            }
            return word.All(c => char.IsDigit(c) || char.IsPunctuation(c));
        }

        private static bool IsNear(string candidate, string word)
        {
            return candidate.Length > 0 && Math.Abs(candidate.Length - word.Length) <= 1
                && char.ToLowerInvariant(candidate[0]) == char.ToLowerInvariant(word[0])
                && candidate.ToLowerInvariant().Intersect(word.ToLowerInvariant()).Count() >= Math.Max(1, word.Length - 2);
        }

        private static string MatchCase(string suggestion, string word)
        {
            if (word.Length > 1 && word.All(c => !char.IsLetter(c) || char.IsUpper(c)))
            {
                return suggestion.ToUpperInvariant();
            }
            if (char.IsUpper(word[0]) && suggestion.Length > 0)
            {
                return char.ToUpperInvariant(suggestion[0]) + suggestion.Substring(1);
            }
            return suggestion;
        }

        #endregion
    }
}
