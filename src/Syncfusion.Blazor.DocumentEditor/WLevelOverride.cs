/*
 * Represents an override of one level in a list instance: the level it targets, an optional
 * restart value and an optional replacement level definition. The number fields live in nullable
 * backing fields, and the getters assume a value was assigned. The converter checks the fields
 * directly and writes only those that were set. Dispose clears both numbers and disposes the
 * replacement level, and the converter is write-only.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Syncfusion.Blazor.DocumentEditor
{
    #region WLevelOverride
    [JsonConverter(typeof(WLevelOverride.LevelOverrideConverter<WLevelOverride>))]
    internal class WLevelOverride
    {
        internal WLevelOverride()
        {

        }

        #region Interanl Properties

        //Private variables
        private int? startAt = null;
        private int? levelNumber = null;

        //Get/Set
        internal int StartAt
        {
            get
            {
                // Reading StartAt before it is assigned throws InvalidOperationException, because
                // the ! only silences the compiler and Value on an empty nullable throws.
                // LevelNumber behaves the same way.
                return startAt!.Value;
            }
            set
            {
                startAt = value;
            }
        }

        internal int LevelNumber
        {
            get
            {
                return levelNumber!.Value;
            }
            set
            {
                levelNumber = value;
            }
        }
        internal WListLevel OverrideListLevel { get; set; }

        #endregion

        /// <summary>
        /// After Dispose both getters throw again and OverrideListLevel is null, so the converter
        /// writes an empty object.
        /// </summary>
        internal void Dispose()
        {
            startAt = null;
            levelNumber = null;
            if (this.OverrideListLevel != null)
            {
                this.OverrideListLevel.Dispose();
                this.OverrideListLevel = null!;
            }
        }

        public class LevelOverrideConverter<T> : JsonConverter<T> where T : WLevelOverride
        {
            public override bool CanConvert(Type typeToConvert) =>
                typeof(WLevelOverride).IsAssignableFrom(typeToConvert);

            public override T Read(ref Utf8JsonReader reader,
                Type typeToConvert, JsonSerializerOptions options)
            {
                throw new System.NotSupportedException();
            }

            public override void Write(Utf8JsonWriter writer, T levelOverride, JsonSerializerOptions options)
            {
                WLevelOverride levelOverrideInfo = levelOverride;
                writer.WriteStartObject();
                // Level number, start value and the nested level are each optional. The nested
                // level is serialized through the WListLevel converter.
                if (levelOverrideInfo.levelNumber.HasValue)
                {
                    writer.WriteNumber(KeyWords.LevelNumberProperty[WordDocument.KeyIndex], levelOverrideInfo.LevelNumber);
                }
                if (levelOverrideInfo.startAt.HasValue)
                {
                    writer.WriteNumber(KeyWords.StartAtProperty[WordDocument.KeyIndex], levelOverrideInfo.StartAt);
                }
                if (levelOverrideInfo.OverrideListLevel != null)
                {
                    writer.WritePropertyName(KeyWords.OverrideListLevelProperty[WordDocument.KeyIndex]);
                    JsonSerializer.Serialize(writer, levelOverrideInfo.OverrideListLevel, typeof(WListLevel), options);
                }
                writer.WriteEndObject();
            }
        }
    }
    #endregion
}
