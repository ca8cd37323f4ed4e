/*
 * Represents a concrete list instance that points at an abstract list definition, with an id, an
 * nsid and a set of level overrides. A write-only generic converter writes it to JSON. Ids are
 * held in nullable fields, so the converter emits only values that were assigned, while the
 * getters substitute defaults for unset ones. LevelOverrides starts as null and must be assigned
 * before overrides are added; Dispose releases each override and sets the list to null.
 */
using System;
using System.Collections.Generic;
using Syncfusion.DocIO.DLS;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Syncfusion.Blazor.DocumentEditor
{
    #region WList
    [JsonConverter(typeof(WList.ListConverter<WList>))]
    internal class WList
    {

        #region sfdt parsing
        private int? listId = null;
        private int? abstractListId = null;
        private long? nsid = null;
 
        internal int ListId
        {
            get
            {
                if (!listId.HasValue)
                    return 0;
                else
                    return listId.Value;
            }
            set
            {
                listId = value;
            }
        }

        /// <summary>
        /// Unset reads as -1 here, unlike ListId and Nsid, which read as 0. This keeps a missing
        /// abstract-list link distinguishable from abstract list 0.
        /// </summary>
        internal int AbstractListId
        {
            get
            {
                if (!abstractListId.HasValue)
                    return -1;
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

        internal List<WLevelOverride> LevelOverrides { get; set; }
        #endregion
       
        internal WList()
        {
        }
        /// <summary>
        /// Removing at i and then stepping i back always takes index 0, so each override is
        /// detached before it is disposed. With two overrides the loop runs twice at index 0 and
        /// ends with Count 0.
        /// </summary>
        internal void Dispose()
        {
            if (this.LevelOverrides != null)
            {
                for (int i = 0; i < this.LevelOverrides.Count; i++)
                {
                    WLevelOverride level = this.LevelOverrides[i];
                    this.LevelOverrides.RemoveAt(i);
                    i--;
                    level.Dispose();
                }
                this.LevelOverrides = null!;
            }
        }
        public class ListConverter<T> : JsonConverter<T> where T : WList
        {
            public override bool CanConvert(Type typeToConvert) =>
                typeof(WList).IsAssignableFrom(typeToConvert);

            public override T Read(ref Utf8JsonReader reader,
                Type typeToConvert, JsonSerializerOptions options)
            {
                throw new System.NotSupportedException();
            }

            public override void Write(Utf8JsonWriter writer, T list, JsonSerializerOptions options)
            {
                WList listInfo = list;
                writer.WriteStartObject();
                // HasValue on the backing fields decides what is written. An assigned ListId of 0
                // is emitted, while an unset one is omitted, even though both read as 0.
                if (listInfo.listId.HasValue)
                {
                    writer.WriteNumber(KeyWords.ListIdProperty[WordDocument.KeyIndex], listInfo.ListId);
                }
                if (listInfo.abstractListId.HasValue)
                {
                    writer.WriteNumber(KeyWords.AbstractListIdProperty[WordDocument.KeyIndex], listInfo.AbstractListId);
                }            
                if (listInfo.nsid.HasValue)
                {
                    writer.WriteNumber(KeyWords.NsidProperty, listInfo.Nsid);
                }

                // Overrides are written only when the list is non-null and non-empty.
                if (listInfo.LevelOverrides != null && listInfo.LevelOverrides.Count > 0)
                {
                    writer.WritePropertyName(KeyWords.LevelOverridesProperty[WordDocument.KeyIndex]);
                    JsonSerializer.Serialize(writer, listInfo.LevelOverrides, typeof(List<WLevelOverride>), options);
                }
                writer.WriteEndObject();
            }
        }
    }
    #endregion
}
