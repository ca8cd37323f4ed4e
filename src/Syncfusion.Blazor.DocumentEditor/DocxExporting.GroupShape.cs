/*
 * Builds a DocIO group shape from a JSON-decoded dictionary and fills it with child pictures, auto
 * shapes, charts and nested groups, recursing through SerializeGroupShape for each nested group. A
 * top-level call adds the new group to the paragraph, while a nested call, marked by a non-null
 * container, leaves that to its caller. Child offsets are gathered during the loop and written
 * onto the group's ChildShape entries in a second pass, before the group's own size, position,
 * wrapping, line, fill and revision data are read. Every key goes through the KeyWords tables
 * indexed by WordDocument.KeyIndex, and when that index is 1, enum strings pass through a
 * WordExportHelper mapper before Enum.Parse.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.Json;
using Syncfusion.DocIO.DLS;
using Syncfusion.OfficeChart;
using Syncfusion.DocIO;
using System.Linq;
using Color = System.Drawing.Color;

namespace Syncfusion.Blazor.DocumentEditor
{
    /// <summary>
    /// The DocxExporting class provides methods and properties to export Word documents (DOCX) from a WordDocument. It includes functionalities for serializing paragraphs, images, shapes, tables, and other JSON-encoded items into Word object models (DOCX format).
    /// </summary>
    internal partial class DocxExporting
    {
        #region Shape

        /// <summary>
        /// Returns the populated group. Width, Height and ShapeId are read without ContainsKey
        /// checks, so a dictionary missing any of them throws KeyNotFoundException. Most other keys
        /// are optional and leave the DocIO default in place when absent.
        /// </summary>
        internal GroupShape SerializeGroupShape(Dictionary<string, object> inline, DocIO.DLS.WParagraph paragraph, GroupShape container = null)
        {
            // The group is bound to the paragraph's document so that children created from
            // paragraph.Document can be added to it.
            GroupShape childShape = new GroupShape(paragraph.Document);
            // Only the outermost call attaches the group to the paragraph. A nested group is
            // returned to the recursive caller, which adds it to its parent with childShape.Add,
            // so it is never placed in the paragraph directly.
            if (container == null)
            {
                paragraph.ChildEntities.Add(childShape);
            }
            // The child list is stored as a JSON array, so the value's text form is parsed again
            // into a list of raw items, one per child.
            List<object> shapes = JsonSerializer.Deserialize<List<object>>(inline[KeyWords.ChildShapeProperty[WordDocument.KeyIndex]].ToString());
            // With an empty child list the loop is skipped and the group keeps only its own
            // properties.
            if (inline.ContainsKey(KeyWords.ChildShapeProperty[WordDocument.KeyIndex]) && shapes.Count > 0)
            {
                // Maps each added child's ChildShape entry to its x and y. The offsets are held
                // here and written to the entries only after every child has been added.
                Dictionary<ChildShape, float[]> xyValues = new Dictionary<ChildShape, float[]>();
                for (int i = 0; i < shapes.Count; i++)
                {
                    Dictionary<string, object> attributes = JsonSerializer.Deserialize<Dictionary<string, object>>(shapes[i].ToString());
                    if (attributes.ContainsKey(KeyWords.ChildShapeProperty[WordDocument.KeyIndex]))
                    {
                        // The recursive call passes this group as the container, so the nested
                        // group is not added to the paragraph and its position is read from x/y or
                        // the offset keys.
                        GroupShape shape = SerializeGroupShape(attributes, paragraph, childShape);
                        shape.WrapFormat.TextWrappingStyle = TextWrappingStyle.InFrontOfText;
                        childShape.Add(shape);
                    }
                    else if (attributes.ContainsKey(KeyWords.ImageStringProperty[WordDocument.KeyIndex]))
                    {
                        WPicture picture = new WPicture(paragraph.Document);
                        SerializeImage(attributes, paragraph, picture);
                        // Set after SerializeImage, so InFrontOfText is the value the picture ends
                        // up with.
                        picture.TextWrappingStyle = TextWrappingStyle.InFrontOfText;
                        childShape.Add(picture);
                        // Reads the last ChildShapes entry straight after Add, taking it to be the
                        // wrapper for the picture just added. The coordinate and margin values
                        // below are set on that wrapper, not on the picture itself.
                        ChildShape childShapeObj = childShape.ChildShapes[childShape.ChildShapes.Count - 1];
                        // Offsets default to 0 when x or y is missing. For example, an item with
                        // only "x": "12.5" is stored as {12.5, 0}.
                        float xValue = 0;
                        float yValue = 0;
                        if (attributes.ContainsKey("x"))
                        {
                            xValue = float.Parse(attributes["x"].ToString());
                        }
                        if (attributes.ContainsKey("y"))
                        {
                            yValue = float.Parse(attributes["y"].ToString());
                        }
                        if (attributes.ContainsKey(KeyWords.Is2007ShapeProperty[WordDocument.KeyIndex]))
                        {
                            childShapeObj.Is2007Shape = Helper.ParseBoolValue(attributes[KeyWords.Is2007ShapeProperty[WordDocument.KeyIndex]].ToString());
                        }
                        if (attributes.ContainsKey(KeyWords.CoordinateXOriginProperty[WordDocument.KeyIndex]))
                        {
                            childShapeObj.CoordinateXOrigin = float.Parse(attributes[KeyWords.CoordinateXOriginProperty[WordDocument.KeyIndex]].ToString());
                        }
                        if (attributes.ContainsKey(KeyWords.CoordinateYOriginProperty[WordDocument.KeyIndex]))
                        {
                            childShapeObj.CoordinateYOrigin = float.Parse(attributes[KeyWords.CoordinateYOriginProperty[WordDocument.KeyIndex]].ToString());
                        }
                        if (attributes.ContainsKey(KeyWords.LeftMarginProperty[WordDocument.KeyIndex]))
                        {
                            childShapeObj.LeftMargin = float.Parse(attributes[KeyWords.LeftMarginProperty[WordDocument.KeyIndex]].ToString());
                        }
                        if (attributes.ContainsKey(KeyWords.TopMarginProperty[WordDocument.KeyIndex]))
                        {
                            childShapeObj.TopMargin = float.Parse(attributes[KeyWords.TopMarginProperty[WordDocument.KeyIndex]].ToString());
                        }
                        xyValues.Add(childShapeObj, new float[] { xValue, yValue });
                    }
                    else if (attributes.ContainsKey(KeyWords.ShapeIdProperty[WordDocument.KeyIndex]))
                    {
                        // With KeyIndex 1 the stored value is first mapped to an enum name by
                        // GetAutoShapeType. Otherwise the text must already be an AutoShapeType
                        // name. Enum.Parse throws ArgumentException for a name it does not
                        // recognise.
                        AutoShapeType shapeType = (AutoShapeType)Enum.Parse(typeof(AutoShapeType), WordDocument.KeyIndex == 1 ? WordExportHelper.GetAutoShapeType(attributes[KeyWords.AutoShapeTypeProperty[WordDocument.KeyIndex]].ToString()) : attributes[KeyWords.AutoShapeTypeProperty[WordDocument.KeyIndex]].ToString());
                        // A parsed Circular_Arrow is built as a plain Arrow shape. Every other
                        // type is passed through unchanged.
                        if (shapeType == AutoShapeType.Circular_Arrow)
                        {
                            shapeType = AutoShapeType.Arrow;
                        }                        
                        Shape shapes1 = new Shape(paragraph.Document, shapeType);
                        // SerializeShape fills in the shape's own formatting from the same
                        // attributes. The wrap style set on the next line is applied after that,
                        // so InFrontOfText is what remains.
                        SerializeShape(attributes, paragraph, shapes1);
                        shapes1.WrapFormat.TextWrappingStyle = TextWrappingStyle.InFrontOfText;
                        childShape.Add(shapes1);
                        // Same last-entry lookup as for pictures. Auto shapes also copy the line
                        // start and end positions below, which pictures and charts do not.
                        ChildShape childShapeObj = childShape.ChildShapes[childShape.ChildShapes.Count - 1];
                        float xValue = 0;
                        float yValue = 0;
                        if (attributes.ContainsKey("x"))
                        {
                            xValue = float.Parse(attributes["x"].ToString());
                        }
                        if (attributes.ContainsKey("y"))
                        {
                            yValue = float.Parse(attributes["y"].ToString());
                        }
                        if (attributes.ContainsKey(KeyWords.Is2007ShapeProperty[WordDocument.KeyIndex]))
                        {
                            childShapeObj.Is2007Shape = Helper.ParseBoolValue(attributes[KeyWords.Is2007ShapeProperty[WordDocument.KeyIndex]].ToString());
                        }
                        if (attributes.ContainsKey(KeyWords.CoordinateXOriginProperty[WordDocument.KeyIndex]))
                        {
                            childShapeObj.CoordinateXOrigin = float.Parse(attributes[KeyWords.CoordinateXOriginProperty[WordDocument.KeyIndex]].ToString());
                        }
                        if (attributes.ContainsKey(KeyWords.CoordinateYOriginProperty[WordDocument.KeyIndex]))
                        {
                            childShapeObj.CoordinateYOrigin = float.Parse(attributes[KeyWords.CoordinateYOriginProperty[WordDocument.KeyIndex]].ToString());
                        }
                        if (attributes.ContainsKey(KeyWords.LeftMarginProperty[WordDocument.KeyIndex]))
                        {
                            childShapeObj.LeftMargin = float.Parse(attributes[KeyWords.LeftMarginProperty[WordDocument.KeyIndex]].ToString());
                        }
                        if (attributes.ContainsKey(KeyWords.TopMarginProperty[WordDocument.KeyIndex]))
                        {
                            childShapeObj.TopMargin = float.Parse(attributes[KeyWords.TopMarginProperty[WordDocument.KeyIndex]].ToString());
                        }
                        if (attributes.ContainsKey(KeyWords.LineFromXPositionProperty[WordDocument.KeyIndex]))
                        {
                            childShapeObj.LineFromXPosition = float.Parse(attributes[KeyWords.LineFromXPositionProperty[WordDocument.KeyIndex]].ToString());
                        }
                        if (attributes.ContainsKey(KeyWords.LineFromYPositionProperty[WordDocument.KeyIndex]))
                        {
                            childShapeObj.LineFromYPosition = float.Parse(attributes[KeyWords.LineFromYPositionProperty[WordDocument.KeyIndex]].ToString());
                        }
                        if (attributes.ContainsKey(KeyWords.LineToXPositionProperty[WordDocument.KeyIndex]))
                        {
                            childShapeObj.LineToXPosition = float.Parse(attributes[KeyWords.LineToXPositionProperty[WordDocument.KeyIndex]].ToString());
                        }
                        if (attributes.ContainsKey(KeyWords.LineToYPositionProperty[WordDocument.KeyIndex]))
                        {
                            childShapeObj.LineToYPosition = float.Parse(attributes[KeyWords.LineToYPositionProperty[WordDocument.KeyIndex]].ToString());
                        }
                        xyValues.Add(childShapeObj, new float[] { xValue, yValue });
                    }
                    else if (attributes.ContainsKey(KeyWords.ChartTitleProperty[WordDocument.KeyIndex]))
                    {
						// Charts are detected by a title key and need width and height present.
						// Unlike pictures and shapes, they copy no coordinate-origin or margin
						// values to their ChildShape entry, only x and y.
						float width = float.Parse(attributes[KeyWords.WidthProperty[WordDocument.KeyIndex]].ToString());
						float height = float.Parse(attributes[KeyWords.HeightProperty[WordDocument.KeyIndex]].ToString());
						DocIO.DLS.WChart chart = new DocIO.DLS.WChart(paragraph.Document);
						chart.Height = height;
						chart.Width = width;
						string chartType = attributes[KeyWords.ChartTypeProperty[WordDocument.KeyIndex]].ToString();
						// The wrap style is set before SerializeChart runs, unlike pictures and
						// shapes, where it is set afterwards.
						chart.WrapFormat.TextWrappingStyle = TextWrappingStyle.InFrontOfText;
						SerializeChart(attributes, chart, chartType);
						childShape.Add(chart);
						ChildShape childShapeObj = childShape.ChildShapes[childShape.ChildShapes.Count - 1];
						float xValue = 0;
						float yValue = 0;
						if (attributes.ContainsKey("x"))
						{
							xValue = float.Parse(attributes["x"].ToString());
						}
						if (attributes.ContainsKey("y"))
						{
							yValue = float.Parse(attributes["y"].ToString());
						}
						xyValues.Add(childShapeObj, new float[] { xValue, yValue });
					}
                }
                // Second pass: every recorded child entry gets its buffered offsets. For example,
                // a picture recorded as {12.5, 0} ends with X = 12.5 and Y = 0.
                foreach (var pair in xyValues)
                {
                    pair.Key.X = pair.Value[0];
                    pair.Key.Y = pair.Value[1];
                }
            }           
            // The group's own size is mandatory, and float.Parse throws FormatException on text it
            // cannot read.
            float width1 = float.Parse(inline[KeyWords.WidthProperty[WordDocument.KeyIndex]].ToString());
            float height1 = float.Parse(inline[KeyWords.HeightProperty[WordDocument.KeyIndex]].ToString());
            // Falls back to Rectangle when the dictionary carries no auto-shape type for the group
            // itself.
            var shapeType1 = AutoShapeType.Rectangle;
            if (inline.ContainsKey(KeyWords.AutoShapeTypeProperty[WordDocument.KeyIndex]))
            {
                shapeType1 = (AutoShapeType)Enum.Parse(typeof(AutoShapeType), WordDocument.KeyIndex == 1 ? WordExportHelper.GetAutoShapeType(inline[KeyWords.AutoShapeTypeProperty[WordDocument.KeyIndex]].ToString()) : inline[KeyWords.AutoShapeTypeProperty[WordDocument.KeyIndex]].ToString());
            }
            childShape.Width = width1;
            childShape.Height = height1;
            childShape.AutoShapeType = shapeType1;
            if (inline.ContainsKey("x"))
            {
                childShape.X = float.Parse(inline["x"].ToString());
            }
            if (inline.ContainsKey("y"))
            {
                childShape.Y = float.Parse(inline["y"].ToString());
            }
            // int.Parse requires an integral string here. A value such as "3.0" throws
            // FormatException.
            childShape.ShapeID = int.Parse(inline[KeyWords.ShapeIdProperty[WordDocument.KeyIndex]].ToString());
            //Retrieves shape revisions.
            List<Revision> itemrevisions = RetrieveItemRevisions(inline);
            if (inline.ContainsKey(KeyWords.NameProperty[WordDocument.KeyIndex]))
            {
                childShape.Name = inline[KeyWords.NameProperty[WordDocument.KeyIndex]].ToString();
            }
            // The key can be present with a null value. The null test keeps ToString from being
            // called on null, and in that case AlternativeText is left unset. Title below uses the
            // same guard.
            if (inline.ContainsKey(KeyWords.AlternativeTextProperty[WordDocument.KeyIndex]) && inline[KeyWords.AlternativeTextProperty[WordDocument.KeyIndex]] != null)
            {
                childShape.AlternativeText = inline[KeyWords.AlternativeTextProperty[WordDocument.KeyIndex]].ToString();
            }
            if (inline.ContainsKey(KeyWords.TitleProperty[WordDocument.KeyIndex]) && inline[KeyWords.TitleProperty[WordDocument.KeyIndex]] != null)
            {
                childShape.Title = inline[KeyWords.TitleProperty[WordDocument.KeyIndex]].ToString();
            }
            if (inline.ContainsKey(KeyWords.VisibleProperty[WordDocument.KeyIndex]))
            {
                childShape.Visible = Helper.ParseBoolValue(inline[KeyWords.VisibleProperty[WordDocument.KeyIndex]].ToString());
            }
            // A scale is applied only when it is strictly positive. A zero or negative value
            // leaves the DocIO default. The string is parsed twice, once for the test and once for
            // the assignment.
            if (inline.ContainsKey(KeyWords.WidthScaleProperty[WordDocument.KeyIndex]) && float.Parse(inline[KeyWords.WidthScaleProperty[WordDocument.KeyIndex]].ToString()) > 0)
            {
                childShape.WidthScale = float.Parse(inline[KeyWords.WidthScaleProperty[WordDocument.KeyIndex]].ToString());
            }
            if (inline.ContainsKey(KeyWords.HeightScaleProperty[WordDocument.KeyIndex]) && float.Parse(inline[KeyWords.HeightScaleProperty[WordDocument.KeyIndex]].ToString()) > 0)
            {
                childShape.HeightScale = float.Parse(inline[KeyWords.HeightScaleProperty[WordDocument.KeyIndex]].ToString());
            }
            if (inline.ContainsKey(KeyWords.TextWrappingStyleProperty[WordDocument.KeyIndex]))
            {
                // For a nested group this value is overridden by the caller to InFrontOfText.
                childShape.WrapFormat.TextWrappingStyle = (TextWrappingStyle)Enum.Parse(typeof(TextWrappingStyle), WordDocument.KeyIndex == 1 ? WordExportHelper.GetTextWrappingStyle(inline[KeyWords.TextWrappingStyleProperty[WordDocument.KeyIndex]].ToString()) : inline[KeyWords.TextWrappingStyleProperty[WordDocument.KeyIndex]].ToString());
            }
            if (inline.ContainsKey(KeyWords.TextWrappingTypeProperty[WordDocument.KeyIndex]))
            {
                childShape.WrapFormat.TextWrappingType = (TextWrappingType)Enum.Parse(typeof(TextWrappingType), WordDocument.KeyIndex == 1 ? WordExportHelper.GetTextWrappingType(inline[KeyWords.TextWrappingTypeProperty[WordDocument.KeyIndex]].ToString()) : inline[KeyWords.TextWrappingTypeProperty[WordDocument.KeyIndex]].ToString());
            }
            // A nested group takes its vertical position from y, then lets the offset-Y value
            // replace it when both are present. For example, y = 10 with offset 4 gives
            // VerticalPosition 4. A top-level group reads only the vertical-position key.
            if (container != null)
            {
                if (inline.ContainsKey("y"))
                {
                    childShape.VerticalPosition = float.Parse(inline["y"].ToString());
                }
                if (inline.ContainsKey(KeyWords.OffsetYValueProperty[WordDocument.KeyIndex]))
                {
                    childShape.VerticalPosition = float.Parse(inline[KeyWords.OffsetYValueProperty[WordDocument.KeyIndex]].ToString());
                }
            }
            else if (inline.ContainsKey(KeyWords.VerticalPositionProperty[WordDocument.KeyIndex]))
            {
                childShape.VerticalPosition = float.Parse(inline[KeyWords.VerticalPositionProperty[WordDocument.KeyIndex]].ToString());
            }
            if (inline.ContainsKey(KeyWords.VerticalOriginProperty[WordDocument.KeyIndex]))
            {
                // The origin, alignment and position values are independent setters, and each is
                // applied only when its key exists.
                childShape.VerticalOrigin = (VerticalOrigin)Enum.Parse(typeof(VerticalOrigin), WordDocument.KeyIndex == 1 ? WordExportHelper.GetVerticalOrigin(inline[KeyWords.VerticalOriginProperty[WordDocument.KeyIndex]].ToString()) : inline[KeyWords.VerticalOriginProperty[WordDocument.KeyIndex]].ToString());
            }
            if (inline.ContainsKey(KeyWords.VerticalAlignmentProperty[WordDocument.KeyIndex]))
            {
                childShape.VerticalAlignment = (ShapeVerticalAlignment)Enum.Parse(typeof(ShapeVerticalAlignment), WordDocument.KeyIndex == 1 ? WordExportHelper.GetShapeVerticalAlignment(inline[KeyWords.VerticalAlignmentProperty[WordDocument.KeyIndex]].ToString()) : inline[KeyWords.VerticalAlignmentProperty[WordDocument.KeyIndex]].ToString());
            }
            // Mirrors the vertical logic. For a nested group, x is used first and is replaced by
            // the offset-X value when that key is present, while a top-level group uses the
            // horizontal-position key.
            if (container != null)
            {
                if (inline.ContainsKey("x"))
                {
                    childShape.HorizontalPosition = float.Parse(inline["x"].ToString());
                }
                if (container != null && inline.ContainsKey(KeyWords.OffsetXValueProperty[WordDocument.KeyIndex]))
                {
                    childShape.HorizontalPosition = float.Parse(inline[KeyWords.OffsetXValueProperty[WordDocument.KeyIndex]].ToString());
                }
            }
            else if (inline.ContainsKey(KeyWords.HorizontalPositionProperty[WordDocument.KeyIndex]))
            {
                childShape.HorizontalPosition = float.Parse(inline[KeyWords.HorizontalPositionProperty[WordDocument.KeyIndex]].ToString());
            }
            if (inline.ContainsKey(KeyWords.HorizontalOriginProperty[WordDocument.KeyIndex]))
            {
                childShape.HorizontalOrigin = (HorizontalOrigin)Enum.Parse(typeof(HorizontalOrigin), WordDocument.KeyIndex == 1 ? WordExportHelper.GetHorizontalOrigin(inline[KeyWords.HorizontalOriginProperty[WordDocument.KeyIndex]].ToString()) : inline[KeyWords.HorizontalOriginProperty[WordDocument.KeyIndex]].ToString());
            }
            if (inline.ContainsKey(KeyWords.HorizontalAlignmentProperty[WordDocument.KeyIndex]))
            {
                childShape.HorizontalAlignment = (ShapeHorizontalAlignment)Enum.Parse(typeof(ShapeHorizontalAlignment), WordDocument.KeyIndex == 1 ? WordExportHelper.GetShapeHorizontalAlignment(inline[KeyWords.HorizontalAlignmentProperty[WordDocument.KeyIndex]].ToString()) : inline[KeyWords.HorizontalAlignmentProperty[WordDocument.KeyIndex]].ToString());
            }
            // Extent values are copied as plain floats with no unit conversion.
            if (inline.ContainsKey(KeyWords.ExtentXValueProperty[WordDocument.KeyIndex]))
            {
                childShape.ExtentXValue = float.Parse(inline[KeyWords.ExtentXValueProperty[WordDocument.KeyIndex]].ToString());
            }
            if (inline.ContainsKey(KeyWords.ExtentYValueProperty[WordDocument.KeyIndex]))
            {
                childShape.ExtentYValue = float.Parse(inline[KeyWords.ExtentYValueProperty[WordDocument.KeyIndex]].ToString());
            }
            if (inline.ContainsKey(KeyWords.Is2007ShapeProperty[WordDocument.KeyIndex]))
            {
                childShape.Is2007Shape = Helper.ParseBoolValue(inline[KeyWords.Is2007ShapeProperty[WordDocument.KeyIndex]].ToString());
            }
            // CoordinateSize is copied as a string, with the same null guard as AlternativeText.
            if (inline.ContainsKey(KeyWords.CoordinateSizeProperty[WordDocument.KeyIndex]) && inline[KeyWords.CoordinateSizeProperty[WordDocument.KeyIndex]] != null)
            {
                childShape.CoordinateSize = inline[KeyWords.CoordinateSizeProperty[WordDocument.KeyIndex]].ToString();
            }
            // These group-level coordinate and margin values are set on the group itself. The
            // matching child values were set on each ChildShape entry in the loop.
            if (inline.ContainsKey(KeyWords.CoordinateXOriginProperty[WordDocument.KeyIndex]))
            {
                childShape.CoordinateXOrigin = float.Parse(inline[KeyWords.CoordinateXOriginProperty[WordDocument.KeyIndex]].ToString());
            }
            if (inline.ContainsKey(KeyWords.CoordinateYOriginProperty[WordDocument.KeyIndex]))
            {
                childShape.CoordinateYOrigin = float.Parse(inline[KeyWords.CoordinateYOriginProperty[WordDocument.KeyIndex]].ToString());
            }
            if (inline.ContainsKey(KeyWords.LeftMarginProperty[WordDocument.KeyIndex]))
            {
                childShape.LeftMargin = float.Parse(inline[KeyWords.LeftMarginProperty[WordDocument.KeyIndex]].ToString());
            }
            if (inline.ContainsKey(KeyWords.TopMarginProperty[WordDocument.KeyIndex]))
            {
                childShape.TopMargin = float.Parse(inline[KeyWords.TopMarginProperty[WordDocument.KeyIndex]].ToString());
            }
            if (inline.ContainsKey(KeyWords.ZOrderPositionProperty[WordDocument.KeyIndex]))
            {
                // The absolute value is stored, so a stored z-order of -251658240 becomes
                // 251658240. int.Parse throws for values outside the int range.
                childShape.ZOrderPosition = Math.Abs(int.Parse(inline[KeyWords.ZOrderPositionProperty[WordDocument.KeyIndex]].ToString()));
            }
            if (inline.ContainsKey(KeyWords.AllowOverlapProperty[WordDocument.KeyIndex]))
            {
                childShape.WrapFormat.AllowOverlap = Helper.ParseBoolValue(inline[KeyWords.AllowOverlapProperty[WordDocument.KeyIndex]].ToString());
            }
            if (inline.ContainsKey(KeyWords.LayoutInCellProperty[WordDocument.KeyIndex]))
            {
                childShape.LayoutInCell = Helper.ParseBoolValue(inline[KeyWords.LayoutInCellProperty[WordDocument.KeyIndex]].ToString());
            }
            if (inline.ContainsKey(KeyWords.LockAnchorProperty[WordDocument.KeyIndex]))
            {
                childShape.LockAnchor = Helper.ParseBoolValue(inline[KeyWords.LockAnchorProperty[WordDocument.KeyIndex]].ToString());
            }
            if (inline.ContainsKey(KeyWords.BelowTextProperty[WordDocument.KeyIndex]))
            {
                childShape.IsBelowText = Helper.ParseBoolValue(inline[KeyWords.BelowTextProperty[WordDocument.KeyIndex]].ToString());
            }
            // The four wrap distances share one pattern. A missing key or a null value leaves the
            // distance unchanged, and any other value must parse as a float.
            if (inline.ContainsKey(KeyWords.DistanceRightProperty[WordDocument.KeyIndex]) && inline[KeyWords.DistanceRightProperty[WordDocument.KeyIndex]] != null)
            {
                childShape.WrapFormat.DistanceRight = float.Parse(inline[KeyWords.DistanceRightProperty[WordDocument.KeyIndex]].ToString());
            }
            if (inline.ContainsKey(KeyWords.DistanceLeftProperty[WordDocument.KeyIndex]) && inline[KeyWords.DistanceLeftProperty[WordDocument.KeyIndex]] != null)
            {
                childShape.WrapFormat.DistanceLeft = float.Parse(inline[KeyWords.DistanceLeftProperty[WordDocument.KeyIndex]].ToString());
            }
            if (inline.ContainsKey(KeyWords.DistanceTopProperty[WordDocument.KeyIndex]) && inline[KeyWords.DistanceTopProperty[WordDocument.KeyIndex]] != null)
            {
                childShape.WrapFormat.DistanceTop = float.Parse(inline[KeyWords.DistanceTopProperty[WordDocument.KeyIndex]].ToString());
            }
            if (inline.ContainsKey(KeyWords.DistanceBottomProperty[WordDocument.KeyIndex]) && inline[KeyWords.DistanceBottomProperty[WordDocument.KeyIndex]] != null)
            {
                childShape.WrapFormat.DistanceBottom = float.Parse(inline[KeyWords.DistanceBottomProperty[WordDocument.KeyIndex]].ToString());
            }
            if (inline.ContainsKey(KeyWords.LineFormatProperty[WordDocument.KeyIndex]))
            {
                // Line formatting is a nested JSON object, parsed again from the value's text.
                // Each of its entries is optional.
                Dictionary<string, object> lineFormat = JsonSerializer.Deserialize<Dictionary<string, object>>(inline[KeyWords.LineFormatProperty[WordDocument.KeyIndex]].ToString());
                if (lineFormat.ContainsKey(KeyWords.LineProperty[WordDocument.KeyIndex]))
                {
                    childShape.LineFormat.Line = Helper.ParseBoolValue(lineFormat[KeyWords.LineProperty[WordDocument.KeyIndex]].ToString());
                }
                if (lineFormat.ContainsKey(KeyWords.LineFormatTypeProperty[WordDocument.KeyIndex]))
                {
                    childShape.LineFormat.LineFormatType = (LineFormatType)Enum.Parse(typeof(LineFormatType), WordDocument.KeyIndex == 1 ? WordExportHelper.GetLineFormatType(lineFormat[KeyWords.LineFormatTypeProperty[WordDocument.KeyIndex]].ToString()) : lineFormat[KeyWords.LineFormatTypeProperty[WordDocument.KeyIndex]].ToString());
                }
                if (lineFormat.ContainsKey(KeyWords.ColorProperty[WordDocument.KeyIndex]))
                {
                    string hexColor = lineFormat[KeyWords.ColorProperty[WordDocument.KeyIndex]].ToString();
                    // The exact string "#00000000" is passed straight to GetColor. Any other
                    // colour string is converted by GetRgbCode first, so a value such as "#FF0000"
                    // reaches GetColor in converted form.
                    if (hexColor != "#00000000")
                    {
                        hexColor = GetRgbCode(hexColor);
                    }
                    childShape.LineFormat.Color = HelperMethods.GetColor(hexColor);
                }
                if (lineFormat.ContainsKey(KeyWords.WeightProperty[WordDocument.KeyIndex]))
                {
                    // Weight is copied as a float without conversion.
                    childShape.LineFormat.Weight = float.Parse(lineFormat[KeyWords.WeightProperty[WordDocument.KeyIndex]].ToString());
                }
                if (lineFormat.ContainsKey(KeyWords.LineStyleProperty[WordDocument.KeyIndex]))
                {
                    // The dash style uses the same KeyIndex-based mapping as the other enum values
                    // before Enum.Parse.
                    childShape.LineFormat.DashStyle = (LineDashing)Enum.Parse(typeof(LineDashing), WordDocument.KeyIndex == 1 ? WordExportHelper.GetLineDashStyle(lineFormat[KeyWords.LineStyleProperty[WordDocument.KeyIndex]].ToString()) : lineFormat[KeyWords.LineStyleProperty[WordDocument.KeyIndex]].ToString());
                }
            }
            if (inline.ContainsKey(KeyWords.FillFormatProperty[WordDocument.KeyIndex]))
            {
                // Fill formatting is another nested JSON object. Its colour follows the same
                // "#00000000" pass-through rule as the line colour above.
                Dictionary<string, object> fillFormat = JsonSerializer.Deserialize<Dictionary<string, object>>(inline[KeyWords.FillFormatProperty[WordDocument.KeyIndex]].ToString());
                if (fillFormat.ContainsKey(KeyWords.ColorProperty[WordDocument.KeyIndex]))
                {
                    string hexColor = fillFormat[KeyWords.ColorProperty[WordDocument.KeyIndex]].ToString();
                    if (hexColor != "#00000000")
                    {
                        hexColor = GetRgbCode(hexColor);
                    }
                    childShape.FillFormat.Color = HelperMethods.GetColor(hexColor);
                }
                if (fillFormat.ContainsKey(KeyWords.FillProperty[WordDocument.KeyIndex]))
                {
                    // The fill flag is parsed independently of the colour, so a colour can be
                    // stored while Fill is false.
                    childShape.FillFormat.Fill = Helper.ParseBoolValue(fillFormat[KeyWords.FillProperty[WordDocument.KeyIndex]].ToString());
                }
            }
            if (inline.ContainsKey(KeyWords.TextFrameProperty[WordDocument.KeyIndex]))
            {
                Dictionary<string, object> textFrame = JsonSerializer.Deserialize<Dictionary<string, object>>(inline[KeyWords.TextFrameProperty[WordDocument.KeyIndex]].ToString());
                string textVerticalAlignment = WordDocument.KeyIndex == 1 ? WordExportHelper.GetTextVerticalAlignment(textFrame[KeyWords.TextVerticalAlignmentProperty[WordDocument.KeyIndex]].ToString()) : textFrame[KeyWords.TextVerticalAlignmentProperty[WordDocument.KeyIndex]].ToString();
            }
            // Attaches the revisions read near the top of the method to the finished group, using
            // its ParaItemCharFormat as the formatting target. This runs after all other
            // properties are set, so it sees the completed group.
            AddRevisionsToRange(childShape, itemrevisions, childShape.ParaItemCharFormat);
            return childShape;
        }

        #endregion
    }
}
