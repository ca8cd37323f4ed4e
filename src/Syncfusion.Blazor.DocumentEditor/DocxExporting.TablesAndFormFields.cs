/*
 * Copies table, cell, border, shading, positioning and form-field settings from dictionaries built
 * from JSON onto DocIO table and form-field objects during DOCX export. Every key is looked up as
 * KeyWords.SomeProperty[WordDocument.KeyIndex], so one index picks the key spelling for the whole
 * document. When that index is 1, strings that name enum members first pass through
 * WordExportHelper converters. Nested objects arrive as dictionary values that are turned back
 * into text and deserialized again. SerializeTableFormat and SerializeCellFormats hand border maps
 * to SerializeBorders, which calls SerializeBorder for each side, and hand shading maps to the
 * table or cell shading method; cell widths depend on the owner table's IsAutoResized, so table
 * format should be applied before cell formats.
 */
using System.Collections.Generic;
using System.Text.Json;
using Syncfusion.DocIO;
using Syncfusion.DocIO.DLS;
using Syncfusion.Drawing;

namespace Syncfusion.Blazor.DocumentEditor
{
    internal partial class DocxExporting
    {
        /// <summary>
        /// Reads the table-format object stored in block and applies it to dlsTable in a fixed
        /// order: borders, shading, style, then spacing, indent, alignment, paddings, preferred
        /// width, direction and auto-fit. block must hold the table-format key, otherwise the
        /// indexer throws KeyNotFoundException. Numbers go through float.Parse and enum names
        /// through Enum.Parse, which throws ArgumentException on a name that is not a member;
        /// absent keys leave the table's current value in place.
        /// </summary>
        internal static void SerializeTableFormat(Dictionary<string, object> block, IWTable dlsTable)
        {
            // The value is turned back into JSON text with ToString and parsed as its own
            // dictionary; every nested object below goes through the same round trip.
            Dictionary<string, object> jsonObject = JsonSerializer.Deserialize<Dictionary<string, object>>(block[KeyWords.TableFormatProperty[WordDocument.KeyIndex]].ToString());
            if (jsonObject.ContainsKey(KeyWords.BordersProperty[WordDocument.KeyIndex]))
            {
                Dictionary<string, object> border = JsonSerializer.Deserialize<Dictionary<string, object>>(jsonObject[KeyWords.BordersProperty[WordDocument.KeyIndex]].ToString());
                SerializeBorders(border, dlsTable.TableFormat.Borders);
            }
            // Only the key is checked here; SerializeTableShading reads the nested shading object
            // from jsonObject itself.
            if (jsonObject.ContainsKey(KeyWords.ShadingProperty[WordDocument.KeyIndex]))
                SerializeTableShading(jsonObject, dlsTable);
            DocIO.DLS.WTable table = dlsTable as DocIO.DLS.WTable;
            // With a style name the named style is applied; without one the DocxTableFormat style
            // name is set to empty, so no earlier style name carries over.
            if (jsonObject.ContainsKey(KeyWords.StyleNameProperty[WordDocument.KeyIndex]))
            {
                string styleName = jsonObject[KeyWords.StyleNameProperty[WordDocument.KeyIndex]].ToString();
                table.ApplyStyle(styleName);
            }
            else table.DocxTableFormat.StyleName = string.Empty;
            if (jsonObject.ContainsKey(KeyWords.CellSpacingProperty[WordDocument.KeyIndex]))
            {
                // The stored spacing is half the JSON number; for example a value of "4" becomes a
                // CellSpacing of 2.
                dlsTable.TableFormat.CellSpacing = float.Parse(jsonObject[KeyWords.CellSpacingProperty[WordDocument.KeyIndex]].ToString()) / 2;
            }
            if (jsonObject.ContainsKey(KeyWords.LeftIndentProperty[WordDocument.KeyIndex]))
                dlsTable.TableFormat.LeftIndent = float.Parse(jsonObject[KeyWords.LeftIndentProperty[WordDocument.KeyIndex]].ToString());
            // When KeyIndex is 1 the JSON value is first mapped by GetTableAlignment to a
            // RowAlignment member name; otherwise the raw string must already be such a name or
            // Enum.Parse throws.
            if (jsonObject.ContainsKey(KeyWords.TableAlignmentProperty[WordDocument.KeyIndex]))
                dlsTable.TableFormat.HorizontalAlignment = (RowAlignment)System.Enum.Parse(typeof(RowAlignment), WordDocument.KeyIndex == 1 ? WordExportHelper.GetTableAlignment(jsonObject[KeyWords.TableAlignmentProperty[WordDocument.KeyIndex]].ToString()) : jsonObject[KeyWords.TableAlignmentProperty[WordDocument.KeyIndex]].ToString());
            if (jsonObject.ContainsKey(KeyWords.TopMarginProperty[WordDocument.KeyIndex]))
                dlsTable.TableFormat.Paddings.Top = float.Parse(jsonObject[KeyWords.TopMarginProperty[WordDocument.KeyIndex]].ToString());
            if (jsonObject.ContainsKey(KeyWords.RightMarginProperty[WordDocument.KeyIndex]))
                dlsTable.TableFormat.Paddings.Right = float.Parse(jsonObject[KeyWords.RightMarginProperty[WordDocument.KeyIndex]].ToString());
            if (jsonObject.ContainsKey(KeyWords.LeftMarginProperty[WordDocument.KeyIndex]))
                dlsTable.TableFormat.Paddings.Left = float.Parse(jsonObject[KeyWords.LeftMarginProperty[WordDocument.KeyIndex]].ToString());
            if (jsonObject.ContainsKey(KeyWords.BottomMarginProperty[WordDocument.KeyIndex]))
                dlsTable.TableFormat.Paddings.Bottom = float.Parse(jsonObject[KeyWords.BottomMarginProperty[WordDocument.KeyIndex]].ToString());
            if (jsonObject.ContainsKey(KeyWords.PreferredWidthProperty[WordDocument.KeyIndex]))
                dlsTable.TableFormat.PreferredWidth.Width = float.Parse(jsonObject[KeyWords.PreferredWidthProperty[WordDocument.KeyIndex]].ToString());
            // GetWidthType maps codes such as "1" or "Percent" to FtsWidth member names, and an
            // unrecognized value falls back to "Auto".
            if (jsonObject.ContainsKey(KeyWords.PreferredWidthTypeProperty[WordDocument.KeyIndex]))
                dlsTable.TableFormat.PreferredWidth.WidthType = (FtsWidth)System.Enum.Parse(typeof(FtsWidth), GetWidthType(jsonObject[KeyWords.PreferredWidthTypeProperty[WordDocument.KeyIndex]].ToString()));
            if (jsonObject.ContainsKey(KeyWords.BidiProperty[WordDocument.KeyIndex]))
                dlsTable.TableFormat.Bidi = Helper.ParseBoolValue(jsonObject[KeyWords.BidiProperty[WordDocument.KeyIndex]].ToString());
            // AllowAutoFit feeds IsAutoResized, which SerializeCellFormats later reads to decide
            // whether a cell width goes to Width or to CellFormat.CellWidth.
            if (jsonObject.ContainsKey(KeyWords.AllowAutoFitProperty[WordDocument.KeyIndex]))
                dlsTable.TableFormat.IsAutoResized = Helper.ParseBoolValue(jsonObject[KeyWords.AllowAutoFitProperty[WordDocument.KeyIndex]].ToString());
        }

        /// <summary>
        /// Applies floating-table settings. The positioning object is read from block
        /// unconditionally, so that key must exist. The wrap flag is a sibling key in block rather
        /// than part of the positioning object.
        /// </summary>
        internal static void SerializeTablePosition(Dictionary<string, object> block, IWTable table)
        {
            Dictionary<string, object> jsonObject = JsonSerializer.Deserialize<Dictionary<string, object>>(block[KeyWords.PositioningProperty[WordDocument.KeyIndex]].ToString());
            if (block.ContainsKey(KeyWords.WrapTextAroundProperty[WordDocument.KeyIndex]))
                table.TableFormat.WrapTextAround = Helper.ParseBoolValue(block[KeyWords.WrapTextAroundProperty[WordDocument.KeyIndex]].ToString());
            // Positioning values are written only when wrapping is on; if the wrap key was absent,
            // the WrapTextAround value the table already had decides.
            if (table.TableFormat.WrapTextAround)
            {
                if (jsonObject.ContainsKey(KeyWords.AllowOverlapProperty[WordDocument.KeyIndex]))
                    table.TableFormat.Positioning.AllowOverlap = Helper.ParseBoolValue(jsonObject[KeyWords.AllowOverlapProperty[WordDocument.KeyIndex]].ToString());
                // The distance keys also skip an explicit JSON null, which leaves the current
                // distance unchanged instead of reaching float.Parse.
                if (jsonObject.ContainsKey(KeyWords.DistanceBottomProperty[WordDocument.KeyIndex]) && jsonObject[KeyWords.DistanceBottomProperty[WordDocument.KeyIndex]] != null)
                    table.TableFormat.Positioning.DistanceFromBottom = float.Parse(jsonObject[KeyWords.DistanceBottomProperty[WordDocument.KeyIndex]].ToString());
                if (jsonObject.ContainsKey(KeyWords.DistanceLeftProperty[WordDocument.KeyIndex]) && jsonObject[KeyWords.DistanceLeftProperty[WordDocument.KeyIndex]] != null)
                    table.TableFormat.Positioning.DistanceFromLeft = float.Parse(jsonObject[KeyWords.DistanceLeftProperty[WordDocument.KeyIndex]].ToString());
                if (jsonObject.ContainsKey(KeyWords.DistanceTopProperty[WordDocument.KeyIndex]) && jsonObject[KeyWords.DistanceTopProperty[WordDocument.KeyIndex]] != null)
                    table.TableFormat.Positioning.DistanceFromTop = float.Parse(jsonObject[KeyWords.DistanceTopProperty[WordDocument.KeyIndex]].ToString());
                if (jsonObject.ContainsKey(KeyWords.DistanceRightProperty[WordDocument.KeyIndex]) && jsonObject[KeyWords.DistanceRightProperty[WordDocument.KeyIndex]] != null)
                    table.TableFormat.Positioning.DistanceFromRight = float.Parse(jsonObject[KeyWords.DistanceRightProperty[WordDocument.KeyIndex]].ToString());
                // As with table alignment, KeyIndex 1 routes the value through
                // GetTableVerticalPosition before Enum.Parse; the origin and horizontal values
                // below follow the same pattern, each with its own converter.
                if (jsonObject.ContainsKey(KeyWords.VerticalAlignmentProperty[WordDocument.KeyIndex]))
                    table.TableFormat.Positioning.VertPositionAbs = (VerticalPosition)System.Enum.Parse(typeof(VerticalPosition), WordDocument.KeyIndex == 1 ? WordExportHelper.GetTableVerticalPosition(jsonObject[KeyWords.VerticalAlignmentProperty[WordDocument.KeyIndex]].ToString()) : jsonObject[KeyWords.VerticalAlignmentProperty[WordDocument.KeyIndex]].ToString());
                if (jsonObject.ContainsKey(KeyWords.VerticalOriginProperty[WordDocument.KeyIndex]))
                    table.TableFormat.Positioning.VertRelationTo = (VerticalRelation)System.Enum.Parse(typeof(VerticalRelation), WordDocument.KeyIndex == 1 ? WordExportHelper.GetTableVerticalRelation(jsonObject[KeyWords.VerticalOriginProperty[WordDocument.KeyIndex]].ToString()) : jsonObject[KeyWords.VerticalOriginProperty[WordDocument.KeyIndex]].ToString());
                if (jsonObject.ContainsKey(KeyWords.VerticalPositionProperty[WordDocument.KeyIndex]))
                    table.TableFormat.Positioning.VertPosition = float.Parse(jsonObject[KeyWords.VerticalPositionProperty[WordDocument.KeyIndex]].ToString());
                if (jsonObject.ContainsKey(KeyWords.HorizontalAlignmentProperty[WordDocument.KeyIndex]))
                    table.TableFormat.Positioning.HorizPositionAbs = (HorizontalPosition)System.Enum.Parse(typeof(HorizontalPosition), WordDocument.KeyIndex == 1 ? WordExportHelper.GetTableHorizontalPosition(jsonObject[KeyWords.HorizontalAlignmentProperty[WordDocument.KeyIndex]].ToString()) : jsonObject[KeyWords.HorizontalAlignmentProperty[WordDocument.KeyIndex]].ToString());
                if (jsonObject.ContainsKey(KeyWords.HorizontalOriginProperty[WordDocument.KeyIndex]))
                    table.TableFormat.Positioning.HorizRelationTo = (HorizontalRelation)System.Enum.Parse(typeof(HorizontalRelation), WordDocument.KeyIndex == 1 ? WordExportHelper.GetTableHorizontalRelation(jsonObject[KeyWords.HorizontalOriginProperty[WordDocument.KeyIndex]].ToString()) : jsonObject[KeyWords.HorizontalOriginProperty[WordDocument.KeyIndex]].ToString());
                if (jsonObject.ContainsKey(KeyWords.HorizontalPositionProperty[WordDocument.KeyIndex]))
                    table.TableFormat.Positioning.HorizPosition = float.Parse(jsonObject[KeyWords.HorizontalPositionProperty[WordDocument.KeyIndex]].ToString());
            }
        }

        /// <summary>
        /// Maps a line-style name to a DocIO BorderStyle. Matching is exact and case-sensitive, and
        /// any other string, including null, yields Single. In this code it is called with the
        /// result of WordExportHelper.GetLineStyle.
        /// </summary>
        internal static BorderStyle GetBorderType(string type)
        {
            switch (type)
            {
                case "None":
                    return BorderStyle.None;
                case "DashDotStroked":
                    return BorderStyle.DashDotStroker;
                case "DashLargeGap":
                    return BorderStyle.DashLargeGap;
                case "DashSmallGap":
                    return BorderStyle.DashSmallGap;
                case "Dot":
                    return BorderStyle.Dot;
                case "DashDot":
                    return BorderStyle.DotDash;
                case "DashDotDot":
                    return BorderStyle.DotDotDash;
                case "Double":
                    return BorderStyle.Double;
                case "DoubleWavy":
                    return BorderStyle.DoubleWave;
                case "Emboss3D":
                    return BorderStyle.Emboss3D;
                case "Engrave3D":
                    return BorderStyle.Engrave3D;
                case "Inset":
                    return BorderStyle.Inset;
                case "Outset":
                    return BorderStyle.Outset;
                case "Thick":
                    return BorderStyle.Thick;
                case "ThinThickThinMediumGap":
                    return BorderStyle.ThinThickThinMediumGap;
                case "ThickThinLargeGap":
                    return BorderStyle.ThinThickLargeGap;
                case "ThickThinMediumGap":
                    return BorderStyle.ThinThickMediumGap;
                case "ThinThickLargeGap":
                    return BorderStyle.ThickThinLargeGap;
                case "ThinThickMediumGap":
                    return BorderStyle.ThickThinMediumGap;
                case "ThinThickSmallGap":
                    return BorderStyle.ThinThickSmallGap;
                case "ThinThickThinLargeGap":
                    return BorderStyle.ThinThickThinLargeGap;
                case "ThinThickThinSmallGap":
                    return BorderStyle.ThinThickThinSmallGap;
                case "ThickThinSmallGap":
                    return BorderStyle.ThinThinSmallGap;
                case "Triple":
                    return BorderStyle.Triple;
                case "SingleWavy":
                    return BorderStyle.Wave;
                // SerializeBorder exempts "Cleared" from its early return, so a cleared border
                // reaches this mapping even without hasNoneStyle.
                case "Cleared":
                    return BorderStyle.Cleared;
                default:
                    return BorderStyle.Single;
            }
        }

        /// <summary>
        /// Applies one cell's format dictionary to dlsTableCell. The cell must already belong to a
        /// row of a table, since the width step reads OwnerRow.OwnerTable.
        /// </summary>
        internal static void SerializeCellFormats(Dictionary<string, object> cellformat, WTableCell dlsTableCell)
        {
            // The flag is kept so that a width given without a type can default to points below.
            var isType = cellformat.ContainsKey(KeyWords.PreferredWidthTypeProperty[WordDocument.KeyIndex]);
            if (isType)
                dlsTableCell.CellFormat.PreferredWidth.WidthType = (FtsWidth)System.Enum.Parse(typeof(FtsWidth), GetWidthType(cellformat[KeyWords.PreferredWidthTypeProperty[WordDocument.KeyIndex]].ToString()));
            if (cellformat.ContainsKey(KeyWords.PreferredWidthProperty[WordDocument.KeyIndex]))
            {
                dlsTableCell.CellFormat.PreferredWidth.Width = float.Parse(cellformat[KeyWords.PreferredWidthProperty[WordDocument.KeyIndex]].ToString());
                // For example, a preferred width of 120 with no type key sets Width 120 and
                // WidthType Point; with a type of "1" the type stays Percentage.
                if (!isType)
                    dlsTableCell.CellFormat.PreferredWidth.WidthType = FtsWidth.Point;
            }
            // GetAlignment turns "1" or "Center" into "Middle", "2" or "Bottom" into "Bottom" and
            // anything else into "Top", and the result must parse as a VerticalAlignment name.
            if (cellformat.ContainsKey(KeyWords.VerticalAlignmentProperty[WordDocument.KeyIndex]))
                dlsTableCell.CellFormat.VerticalAlignment = (DocIO.DLS.VerticalAlignment)System.Enum.Parse(typeof(DocIO.DLS.VerticalAlignment), GetAlignment(cellformat[KeyWords.VerticalAlignmentProperty[WordDocument.KeyIndex]].ToString()));
            bool isLeftMarginType = cellformat.ContainsKey(KeyWords.LeftMarginProperty[WordDocument.KeyIndex]);
            bool isRightMarginType = cellformat.ContainsKey(KeyWords.RightMarginProperty[WordDocument.KeyIndex]);
            bool isTopMarginType = cellformat.ContainsKey(KeyWords.TopMarginProperty[WordDocument.KeyIndex]);
            bool isBottomMarginType = cellformat.ContainsKey(KeyWords.BottomMarginProperty[WordDocument.KeyIndex]);
            // Any one margin key stops the cell from using the table's paddings. Only the sides
            // that are present are then set, so the other sides keep the cell's current padding
            // values.
            if ((isLeftMarginType || isRightMarginType || isTopMarginType || isBottomMarginType))
            {
                dlsTableCell.CellFormat.SamePaddingsAsTable = false;
                if (isLeftMarginType)
                    dlsTableCell.CellFormat.Paddings.Left = float.Parse(cellformat[KeyWords.LeftMarginProperty[WordDocument.KeyIndex]].ToString());
                if (isRightMarginType)
                    dlsTableCell.CellFormat.Paddings.Right = float.Parse(cellformat[KeyWords.RightMarginProperty[WordDocument.KeyIndex]].ToString());
                if (isTopMarginType)
                    dlsTableCell.CellFormat.Paddings.Top = float.Parse(cellformat[KeyWords.TopMarginProperty[WordDocument.KeyIndex]].ToString());
                if (isBottomMarginType)
                    dlsTableCell.CellFormat.Paddings.Bottom = float.Parse(cellformat[KeyWords.BottomMarginProperty[WordDocument.KeyIndex]].ToString());
            }
            if (cellformat.ContainsKey(KeyWords.CellWidthProperty[WordDocument.KeyIndex]))
            {
                // For a table that is not auto-resized the width is written to the cell's Width;
                // for an auto-resized table it goes to CellFormat.CellWidth. The choice uses
                // IsAutoResized as it stands when this runs, so it reflects the AllowAutoFit key
                // only if SerializeTableFormat ran first.
                if (!dlsTableCell.OwnerRow.OwnerTable.TableFormat.IsAutoResized)
                {
                    dlsTableCell.Width = float.Parse(cellformat[KeyWords.CellWidthProperty[WordDocument.KeyIndex]].ToString());
                }
                else
                {
                    dlsTableCell.CellFormat.CellWidth = float.Parse(cellformat[KeyWords.CellWidthProperty[WordDocument.KeyIndex]].ToString());
                }
            }
            if (cellformat.ContainsKey(KeyWords.ShadingProperty[WordDocument.KeyIndex]))
                SerializeCellShading(cellformat, dlsTableCell);
            // Cell borders go through the same SerializeBorders path as table borders, so the
            // diagonal checks there also apply to cells.
            if (cellformat.ContainsKey(KeyWords.BordersProperty[WordDocument.KeyIndex]))
            {
                Dictionary<string, object> border = JsonSerializer.Deserialize<Dictionary<string, object>>(cellformat[KeyWords.BordersProperty[WordDocument.KeyIndex]].ToString());
                SerializeBorders(border, dlsTableCell.CellFormat.Borders);
            }
        }

        /// <summary>
        /// Normalizes a width-type code or name to an FtsWidth member name: "1" or "Percent" gives
        /// "Percentage", "2" or "Point" gives "Point", and anything else, including "0" or null,
        /// gives "Auto".
        /// </summary>
        internal static string GetWidthType(string type)
        {
            switch (type)
            {
                case "1":
                case "Percent":
                    return "Percentage";
                case "2":
                case "Point":
                    return "Point";
                default:
                    return "Auto";
            }
        }

        /// <summary>
        /// Normalizes a vertical-alignment code or name to a DocIO VerticalAlignment member name;
        /// for example "1" becomes "Middle" and an unknown value becomes "Top".
        /// </summary>
        internal static string GetAlignment(string type)
        {
            switch (type)
            {
                case "1":
                case "Center":
                    return "Middle";
                case "2":
                case "Bottom":
                    return "Bottom";
                default:
                    return "Top";
            }
        }

        /// <summary>
        /// Applies each border side present in border to the matching member of borders,
        /// deserializing each side's nested object first. Sides that are absent are left as they
        /// are.
        /// </summary>
        internal static void SerializeBorders(Dictionary<string, object> border, Borders borders)
        {
            if (border.ContainsKey(KeyWords.TopProperty[WordDocument.KeyIndex]))
            {
                Dictionary<string, object> top = JsonSerializer.Deserialize<Dictionary<string, object>>(border[KeyWords.TopProperty[WordDocument.KeyIndex]].ToString());
                SerializeBorder(top, borders.Top);
            }
            if (border.ContainsKey(KeyWords.LeftProperty[WordDocument.KeyIndex]))
            {
                Dictionary<string, object> left = JsonSerializer.Deserialize<Dictionary<string, object>>(border[KeyWords.LeftProperty[WordDocument.KeyIndex]].ToString());
                SerializeBorder(left, borders.Left);
            }

            if (border.ContainsKey(KeyWords.RightProperty[WordDocument.KeyIndex]))
            {
                Dictionary<string, object> right = JsonSerializer.Deserialize<Dictionary<string, object>>(border[KeyWords.RightProperty[WordDocument.KeyIndex]].ToString());
                SerializeBorder(right, borders.Right);
            }

            if (border.ContainsKey(KeyWords.BottomProperty[WordDocument.KeyIndex]))
            {
                Dictionary<string, object> bottom = JsonSerializer.Deserialize<Dictionary<string, object>>(border[KeyWords.BottomProperty[WordDocument.KeyIndex]].ToString());
                SerializeBorder(bottom, borders.Bottom);
            }

            // Diagonals pass an extra check before SerializeBorder, using the raw style before any
            // GetLineStyle conversion. A diagonal is skipped when its style is "None" and
            // hasNoneStyle is present and false, or when a width is present and is zero or below.
            // For example, style "Single" with width 0 is skipped, while style "None" with
            // hasNoneStyle true and width 1 is applied.
            if (border.ContainsKey(KeyWords.DiagonalDownProperty[WordDocument.KeyIndex]))
            {
                Dictionary<string, object> diagonalDown = JsonSerializer.Deserialize<Dictionary<string, object>>(border[KeyWords.DiagonalDownProperty[WordDocument.KeyIndex]].ToString());
                if (!diagonalDown.ContainsKey(KeyWords.LineStyleProperty[WordDocument.KeyIndex]) || diagonalDown[KeyWords.LineStyleProperty[WordDocument.KeyIndex]].ToString() != "None" || !diagonalDown.ContainsKey(KeyWords.HasNoneStyleProperty[WordDocument.KeyIndex]) || Helper.ParseBoolValue(diagonalDown[KeyWords.HasNoneStyleProperty[WordDocument.KeyIndex]].ToString()))
                    if (!diagonalDown.ContainsKey(KeyWords.LineWidthProperty[WordDocument.KeyIndex]) || !(float.Parse(diagonalDown[KeyWords.LineWidthProperty[WordDocument.KeyIndex]].ToString()) <= 0))
                        SerializeBorder(diagonalDown, borders.DiagonalDown);
            }
            // The up diagonal uses the same two checks as the down diagonal.
            if (border.ContainsKey(KeyWords.DiagonalUpProperty[WordDocument.KeyIndex]))
            {
                Dictionary<string, object> diagonalUp = JsonSerializer.Deserialize<Dictionary<string, object>>(border[KeyWords.DiagonalUpProperty[WordDocument.KeyIndex]].ToString());
                if (!diagonalUp.ContainsKey(KeyWords.LineStyleProperty[WordDocument.KeyIndex]) || diagonalUp[KeyWords.LineStyleProperty[WordDocument.KeyIndex]].ToString() != "None" || !diagonalUp.ContainsKey(KeyWords.HasNoneStyleProperty[WordDocument.KeyIndex]) || Helper.ParseBoolValue(diagonalUp[KeyWords.HasNoneStyleProperty[WordDocument.KeyIndex]].ToString()))
                    if (!diagonalUp.ContainsKey(KeyWords.LineWidthProperty[WordDocument.KeyIndex]) || !(float.Parse(diagonalUp[KeyWords.LineWidthProperty[WordDocument.KeyIndex]].ToString()) <= 0))
                        SerializeBorder(diagonalUp, borders.DiagonalUp);
            }
            if (border.ContainsKey(KeyWords.HorizontalProperty[WordDocument.KeyIndex]))
            {
                Dictionary<string, object> horizontal = JsonSerializer.Deserialize<Dictionary<string, object>>(border[KeyWords.HorizontalProperty[WordDocument.KeyIndex]].ToString());
                SerializeBorder(horizontal, borders.Horizontal);
            }
            if (border.ContainsKey(KeyWords.VerticalProperty[WordDocument.KeyIndex]))
            {
                Dictionary<string, object> vertical = JsonSerializer.Deserialize<Dictionary<string, object>>(border[KeyWords.VerticalProperty[WordDocument.KeyIndex]].ToString());
                SerializeBorder(vertical, borders.Vertical);
            }
        }

        /// <summary>
        /// Copies one border's settings onto border. The style is first converted with
        /// GetLineStyle, so the checks below compare converted names.
        /// </summary>
        internal static void SerializeBorder(Dictionary<string, object> data, Border border)
        {
            string lineStyle = string.Empty;
            if (data.ContainsKey(KeyWords.LineStyleProperty[WordDocument.KeyIndex]))
                lineStyle = WordExportHelper.GetLineStyle(data[KeyWords.LineStyleProperty[WordDocument.KeyIndex]].ToString());
            // A missing width counts as 0 and a missing hasNoneStyle counts as false.
            float lineWidth = data.ContainsKey(KeyWords.LineWidthProperty[WordDocument.KeyIndex]) ? float.Parse(data[KeyWords.LineWidthProperty[WordDocument.KeyIndex]].ToString()) : 0f;
            bool hasNoneStyle = data.ContainsKey(KeyWords.HasNoneStyleProperty[WordDocument.KeyIndex]) ? Helper.ParseBoolValue(data[KeyWords.HasNoneStyleProperty[WordDocument.KeyIndex]].ToString()) : false;
            // Leaves early, skipping color, width, shadow and space, when the style is not
            // "Cleared" and hasNoneStyle is false and either the style is missing, empty or
            // "None", or the width is negative. For example, style "Single" with width -1 returns
            // at once.
            if (lineStyle != "Cleared" && ((string.IsNullOrEmpty(lineStyle) || lineStyle == "None") && !hasNoneStyle || (lineWidth < 0 && !hasNoneStyle)))
            {
                // Only an explicit "None" changes the border here, setting BorderType None and
                // HasNoneStyle false; a missing style or a negative width returns with border
                // untouched.
                if (lineStyle == "None")
                {
                    border.BorderType = BorderStyle.None;
                    border.HasNoneStyle = hasNoneStyle;
                }
                return;
            }
            // A missing color resets the border color to Color.Empty rather than keeping the
            // previous value.
            if (data.ContainsKey(KeyWords.ColorProperty[WordDocument.KeyIndex]))
            {
                string color = data[KeyWords.ColorProperty[WordDocument.KeyIndex]].ToString();
                color = GetRgbCode(color);
                border.Color = HelperMethods.GetColor(color);
            }
            else
                border.Color = Color.Empty;
            // The style is converted again with GetLineStyle and mapped by GetBorderType, so a
            // "None" that got this far because hasNoneStyle is true becomes BorderStyle.None.
            if (data.ContainsKey(KeyWords.LineStyleProperty[WordDocument.KeyIndex]))
                border.BorderType = GetBorderType(WordExportHelper.GetLineStyle(data[KeyWords.LineStyleProperty[WordDocument.KeyIndex]].ToString()));
            if (data.ContainsKey(KeyWords.HasNoneStyleProperty[WordDocument.KeyIndex]))
                border.HasNoneStyle = Helper.ParseBoolValue(data[KeyWords.HasNoneStyleProperty[WordDocument.KeyIndex]].ToString());
            if (data.ContainsKey(KeyWords.LineWidthProperty[WordDocument.KeyIndex]))
                border.LineWidth = float.Parse(data[KeyWords.LineWidthProperty[WordDocument.KeyIndex]].ToString());
            if (data.ContainsKey(KeyWords.ShadowProperty[WordDocument.KeyIndex]))
                border.Shadow = Helper.ParseBoolValue(data[KeyWords.ShadowProperty[WordDocument.KeyIndex]].ToString());
            if (data.ContainsKey(KeyWords.SpaceProperty[WordDocument.KeyIndex]))
                border.Space = float.Parse(data[KeyWords.SpaceProperty[WordDocument.KeyIndex]].ToString());
        }

        /// <summary>
        /// Applies table shading; data must contain the shading key, which SerializeTableFormat
        /// checks before calling. Colors go through GetRgbCode, and a result of "empty" sets
        /// Color.Empty instead of being passed to HelperMethods.GetColor.
        /// </summary>
        internal static void SerializeTableShading(Dictionary<string, object> data, IWTable dlsTable)
        {
            string color;
            Dictionary<string, object> shading = JsonSerializer.Deserialize<Dictionary<string, object>>(data[KeyWords.ShadingProperty[WordDocument.KeyIndex]].ToString());
            if (shading.ContainsKey(KeyWords.BackgroundColorProperty[WordDocument.KeyIndex]))
            {
                color = shading[KeyWords.BackgroundColorProperty[WordDocument.KeyIndex]].ToString();
                color = GetRgbCode(color);
                if (color == "empty")
                    dlsTable.TableFormat.BackColor = Color.Empty;
                else
                    dlsTable.TableFormat.BackColor = HelperMethods.GetColor(color);
            }
            if (shading.ContainsKey(KeyWords.ForegroundColorProperty[WordDocument.KeyIndex]))
            {
                color = shading[KeyWords.ForegroundColorProperty[WordDocument.KeyIndex]].ToString();
                color = GetRgbCode(color);
                if (color == "empty")
                    dlsTable.TableFormat.ForeColor = Color.Empty;
                else
                    dlsTable.TableFormat.ForeColor = HelperMethods.GetColor(color);
            }
            // With KeyIndex 1 the texture goes through GetTextureStyle; otherwise the raw value
            // must already be a TextureStyle member name, or Enum.Parse throws.
            if (shading.ContainsKey(KeyWords.TextureProperty[WordDocument.KeyIndex]))
            {
                string textureStyle = WordDocument.KeyIndex == 1 ? WordExportHelper.GetTextureStyle(shading[KeyWords.TextureProperty[WordDocument.KeyIndex]].ToString()) : shading[KeyWords.TextureProperty[WordDocument.KeyIndex]].ToString();
                dlsTable.TableFormat.TextureStyle = (TextureStyle)System.Enum.Parse(typeof(TextureStyle), textureStyle);
            }
        }

        /// <summary>
        /// Same steps as SerializeTableShading, but the colors and texture are written to the
        /// cell's CellFormat; SerializeCellFormats checks for the shading key before calling.
        /// </summary>
        internal static void SerializeCellShading(Dictionary<string, object> data, WTableCell dlsTableCell)
        {
            string color;
            Dictionary<string, object> shading = JsonSerializer.Deserialize<Dictionary<string, object>>(data[KeyWords.ShadingProperty[WordDocument.KeyIndex]].ToString());
            if (shading.ContainsKey(KeyWords.BackgroundColorProperty[WordDocument.KeyIndex]))
            {
                color = shading[KeyWords.BackgroundColorProperty[WordDocument.KeyIndex]].ToString();
                color = GetRgbCode(color);
                if (color == "empty")
                    dlsTableCell.CellFormat.BackColor = Color.Empty;
                else
                    dlsTableCell.CellFormat.BackColor = HelperMethods.GetColor(color);
            }
            if (shading.ContainsKey(KeyWords.ForegroundColorProperty[WordDocument.KeyIndex]))
            {
                color = shading[KeyWords.ForegroundColorProperty[WordDocument.KeyIndex]].ToString();
                color = GetRgbCode(color);
                if (color == "empty")
                    dlsTableCell.CellFormat.ForeColor = Color.Empty;
                else
                    dlsTableCell.CellFormat.ForeColor = HelperMethods.GetColor(color);
            }
            if (shading.ContainsKey(KeyWords.TextureProperty[WordDocument.KeyIndex]))
            {
                string textureStyle = WordDocument.KeyIndex == 1 ? WordExportHelper.GetTextureStyle(shading[KeyWords.TextureProperty[WordDocument.KeyIndex]].ToString()) : shading[KeyWords.TextureProperty[WordDocument.KeyIndex]].ToString();
                dlsTableCell.CellFormat.TextureStyle = (TextureStyle)System.Enum.Parse(typeof(TextureStyle), textureStyle);
            }
        }

        /// <summary>
        /// Copies the form-field properties common to every field type. The name, enabled, help and
        /// status keys must all exist, because they are read with the indexer, which throws on a
        /// missing key. Help and status values that are null are skipped, so the field keeps its
        /// existing text.
        /// </summary>
        internal static void SerializeFormFieldData(WFormField formField, Dictionary<string, object> formFieldData)
        {
            formField.Name = formFieldData[KeyWords.NameProperty[WordDocument.KeyIndex]].ToString();
            formField.Enabled = Helper.ParseBoolValue(formFieldData[KeyWords.EnabledProperty[WordDocument.KeyIndex]].ToString());
            if (formFieldData[KeyWords.HelpTextProperty[WordDocument.KeyIndex]] != null)
            {
                formField.Help = formFieldData[KeyWords.HelpTextProperty[WordDocument.KeyIndex]].ToString();
            }
            if (formFieldData[KeyWords.StatusTextProperty[WordDocument.KeyIndex]] != null)
            {
                formField.StatusBarHelp = formFieldData[KeyWords.StatusTextProperty[WordDocument.KeyIndex]].ToString();
            }
        }

        /// <summary>
        /// Maps a text form-field type name to a TextFormFieldType; any other name, including null,
        /// gives RegularText.
        /// </summary>
        internal static TextFormFieldType GetTextType(string type)
        {
            switch (type)
            {
                case "Number":
                    return TextFormFieldType.NumberText;
                case "Date":
                    return TextFormFieldType.DateText;
                case "Calculation":
                    return TextFormFieldType.Calculation;
                case "RegularText":
                    return TextFormFieldType.RegularText;
                default:
                    return TextFormFieldType.RegularText;
            }
        }

        /// <summary>
        /// Only the exact, case-sensitive string "Exactly" yields Exactly; every other value, such
        /// as null or "exactly", yields Auto.
        /// </summary>
        internal static CheckBoxSizeType GetCheckBoxType(string sizeType)
        {
            if (sizeType == "Exactly")
            {
                return CheckBoxSizeType.Exactly;
            }

            return CheckBoxSizeType.Auto;
        }
    }
}
