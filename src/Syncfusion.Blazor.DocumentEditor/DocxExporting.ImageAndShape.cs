/*
 * Writes picture and shape elements from editor JSON into a DocIO paragraph, or refreshes an
 * existing WPicture or Shape when one is passed in. Image export first settles on the image bytes:
 * a downloaded URL, a fallback data string, an embedded data URI or a default image, in that order
 * of preference. It then copies size, wrapping, position, distances, fill offsets and character
 * format onto the picture. Shape export reads size and auto shape type, then creates or reuses the
 * shape and applies layout, line format, fill format and a text frame whose blocks go through
 * SerializeBlocks. Both methods end by passing the item's revisions from RetrieveItemRevisions to
 * AddRevisionsToRange, so revisionCollection must be filled before they run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using Syncfusion.Blazor.DocumentEditor;
using Syncfusion.DocIO;
using Syncfusion.DocIO.DLS;

namespace Syncfusion.Blazor.DocumentEditor
{
    internal partial class DocxExporting
    {
        /// <summary>
        /// Serializes the image of a shape with it's properties
        /// </summary>
        /// <param name="inline">Inline for serialize image</param>
        /// <param name="paragraph">paragraph</param>
        /// <param name="dlsImage">Update an existing image with its properties</param>
        internal void SerializeImage(Dictionary<string, object> inline, DocIO.DLS.WParagraph paragraph, WPicture? dlsImage = null)
        {
            // Every branch below assigns imageBytes, so it is never read unassigned.
            byte[]? imageBytes;
            // The same source string is tested twice: once to choose the byte source, and again
            // later to decide whether the picture keeps an external link.
            string source = this.GetImageString(inline, false);
            // When these SVG bytes are present and no existing picture is being updated, the new
            // picture is appended with both the SVG and the raster bytes.
            byte[]? svgBytes = this.GetSvgBytes(inline);
            if (HelperMethods.IsValidImageURL(source))
            {
                // A failed download is treated the same as a missing one: both a null stream and a
                // zero-length stream fall through to the fallback string.
                MemoryStream? ms = HelperMethods.DownloadData(source!);
                if(ms == null || ms.Length == 0)
                {
                    // The second GetImageString call, with true, supplies an alternative data
                    // string used only when the URL gave no bytes.
                    string? imageString = this.GetImageString(inline, true);
                    if(imageString == null)
                    {
                        // With no fallback string, the default image is used so that a picture is
                        // still produced.
                        imageBytes = HelperMethods.GetDefaultImage().ToArray();
                    }
                    else
                    {
                        // The text after the first comma is treated as base64. Example:
                        // "data:image/png;base64,<payload>" splits into two parts, and only
                        // "<payload>" is decoded.
                        imageBytes = Convert.FromBase64String(imageString.Split(',')[1]);
                    }
                }
                else
                {
                    // The downloaded stream's full contents become the picture bytes.
                    imageBytes = ms.ToArray();
                } 
            }
            else if (source.StartsWith("data:image/"))
            {
                // Any source beginning with "data:image/" is decoded the same way, from the
                // segment after its first comma.
                imageBytes = Convert.FromBase64String(source.Split(',')[1]);
            }
            else
            {
                // Any other source, for example an empty string or a non-image scheme, falls back
                // to the default image.
                imageBytes = HelperMethods.GetDefaultImage().ToArray();
            }
            WPicture image;
            // An existing picture is reloaded in place and not appended again, so the paragraph is
            // not touched on this path.
            if (dlsImage != null)
            {
                dlsImage.LoadImage(imageBytes);
                image = dlsImage;
            }
            else if (svgBytes != null)
            {
                // Both byte arrays are passed so that the picture carries the SVG together with
                // the raster image.
                image = paragraph.AppendPicture(svgBytes, imageBytes) as WPicture;
            }
            else
            {
                image = paragraph.AppendPicture(imageBytes) as WPicture;
            }

            // The URL is kept as ExternalLink even when the download failed and fallback or
            // default bytes were loaded.
            if (HelperMethods.IsValidImageURL(source))
            {
                image.ExternalLink = source;
                if (inline.ContainsKey(KeyWords.HasImageReferenceProperty[WordDocument.KeyIndex]))
                {
                    image.HasImageRecordReference = Helper.ParseBoolValue(inline[KeyWords.HasImageReferenceProperty[WordDocument.KeyIndex]].ToString());
                }
                else
                {
                    // With no explicit flag, a linked picture is marked as having an image record
                    // reference.
                    image.HasImageRecordReference = true;
                }
            }
            // Width and height are required. A missing key throws KeyNotFoundException, and the
            // text is parsed with the current culture's number format.
            image.Width = float.Parse(inline[KeyWords.WidthProperty[WordDocument.KeyIndex]].ToString());
            image.Height = float.Parse(inline[KeyWords.HeightProperty[WordDocument.KeyIndex]].ToString());
            // Name is not null-checked, unlike alternative text and title just below, so a JSON
            // null name throws.
            if (inline.ContainsKey(KeyWords.NameProperty[WordDocument.KeyIndex]))
            {
                image.Name = inline[KeyWords.NameProperty[WordDocument.KeyIndex]].ToString();
            }
            if (inline.ContainsKey(KeyWords.AlternativeTextProperty[WordDocument.KeyIndex]) && inline[KeyWords.AlternativeTextProperty[WordDocument.KeyIndex]] != null)
            {
                image.AlternativeText = inline[KeyWords.AlternativeTextProperty[WordDocument.KeyIndex]].ToString();
            }
            if (inline.ContainsKey(KeyWords.TitleProperty[WordDocument.KeyIndex]) && inline[KeyWords.TitleProperty[WordDocument.KeyIndex]] != null)
            {
                image.Title = inline[KeyWords.TitleProperty[WordDocument.KeyIndex]].ToString();
            }
            // Visibility is converted through Helper.ParseBoolValue, the same as every other
            // boolean flag in this file.
            if (inline.ContainsKey(KeyWords.VisibleProperty[WordDocument.KeyIndex]))
            {
                image.Visible = Helper.ParseBoolValue(inline[KeyWords.VisibleProperty[WordDocument.KeyIndex]].ToString());
            }
            if (inline.ContainsKey(KeyWords.TextWrappingStyleProperty[WordDocument.KeyIndex]))
            {
                // With KeyIndex 1, the wrapping style and type names are mapped through
                // WordExportHelper before Enum.Parse, and otherwise the raw text must match the
                // enum name.
                image.TextWrappingStyle = (TextWrappingStyle)System.Enum.Parse(typeof(TextWrappingStyle), WordDocument.KeyIndex == 1 ? WordExportHelper.GetTextWrappingStyle(inline[KeyWords.TextWrappingStyleProperty[WordDocument.KeyIndex]].ToString()) : inline[KeyWords.TextWrappingStyleProperty[WordDocument.KeyIndex]].ToString());
            }
            if (inline.ContainsKey(KeyWords.TextWrappingTypeProperty[WordDocument.KeyIndex]))
            {
                image.TextWrappingType = (TextWrappingType)System.Enum.Parse(typeof(TextWrappingType), WordDocument.KeyIndex == 1 ? WordExportHelper.GetTextWrappingType(inline[KeyWords.TextWrappingTypeProperty[WordDocument.KeyIndex]].ToString()) : inline[KeyWords.TextWrappingTypeProperty[WordDocument.KeyIndex]].ToString());
            }
            // When an existing picture is updated, the raw "y" key takes precedence over the
            // vertical position key. Example: y 30 with vertical position 10 gives 30. For a new
            // picture, "y" is ignored.
            if (dlsImage != null && inline.ContainsKey("y"))
            {
                image.VerticalPosition = float.Parse(inline["y"].ToString());
            }
            else if (inline.ContainsKey(KeyWords.VerticalPositionProperty[WordDocument.KeyIndex]) && inline[KeyWords.VerticalPositionProperty[WordDocument.KeyIndex]] != null)
            {
                image.VerticalPosition = float.Parse(inline[KeyWords.VerticalPositionProperty[WordDocument.KeyIndex]].ToString());
            }
            if (inline.ContainsKey(KeyWords.VerticalOriginProperty[WordDocument.KeyIndex]))
            {
                // Vertical origin and alignment are mapped with the same KeyIndex rule as
                // wrapping.
                image.VerticalOrigin = (VerticalOrigin)System.Enum.Parse(typeof(VerticalOrigin), WordDocument.KeyIndex == 1 ? WordExportHelper.GetVerticalOrigin(inline[KeyWords.VerticalOriginProperty[WordDocument.KeyIndex]].ToString()) : inline[KeyWords.VerticalOriginProperty[WordDocument.KeyIndex]].ToString());
            }
            if (inline.ContainsKey(KeyWords.VerticalAlignmentProperty[WordDocument.KeyIndex]))
            {
                image.VerticalAlignment = (ShapeVerticalAlignment)System.Enum.Parse(typeof(ShapeVerticalAlignment), WordDocument.KeyIndex == 1 ? WordExportHelper.GetShapeVerticalAlignment(inline[KeyWords.VerticalAlignmentProperty[WordDocument.KeyIndex]].ToString()) : inline[KeyWords.VerticalAlignmentProperty[WordDocument.KeyIndex]].ToString());
            }
            // The same precedence applies horizontally: "x" wins only when an existing picture was
            // passed in.
            if (dlsImage != null && inline.ContainsKey("x"))
            {
                image.HorizontalPosition = float.Parse(inline["x"].ToString());
            }
            else if (inline.ContainsKey(KeyWords.HorizontalPositionProperty[WordDocument.KeyIndex]) && inline[KeyWords.HorizontalPositionProperty[WordDocument.KeyIndex]] != null)
            {
                image.HorizontalPosition = float.Parse(inline[KeyWords.HorizontalPositionProperty[WordDocument.KeyIndex]].ToString());
            }
            if (inline.ContainsKey(KeyWords.HorizontalOriginProperty[WordDocument.KeyIndex]))
            {
                image.HorizontalOrigin = (HorizontalOrigin)System.Enum.Parse(typeof(HorizontalOrigin), WordDocument.KeyIndex == 1 ? WordExportHelper.GetHorizontalOrigin(inline[KeyWords.HorizontalOriginProperty[WordDocument.KeyIndex]].ToString()) : inline[KeyWords.HorizontalOriginProperty[WordDocument.KeyIndex]].ToString());
            }
            if (inline.ContainsKey(KeyWords.HorizontalAlignmentProperty[WordDocument.KeyIndex]))
            {
                image.HorizontalAlignment = (ShapeHorizontalAlignment)System.Enum.Parse(typeof(ShapeHorizontalAlignment), WordDocument.KeyIndex == 1 ? WordExportHelper.GetShapeHorizontalAlignment(inline[KeyWords.HorizontalAlignmentProperty[WordDocument.KeyIndex]].ToString()) : inline[KeyWords.HorizontalAlignmentProperty[WordDocument.KeyIndex]].ToString());
            }
            // Math.Abs turns a negative z-order into its positive value, so -5 becomes OrderIndex
            // 5. int.Parse rejects decimal text, and Math.Abs throws OverflowException for
            // int.MinValue.
            if (inline.ContainsKey(KeyWords.ZOrderPositionProperty[WordDocument.KeyIndex]))
            {
                image.OrderIndex = Math.Abs(int.Parse(inline[KeyWords.ZOrderPositionProperty[WordDocument.KeyIndex]].ToString()));
            }
            if (inline.ContainsKey(KeyWords.AllowOverlapProperty[WordDocument.KeyIndex]))
            {
                // Overlap and layout-in-cell are booleans with no default: a missing key leaves
                // the picture's current value.
                image.AllowOverlap = Helper.ParseBoolValue(inline[KeyWords.AllowOverlapProperty[WordDocument.KeyIndex]].ToString());
            }
            if (inline.ContainsKey(KeyWords.LayoutInCellProperty[WordDocument.KeyIndex]))
            {
                image.LayoutInCell = Helper.ParseBoolValue(inline[KeyWords.LayoutInCellProperty[WordDocument.KeyIndex]].ToString());
            }
            // Each distance is applied only when its key is present and not null, and each side is
            // handled on its own.
            if (inline.ContainsKey(KeyWords.DistanceRightProperty[WordDocument.KeyIndex]) && inline[KeyWords.DistanceRightProperty[WordDocument.KeyIndex]] != null)
            {
                image.DistanceFromRight = float.Parse(inline[KeyWords.DistanceRightProperty[WordDocument.KeyIndex]].ToString());
            }
            if (inline.ContainsKey(KeyWords.DistanceLeftProperty[WordDocument.KeyIndex]) && inline[KeyWords.DistanceLeftProperty[WordDocument.KeyIndex]] != null)
            {
                image.DistanceFromLeft = float.Parse(inline[KeyWords.DistanceLeftProperty[WordDocument.KeyIndex]].ToString());
            }
            if (inline.ContainsKey(KeyWords.DistanceTopProperty[WordDocument.KeyIndex]) && inline[KeyWords.DistanceTopProperty[WordDocument.KeyIndex]] != null)
            {
                image.DistanceFromTop = float.Parse(inline[KeyWords.DistanceTopProperty[WordDocument.KeyIndex]].ToString());
            }
            if (inline.ContainsKey(KeyWords.DistanceBottomProperty[WordDocument.KeyIndex]) && inline[KeyWords.DistanceBottomProperty[WordDocument.KeyIndex]] != null)
            {
                image.DistanceFromBottom = float.Parse(inline[KeyWords.DistanceBottomProperty[WordDocument.KeyIndex]].ToString());
            }
            // These four offsets go into FillRectangle and have no null check, so a JSON null
            // throws.
            if (inline.ContainsKey(KeyWords.TopProperty[WordDocument.KeyIndex]))
            {
                image.FillRectangle.TopOffset = float.Parse(inline[KeyWords.TopProperty[WordDocument.KeyIndex]].ToString());
            }
            if (inline.ContainsKey(KeyWords.BottomProperty[WordDocument.KeyIndex]))
            {
                image.FillRectangle.BottomOffset = float.Parse(inline[KeyWords.BottomProperty[WordDocument.KeyIndex]].ToString());
            }
            if (inline.ContainsKey(KeyWords.RightProperty[WordDocument.KeyIndex]))
            {
                image.FillRectangle.RightOffset = float.Parse(inline[KeyWords.RightProperty[WordDocument.KeyIndex]].ToString());
            }
            if (inline.ContainsKey(KeyWords.LeftProperty[WordDocument.KeyIndex]))
            {
                image.FillRectangle.LeftOffset = float.Parse(inline[KeyWords.LeftProperty[WordDocument.KeyIndex]].ToString());
            }
            if (inline.ContainsKey(KeyWords.CharacterFormatProperty[WordDocument.KeyIndex]))
            {
                // Character format is written before revisions are added, so AddRevisionsToRange
                // gets the filled CharacterFormat.
                this.SerializeCharacterformat(inline, image.CharacterFormat);
            }
            // An empty list is passed on when the picture has no known revision ids.
            List<Revision> revisions = this.RetrieveItemRevisions(inline);
            AddRevisionsToRange(image, revisions, image.CharacterFormat);
        }

        /// <summary>
        /// Serializes the shape with it's properties
        /// </summary>
        /// <param name="inline">Inline for serialize shape</param>
        /// <param name="paragraph">Paragraph</param>
        /// <param name="dlsShape">Update an existing shape with its properties</param>
        internal void SerializeShape(Dictionary<string, object> inline, DocIO.DLS.WParagraph paragraph, Shape? dlsShape = null)
        {
            // Width, height and auto shape type are required even when updating. The type is
            // parsed every time but used only to create a new shape.
            float width = float.Parse(inline[KeyWords.WidthProperty[WordDocument.KeyIndex]].ToString());
            float height = float.Parse(inline[KeyWords.HeightProperty[WordDocument.KeyIndex]].ToString());
            AutoShapeType autoShapeType = (AutoShapeType)System.Enum.Parse(typeof(AutoShapeType), WordDocument.KeyIndex == 1 ? WordExportHelper.GetAutoShapeType(inline[KeyWords.AutoShapeTypeProperty[WordDocument.KeyIndex]].ToString()) : inline[KeyWords.AutoShapeTypeProperty[WordDocument.KeyIndex]].ToString());
            Shape? shape = null;
            if (dlsShape != null)
            {
                // A reused shape keeps its existing auto shape type; only its width and height are
                // replaced.
                shape = dlsShape;
                shape.Width = width;
                shape.Height = height;
            }
            else
            {
                // AppendShape adds the new shape to the end of the paragraph at the parsed size.
                shape = paragraph.AppendShape(autoShapeType, width, height);
            }
            // The shape id key is required, and int.Parse throws on missing, null or non-integer
            // text.
            shape.ShapeID = int.Parse(inline[KeyWords.ShapeIdProperty[WordDocument.KeyIndex]].ToString());
            // Revisions are collected here but applied only at the very end, after the text body
            // has been written.
            List<Revision> revisions = this.RetrieveItemRevisions(inline);
            if (inline.ContainsKey(KeyWords.NameProperty[WordDocument.KeyIndex]))
            {
                shape.Name = inline[KeyWords.NameProperty[WordDocument.KeyIndex]].ToString();
            }
            if (inline.ContainsKey(KeyWords.AlternativeTextProperty[WordDocument.KeyIndex]) && inline[KeyWords.AlternativeTextProperty[WordDocument.KeyIndex]] != null)
            {
                shape.AlternativeText = inline[KeyWords.AlternativeTextProperty[WordDocument.KeyIndex]].ToString();
            }
            if (inline.ContainsKey(KeyWords.TitleProperty[WordDocument.KeyIndex]) && inline[KeyWords.TitleProperty[WordDocument.KeyIndex]] != null)
            {
                shape.Title = inline[KeyWords.TitleProperty[WordDocument.KeyIndex]].ToString();
            }
            if (inline.ContainsKey(KeyWords.VisibleProperty[WordDocument.KeyIndex]))
            {
                shape.Visible = Helper.ParseBoolValue(inline[KeyWords.VisibleProperty[WordDocument.KeyIndex]].ToString());
            }
            // A scale of zero or less is ignored and the shape keeps its current scale. Example: 0
            // leaves WidthScale unchanged, while 50 sets it to 50.
            if (inline.ContainsKey(KeyWords.WidthScaleProperty[WordDocument.KeyIndex]) && float.Parse(inline[KeyWords.WidthScaleProperty[WordDocument.KeyIndex]].ToString()) > 0)
            {
                shape.WidthScale = float.Parse(inline[KeyWords.WidthScaleProperty[WordDocument.KeyIndex]].ToString());
            }
            if (inline.ContainsKey(KeyWords.HeightScaleProperty[WordDocument.KeyIndex]) && float.Parse(inline[KeyWords.HeightScaleProperty[WordDocument.KeyIndex]].ToString()) > 0)
            {
                shape.HeightScale = float.Parse(inline[KeyWords.HeightScaleProperty[WordDocument.KeyIndex]].ToString());
            }
            // Wrapping settings go to shape.WrapFormat, unlike the picture, where they are set on
            // the element directly.
            if (inline.ContainsKey(KeyWords.TextWrappingStyleProperty[WordDocument.KeyIndex]))
            {
                shape.WrapFormat.TextWrappingStyle = (TextWrappingStyle)System.Enum.Parse(typeof(TextWrappingStyle), WordDocument.KeyIndex == 1 ? WordExportHelper.GetTextWrappingStyle(inline[KeyWords.TextWrappingStyleProperty[WordDocument.KeyIndex]].ToString()) : inline[KeyWords.TextWrappingStyleProperty[WordDocument.KeyIndex]].ToString());
            }
            if (inline.ContainsKey(KeyWords.TextWrappingTypeProperty[WordDocument.KeyIndex]))
            {
                shape.WrapFormat.TextWrappingType = (TextWrappingType)System.Enum.Parse(typeof(TextWrappingType), WordDocument.KeyIndex == 1 ? WordExportHelper.GetTextWrappingType(inline[KeyWords.TextWrappingTypeProperty[WordDocument.KeyIndex]].ToString()) : inline[KeyWords.TextWrappingTypeProperty[WordDocument.KeyIndex]].ToString());
            }
            // The "y" and "x" keys take precedence only when updating, as with images. Unlike
            // images, a null position value is not skipped here and throws.
            if (dlsShape != null && inline.ContainsKey("y"))
            {
                shape.VerticalPosition = float.Parse(inline["y"].ToString());
            }
            else if (inline.ContainsKey(KeyWords.VerticalPositionProperty[WordDocument.KeyIndex]))
            {
                shape.VerticalPosition = float.Parse(inline[KeyWords.VerticalPositionProperty[WordDocument.KeyIndex]].ToString());
            }
            if (inline.ContainsKey(KeyWords.VerticalOriginProperty[WordDocument.KeyIndex]))
            {
                shape.VerticalOrigin = (VerticalOrigin)System.Enum.Parse(typeof(VerticalOrigin), WordDocument.KeyIndex == 1 ? WordExportHelper.GetVerticalOrigin(inline[KeyWords.VerticalOriginProperty[WordDocument.KeyIndex]].ToString()) : inline[KeyWords.VerticalOriginProperty[WordDocument.KeyIndex]].ToString());
            }
            if (inline.ContainsKey(KeyWords.VerticalAlignmentProperty[WordDocument.KeyIndex]))
            {
                shape.VerticalAlignment = (ShapeVerticalAlignment)System.Enum.Parse(typeof(ShapeVerticalAlignment), WordDocument.KeyIndex == 1 ? WordExportHelper.GetShapeVerticalAlignment(inline[KeyWords.VerticalAlignmentProperty[WordDocument.KeyIndex]].ToString()) : inline[KeyWords.VerticalAlignmentProperty[WordDocument.KeyIndex]].ToString());
            }
            if (inline.ContainsKey(KeyWords.VerticalRelativePercentProperty[WordDocument.KeyIndex]))
            {
                // The four relative percent values are stored on TextFrame, each applied only when
                // its key exists.
                shape.TextFrame.VerticalRelativePercent = float.Parse(inline[KeyWords.VerticalRelativePercentProperty[WordDocument.KeyIndex]].ToString());
            }
            if (dlsShape != null && inline.ContainsKey("x"))
            {
                shape.HorizontalPosition = float.Parse(inline["x"].ToString());
            }
            else if (inline.ContainsKey(KeyWords.HorizontalPositionProperty[WordDocument.KeyIndex]))
            {
                shape.HorizontalPosition = float.Parse(inline[KeyWords.HorizontalPositionProperty[WordDocument.KeyIndex]].ToString());
            }
            if (inline.ContainsKey(KeyWords.HorizontalOriginProperty[WordDocument.KeyIndex]))
            {
                shape.HorizontalOrigin = (HorizontalOrigin)System.Enum.Parse(typeof(HorizontalOrigin), WordDocument.KeyIndex == 1 ? WordExportHelper.GetHorizontalOrigin(inline[KeyWords.HorizontalOriginProperty[WordDocument.KeyIndex]].ToString()) : inline[KeyWords.HorizontalOriginProperty[WordDocument.KeyIndex]].ToString());
            }
            if (inline.ContainsKey(KeyWords.HorizontalAlignmentProperty[WordDocument.KeyIndex]))
            {
                shape.HorizontalAlignment = (ShapeHorizontalAlignment)System.Enum.Parse(typeof(ShapeHorizontalAlignment), WordDocument.KeyIndex == 1 ? WordExportHelper.GetShapeHorizontalAlignment(inline[KeyWords.HorizontalAlignmentProperty[WordDocument.KeyIndex]].ToString()) : inline[KeyWords.HorizontalAlignmentProperty[WordDocument.KeyIndex]].ToString());
            }
            if (inline.ContainsKey(KeyWords.HorizontalRelativePercentProperty[WordDocument.KeyIndex]))
            {
                shape.TextFrame.HorizontalRelativePercent = float.Parse(inline[KeyWords.HorizontalRelativePercentProperty[WordDocument.KeyIndex]].ToString());
            }
            if (inline.ContainsKey(KeyWords.HeightRelativePercentProperty[WordDocument.KeyIndex]))
            {
                shape.TextFrame.HeightRelativePercent = float.Parse(inline[KeyWords.HeightRelativePercentProperty[WordDocument.KeyIndex]].ToString());
            }
            if (inline.ContainsKey(KeyWords.WidthRelativePercentProperty[WordDocument.KeyIndex]))
            {
                shape.TextFrame.WidthRelativePercent = float.Parse(inline[KeyWords.WidthRelativePercentProperty[WordDocument.KeyIndex]].ToString());
            }
            if (inline.ContainsKey(KeyWords.ZOrderPositionProperty[WordDocument.KeyIndex]))
            {
                // The absolute value goes into ZOrderPosition, so -3 becomes 3. int.MinValue
                // throws OverflowException.
                shape.ZOrderPosition = Math.Abs(int.Parse(inline[KeyWords.ZOrderPositionProperty[WordDocument.KeyIndex]].ToString()));
            }
            if (inline.ContainsKey(KeyWords.AllowOverlapProperty[WordDocument.KeyIndex]))
            {
                shape.WrapFormat.AllowOverlap = Helper.ParseBoolValue(inline[KeyWords.AllowOverlapProperty[WordDocument.KeyIndex]].ToString());
            }
            if (inline.ContainsKey(KeyWords.LayoutInCellProperty[WordDocument.KeyIndex]))
            {
                shape.LayoutInCell = Helper.ParseBoolValue(inline[KeyWords.LayoutInCellProperty[WordDocument.KeyIndex]].ToString());
            }
            // Anchor lock, below-text and horizontal-rule flags are applied independently, and a
            // missing key leaves the current value.
            if (inline.ContainsKey(KeyWords.LockAnchorProperty[WordDocument.KeyIndex]))
            {
                shape.LockAnchor = Helper.ParseBoolValue(inline[KeyWords.LockAnchorProperty[WordDocument.KeyIndex]].ToString());
            }
            if (inline.ContainsKey(KeyWords.BelowTextProperty[WordDocument.KeyIndex]))
            {
                shape.IsBelowText = Helper.ParseBoolValue(inline[KeyWords.BelowTextProperty[WordDocument.KeyIndex]].ToString());
            }
            if (inline.ContainsKey(KeyWords.HorizontalRuleProperty[WordDocument.KeyIndex]))
            {
                shape.IsHorizontalRule = Helper.ParseBoolValue(inline[KeyWords.HorizontalRuleProperty[WordDocument.KeyIndex]].ToString());
            }
            if (inline.ContainsKey(KeyWords.DistanceRightProperty[WordDocument.KeyIndex]) && inline[KeyWords.DistanceRightProperty[WordDocument.KeyIndex]] != null)
            {
                // Distances go to WrapFormat and are skipped when the value is null.
                shape.WrapFormat.DistanceRight = float.Parse(inline[KeyWords.DistanceRightProperty[WordDocument.KeyIndex]].ToString());
            }
            if (inline.ContainsKey(KeyWords.DistanceLeftProperty[WordDocument.KeyIndex]) && inline[KeyWords.DistanceLeftProperty[WordDocument.KeyIndex]] != null)
            {
                shape.WrapFormat.DistanceLeft = float.Parse(inline[KeyWords.DistanceLeftProperty[WordDocument.KeyIndex]].ToString());
            }
            if (inline.ContainsKey(KeyWords.DistanceTopProperty[WordDocument.KeyIndex]) && inline[KeyWords.DistanceTopProperty[WordDocument.KeyIndex]] != null)
            {
                shape.WrapFormat.DistanceTop = float.Parse(inline[KeyWords.DistanceTopProperty[WordDocument.KeyIndex]].ToString());
            }
            if (inline.ContainsKey(KeyWords.DistanceBottomProperty[WordDocument.KeyIndex]) && inline[KeyWords.DistanceBottomProperty[WordDocument.KeyIndex]] != null)
            {
                shape.WrapFormat.DistanceBottom = float.Parse(inline[KeyWords.DistanceBottomProperty[WordDocument.KeyIndex]].ToString());
            }
            if (inline.ContainsKey(KeyWords.LineFormatProperty[WordDocument.KeyIndex]))
            {
                // The line format is a nested JSON object parsed again from its text, and each of
                // its keys is optional.
                Dictionary<string, object>? lineformat = System.Text.Json.JsonSerializer.Deserialize<Dictionary<string, object>>(inline[KeyWords.LineFormatProperty[WordDocument.KeyIndex]].ToString());
                if (lineformat.ContainsKey(KeyWords.LineProperty[WordDocument.KeyIndex]))
                {
                    shape.LineFormat.Line = Helper.ParseBoolValue(lineformat[KeyWords.LineProperty[WordDocument.KeyIndex]].ToString());
                }
                if (lineformat.ContainsKey(KeyWords.LineFormatTypeProperty[WordDocument.KeyIndex]))
                {
                    shape.LineFormat.LineFormatType = (LineFormatType)System.Enum.Parse(typeof(LineFormatType), WordDocument.KeyIndex == 1 ? WordExportHelper.GetLineFormatType(lineformat[KeyWords.LineFormatTypeProperty[WordDocument.KeyIndex]].ToString()) : lineformat[KeyWords.LineFormatTypeProperty[WordDocument.KeyIndex]].ToString());
                }
                if (lineformat.ContainsKey(KeyWords.ColorProperty[WordDocument.KeyIndex]))
                {
                    string lineColor = lineformat[KeyWords.ColorProperty[WordDocument.KeyIndex]].ToString();
                    // A transparent colour skips GetRgbCode and is handed to GetColor unchanged,
                    // as in the content control colour.
                    if (lineColor != "#00000000")
                    {
                        lineColor = GetRgbCode(lineColor);
                    }
                    shape.LineFormat.Color = HelperMethods.GetColor(lineColor);
                }
                if (lineformat.ContainsKey(KeyWords.WeightProperty[WordDocument.KeyIndex]))
                {
                    // Weight is parsed as a float with the current culture, with no range check.
                    shape.LineFormat.Weight = float.Parse(lineformat[KeyWords.WeightProperty[WordDocument.KeyIndex]].ToString());
                }
                if (lineformat.ContainsKey(KeyWords.LineStyleProperty[WordDocument.KeyIndex]))
                {
                    // With KeyIndex 1, the line style name is mapped to a LineDashing name through
                    // WordExportHelper.
                    shape.LineFormat.DashStyle = (LineDashing)System.Enum.Parse(typeof(LineDashing), WordDocument.KeyIndex == 1 ? WordExportHelper.GetLineDashStyle(lineformat[KeyWords.LineStyleProperty[WordDocument.KeyIndex]].ToString()) : lineformat[KeyWords.LineStyleProperty[WordDocument.KeyIndex]].ToString());
                }
            }
            if (inline.ContainsKey(KeyWords.FillFormatProperty[WordDocument.KeyIndex]))
            {
                // The fill format is likewise a nested object with optional keys.
                Dictionary<string, object>? fillformat = System.Text.Json.JsonSerializer.Deserialize<Dictionary<string, object>>(inline[KeyWords.FillFormatProperty[WordDocument.KeyIndex]].ToString());
                if (fillformat.ContainsKey(KeyWords.ColorProperty[WordDocument.KeyIndex]))
                {
                    string fillColor = fillformat[KeyWords.ColorProperty[WordDocument.KeyIndex]].ToString();
                    // A transparent fill colour still reaches GetColor and is assigned.
                    if (fillColor != "#00000000")
                    {
                        fillColor = GetRgbCode(fillColor);
                    }
                    shape.FillFormat.Color = HelperMethods.GetColor(fillColor);
                }
                if (fillformat.ContainsKey(KeyWords.FillProperty[WordDocument.KeyIndex]))
                {
                    shape.FillFormat.Fill = Helper.ParseBoolValue(fillformat[KeyWords.FillProperty[WordDocument.KeyIndex]].ToString());
                }
                if (fillformat.ContainsKey(KeyWords.ForeColorProperty[WordDocument.KeyIndex]))
                {
                    string foreColor = fillformat[KeyWords.ForeColorProperty[WordDocument.KeyIndex]].ToString();
                    // Unlike Color, a transparent fore colour is not assigned at all. Example:
                    // "#00000000" leaves ForeColor unchanged, while any other value is converted
                    // and written.
                    if (foreColor != "#00000000")
                    {
                        foreColor = GetRgbCode(foreColor);
                        shape.FillFormat.ForeColor = HelperMethods.GetColor(foreColor);
                    }
                }
                if (fillformat.ContainsKey(KeyWords.FillTypeProperty[WordDocument.KeyIndex]))
                {
                    // The fill type is applied after the colours, and IsDefaultFill is applied
                    // last.
                    shape.FillFormat.FillType = (FillType)System.Enum.Parse(typeof(FillType), WordDocument.KeyIndex == 1 ? WordExportHelper.GetFillType(fillformat[KeyWords.FillTypeProperty[WordDocument.KeyIndex]].ToString()) : fillformat[KeyWords.FillTypeProperty[WordDocument.KeyIndex]].ToString());
                }
                if (fillformat.ContainsKey(KeyWords.IsDefaultFillProperty[WordDocument.KeyIndex]))
                {
                    shape.FillFormat.IsDefaultFill = Helper.ParseBoolValue(fillformat[KeyWords.IsDefaultFillProperty[WordDocument.KeyIndex]].ToString());
                }
            }
           if (inline.ContainsKey(KeyWords.TextFrameProperty[WordDocument.KeyIndex]))
            {
                // Every text frame key read below is required: vertical alignment, all four
                // margins and blocks, so any missing one throws.
                Dictionary<string, object>? textFrame = System.Text.Json.JsonSerializer.Deserialize<Dictionary<string, object>>(inline[KeyWords.TextFrameProperty[WordDocument.KeyIndex]].ToString());
                // The alignment text always goes through GetTextVerticalAlignment, whatever the
                // KeyIndex, before Enum.Parse.
                string? verticalAlignment = WordExportHelper.GetTextVerticalAlignment(textFrame[KeyWords.TextVerticalAlignmentProperty[WordDocument.KeyIndex]].ToString());
                shape.TextFrame.TextVerticalAlignment = (VerticalAlignment)System.Enum.Parse(typeof(VerticalAlignment), verticalAlignment);
                // The margins are stored by key: 0 left, 1 right, 2 top and 3 bottom, in that
                // order.
                shape.TextFrame.InternalMargin.SetKeyValue(0, float.Parse(textFrame[KeyWords.LeftMarginProperty[WordDocument.KeyIndex]].ToString()));
                shape.TextFrame.InternalMargin.SetKeyValue(1, float.Parse(textFrame[KeyWords.RightMarginProperty[WordDocument.KeyIndex]].ToString()));
                shape.TextFrame.InternalMargin.SetKeyValue(2, float.Parse(textFrame[KeyWords.TopMarginProperty[WordDocument.KeyIndex]].ToString()));
                shape.TextFrame.InternalMargin.SetKeyValue(3, float.Parse(textFrame[KeyWords.BottomMarginProperty[WordDocument.KeyIndex]].ToString()));
                // The nested blocks value is handed to SerializeBlocks, which writes its content
                // into the shape's TextBody.
                this.SerializeBlocks(textFrame[KeyWords.BlocksProperty[WordDocument.KeyIndex]], shape.TextBody);
            }
            // Revisions use ParaItemCharFormat as the shape's character format, and an empty list
            // is passed on when no ids matched.
            AddRevisionsToRange(shape, revisions, shape.ParaItemCharFormat);
        }
    }
}
