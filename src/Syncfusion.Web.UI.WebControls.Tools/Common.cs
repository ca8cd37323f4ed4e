using System.Collections;
using System.Collections.Generic;
using System.IO;


namespace Syncfusion.Web.UI.WebControls.Tools
{
    /// <summary>
    /// Represents the language used for spell check.
    /// </summary>
    public enum LanguageType
    {
        /// <summary>
        /// English language.
        /// </summary>
        ENGLISH,

        /// <summary>
        /// Dutch language.
        /// </summary>
        DUTCH,

        /// <summary>
        /// French language.
        /// </summary>
        FRENCH,

        /// <summary>
        /// German language.
        /// </summary>
        GERMAN,

        /// <summary>
        /// Italian language.
        /// </summary>
        ITALIAN,

        /// <summary>
        /// Portuguese language.
        /// </summary>
        PORTUGUESE,

        /// <summary>
        /// Spanish language.
        /// </summary>
        SPANISH,
    }

    #region ICheckerEngine

    /// <summary>
    /// Represents the interface to the checker engine used for spell check.
    /// </summary>
    internal interface ICheckerEngine
    {
        /// <summary>
        /// Specifies all words in mixed case would be excluded from spellcheck.
        /// </summary>
        bool AllowAnyCase { get; set; }

        /// <summary>
        /// Specified weather to exclude the words with mixedcase.
        /// </summary>
        bool ExcludeWordsInMixedCase { get; set; }

        /// <summary>
        /// Specified weather to exclude the words with uppercase.
        /// </summary>
        bool ExcludeWordsInUpperCase { get; set; }

        /// <summary>
        /// Specified weather to check the compound words.
        /// </summary>
        bool CheckCompoundWords { get; set; }

        /// <summary>
        /// Specifies the current bad word.
        /// </summary>
        BadWord CurrentBadWord { get; }

        /// <summary>
        /// Specifies the dictionary file's path.
        /// </summary>		
        string DictionaryPath { get; set; }

        /// <summary>
        /// Specifies whether to find capitalized suggestions.
        /// </summary>
        bool FindCapitalizedSuggestions { get; set; }

        /// <summary>
        /// Specifies the list of ignored words.
        /// </summary>
        ArrayList IgnoreList { get; set; }

        /// <summary>
        /// Specifies whether the application has to exclude the internet addresses from spellcheck.
        /// </summary>
        bool ExcludeInternetAddresses { get; set; }

        /// <summary>
        /// Specifies whether the application has to exclude the email address from spellcheck.
        /// </summary>
        bool ExcludeEmailAddress { get; set; }

        /// <summary>
        /// Specified whether to exclude files 
        /// </summary>
        bool ExcludeFileNames { get; set; }

        /// <summary>
        /// Specifies whether the application has to exclude the words with numbers from spellcheck.
        /// </summary>
        bool ExcludeWordsWithNumbers { get; set; }

        /// <summary>
        /// Specifies whether the application has to exclude the html tags from spellcheck.
        /// </summary>
        bool ExcludeHtmlTags { get; set; }

        /// <summary>
        /// Gets or sets the language for spellcheck.
        /// </summary>
        LanguageType LanguageParser { get; set; }

        /// <summary>
        /// Sets the option whether to consider the words with hyphen for spellcheck.
        /// </summary>
        bool LookIntoHyphenatedText { get; set; }

        /// <summary>
        /// Specifies the bool to represent whether to suggest split words.
        /// </summary>
        bool SuggestSplitWords { get; set; }

        /// <summary>
        /// Specifies the type of the boundary as specified in the Advanced tab..
        /// </summary>
        AdvancedTextBoundary TextBoundary { get; set; }

        /// <summary>
        /// Specifies the UserDictionary.
        /// </summary>
        UserDictionary UserDictionary { get; }

        /// <summary>
        /// Specifies a spell checker uses V2 parser for spell check or not.
        /// </summary>
        bool V2Parser { get; set; }

        /// <summary>
        /// Specifies whether to enable duplicate warnings or not.
        /// </summary>
        bool WarnDuplicates { get; set; }

        /// <summary>
        /// Adds the specified word to the user dictionary.
        /// </summary>
        /// <param name="word">The word to be added.</param>
        /// <returns>True, if the the specified word was added, else False.</returns>
        bool AddWord(string word);

        /// <summary>
        /// Changes the bad word within the text.
        /// </summary>
        /// <param name="newWord">The word to be in place of the old word.</param>
        void ChangeBadWord(string newWord);

        /// <summary>
        /// Performs Spell check for the given text.
        /// </summary>
        /// <param name="text">The text to be checked for spell.</param>
        void Check(string text);

        /// <summary>
        /// Finds a list of suggestions for the current bad word.
        /// </summary>
        /// <returns>The list of suggestions if any otherwise null.</returns>
        ArrayList FindSuggestions();

        /// <summary>
        /// Gets the range used to traverse for finding suggestions.
        /// </summary>
        /// <returns>The range for finding suggestions.</returns>
        int GetConsiderationRange();

        /// <summary>
        /// Gets the status of 'Include User Dictionary While Finding Suggestions' option.
        /// </summary>
        /// <returns>True, if the 'Include User Dictionary While Finding Suggestions' option is set, 
        /// else False.</returns>
        bool GetIncludeUserDictionaryInSuggestions();

        /// <summary>
        /// Ignores the all the occurances of the specified word.
        /// </summary>
        /// <param name="word">The word to be ignored.</param>
        void IgnoreAll(string word);

        /// <summary>
        /// Lookup the dictionary for the specified word.
        /// </summary>
        /// <param name="word">The word to be searched.</param>
        /// <returns>Return true if specified word exists in dictionary, otherwise return false.</returns>
        bool LookUp(string word);

        /// <summary>
        /// Find the next bad word.
        /// </summary>
        /// <returns>The next bad word.</returns>
        BadWord NextBadWord();

        /// <summary>
        /// Sets the range to be used to find suggestions.
        /// </summary>
        /// <param name="range">The range to be used.</param>
        void SetConsiderationRange(int range);

        /// <summary>
        /// (Re)Sets the dictionary file stream.
        /// </summary>
        /// <param name="dictFileStream">The dictionary file Stream.</param>
        /// <param name="sKey">The key of the dictionary.</param>
        void SetDictFileStream(Stream dictFileStream, string sKey);

        /// <summary>
        /// Specifies whether to Include User Dictionary in Suggestions or not.
        /// </summary>
        /// <param name="includeUserDictionaryInSuggestions">Represents a boolean value
        /// specifies whether to Include User Dictionary in Suggestions or not.</param>
        void SetIncludeUserDictionaryInSuggestions(bool includeUserDictionaryInSuggestions);

        /// <summary>
        /// (Re)Sets the current position of the text.
        /// </summary>
        /// <param name="pos">The new position.</param>
        void SetPosition(int pos);

        /// <summary>
        /// Specifies to separate hyphened words or not.
        /// </summary>
        /// <param name="separate">Represents a boolean to specify whether to separate hyphened words or not.</param>
        void SetSeparateHyphenWords(bool separate);

        /// <summary>
        /// (Re)Sets the Method to be used for showing suggesions.
        /// </summary>
        /// <param name="method">The method used for showing suggestions.</param>
        void SetSuggestionsMethod(int method);

        /// <summary>
        /// Specifies the User Dictionary for OpenOffice.
        /// </summary>
        /// <param name="userDictionary">The user dictionary for openoffice.</param>
        void SetUserDictionary(UserDictionary userDictionary);

        /// <summary>
        /// Specifies the User Dictionary for OpenOffice.
        /// </summary>
        /// <param name="userDictionary">The name of the user dictionary.</param>
        void SetUserDictionary(string userDictionary);
    }

    #endregion
}
