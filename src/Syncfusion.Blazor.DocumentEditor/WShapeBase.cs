/*
 * Holds the position, anchoring, coordinate and wrap-distance data of a shape and writes it as
 * JSON properties. Several settings keep a nullable backing field so the converter can tell an
 * unset value from an explicit zero or false. The public getter reports 0 or false when a value is
 * unset, while the converter reads the private field and leaves the key out entirely.
 * ShapeBaseConverter first delegates to the WShapeCommon converter and then appends its own
 * properties; neither writes an enclosing object, so both must run inside one the caller has
 * opened, as WShape's converter does.
 */
using Syncfusion.DocIO.DLS;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Syncfusion.Blazor.DocumentEditor
{
    [JsonConverter(typeof(ShapeBaseConverter))]
    internal class WShapeBase : WShapeCommon
    {
        #region fields
        /// <summary>
        /// Written under the fixed keys "x" and "y" rather than through the keyword tables, so
        /// these two names do not change with KeyIndex.
        /// </summary>
        internal float X { get; set; }
        internal float Y { get; set; }

        internal float VerticalRelativePercent { get; set; }
        internal float HorizontalRelativePercent { get; set; }
        internal float VerticalPosition { get; set; }
        internal Syncfusion.DocIO.DLS.VerticalOrigin VerticalOrigin { get; set; }
        internal Syncfusion.DocIO.ShapeVerticalAlignment VerticalAlignment { get; set; }
        internal float HorizontalPosition { get; set; }
        internal Syncfusion.DocIO.DLS.HorizontalOrigin HorizontalOrigin { get; set; }
        internal Syncfusion.DocIO.ShapeHorizontalAlignment HorizontalAlignment { get; set; }
        internal float WidthRelativePercent { get; set; }
        internal float HeightRelativePercent { get; set; }
        internal float LeftMargin { get; set; }
        internal float TopMargin { get; set; }
        internal float CoordinateXOrigin { get; set; }
        internal float CoordinateYOrigin { get; set; }
        internal bool Is2007Shape { get; set; }
        internal string CoordinateSize { get; set; }
        internal float LineFromXPosition { get; set; }
        internal float LineFromYPosition { get; set; }
        internal float LineToXPosition { get; set; }
        internal float LineToYPosition { get; set; }
        internal Dictionary<string, string> EditingPoints { get; set; }

        /// <summary>
        /// Null means never assigned; ZOrderPosition then reads 0 but the converter skips the key,
        /// so an explicit 0 and an absent value serialize differently.
        /// </summary>
        private int? zOrderPosition;
        internal int ZOrderPosition { get { if (zOrderPosition != null) return zOrderPosition.Value; return 0; } set { this.zOrderPosition = value; } }

        internal bool AllowOverlap { get; set; }
        internal bool LayoutInCell { get; set; }

        /// <summary>
        /// The same unset-versus-default pattern applies to the lock, distance, below-text and
        /// horizontal-rule settings that follow.
        /// </summary>
        private bool? lockAnchor;
        internal bool LockAnchor { get { if (lockAnchor != null) return lockAnchor.Value; return false; } set { this.lockAnchor = value; } }

        private float? distanceBottom;
        internal float DistanceBottom { get { if (distanceBottom != null) return distanceBottom.Value; return 0; } set { this.distanceBottom = value; } }

        private float? distanceLeft;
        internal float DistanceLeft { get { if (distanceLeft != null) return distanceLeft.Value; return 0; } set { this.distanceLeft = value; } }

        private float? distanceRight;
        internal float DistanceRight { get { if (distanceRight != null) return distanceRight.Value; return 0; } set { this.distanceRight = value; } }

        private bool? isBelowText;
        internal bool IsBelowText { get { if (isBelowText != null) return isBelowText.Value; return false; } set { this.isBelowText = value; } }

        private bool? isHorizontalRule;
        internal bool IsHorizontalRule { get { if (isHorizontalRule != null) return isHorizontalRule.Value; return false; } set { this.isHorizontalRule = value; } }

        private float? distanceTop;
        internal float DistanceTop { get { if (distanceTop != null) return distanceTop.Value; return 0; } set { this.distanceTop = value; } }

        #endregion
        #region constructor
        internal WShapeBase() { }

        #endregion

        /// <summary>
        /// Nested inside WShapeBase so Write can read the private nullable fields directly.
        /// </summary>
        public class ShapeBaseConverter : JsonConverter<WShapeBase>
        {
            public override bool CanConvert(System.Type typeToConvert)
            {
                return typeof(WShapeBase).IsAssignableFrom(typeToConvert);
            }

            public override WShapeBase Read(ref Utf8JsonReader reader, System.Type typeToConvert, JsonSerializerOptions options)
            {
                throw new System.NotSupportedException();
            }

            public override void Write(Utf8JsonWriter writer, WShapeBase wShapeBase,
               JsonSerializerOptions options)
            {
                // Writes the common shape properties into the current object first; serializing as
                // typeof(WShapeCommon) rather than this type keeps the call from re-entering this
                // converter.
                JsonSerializer.Serialize(writer, wShapeBase,
                    typeof(WShapeCommon), options);
                writer.WriteNumber("x", wShapeBase.X);
                writer.WriteNumber("y", wShapeBase.Y);
                writer.WriteNumber(KeyWords.VerticalPositionProperty[WordDocument.KeyIndex], wShapeBase.VerticalPosition);
                // Each enum pair below follows one rule: KeyIndex 1 writes the HelperMethods
                // numeric code, and any other KeyIndex maps that code's string form to a name
                // through WordExportHelper.
                if (WordDocument.KeyIndex == 1)
                    writer.WriteNumber(KeyWords.VerticalOriginProperty[WordDocument.KeyIndex],
                        HelperMethods.GetVerticalOrigin(wShapeBase.VerticalOrigin));
                else
                    writer.WriteUnicodeString(KeyWords.VerticalOriginProperty[WordDocument.KeyIndex],
                        WordExportHelper.GetVerticalOrigin(HelperMethods.GetVerticalOrigin(wShapeBase.VerticalOrigin).ToString()));
                if (WordDocument.KeyIndex == 1)
                    writer.WriteNumber(KeyWords.VerticalAlignmentProperty[WordDocument.KeyIndex],
                        HelperMethods.GetShapeVerticalAlignment(wShapeBase.VerticalAlignment));
                else
                    writer.WriteUnicodeString(KeyWords.VerticalAlignmentProperty[WordDocument.KeyIndex],
                        WordExportHelper.GetShapeVerticalAlignment(HelperMethods.GetShapeVerticalAlignment(wShapeBase.VerticalAlignment).ToString()));
                writer.WriteNumber(KeyWords.VerticalRelativePercentProperty[WordDocument.KeyIndex], wShapeBase.VerticalRelativePercent);
                writer.WriteNumber(KeyWords.HorizontalPositionProperty[WordDocument.KeyIndex], wShapeBase.HorizontalPosition);
                if (WordDocument.KeyIndex == 1)
                    writer.WriteNumber(KeyWords.HorizontalOriginProperty[WordDocument.KeyIndex],
                        HelperMethods.GetHorizontalOrigin(wShapeBase.HorizontalOrigin));
                else
                    writer.WriteUnicodeString(KeyWords.HorizontalOriginProperty[WordDocument.KeyIndex],
                        WordExportHelper.GetHorizontalOrigin(HelperMethods.GetHorizontalOrigin(wShapeBase.HorizontalOrigin).ToString()));
                if (WordDocument.KeyIndex == 1)
                    writer.WriteNumber(KeyWords.HorizontalAlignmentProperty[WordDocument.KeyIndex],
                        HelperMethods.GetShapeHorizontalAlignment(wShapeBase.HorizontalAlignment));
                else
                    writer.WriteUnicodeString(KeyWords.HorizontalAlignmentProperty[WordDocument.KeyIndex],
                        WordExportHelper.GetShapeHorizontalAlignment(HelperMethods.GetShapeHorizontalAlignment(wShapeBase.HorizontalAlignment).ToString()));
                HelperMethods.AddBoolInfo(writer, KeyWords.Is2007ShapeProperty, WordDocument.KeyIndex, wShapeBase.Is2007Shape);
                writer.WriteUnicodeString(KeyWords.CoordinateSizeProperty[WordDocument.KeyIndex], wShapeBase.CoordinateSize);
                // These plain float values have no nullable backing and are written on every call,
                // whatever their value.
                writer.WriteNumber(KeyWords.LineFromXPositionProperty[WordDocument.KeyIndex], wShapeBase.LineFromXPosition);
                writer.WriteNumber(KeyWords.LineFromYPositionProperty[WordDocument.KeyIndex], wShapeBase.LineFromYPosition);
                writer.WriteNumber(KeyWords.LineToXPositionProperty[WordDocument.KeyIndex], wShapeBase.LineToXPosition);
                writer.WriteNumber(KeyWords.LineToYPositionProperty[WordDocument.KeyIndex], wShapeBase.LineToYPosition);
                writer.WriteNumber(KeyWords.CoordinateXOriginProperty[WordDocument.KeyIndex], wShapeBase.CoordinateXOrigin);
                writer.WriteNumber(KeyWords.CoordinateYOriginProperty[WordDocument.KeyIndex], wShapeBase.CoordinateYOrigin);
                writer.WriteNumber(KeyWords.LeftMarginProperty[WordDocument.KeyIndex], wShapeBase.LeftMargin);
                writer.WriteNumber(KeyWords.TopMarginProperty[WordDocument.KeyIndex], wShapeBase.TopMargin);
                writer.WriteNumber(KeyWords.HorizontalRelativePercentProperty[WordDocument.KeyIndex], wShapeBase.HorizontalRelativePercent);
                writer.WriteNumber(KeyWords.HeightRelativePercentProperty[WordDocument.KeyIndex], wShapeBase.HeightRelativePercent);
                writer.WriteNumber(KeyWords.WidthRelativePercentProperty[WordDocument.KeyIndex], wShapeBase.WidthRelativePercent);
                // Written only when EditingPoints is non-null and non-empty; each dictionary key
                // becomes a property name as stored, not mapped through the keyword tables.
                if (wShapeBase.EditingPoints != null && wShapeBase.EditingPoints.Count > 0)
                {
                    writer.WritePropertyName(KeyWords.EditingPointsProperty[WordDocument.KeyIndex]);
                    writer.WriteStartObject();
                    foreach (KeyValuePair<string, string> points in wShapeBase.EditingPoints)
                    {
                        writer.WriteUnicodeString(points.Key, points.Value);
                    }
                    writer.WriteEndObject();
                }
                // Only explicitly assigned optional values are written; each check reads the
                // backing field, and the public getter then supplies the stored value.
                if (wShapeBase.zOrderPosition != null)
                    writer.WriteNumber(KeyWords.ZOrderPositionProperty[WordDocument.KeyIndex], wShapeBase.ZOrderPosition);
                // AllowOverlap and LayoutInCell have no nullable backing, so they go through
                // AddBoolInfo on every call.
                HelperMethods.AddBoolInfo(writer, KeyWords.AllowOverlapProperty, WordDocument.KeyIndex, wShapeBase.AllowOverlap);
                HelperMethods.AddBoolInfo(writer, KeyWords.LayoutInCellProperty, WordDocument.KeyIndex, wShapeBase.LayoutInCell);
                if(wShapeBase.lockAnchor != null)
                    HelperMethods.AddBoolInfo(writer, KeyWords.LockAnchorProperty, WordDocument.KeyIndex, wShapeBase.LockAnchor);
                if (wShapeBase.distanceBottom != null)
                    writer.WriteNumber(KeyWords.DistanceBottomProperty[WordDocument.KeyIndex], wShapeBase.DistanceBottom);
                if (wShapeBase.distanceLeft != null)
                    writer.WriteNumber(KeyWords.DistanceLeftProperty[WordDocument.KeyIndex], wShapeBase.DistanceLeft);
                if (wShapeBase.distanceRight != null)
                    writer.WriteNumber(KeyWords.DistanceRightProperty[WordDocument.KeyIndex], wShapeBase.DistanceRight);
                if (wShapeBase.distanceTop != null)
                    writer.WriteNumber(KeyWords.DistanceTopProperty[WordDocument.KeyIndex], wShapeBase.DistanceTop);
                if (wShapeBase.isBelowText != null)
                    HelperMethods.AddBoolInfo(writer, KeyWords.BelowTextProperty, WordDocument.KeyIndex, wShapeBase.IsBelowText);
                if (wShapeBase.isHorizontalRule != null)
                    HelperMethods.AddBoolInfo(writer, KeyWords.HorizontalRuleProperty, WordDocument.KeyIndex, wShapeBase.IsHorizontalRule);
            }
        }
    }
}
