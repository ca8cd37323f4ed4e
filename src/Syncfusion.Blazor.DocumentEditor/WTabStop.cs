/*
 * Represents a paragraph tab stop and writes it to JSON through a write-only generic converter. It
 * holds a position, a justification, a leader and a deleted-position value. Every field is always
 * written, in the order justification, position, leader, delete position, so a zero DeletePosition
 * still appears. Justification and leader are enums converted by HelperMethods, and how they are
 * written depends on WordDocument.KeyIndex.
 */
using Syncfusion.DocIO.DLS;
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Syncfusion.Blazor.DocumentEditor
{
    #region WTabStop
    /// <summary>
    /// Represents a tab stop
    /// </summary>
    [JsonConverter(typeof(WTabStop.TabStopConverter<WTabStop>))]
    internal class WTabStop
    {
        #region properties

        /// <summary>
        /// Gets or sets the deleted tab stop position
        /// </summary>
#pragma warning disable CA2227 // Collection properties should be read only
        internal double DeletePosition { get; set; }
#pragma warning restore CA2227 // Collection properties should be read only

        /// <summary>
        /// Gets or sets the tab leader of the tab stop
        /// </summary>
        internal TabLeader TabLeader
        {
            get;
            set;
        }


        /// <summary>
        /// Gets or sets the position of the tab stop.The tab stop position is in Points
        /// </summary>
        internal double Position
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the tab justification.
        /// </summary>
        internal TabJustification TabJustification
        {
            get;
            set;
        }
        #endregion
        public WTabStop()
        {

        }
        public class TabStopConverter<T> : JsonConverter<T> where T : WTabStop
        {
            public override bool CanConvert(Type typeToConvert) =>
                typeof(WTabStop).IsAssignableFrom(typeToConvert);

            public override T Read(ref Utf8JsonReader reader,
                Type typeToConvert, JsonSerializerOptions options)
            {
                throw new System.NotSupportedException();
            }

            public override void Write(Utf8JsonWriter writer, T tabStop, JsonSerializerOptions options)
            {
                WTabStop tabStopInfo = tabStop;
                writer.WriteStartObject();

                // At KeyIndex 1 the justification is written as the HelperMethods number.
                // Otherwise that number is turned into a string and WordExportHelper's mapping of
                // it is written as text.
                if (WordDocument.KeyIndex == 1)// Remote service - JSON serializer
                {
                    writer.WriteNumber(KeyWords.TabJustificationProperty[WordDocument.KeyIndex], HelperMethods.GetTabJustification(tabStopInfo.TabJustification));
                }
                else
                {
                    writer.WriteUnicodeString(KeyWords.TabJustificationProperty[WordDocument.KeyIndex], WordExportHelper.GetTabJustification(Convert.ToString(HelperMethods.GetTabJustification(tabStopInfo.TabJustification))));
                }
                // Position is written as stored, with no unit conversion here.
                writer.WriteNumber(KeyWords.PositionProperty[WordDocument.KeyIndex], tabStopInfo.Position);

                // The leader follows the same number-or-text rule as the justification.
                if (WordDocument.KeyIndex == 1)// Remote service - JSON serializer
                {
                    writer.WriteNumber(KeyWords.TabLeaderProperty[WordDocument.KeyIndex], HelperMethods.GetTabLeader(tabStopInfo.TabLeader));
                }
                else
                {
                    writer.WriteUnicodeString(KeyWords.TabLeaderProperty[WordDocument.KeyIndex], WordExportHelper.GetTabLeader(Convert.ToString(HelperMethods.GetTabLeader(tabStopInfo.TabLeader))));
                }
                // DeletePosition has no unset marker, so it is written even at its default of 0.
                writer.WriteNumber(KeyWords.DeletePositionProperty[WordDocument.KeyIndex], tabStopInfo.DeletePosition);
                writer.WriteEndObject();
            }
        }
    }
    #endregion
}
