/*
 * Describes one numbering level of a list and writes it to JSON through a write-only converter. It
 * holds the number pattern, the character after the number, the start value, the restart rule, a
 * legal-style flag, the number format text, a linked paragraph style, and the paragraph and
 * character formatting. Scalar settings sit in nullable fields so the converter can leave out
 * anything never assigned, while the typed getters expect a value. Write switches on
 * WordDocument.KeyIndex: at 1 it writes enum-like settings as numbers from HelperMethods;
 * otherwise it turns that number into text and writes WordExportHelper's mapping of it. Formats
 * are nested objects written only when they report content.
 */
using System;
using Syncfusion.DocIO.DLS;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Syncfusion.Blazor.DocumentEditor
{
    #region WListLevel
    [JsonConverter(typeof(WListLevel.ListLevelConverter<WListLevel>))]
    internal class WListLevel
    {
        #region Properties

        #region Internal properties
        //Constants
        internal const string DOTBULLET = "\uF0B7"; //Character Code: 183
        internal const string SQUAREBULLET = "\uF0A7"; //Character Code: 167
        internal const string ARROWBULLET = "➤"; //Character Code: 10148
        internal const string CIRCLEBULLET = "\uF06F "; //Character code: 111

        //Private properties
        private ListLevelPattern? listLevelPattern = null;
        private FollowCharacterType? followCharacter = null;
        private int? startAt = null;
        private int? restartLevel = null;
        private bool? isLegalStyleNumbering = null;

        //Get/Set
        internal ListLevelPattern ListLevelPattern
        {
            get
            {
                // Throws InvalidOperationException when no pattern has been assigned, as do the
                // other getters over nullable fields below. Check the backing field or assign a
                // value first.
                return listLevelPattern!.Value;
            }
            set
            {
                listLevelPattern = value;
            }
        }

        internal FollowCharacterType FollowCharacter
        {
            get
            {
                return followCharacter!.Value;
            }
            set
            {
                followCharacter = value;
            }
        }
        internal int StartAt
        {
            get
            {
                return startAt!.Value;
            }
            set
            {
                startAt = value;
            }
        }

        internal int RestartLevel
        {
            get
            {
                return restartLevel!.Value;
            }
            set
            {
                restartLevel = value;
            }
        }

        internal bool IsLegalStyleNumbering
        {
            get
            {
                return isLegalStyleNumbering!.Value;
            }
            set
            {
                isLegalStyleNumbering = value;
            }
        }

        /// <summary>
        /// A null or empty style name or number format is left out of the JSON.
        /// </summary>
        internal string? ParaStyleName { get; set; } = null;

        internal WParagraphFormat ParagraphFormat { get; set; }

        internal WCharacterFormat CharacterFormat { get; set; }

        internal string? NumberFormat { get; set; } = null;

        #endregion


        /// <summary>
        /// Both formats are created up front so Write can call HasValue on them directly. Dispose
        /// sets them to null, so Write must not be called after Dispose.
        /// </summary>
        internal WListLevel()
        {
            this.ParagraphFormat = new WParagraphFormat();
            this.CharacterFormat = new WCharacterFormat();          
        }

        #endregion

        /// <summary>
        /// Clears the stored pattern, follow character, start and restart values so their getters
        /// throw again, then disposes and drops both formats.
        /// </summary>
        internal void Dispose()
        {
            listLevelPattern = null;
            followCharacter = null;
            startAt = null;
            restartLevel = null;           
            if (this.CharacterFormat != null)
            {
                this.CharacterFormat.Dispose();
                this.CharacterFormat = null!;
            }
            if (this.ParagraphFormat != null)
            {
                this.ParagraphFormat.Dispose();
                this.ParagraphFormat = null!;
            }
        }

        public class ListLevelConverter<T> : JsonConverter<T> where T : WListLevel
        {
            public override bool CanConvert(Type typeToConvert) =>
                typeof(WListLevel).IsAssignableFrom(typeToConvert);

            public override T Read(ref Utf8JsonReader reader,
                Type typeToConvert, JsonSerializerOptions options)
            {
                throw new System.NotSupportedException();
            }

            public override void Write(Utf8JsonWriter writer, T listLevel, JsonSerializerOptions options)
            {
                WListLevel listLevelInfo = listLevel;
                writer.WriteStartObject();
                // Output order is fixed: start, restart level, pattern, legal-style flag, follow
                // character, number format, style name, character format, paragraph format. Each
                // appears only when set.
                if (listLevelInfo.startAt.HasValue)
                {
                    writer.WriteNumber(KeyWords.StartAtProperty[WordDocument.KeyIndex], listLevelInfo.StartAt);
                }
                if (listLevelInfo.restartLevel.HasValue)
                {
                    writer.WriteNumber(KeyWords.RestartLevelProperty[WordDocument.KeyIndex], listLevelInfo.RestartLevel);
                }
                if (listLevelInfo.listLevelPattern.HasValue)
                {
                    // With KeyIndex 1 the pattern is written as the number HelperMethods returns.
                    // With any other index that number is converted to a string and
                    // WordExportHelper's mapping of it is written, so the same setting yields a
                    // number in one output and text in the other.
                    if (WordDocument.KeyIndex == 1)// Remote service - JSON serializer
                    {
                        writer.WriteNumber(KeyWords.ListLevelPatternProperty[WordDocument.KeyIndex], HelperMethods.GetListLevelPattern(listLevelInfo.ListLevelPattern));
                    }
                    else
                    {
                        writer.WriteUnicodeString(KeyWords.ListLevelPatternProperty[WordDocument.KeyIndex], WordExportHelper.GetListLevelPattern(Convert.ToString(HelperMethods.GetListLevelPattern(listLevelInfo.ListLevelPattern))));

                    }
                }
                if (listLevelInfo.isLegalStyleNumbering.HasValue)
                {
                    // The flag goes through AddBoolInfo, which receives the whole key array and
                    // the index and picks the key itself.
                    HelperMethods.AddBoolInfo(writer, KeyWords.IsLegalStyleNumberingProperty, WordDocument.KeyIndex, listLevelInfo.IsLegalStyleNumbering);
                }

                if (listLevelInfo.followCharacter.HasValue)
                {
                    // Follows the same number-or-text split as the pattern, using the
                    // follow-character mappings.
                    if (WordDocument.KeyIndex == 1)// Remote service - JSON serializer
                    {
                        writer.WriteNumber(KeyWords.FollowCharacterProperty[WordDocument.KeyIndex], HelperMethods.GetFollowCharacterType(listLevelInfo.FollowCharacter));
                    }
                    else
                    {
                        writer.WriteUnicodeString(KeyWords.FollowCharacterProperty[WordDocument.KeyIndex], WordExportHelper.GetFollowCharacterType(Convert.ToString(HelperMethods.GetFollowCharacterType(listLevelInfo.FollowCharacter))));
                    }
                }

                if (!string.IsNullOrEmpty(listLevelInfo.NumberFormat))
                {
                    writer.WriteUnicodeString(KeyWords.NumberFormatProperty[WordDocument.KeyIndex], listLevelInfo.NumberFormat);
                }
                if (!string.IsNullOrEmpty(listLevelInfo.ParaStyleName))
                {
                    writer.WriteUnicodeString(KeyWords.ParaStyleNameProperty[WordDocument.KeyIndex], listLevelInfo.ParaStyleName);
                }
                // HasValue checks the format's own contents, so a level with default formatting
                // writes neither nested format.
                if (listLevelInfo.CharacterFormat.HasValue())
                {
                    writer.WritePropertyName(KeyWords.CharacterFormatProperty[WordDocument.KeyIndex]);
                    JsonSerializer.Serialize(writer, listLevelInfo.CharacterFormat, typeof(WCharacterFormat), options);
                }
                if (listLevelInfo.ParagraphFormat.HasValue())
                {
                    writer.WritePropertyName(KeyWords.ParagraphFormatProperty[WordDocument.KeyIndex]);
                    JsonSerializer.Serialize(writer, listLevelInfo.ParagraphFormat, typeof(WParagraphFormat), options);
                }
                writer.WriteEndObject();
            }
        }
    }
    #endregion
}
