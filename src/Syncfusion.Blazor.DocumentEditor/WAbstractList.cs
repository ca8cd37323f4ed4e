/*
 * Represents an abstract list definition: an id, an nsid and an ordered list of levels, serialized
 * to JSON by a write-only generic converter. The id and nsid are kept in nullable fields so Write
 * can tell never set apart from zero. The getters report 0 when unset, but Write emits a number
 * only when a value was assigned. Levels are built through AddListLevel, which appends and returns
 * a new level for the caller to fill, and Dispose empties and releases them.
 */
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Syncfusion.Blazor.DocumentEditor
{
    /// <summary>
    /// List of defininations for the abstractlist for an element
    /// Specifies the defininion for the abstractlist for particular level of numbering
    /// Defines the list of a list numbering definition elements
    /// </summary>
    [JsonConverter(typeof(WAbstractList.AbstractListConverter<WAbstractList>))]
    internal class WAbstractList
    {
        internal WAbstractList()
        {
            this.Levels = new List<WListLevel>();
        }

        #region sfdt parsing
        #region private variables
        /// <summary>
        /// Null means unset; the properties below read back 0 in that case, and the converter omits
        /// the key.
        /// </summary>
        private int? abstractListId = null;
        private long? nsid = null;
        #endregion

        #region get/set  
        internal int AbstractListId
        {
            get
            {
                if (!abstractListId.HasValue)
                    return 0;
                else
                    return abstractListId.Value;
            }
            set
            {
                abstractListId = value;
            }
        }
        internal long Nsid
        {
            get
            {
                if (!nsid.HasValue)
                    return 0;
                else
                    return nsid.Value;
            }
            set
            {
                nsid = value;
            }
        }
        internal List<WListLevel> Levels { get; set; }

        /// <summary>
        /// The new level is appended at the end, so levels keep the order in which they are added.
        /// </summary>
        internal WListLevel AddListLevel()
        {
            WListLevel level = new WListLevel();
            this.Levels.Add(level);
            return level;
        }
        #endregion

        /// <summary>
        /// Each pass removes the element at i and steps i back, so the loop always takes index 0.
        /// With three levels, i goes 0, -1 and back to 0 until Count is 0. Levels is then null, so
        /// AddListLevel must not be called after Dispose.
        /// </summary>
        internal void Dispose()
        {
            if (this.Levels != null)
            {
                for (int i = 0; i < Levels.Count; i++)
                {
                    WListLevel level = Levels[i];
                    Levels.RemoveAt(i);
                    i--;
                    level.Dispose();
                    level.Dispose();
                }
                this.Levels = null!;
            }
        }
        public class AbstractListConverter<T> : JsonConverter<T> where T : WAbstractList
        {
            public override bool CanConvert(Type typeToConvert) =>
                typeof(WAbstractList).IsAssignableFrom(typeToConvert);

            public override T Read(ref Utf8JsonReader reader,
                Type typeToConvert, JsonSerializerOptions options)
            {
                throw new System.NotSupportedException();
            }

            public override void Write(Utf8JsonWriter writer, T abstractList, JsonSerializerOptions options)
            {
                WAbstractList abstractListInfo = abstractList;
                writer.WriteStartObject();
                // Reads the private fields directly, so an explicitly assigned 0 is still written
                // while an unset id is left out.
                if (abstractListInfo.abstractListId.HasValue)
                {
                    writer.WriteNumber(KeyWords.AbstractListIdProperty[WordDocument.KeyIndex], abstractListInfo.abstractListId.Value);
                }
                if (abstractListInfo.nsid.HasValue)
                {
                    // The Nsid key is used as given rather than picked by WordDocument.KeyIndex.
                    // The getter returns the stored value here because HasValue was checked.
                    writer.WriteNumber(KeyWords.NsidProperty, abstractListInfo.Nsid);
                }
                // Levels are written only when there is at least one, and each goes through the
                // WListLevel converter.
                if (abstractListInfo.Levels != null && abstractListInfo.Levels.Count > 0)
                {
                    writer.WritePropertyName(KeyWords.LevelsProperty[WordDocument.KeyIndex]);
                    JsonSerializer.Serialize(writer, abstractListInfo.Levels, typeof(List<WListLevel>), options);
                }
                writer.WriteEndObject();
            }
        }
        #endregion       
        
    }
}
