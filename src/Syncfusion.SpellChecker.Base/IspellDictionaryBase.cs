/*
 * Fills the inherited word set from the streams returned by GetGrammarStream and
 * GetDictionaryStream. ReadAffixes parses the affix file into flags keyed by their letter; each
 * flag holds rules made of an anchored condition regex and the text to strip and add. Load then
 * lowercases every dictionary word, adds it, and adds each form its flags produce through Apply,
 * also combining cross suffixes with cross prefixes. Without a grammar stream, words are added
 * unexpanded; without a dictionary stream, the set is left unchanged.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace Syncfusion.SpellChecker.Base
{
    /// <summary>
    /// An Ispell dictionary: a word list of "word/FLAGS" lines, with an Ispell affix file as its
    /// grammar ("prefixes" and "suffixes" sections of "flag *X:" entries, each followed by rules
    /// "CONDITION > -STRIP,ADD" or "CONDITION > ADD"). Every word is expanded into the forms its
    /// flags allow; a '*' flag combines with the flags of the other kind.
    /// </summary>
    public abstract class IspellDictionaryBase : WordListDictionary
    {
        private class Rule
        {
            internal Regex Condition;
            internal string Strip;
            internal string Add;
        }

        private class Flag
        {
            internal bool Prefix;
            internal bool Cross;
            internal List<Rule> Rules = new List<Rule>();
        }

        internal override void Load()
        {
            Dictionary<char, Flag> flags = new Dictionary<char, Flag>();
            Stream grammar = GetGrammarStream();
            if (grammar != null)
            {
                ReadAffixes(grammar, flags);
            }
            Stream dictionary = GetDictionaryStream();
            if (dictionary == null)
            {
                return;
            }
            foreach (string line in ReadLines(dictionary))
            {
                string[] parts = line.Split('/');
                string word = parts[0].ToLowerInvariant();
                words.Add(word);
                if (parts.Length < 2)
                {
                    continue;
                }
                // Flag letters that the affix file does not define are ignored.
                List<Flag> own = parts[1].Where(flags.ContainsKey).Select(c => flags[c]).ToList();
                foreach (Flag suffix in own.Where(f => !f.Prefix))
                {
                    foreach (string form in Apply(suffix, word))
                    {
                        words.Add(form);
                        // Cross suffixes combine with cross prefixes. With "tie" carrying a cross
                        // suffix rule ". > S" and a cross prefix rule ". > UN", this yields
                        // "ties", "unties" and, from the prefix loop below, "untie". The prefix's
                        // condition is tested against the suffixed form.
                        if (suffix.Cross)
                        {
                            foreach (Flag prefix in own.Where(f => f.Prefix && f.Cross))
                            {
                                words.UnionWith(Apply(prefix, form));
                            }
                        }
                    }
                }
                foreach (Flag prefix in own.Where(f => f.Prefix))
                {
                    words.UnionWith(Apply(prefix, word));
                }
            }
        }

        private static IEnumerable<string> Apply(Flag flag, string word)
        {
            // Lazily yields one form per rule whose condition matches the word and whose strip
            // text matches the word's start (for a prefix) or end (for a suffix). The suffix rule
            // "Y > -Y,IES" on "fly" matches "y$" and strips "y", giving "flies".
            foreach (Rule rule in flag.Rules)
            {
                if (!rule.Condition.IsMatch(word))
                {
                    continue;
                }
                if (flag.Prefix)
                {
                    if (word.StartsWith(rule.Strip, StringComparison.Ordinal))
                    {
                        yield return rule.Add + word.Substring(rule.Strip.Length);
                    }
                }
                else if (word.EndsWith(rule.Strip, StringComparison.Ordinal))
                {
                    yield return word.Substring(0, word.Length - rule.Strip.Length) + rule.Add;
                }
            }
        }

        private static void ReadAffixes(Stream stream, Dictionary<char, Flag> flags)
        {
            bool prefixes = false;
            Flag current = null;
            // Only "flag" is matched case-insensitively; the flag letter keeps its case, so 'x'
            // and 'X' are distinct. Group 1 captures an optional '*' and group 2 the letter.
            Regex flagLine = new Regex(@"^flag\s+(\*?)(\S):?", RegexOptions.IgnoreCase);
            foreach (string raw in ReadLines(stream))
            {
                // Text after '#' is a comment and is dropped before the line is read.
                int comment = raw.IndexOf('#');
                string line = (comment >= 0 ? raw.Substring(0, comment) : raw).Trim();
                if (line.Length == 0)
                {
                    continue;
                }
                string lower = line.ToLowerInvariant();
                if (lower == "prefixes" || lower == "suffixes")
                {
                    // A section header switches between prefixes and suffixes, and rules that
                    // appear before the next flag line are skipped because current is null.
                    prefixes = lower == "prefixes";
                    current = null;
                    continue;
                }
                Match m = flagLine.Match(line);
                if (m.Success)
                {
                    current = new Flag { Prefix = prefixes, Cross = m.Groups[1].Value == "*" };
                    // A letter defined again replaces its earlier flag.
                    flags[m.Groups[2].Value[0]] = current;
                    continue;
                }
                int arrow = line.IndexOf('>');
                if (current == null || arrow < 0)
                {
                    continue;
                }
                // All whitespace is removed from the condition, so "[^AEIOU] Y" becomes
                // "[^aeiou]y".
                string condition = string.Concat(line.Substring(0, arrow).Split((char[])null, StringSplitOptions.RemoveEmptyEntries)).ToLowerInvariant();
                // "-Y,IES" becomes strip "y" and add "ies"; a "-" in the add position, as in
                // "-E,-", means strip only.
                string change = line.Substring(arrow + 1).Replace(" ", string.Empty).ToLowerInvariant();
                Rule rule = new Rule { Strip = string.Empty, Add = change };
                if (change.StartsWith("-", StringComparison.Ordinal))
                {
                    string[] stripAdd = change.Substring(1).Split(',');
                    rule.Strip = stripAdd[0];
                    rule.Add = stripAdd.Length > 1 && stripAdd[1] != "-" ? stripAdd[1] : string.Empty;
                }
                // '.' stands for any letter or apostrophe. Prefix conditions are anchored at the
                // start and suffix conditions at the end, so "[^aeiou]y" becomes "[^aeiou]y$".
                condition = condition.Replace(".", "[a-z']");
                rule.Condition = new Regex(prefixes ? "^" + condition : condition + "$");
                current.Rules.Add(rule);
            }
        }
    }
}
