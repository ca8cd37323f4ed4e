// Stand-in for the maker's Word document library: the formatting half of the .docx writer
// (run, paragraph, table, cell and section properties) on DocumentFormat.OpenXml.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using DocumentFormat.OpenXml;
using Syncfusion.Drawing;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Syncfusion.DocIO.DLS
{
    internal partial class DocxWriter
    {
        private static OnOffValue OnOff(bool value)
        {
            return new OnOffValue(value);
        }

        private static int Twips(float points)
        {
            return (int)Math.Round(points * 20);
        }

        private static string TwipsText(float points)
        {
            return Twips(points).ToString(CultureInfo.InvariantCulture);
        }

        #region Run properties

        /// <summary>The run properties that are set, in the order WordprocessingML wants them.</summary>
        private IEnumerable<OpenXmlElement> RunPropertyElements(WCharacterFormat format, bool withStyle)
        {
            if (format == null)
            {
                yield break;
            }
            if (withStyle && !string.IsNullOrEmpty(format.CharStyleName))
            {
                yield return new W.RunStyle { Val = StyleIdOf(format.CharStyleName, StyleType.CharacterStyle) };
            }
            string ascii = format.GetValue<string>(WCharacterFormat.FontNameAsciiKey, null);
            string farEast = format.GetValue<string>(WCharacterFormat.FontNameFarEastKey, null);
            string other = format.GetValue<string>(WCharacterFormat.FontNameNonFarEastKey, null);
            string bidi = format.GetValue<string>(WCharacterFormat.FontNameBidiKey, null);
            if (ascii != null || farEast != null || other != null || bidi != null || format.IdctHintValue.HasValue)
            {
                W.RunFonts fonts = new W.RunFonts { Ascii = ascii, EastAsia = farEast, HighAnsi = other, ComplexScript = bidi };
                if (format.IdctHintValue == FontHintType.EastAsia)
                {
                    fonts.Hint = W.FontTypeHintValues.EastAsia;
                }
                else if (format.IdctHintValue == FontHintType.CS)
                {
                    fonts.Hint = W.FontTypeHintValues.ComplexScript;
                }
                yield return fonts;
            }
            if (format.BoldValue.HasValue) yield return new W.Bold { Val = OnOff(format.Bold) };
            if (format.BoldBidiValue.HasValue) yield return new W.BoldComplexScript { Val = OnOff(format.BoldBidi) };
            if (format.ItalicValue.HasValue) yield return new W.Italic { Val = OnOff(format.Italic) };
            if (format.ItalicBidiValue.HasValue) yield return new W.ItalicComplexScript { Val = OnOff(format.ItalicBidi) };
            if (format.AllCapsValue.HasValue) yield return new W.Caps { Val = OnOff(format.AllCaps) };
            if (format.StrikeoutValue.HasValue) yield return new W.Strike { Val = OnOff(format.Strikeout) };
            if (format.DoubleStrikeValue.HasValue) yield return new W.DoubleStrike { Val = OnOff(format.DoubleStrike) };
            if (format.HiddenValue.HasValue) yield return new W.Vanish { Val = OnOff(format.Hidden) };
            if (!format.TextColor.IsEmpty) yield return new W.Color { Val = format.TextColor.ToHex() };
            if (format.CharacterSpacingValue.HasValue) yield return new W.Spacing { Val = Twips(format.CharacterSpacing) };
            if (format.ScalingValue.HasValue) yield return new W.CharacterScale { Val = (int)format.Scaling };
            if (format.FontSizeValue.HasValue) yield return new W.FontSize { Val = HalfPoints(format.FontSize) };
            if (format.FontSizeBidiValue.HasValue) yield return new W.FontSizeComplexScript { Val = HalfPoints(format.FontSizeBidi) };
            if (!format.HighlightColor.IsEmpty) yield return new W.Highlight { Val = HighlightOf(format.HighlightColor) };
            if (format.UnderlineStyleValue.HasValue)
            {
                W.Underline underline = new W.Underline { Val = new W.UnderlineValues(UnderlineName(format.UnderlineStyle)) };
                if (!format.UnderlineColor.IsEmpty)
                {
                    underline.Color = format.UnderlineColor.ToHex();
                }
                yield return underline;
            }
            if (format.SubSuperScript != SubSuperScript.None)
            {
                yield return new W.VerticalTextAlignment { Val = format.SubSuperScript == SubSuperScript.SuperScript ? W.VerticalPositionValues.Superscript : W.VerticalPositionValues.Subscript };
            }
            if (format.BidiValue.HasValue) yield return new W.RightToLeftText { Val = OnOff(format.Bidi) };
            if (format.ComplexScriptValue.HasValue) yield return new W.ComplexScript { Val = OnOff(format.ComplexScript) };
            if (format.LocaleIdASCIIValue.HasValue || format.LocaleIdFarEastValue.HasValue || format.LocaleIdBidiValue.HasValue)
            {
                W.Languages languages = new W.Languages();
                if (format.LocaleIdASCIIValue.HasValue) languages.Val = LanguageTag(format.LocaleIdASCII);
                if (format.LocaleIdFarEastValue.HasValue) languages.EastAsia = LanguageTag(format.LocaleIdFarEast);
                if (format.LocaleIdBidiValue.HasValue) languages.Bidi = LanguageTag(format.LocaleIdBidi);
                yield return languages;
            }
        }

        /// <summary>
        /// A run-properties block of the given kind holding those of the elements that the format
        /// allows in it (a style, the document defaults and a list level have no highlight; the
        /// first two no right-to-left or complex-script flag), in the format's order.
        /// </summary>
        private static T AllowedRunProperties<T>(IEnumerable<OpenXmlElement> elements) where T : OpenXmlCompositeElement, new()
        {
            T rPr = new T();
            foreach (OpenXmlElement element in elements)
            {
                rPr.AddChild(element, false);
            }
            return rPr;
        }

        private static string HalfPoints(float points)
        {
            return ((int)Math.Round(points * 2)).ToString(CultureInfo.InvariantCulture);
        }

        private static string LanguageTag(short localeId)
        {
            try
            {
                return CultureInfo.GetCultureInfo((ushort)localeId).Name;
            }
            catch (CultureNotFoundException)
            {
                return "en-US";
            }
        }

        /// <summary>
        /// The WordprocessingML underline name: the model's name with a lower-case start, but for
        /// the four the format spells otherwise.
        /// </summary>
        private static string UnderlineName(UnderlineStyle style)
        {
            switch (style)
            {
                case UnderlineStyle.Wavy: return "wave";
                case UnderlineStyle.DashHeavy: return "dashedHeavy";
                case UnderlineStyle.DotDashHeavy: return "dashDotHeavy";
                case UnderlineStyle.DotDotDashHeavy: return "dashDotDotHeavy";
                default:
                    string name = style.ToString();
                    return char.ToLowerInvariant(name[0]) + name.Substring(1);
            }
        }

        private static readonly Dictionary<int, W.HighlightColorValues> Highlights = new Dictionary<int, W.HighlightColorValues>
        {
            { Rgb(255, 255, 0), W.HighlightColorValues.Yellow },
            { Rgb(0, 255, 0), W.HighlightColorValues.Green },
            { Rgb(0, 128, 0), W.HighlightColorValues.Green },
            { Rgb(0, 255, 255), W.HighlightColorValues.Cyan },
            { Rgb(255, 0, 255), W.HighlightColorValues.Magenta },
            { Rgb(0, 0, 255), W.HighlightColorValues.Blue },
            { Rgb(255, 0, 0), W.HighlightColorValues.Red },
            { Rgb(0, 0, 139), W.HighlightColorValues.DarkBlue },
            { Rgb(0, 139, 139), W.HighlightColorValues.DarkCyan },
            { Rgb(0, 100, 0), W.HighlightColorValues.DarkGreen },
            { Rgb(139, 0, 139), W.HighlightColorValues.DarkMagenta },
            { Rgb(139, 0, 0), W.HighlightColorValues.DarkRed },
            { Rgb(255, 215, 0), W.HighlightColorValues.DarkYellow },
            { Rgb(169, 169, 169), W.HighlightColorValues.DarkGray },
            { Rgb(211, 211, 211), W.HighlightColorValues.LightGray },
            { Rgb(0, 0, 0), W.HighlightColorValues.Black },
        };

        private static int Rgb(int r, int g, int b)
        {
            return (r << 16) | (g << 8) | b;
        }

        private static W.HighlightColorValues HighlightOf(Color color)
        {
            return Highlights.TryGetValue(Rgb(color.R, color.G, color.B), out W.HighlightColorValues value) ? value : W.HighlightColorValues.Yellow;
        }

        #endregion

        #region Paragraph properties

        private void AppendParagraphFormat(OpenXmlCompositeElement pPr, WParagraphFormat format, WListFormat listFormat)
        {
            if (format.KeepFollowValue.HasValue) pPr.Append(new W.KeepNext { Val = OnOff(format.KeepFollow) });
            if (format.KeepValue.HasValue) pPr.Append(new W.KeepLines { Val = OnOff(format.Keep) });
            if (format.WidowControlValue.HasValue) pPr.Append(new W.WidowControl { Val = OnOff(format.WidowControl) });
            if (listFormat != null)
            {
                W.NumberingProperties numPr = NumberingOf(listFormat);
                if (numPr != null)
                {
                    pPr.Append(numPr);
                }
            }
            if (format.HasBorders)
            {
                Borders b = format.Borders;
                W.ParagraphBorders borders = new W.ParagraphBorders();
                AppendBorder(borders, new W.TopBorder(), b.Top);
                AppendBorder(borders, new W.LeftBorder(), b.Left);
                AppendBorder(borders, new W.BottomBorder(), b.Bottom);
                AppendBorder(borders, new W.RightBorder(), b.Right);
                AppendBorder(borders, new W.BetweenBorder(), b.Horizontal);
                if (borders.HasChildren) pPr.Append(borders);
            }
            if (format.HasTabs)
            {
                W.Tabs tabs = new W.Tabs();
                foreach (Tab tab in format.Tabs)
                {
                    if (tab.DeletePosition > 0)
                    {
                        tabs.Append(new W.TabStop { Val = W.TabStopValues.Clear, Position = (int)tab.DeletePosition });
                    }
                    else
                    {
                        tabs.Append(new W.TabStop { Val = TabOf(tab.Justification), Position = Twips(tab.Position), Leader = LeaderOf(tab.TabLeader) });
                    }
                }
                pPr.Append(tabs);
            }
            if (format.BidiValue.HasValue) pPr.Append(new W.BiDi { Val = OnOff(format.Bidi) });
            bool hasSpacing = format.HasKey(WParagraphFormat.BeforeSpacingKey) || format.HasKey(WParagraphFormat.AfterSpacingKey) || format.HasKey(WParagraphFormat.LineSpacingKey)
                || format.SpaceBeforeAutoValue.HasValue || format.SpaceAfterAutoValue.HasValue;
            if (hasSpacing)
            {
                W.SpacingBetweenLines spacing = new W.SpacingBetweenLines();
                if (format.HasKey(WParagraphFormat.BeforeSpacingKey)) spacing.Before = TwipsText(format.BeforeSpacing);
                if (format.HasKey(WParagraphFormat.AfterSpacingKey)) spacing.After = TwipsText(format.AfterSpacing);
                if (format.SpaceBeforeAutoValue.HasValue) spacing.BeforeAutoSpacing = OnOff(format.SpaceBeforeAuto);
                if (format.SpaceAfterAutoValue.HasValue) spacing.AfterAutoSpacing = OnOff(format.SpaceAfterAuto);
                if (format.HasKey(WParagraphFormat.LineSpacingKey))
                {
                    spacing.Line = TwipsText(Math.Abs(format.LineSpacing));
                    spacing.LineRule = format.LineSpacingRule == LineSpacingRule.Exactly ? W.LineSpacingRuleValues.Exact : format.LineSpacingRule == LineSpacingRule.AtLeast ? W.LineSpacingRuleValues.AtLeast : W.LineSpacingRuleValues.Auto;
                }
                pPr.Append(spacing);
            }
            if (format.HasKey(WParagraphFormat.LeftIndentKey) || format.HasKey(WParagraphFormat.RightIndentKey) || format.HasKey(WParagraphFormat.FirstLineIndentKey))
            {
                W.Indentation indentation = new W.Indentation();
                if (format.HasKey(WParagraphFormat.LeftIndentKey)) indentation.Left = TwipsText(format.LeftIndent);
                if (format.HasKey(WParagraphFormat.RightIndentKey)) indentation.Right = TwipsText(format.RightIndent);
                if (format.HasKey(WParagraphFormat.FirstLineIndentKey))
                {
                    if (format.FirstLineIndent < 0)
                    {
                        indentation.Hanging = TwipsText(-format.FirstLineIndent);
                    }
                    else
                    {
                        indentation.FirstLine = TwipsText(format.FirstLineIndent);
                    }
                }
                pPr.Append(indentation);
            }
            if (format.ContextualSpacingValue.HasValue) pPr.Append(new W.ContextualSpacing { Val = OnOff(format.ContextualSpacing) });
            if (format.LogicalJustificationValue.HasValue) pPr.Append(new W.Justification { Val = JustificationOf(format.LogicalJustification) });
            if (format.OutlineLevelValue.HasValue && format.OutlineLevel != OutlineLevel.BodyText) pPr.Append(new W.OutlineLevel { Val = (int)format.OutlineLevel });
        }

        private static W.JustificationValues JustificationOf(HorizontalAlignment alignment)
        {
            switch (alignment)
            {
                case HorizontalAlignment.Center: return W.JustificationValues.Center;
                case HorizontalAlignment.Right: return W.JustificationValues.Right;
                case HorizontalAlignment.Justify: return W.JustificationValues.Both;
                case HorizontalAlignment.Distribute: return W.JustificationValues.Distribute;
                default: return W.JustificationValues.Left;
            }
        }

        private static W.TabStopValues TabOf(TabJustification justification)
        {
            switch (justification)
            {
                case TabJustification.Centered: return W.TabStopValues.Center;
                case TabJustification.Right: return W.TabStopValues.Right;
                case TabJustification.Decimal: return W.TabStopValues.Decimal;
                case TabJustification.Bar: return W.TabStopValues.Bar;
                case TabJustification.List: return W.TabStopValues.Number;
                default: return W.TabStopValues.Left;
            }
        }

        private static W.TabStopLeaderCharValues LeaderOf(TabLeader leader)
        {
            switch (leader)
            {
                case TabLeader.Dotted: return W.TabStopLeaderCharValues.Dot;
                case TabLeader.Hyphenated: return W.TabStopLeaderCharValues.Hyphen;
                case TabLeader.Single: return W.TabStopLeaderCharValues.Underscore;
                case TabLeader.Heavy: return W.TabStopLeaderCharValues.Heavy;
                default: return W.TabStopLeaderCharValues.None;
            }
        }

        #endregion

        #region Borders and shading

        private static void AppendBorder(OpenXmlCompositeElement parent, W.BorderType element, Border border)
        {
            if (!border.IsSet)
            {
                return;
            }
            element.Val = new W.BorderValues(BorderName(border.BorderType));
            element.Size = (uint)Math.Max(0, Math.Round(border.LineWidth * 8));
            element.Space = (uint)Math.Max(0, Math.Round(border.Space));
            element.Color = border.Color.IsEmpty ? "auto" : border.Color.ToHex();
            if (border.Shadow)
            {
                element.Shadow = OnOff(true);
            }
            parent.Append(element);
        }

        /// <summary>
        /// The WordprocessingML name of a border style. The model's three-line and double-line
        /// gap styles name their lines in the opposite order, so those are swapped here.
        /// </summary>
        private static string BorderName(BorderStyle style)
        {
            switch (style)
            {
                case BorderStyle.None: return "none";
                case BorderStyle.Cleared: return "nil";
                case BorderStyle.Dot: return "dotted";
                case BorderStyle.DashLargeGap: return "dashed";
                case BorderStyle.DotDash: return "dotDash";
                case BorderStyle.DotDotDash: return "dotDotDash";
                case BorderStyle.Wave: return "wave";
                case BorderStyle.DoubleWave: return "doubleWave";
                case BorderStyle.DashDotStroker: return "dashDotStroked";
                case BorderStyle.Emboss3D: return "threeDEmboss";
                case BorderStyle.Engrave3D: return "threeDEngrave";
                case BorderStyle.Hairline: return "single";
                case BorderStyle.ThinThinSmallGap: return "thickThinSmallGap";
                case BorderStyle.ThinThickMediumGap: return "thickThinMediumGap";
                case BorderStyle.ThickThinMediumGap: return "thinThickMediumGap";
                case BorderStyle.ThinThickLargeGap: return "thickThinLargeGap";
                case BorderStyle.ThickThinLargeGap: return "thinThickLargeGap";
                default:
                    string name = style.ToString();
                    return char.ToLowerInvariant(name[0]) + name.Substring(1);
            }
        }

        private static W.Shading ShadingOf(Color back, Color fore, TextureStyle texture)
        {
            if (back.IsEmpty && fore.IsEmpty && texture == TextureStyle.TextureNone)
            {
                return null;
            }
            return new W.Shading
            {
                Val = TextureOf(texture),
                Fill = back.IsEmpty ? "auto" : back.ToHex(),
                Color = fore.IsEmpty ? "auto" : fore.ToHex(),
            };
        }

        private static W.ShadingPatternValues TextureOf(TextureStyle texture)
        {
            string name = texture.ToString().Substring("Texture".Length);
            switch (name)
            {
                case "None": return W.ShadingPatternValues.Clear;
                case "Solid": return W.ShadingPatternValues.Solid;
                case "12Pt5Percent": return W.ShadingPatternValues.Percent12;
                case "37Pt5Percent": return W.ShadingPatternValues.Percent37;
                case "62Pt5Percent": return W.ShadingPatternValues.Percent62;
                case "87Pt5Percent": return W.ShadingPatternValues.Percent87;
            }
            if (name.EndsWith("Percent", StringComparison.Ordinal))
            {
                return new W.ShadingPatternValues("pct" + name.Substring(0, name.Length - "Percent".Length));
            }
            // DarkHorizontal -> thinHorzStripe is the light one; the "Dark" textures are the plain stripes.
            Dictionary<string, string> stripes = new Dictionary<string, string>
            {
                { "DarkHorizontal", "horzStripe" }, { "DarkVertical", "vertStripe" }, { "DarkDiagonalDown", "reverseDiagStripe" },
                { "DarkDiagonalUp", "diagStripe" }, { "DarkCross", "horzCross" }, { "DarkDiagonalCross", "diagCross" },
                { "Horizontal", "thinHorzStripe" }, { "Vertical", "thinVertStripe" }, { "DiagonalDown", "thinReverseDiagStripe" },
                { "DiagonalUp", "thinDiagStripe" }, { "Cross", "thinHorzCross" }, { "DiagonalCross", "thinDiagCross" },
            };
            return new W.ShadingPatternValues(stripes[name]);
        }

        #endregion

        #region Tables

        private W.Table WriteTable(WTable table)
        {
            W.Table t = new W.Table();
            RowFormat format = table.TableFormat;
            W.TableProperties tblPr = new W.TableProperties();
            if (!string.IsNullOrEmpty(table.DocxTableFormat.StyleName))
            {
                tblPr.Append(new W.TableStyle { Val = StyleIdOf(table.DocxTableFormat.StyleName, StyleType.TableStyle) });
            }
            if (format.WrapTextAround)
            {
                RowFormat.TablePositioning position = format.Positioning;
                tblPr.Append(new W.TablePositionProperties
                {
                    LeftFromText = (short)Twips(position.DistanceFromLeft),
                    RightFromText = (short)Twips(position.DistanceFromRight),
                    TopFromText = (short)Twips(position.DistanceFromTop),
                    BottomFromText = (short)Twips(position.DistanceFromBottom),
                    VerticalAnchor = position.VertRelationTo == VerticalRelation.Page ? W.VerticalAnchorValues.Page : position.VertRelationTo == VerticalRelation.Margin ? W.VerticalAnchorValues.Margin : W.VerticalAnchorValues.Text,
                    HorizontalAnchor = position.HorizRelationTo == HorizontalRelation.Page ? W.HorizontalAnchorValues.Page : position.HorizRelationTo == HorizontalRelation.Margin ? W.HorizontalAnchorValues.Margin : W.HorizontalAnchorValues.Text,
                    TablePositionX = Twips(position.HorizPosition),
                    TablePositionY = Twips(position.VertPosition),
                });
            }
            if (format.Bidi) tblPr.Append(new W.BiDiVisual());
            tblPr.Append(WidthOf<W.TableWidth>(format.PreferredWidth));
            if (format.HorizontalAlignment != RowAlignment.Left)
            {
                tblPr.Append(new W.TableJustification { Val = format.HorizontalAlignment == RowAlignment.Center ? W.TableRowAlignmentValues.Center : W.TableRowAlignmentValues.Right });
            }
            if (format.CellSpacing > 0) tblPr.Append(new W.TableCellSpacing { Width = TwipsText(format.CellSpacing), Type = W.TableWidthUnitValues.Dxa });
            if (format.LeftIndent != 0) tblPr.Append(new W.TableIndentation { Width = Twips(format.LeftIndent), Type = W.TableWidthUnitValues.Dxa });
            if (format.HasBorders)
            {
                Borders b = format.Borders;
                W.TableBorders borders = new W.TableBorders();
                AppendBorder(borders, new W.TopBorder(), b.Top);
                AppendBorder(borders, new W.LeftBorder(), b.Left);
                AppendBorder(borders, new W.BottomBorder(), b.Bottom);
                AppendBorder(borders, new W.RightBorder(), b.Right);
                AppendBorder(borders, new W.InsideHorizontalBorder(), b.Horizontal);
                AppendBorder(borders, new W.InsideVerticalBorder(), b.Vertical);
                tblPr.Append(borders);
            }
            W.Shading shading = ShadingOf(format.BackColor, format.ForeColor, format.TextureStyle);
            if (shading != null) tblPr.Append(shading);
            tblPr.Append(new W.TableLayout { Type = format.IsAutoResized ? W.TableLayoutValues.Autofit : W.TableLayoutValues.Fixed });
            W.TableCellMarginDefault margins = MarginsOf<W.TableCellMarginDefault>(format.Paddings, true);
            if (margins != null) tblPr.Append(margins);
            if (!string.IsNullOrEmpty(table.Title)) tblPr.Append(new W.TableCaption { Val = table.Title });
            if (!string.IsNullOrEmpty(table.Description)) tblPr.Append(new W.TableDescription { Val = table.Description });
            t.Append(tblPr);
            t.Append(WriteGrid(table));
            foreach (WTableRow row in table.Rows)
            {
                t.Append(WriteRow(row));
            }
            return t;
        }

        /// <summary>The grid: one column per grid span unit of the widest row, with the widths its cells give.</summary>
        private static W.TableGrid WriteGrid(WTable table)
        {
            List<float> widths = new List<float>();
            foreach (WTableRow row in table.Rows)
            {
                List<float> rowWidths = new List<float>();
                foreach (WTableCell cell in row.Cells)
                {
                    float width = CellWidthOf(cell);
                    for (int i = 0; i < Math.Max((short)1, cell.GridSpan); i++)
                    {
                        rowWidths.Add(width / Math.Max((short)1, cell.GridSpan));
                    }
                }
                if (rowWidths.Count > widths.Count)
                {
                    widths = rowWidths;
                }
            }
            W.TableGrid grid = new W.TableGrid();
            foreach (float width in widths)
            {
                grid.Append(new W.GridColumn { Width = TwipsText(width > 0 ? width : 72) });
            }
            return grid;
        }

        private static float CellWidthOf(WTableCell cell)
        {
            if (cell.Width > 0) return cell.Width;
            if (cell.CellFormat.CellWidth > 0) return cell.CellFormat.CellWidth;
            return cell.CellFormat.PreferredWidth.WidthType == FtsWidth.Point ? cell.CellFormat.PreferredWidth.Width : 0;
        }

        private W.TableRow WriteRow(WTableRow row)
        {
            W.TableRow tr = new W.TableRow();
            RowFormat format = row.RowFormat;
            W.TableRowProperties trPr = new W.TableRowProperties();
            if (!format.IsBreakAcrossPages) trPr.Append(new W.CantSplit());
            if (format.Height > 0) trPr.Append(new W.TableRowHeight { Val = (uint)Twips(format.Height), HeightType = row.HeightType == TableRowHeightType.Exactly ? W.HeightRuleValues.Exact : W.HeightRuleValues.AtLeast });
            if (format.IsHeaderRow) trPr.Append(new W.TableHeader());
            if (trPr.HasChildren) tr.Append(trPr);
            foreach (WTableCell cell in row.Cells)
            {
                tr.Append(WriteCell(cell));
            }
            return tr;
        }

        private W.TableCell WriteCell(WTableCell cell)
        {
            W.TableCell tc = new W.TableCell();
            CellFormat format = cell.CellFormat;
            W.TableCellProperties tcPr = new W.TableCellProperties();
            float width = CellWidthOf(cell);
            if (format.PreferredWidth.WidthType == FtsWidth.Percentage)
            {
                tcPr.Append(WidthOf<W.TableCellWidth>(format.PreferredWidth));
            }
            else
            {
                tcPr.Append(new W.TableCellWidth { Width = TwipsText(width), Type = width > 0 ? W.TableWidthUnitValues.Dxa : W.TableWidthUnitValues.Auto });
            }
            if (cell.GridSpan > 1) tcPr.Append(new W.GridSpan { Val = cell.GridSpan });
            if (format.VerticalMerge != CellMerge.None) tcPr.Append(new W.VerticalMerge { Val = format.VerticalMerge == CellMerge.Start ? W.MergedCellValues.Restart : W.MergedCellValues.Continue });
            if (format.HasBorders)
            {
                Borders b = format.Borders;
                W.TableCellBorders borders = new W.TableCellBorders();
                AppendBorder(borders, new W.TopBorder(), b.Top);
                AppendBorder(borders, new W.LeftBorder(), b.Left);
                AppendBorder(borders, new W.BottomBorder(), b.Bottom);
                AppendBorder(borders, new W.RightBorder(), b.Right);
                AppendBorder(borders, new W.InsideHorizontalBorder(), b.Horizontal);
                AppendBorder(borders, new W.InsideVerticalBorder(), b.Vertical);
                AppendBorder(borders, new W.TopLeftToBottomRightCellBorder(), b.DiagonalDown);
                AppendBorder(borders, new W.TopRightToBottomLeftCellBorder(), b.DiagonalUp);
                if (borders.HasChildren) tcPr.Append(borders);
            }
            W.Shading shading = ShadingOf(format.BackColor, format.ForeColor, format.TextureStyle);
            if (shading != null) tcPr.Append(shading);
            if (!format.SamePaddingsAsTable)
            {
                W.TableCellMargin margins = MarginsOf<W.TableCellMargin>(format.Paddings, false);
                if (margins != null) tcPr.Append(margins);
            }
            if (format.VerticalAlignment != VerticalAlignment.Top)
            {
                tcPr.Append(new W.TableCellVerticalAlignment { Val = format.VerticalAlignment == VerticalAlignment.Middle ? W.TableVerticalAlignmentValues.Center : W.TableVerticalAlignmentValues.Bottom });
            }
            tc.Append(tcPr);
            tc.Append(WriteBlocks(cell));
            // A cell must end with a paragraph.
            if (!(tc.LastChild is W.Paragraph))
            {
                tc.Append(new W.Paragraph());
            }
            return tc;
        }

        private static T WidthOf<T>(PreferredWidthInfo width) where T : W.TableWidthType, new()
        {
            T element = new T();
            switch (width.WidthType)
            {
                case FtsWidth.Percentage:
                    element.Type = W.TableWidthUnitValues.Pct;
                    element.Width = ((int)Math.Round(width.Width * 50)).ToString(CultureInfo.InvariantCulture);
                    break;
                case FtsWidth.Point:
                    element.Type = W.TableWidthUnitValues.Dxa;
                    element.Width = TwipsText(width.Width);
                    break;
                default:
                    element.Type = W.TableWidthUnitValues.Auto;
                    element.Width = "0";
                    break;
            }
            return element;
        }

        private static T MarginsOf<T>(Paddings paddings, bool tableDefault) where T : OpenXmlCompositeElement, new()
        {
            if (!paddings.LeftValue.HasValue && !paddings.RightValue.HasValue && !paddings.TopValue.HasValue && !paddings.BottomValue.HasValue)
            {
                return null;
            }
            T margins = new T();
            if (paddings.TopValue.HasValue) margins.Append(new W.TopMargin { Width = TwipsText(paddings.Top), Type = W.TableWidthUnitValues.Dxa });
            if (paddings.LeftValue.HasValue)
            {
                margins.Append(tableDefault ? (OpenXmlElement)new W.TableCellLeftMargin { Width = (short)Twips(paddings.Left), Type = W.TableWidthValues.Dxa } : new W.LeftMargin { Width = TwipsText(paddings.Left), Type = W.TableWidthUnitValues.Dxa });
            }
            if (paddings.BottomValue.HasValue) margins.Append(new W.BottomMargin { Width = TwipsText(paddings.Bottom), Type = W.TableWidthUnitValues.Dxa });
            if (paddings.RightValue.HasValue)
            {
                margins.Append(tableDefault ? (OpenXmlElement)new W.TableCellRightMargin { Width = (short)Twips(paddings.Right), Type = W.TableWidthValues.Dxa } : new W.RightMargin { Width = TwipsText(paddings.Right), Type = W.TableWidthUnitValues.Dxa });
            }
            return margins;
        }

        #endregion

        #region Sections

        private W.SectionProperties WriteSectionProperties(WSection section)
        {
            W.SectionProperties sectPr = new W.SectionProperties();
            WHeadersFooters hf = section.HeadersFooters;
            AppendHeaderFooter(sectPr, hf.Header, true, W.HeaderFooterValues.Default);
            AppendHeaderFooter(sectPr, hf.Footer, false, W.HeaderFooterValues.Default);
            if (section.PageSetup.DifferentFirstPage)
            {
                AppendHeaderFooter(sectPr, hf.FirstPageHeader, true, W.HeaderFooterValues.First);
                AppendHeaderFooter(sectPr, hf.FirstPageFooter, false, W.HeaderFooterValues.First);
            }
            if (section.PageSetup.DifferentOddAndEvenPages)
            {
                AppendHeaderFooter(sectPr, hf.EvenHeader, true, W.HeaderFooterValues.Even);
                AppendHeaderFooter(sectPr, hf.EvenFooter, false, W.HeaderFooterValues.Even);
            }
            WPageSetup setup = section.PageSetup;
            sectPr.Append(new W.FootnoteProperties(new W.NumberingFormat { Val = NumberFormatOf(setup.FootnoteNumberFormat) }, new W.NumberingStart { Val = (ushort)setup.InitialFootnoteNumber }));
            sectPr.Append(new W.EndnoteProperties(new W.NumberingFormat { Val = NumberFormatOf(setup.EndnoteNumberFormat) }, new W.NumberingStart { Val = (ushort)setup.InitialEndnoteNumber }));
            sectPr.Append(new W.SectionType { Val = SectionTypeOf(section.BreakCode) });
            sectPr.Append(new W.PageSize { Width = (uint)Twips(setup.PageSize.Width), Height = (uint)Twips(setup.PageSize.Height), Orient = setup.PageSize.Width > setup.PageSize.Height ? W.PageOrientationValues.Landscape : W.PageOrientationValues.Portrait });
            sectPr.Append(new W.PageMargin
            {
                Top = Twips(setup.Margins.Top),
                Right = (uint)Twips(setup.Margins.Right),
                Bottom = Twips(setup.Margins.Bottom),
                Left = (uint)Twips(setup.Margins.Left),
                Header = (uint)Twips(setup.HeaderDistance),
                Footer = (uint)Twips(setup.FooterDistance),
                Gutter = 0,
            });
            W.PageNumberType pageNumbers = new W.PageNumberType { Format = PageNumberFormatOf(setup.PageNumberStyle) };
            if (setup.RestartPageNumbering) pageNumbers.Start = setup.PageStartingNumber;
            sectPr.Append(pageNumbers);
            W.Columns columns = new W.Columns { ColumnCount = (short)Math.Max(1, setup.NumberOfColumns), EqualWidth = OnOff(setup.EqualColumnWidth) };
            if (setup.DrawLinesBetweenCols) columns.Separator = OnOff(true);
            if (setup.NumberOfColumns > 1)
            {
                foreach (Column column in section.Columns)
                {
                    columns.Append(new W.Column { Width = TwipsText(column.Width), Space = TwipsText(column.Space) });
                }
            }
            sectPr.Append(columns);
            if (setup.DifferentFirstPage) sectPr.Append(new W.TitlePage());
            if (setup.Bidi) sectPr.Append(new W.BiDi());
            return sectPr;
        }

        private void AppendHeaderFooter(W.SectionProperties sectPr, HeaderFooter body, bool isHeader, W.HeaderFooterValues type)
        {
            if (body.LinkToPrevious || body.ChildEntities.Count == 0)
            {
                return;
            }
            List<OpenXmlElement> blocks = WriteBlocks(body).ToList();
            if (isHeader)
            {
                var part = mainPart.AddNewPart<DocumentFormat.OpenXml.Packaging.HeaderPart>();
                part.Header = new W.Header(blocks);
                sectPr.Append(new W.HeaderReference { Type = type, Id = mainPart.GetIdOfPart(part) });
            }
            else
            {
                var part = mainPart.AddNewPart<DocumentFormat.OpenXml.Packaging.FooterPart>();
                part.Footer = new W.Footer(blocks);
                sectPr.Append(new W.FooterReference { Type = type, Id = mainPart.GetIdOfPart(part) });
            }
        }

        private static W.SectionMarkValues SectionTypeOf(SectionBreakCode code)
        {
            switch (code)
            {
                case SectionBreakCode.NoBreak: return W.SectionMarkValues.Continuous;
                case SectionBreakCode.NewColumn: return W.SectionMarkValues.NextColumn;
                case SectionBreakCode.EvenPage: return W.SectionMarkValues.EvenPage;
                case SectionBreakCode.OddPage: return W.SectionMarkValues.OddPage;
                default: return W.SectionMarkValues.NextPage;
            }
        }

        private static W.NumberFormatValues NumberFormatOf(FootEndNoteNumberFormat format)
        {
            switch (format)
            {
                case FootEndNoteNumberFormat.UpperCaseRoman: return W.NumberFormatValues.UpperRoman;
                case FootEndNoteNumberFormat.LowerCaseRoman: return W.NumberFormatValues.LowerRoman;
                case FootEndNoteNumberFormat.UpperCaseLetter: return W.NumberFormatValues.UpperLetter;
                case FootEndNoteNumberFormat.LowerCaseLetter: return W.NumberFormatValues.LowerLetter;
                default: return W.NumberFormatValues.Decimal;
            }
        }

        private static W.NumberFormatValues PageNumberFormatOf(PageNumberStyle style)
        {
            switch (style)
            {
                case PageNumberStyle.RomanUpper: return W.NumberFormatValues.UpperRoman;
                case PageNumberStyle.RomanLower: return W.NumberFormatValues.LowerRoman;
                case PageNumberStyle.LetterUpper: return W.NumberFormatValues.UpperLetter;
                case PageNumberStyle.LetterLower: return W.NumberFormatValues.LowerLetter;
                default: return W.NumberFormatValues.Decimal;
            }
        }

        #endregion
    }
}
