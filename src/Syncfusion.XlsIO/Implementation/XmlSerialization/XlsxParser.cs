/*
 * Reads a SpreadsheetML package with the Open XML SDK and fills an existing workbook. Parse copies
 * the input to memory, then reads document properties, custom XML parts, the theme, shared strings
 * and the stylesheet before it creates every worksheet and reads each one's part. The style pass
 * must finish first, because worksheet reading turns style indexes into workbook format indexes
 * through m_xfMap, resolves colors through m_themeColors and looks up conditional-format styles in
 * m_dxfs. Enumerated package values map to object-model values through parallel arrays kept by
 * XlsxSerializator, and missing attributes fall back to SpreadsheetML defaults.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Syncfusion.XlsIO.FormulaUtil;
using Syncfusion.XlsIO.Implementation.CellStructures;
using Syncfusion.XlsIO.Implementation.Collections;
using ConditionalFormats = Syncfusion.XlsIO.Implementation.Collections.ConditionalFormats;
using Syncfusion.XlsIO.Implementation.Shapes;
using Syncfusion.XlsIO.Implementation.Tables;
using Syncfusion.XlsIO.Parser.Biff_Records;
using Xdr = DocumentFormat.OpenXml.Drawing.Spreadsheet;
using A = DocumentFormat.OpenXml.Drawing;

namespace Syncfusion.XlsIO.Implementation.XmlSerialization
{
    // The package's cell style element, not the range style of the object model.
    using CellStyle = DocumentFormat.OpenXml.Spreadsheet.CellStyle;

    /// <summary>
    /// Reads an .xlsx package (SpreadsheetML) into a workbook through the Open XML SDK: what
    /// <see cref="XlsxSerializator"/> writes, as other programs write it.
    /// </summary>
    internal class XlsxParser
    {
        /// <summary>
        /// Workbook being filled; Parse adds worksheets, styles, names and custom XML parts to it
        /// rather than creating a new one.
        /// </summary>
        private readonly WorkbookImpl m_book;

        /// <summary>
        /// Maps the position of each cellXfs entry in the package to the index that
        /// InnerExtFormats.Add returned for it, so cell, row and column style attributes are
        /// translated through MapXf. ReadStyles fills it and must run before any worksheet is read;
        /// while the map is empty, every style index resolves to 0.
        /// </summary>
        private readonly List<int> m_xfMap = new List<int>();

        /// <summary>
        /// Differential formats (dxf) kept as package elements in stylesheet order; a conditional
        /// formatting rule's dxfId indexes this list, and ReadDxf copies the referenced entry onto
        /// the condition.
        /// </summary>
        private readonly List<DifferentialFormat> m_dxfs = new List<DifferentialFormat>();

        /// <summary>
        /// Custom number format codes from numFmts, keyed by numFmtId. NumberFormat checks here
        /// before the built-in table, so a package that defines a code under a built-in id
        /// overrides it.
        /// </summary>
        private readonly Dictionary<uint, string> m_numberFormats = new Dictionary<uint, string>();

        /// <summary>
        /// Fallback theme colors as RGB without alpha, indexed by a color's theme attribute.
        /// ReadTheme replaces the whole array when the package's color scheme has at least four
        /// entries, so the array's length then equals the scheme's entry count.
        /// </summary>
        private int[] m_themeColors = { 0xFFFFFF, 0x000000, 0xEEECE1, 0x1F497D, 0x4F81BD, 0xC0504D, 0x9BBB59, 0x8064A2, 0x4BACC6, 0xF79646, 0x0000FF, 0x800080 };

        /// <summary>
        /// Shared string items in sst order; a cell of type s holds a zero-based index into this
        /// list. It stays empty when the package has no shared string part, so every s cell then
        /// reads as having no value.
        /// </summary>
        private List<SharedStringItem> m_sharedStrings = new List<SharedStringItem>();

        /// <summary>
        /// Only stores the target workbook; nothing is read until Parse.
        /// </summary>
        internal XlsxParser(WorkbookImpl book)
        {
            m_book = book;
        }

        /// <summary>
        /// Reads the whole package from stream into the workbook. Throws InvalidDataException when
        /// the package has no workbook part. The input stream is read to its end and is not
        /// disposed here.
        /// </summary>
        internal void Parse(Stream stream)
        {
            // The package is opened from an in-memory copy, so the input needs to be neither
            // seekable nor kept open while the SDK works; false opens the copy read-only.
            MemoryStream copy = new MemoryStream();
            stream.CopyTo(copy);
            copy.Position = 0;
            using (SpreadsheetDocument document = SpreadsheetDocument.Open(copy, false))
            {
                WorkbookPart workbookPart = document.WorkbookPart;
                if (workbookPart == null)
                    throw new InvalidDataException("The package holds no workbook.");
                // Only the application name is taken from the extended properties, and each link
                // in that chain may be absent.
                if (document.ExtendedFilePropertiesPart != null && document.ExtendedFilePropertiesPart.Properties != null && document.ExtendedFilePropertiesPart.Properties.Application != null)
                    m_book.BuiltInDocumentProperties.ApplicationName = document.ExtendedFilePropertiesPart.Properties.Application.Text;
                // Each custom XML part is stored as raw bytes under its part URI; its content is
                // not parsed.
                foreach (DocumentFormat.OpenXml.Packaging.CustomXmlPart xmlPart in workbookPart.CustomXmlParts)
                {
                    using (Stream data = xmlPart.GetStream())
                    using (MemoryStream bytes = new MemoryStream())
                    {
                        data.CopyTo(bytes);
                        m_book.CustomXmlparts.Add(xmlPart.Uri.ToString()).Data = bytes.ToArray();
                    }
                }
                // Order matters here. The theme must be read before the stylesheet, because
                // ReadColor resolves theme indexes from m_themeColors while styles are built.
                // Shared strings and styles must both be in place before any worksheet is read.
                ReadTheme(workbookPart.ThemePart);
                if (workbookPart.SharedStringTablePart != null && workbookPart.SharedStringTablePart.SharedStringTable != null)
                    m_sharedStrings = workbookPart.SharedStringTablePart.SharedStringTable.Elements<SharedStringItem>().ToList();
                ReadStyles(workbookPart.WorkbookStylesPart);
                Workbook workbook = workbookPart.Workbook;
                WorkbookProtection protection = workbook.WorkbookProtection;
                // Absent lockWindows or lockStructure attributes count as false; Protect receives
                // lockWindows first and lockStructure second, and no password hash is carried
                // over.
                if (protection != null)
                    m_book.Protect(protection.LockWindows != null && protection.LockWindows.Value, protection.LockStructure != null && protection.LockStructure.Value);
                Sheets sheets = workbook.Sheets;
                List<KeyValuePair<WorksheetImpl, WorksheetPart>> parts = new List<KeyValuePair<WorksheetImpl, WorksheetPart>>();
                // All sheets are created first, in workbook order, and only then read, so every
                // sheet exists under its name before any content is loaded. An entry whose
                // relationship id is missing or points to a part that is not a worksheet part is
                // skipped and gets no sheet.
                if (sheets != null)
                {
                    foreach (Sheet entry in sheets.Elements<Sheet>())
                    {
                        WorksheetPart part = entry.Id != null ? workbookPart.GetPartById(entry.Id) as WorksheetPart : null;
                        if (part == null)
                            continue;
                        WorksheetImpl sheet = (WorksheetImpl)m_book.Worksheets.Create(entry.Name);
                        // Any state that is neither visible nor hidden, which leaves veryHidden,
                        // becomes StrongHidden.
                        if (entry.State != null && entry.State.Value != SheetStateValues.Visible)
                            sheet.Visibility = entry.State.Value == SheetStateValues.Hidden ? WorksheetVisibility.Hidden : WorksheetVisibility.StrongHidden;
                        parts.Add(new KeyValuePair<WorksheetImpl, WorksheetPart>(sheet, part));
                    }
                }
                foreach (KeyValuePair<WorksheetImpl, WorksheetPart> pair in parts)
                    ReadWorksheet(pair.Key, pair.Value);
                // A workbook is never left without a worksheet: when no sheet could be read, an
                // empty one named Sheet1 is added.
                if (m_book.Worksheets.Count == 0)
                    m_book.Worksheets.Create("Sheet1");
                if (workbook.BookViews != null)
                {
                    // Only the first workbook view is used, and its activeTab is ignored when it
                    // points past the created sheets.
                    WorkbookView view = workbook.BookViews.Elements<WorkbookView>().FirstOrDefault();
                    if (view != null && view.ActiveTab != null && view.ActiveTab.Value < m_book.Worksheets.Count)
                        m_book.ActiveSheetIndex = (int)view.ActiveTab.Value;
                }
                if (workbook.DefinedNames != null)
                {
                    foreach (DefinedName definedName in workbook.DefinedNames.Elements<DefinedName>())
                    {
                        // Names with the _xlnm. prefix are SpreadsheetML built-in names and are
                        // not added as user names; entries without a name are skipped as well.
                        if (definedName.Name == null || definedName.Name.Value.StartsWith("_xlnm."))
                            continue;
                        INames names = m_book.Names;
                        // localSheetId makes the name sheet-scoped. It is taken as a position in
                        // the created worksheet list, and an id past that list falls back to
                        // workbook scope.
                        if (definedName.LocalSheetId != null && definedName.LocalSheetId.Value < m_book.Worksheets.Count)
                            names = m_book.Worksheets[(int)definedName.LocalSheetId.Value].Names;
                        // When the same name appears twice in one scope, the first definition wins
                        // and later ones are ignored.
                        if (names.Contains(definedName.Name))
                            continue;
                        IName name = names.Add(definedName.Name);
                        // The definition text from the package is assigned to the name unchanged.
                        name.Value = definedName.Text;
                        if (definedName.Hidden != null && definedName.Hidden.Value)
                            ((NameImpl)name).Visible = false;
                    }
                }
            }
        }

        #region Styles

        /// <summary>
        /// Builds m_themeColors from the theme's color scheme, with one entry per scheme child in
        /// document order. Each entry uses the srgbClr val, else the sysClr lastClr value, else 0.
        /// With no theme part, or fewer than four colors, the fallback table is kept.
        /// </summary>
        private void ReadTheme(ThemePart part)
        {
            if (part == null || part.Theme == null || part.Theme.ThemeElements == null || part.Theme.ThemeElements.ColorScheme == null)
                return;
            List<int> colors = new List<int>();
            foreach (OpenXmlElement element in part.Theme.ThemeElements.ColorScheme.ChildElements)
            {
                A.RgbColorModelHex rgb = element.GetFirstChild<A.RgbColorModelHex>();
                A.SystemColor system = element.GetFirstChild<A.SystemColor>();
                string hex = rgb != null && rgb.Val != null ? rgb.Val.Value : system != null && system.LastColor != null ? system.LastColor.Value : null;
                // Hex strings are parsed without alpha; ReadColor adds the opaque alpha when it
                // uses them.
                colors.Add(hex != null ? int.Parse(hex, NumberStyles.HexNumber) : 0);
            }
            if (colors.Count >= 4)
            {
                // The scheme lists dark 1, light 1, dark 2, light 2; theme indexes take light first.
                int dark1 = colors[0], light1 = colors[1], dark2 = colors[2], light2 = colors[3];
                // Example: a scheme read as dk1 000000, lt1 FFFFFF, dk2 1F497D, lt2 EEECE1 ends as
                // index 0 FFFFFF, 1 000000, 2 EEECE1, 3 1F497D. Entries from index 4 on keep their
                // scheme positions.
                colors[0] = light1;
                colors[1] = dark1;
                colors[2] = light2;
                colors[3] = dark2;
                m_themeColors = colors.ToArray();
            }
        }

        /// <summary>
        /// Turns a SpreadsheetML color element into an ARGB int. Attributes are tried in the order
        /// rgb, theme, indexed, auto, and the first usable one wins. The tint is then applied to
        /// whatever was chosen, including the fallback when none of those attributes is set.
        /// Indexed colors at 64 or above and auto colors return the fallback untouched, without
        /// tint.
        /// </summary>
        private int ReadColor(ColorType color, int fallback)
        {
            if (color == null)
                return fallback;
            int argb = fallback;
            if (color.Rgb != null && color.Rgb.Value != null)
            {
                string hex = color.Rgb.Value;
                // A six-digit rgb gets an opaque alpha prefixed, so 4F81BD becomes FF4F81BD;
                // eight-digit values keep their own alpha. Parsing as uint and then casting keeps
                // the bit pattern, so opaque colors become negative ints.
                argb = (int)uint.Parse(hex.Length == 6 ? "FF" + hex : hex, NumberStyles.HexNumber);
            }
            else if (color.Theme != null && color.Theme.Value < m_themeColors.Length)
                argb = unchecked((int)0xFF000000) | m_themeColors[color.Theme.Value];
            else if (color.Indexed != null)
            {
                uint index = color.Indexed.Value;
                // Indexes 0 to 7 are read as palette entries 8 to 15; indexes 8 to 63 are used
                // directly.
                if (index < 8)
                    argb = ColorExtension.IndexToArgb((ExcelKnownColors)(index + 8));
                else if (index < 64)
                    argb = ColorExtension.IndexToArgb((ExcelKnownColors)index);
                else
                    return fallback;
            }
            else if (color.Auto != null && color.Auto.Value)
                return fallback;
            // A tint of 0, or no tint, leaves the chosen color as it is.
            if (color.Tint != null && color.Tint.Value != 0)
                argb = ApplyTint(argb, color.Tint.Value);
            return argb;
        }

        /// <summary>
        /// Lightens or darkens a color by tint, which SpreadsheetML keeps between -1 and 1. The RGB
        /// bytes are turned into hue, saturation and lightness, only the lightness is changed, and
        /// the result is turned back into RGB. The input alpha is dropped, and the result is always
        /// opaque.
        /// </summary>
        private static int ApplyTint(int argb, double tint)
        {
            double r = ((argb >> 16) & 0xFF) / 255.0, g = ((argb >> 8) & 0xFF) / 255.0, b = (argb & 0xFF) / 255.0;
            double max = Math.Max(r, Math.Max(g, b)), min = Math.Min(r, Math.Min(g, b));
            double h = 0, s = 0, l = (max + min) / 2;
            // For gray input, where max equals min, hue and saturation stay 0, and the color is
            // still gray after the change.
            if (max != min)
            {
                double d = max - min;
                s = l > 0.5 ? d / (2 - max - min) : d / (max + min);
                if (max == r) h = (g - b) / d + (g < b ? 6 : 0);
                else if (max == g) h = (b - r) / d + 2;
                else h = (r - g) / d + 4;
                // Hue is scaled to 0..1 so the hue helper below can shift it by thirds for the red
                // and blue channels.
                h /= 6;
            }
            // A negative tint scales lightness toward 0; a positive tint moves it toward 1 by that
            // fraction. Example: l = 0.5 with tint 0.4 gives 0.5 * 0.6 + 0.4 = 0.7, and with tint
            // -0.25 it gives 0.375.
            l = tint < 0 ? l * (1 + tint) : l * (1 - tint) + tint;
            // HSL-to-RGB step for one channel: t is the hue shifted for that channel and wrapped
            // into 0..1 before the piecewise ramp is applied.
            Func<double, double, double, double> hue = (p, q, t) =>
            {
                if (t < 0) t += 1;
                if (t > 1) t -= 1;
                if (t < 1.0 / 6) return p + (q - p) * 6 * t;
                if (t < 0.5) return q;
                if (t < 2.0 / 3) return p + (q - p) * (2.0 / 3 - t) * 6;
                return p;
            };
            // Example: white has l = 1 and s = 0, so tint -0.5 makes l 0.5. Each channel is then
            // Math.Round(127.5), which rounds to the even value 128, giving FF808080.
            if (s == 0)
                r = g = b = l;
            else
            {
                double q = l < 0.5 ? l * (1 + s) : l + s - l * s;
                double p = 2 * l - q;
                r = hue(p, q, h + 1.0 / 3);
                g = hue(p, q, h);
                b = hue(p, q, h - 1.0 / 3);
            }
            return unchecked((int)0xFF000000) | ((int)Math.Round(r * 255) << 16) | ((int)Math.Round(g * 255) << 8) | (int)Math.Round(b * 255);
        }

        /// <summary>
        /// Resolves a numFmtId from the custom codes in numFmts first, then from the built-in table
        /// in FormatParserImpl, and returns General when neither knows the id.
        /// </summary>
        private string NumberFormat(uint id)
        {
            string format;
            if (m_numberFormats.TryGetValue(id, out format))
                return format;
            return FormatParser.FormatParserImpl.GetBuiltInFormat((int)id) ?? "General";
        }

        /// <summary>
        /// Reads the stylesheet into workbook formats. Font 0 becomes the workbook's standard font
        /// through format 0. Named styles come from cellStyleXfs, with their names from cellStyles.
        /// Each cellXfs entry becomes a new workbook format whose index is recorded in m_xfMap.
        /// Differential formats are kept for conditional formatting. Nothing is read when the part
        /// or its stylesheet is missing, which leaves m_xfMap empty.
        /// </summary>
        private void ReadStyles(WorkbookStylesPart part)
        {
            Stylesheet stylesheet = part != null ? part.Stylesheet : null;
            if (stylesheet == null)
                return;
            if (stylesheet.NumberingFormats != null)
                foreach (NumberingFormat format in stylesheet.NumberingFormats.Elements<NumberingFormat>())
                    if (format.NumberFormatId != null && format.FormatCode != null)
                        m_numberFormats[format.NumberFormatId.Value] = format.FormatCode.Value;
            // Fonts, fills and borders are kept as lists so cell formats can look them up by id;
            // ApplyCellFormat ignores ids past the end.
            List<Font> fonts = stylesheet.Fonts != null ? stylesheet.Fonts.Elements<Font>().ToList() : new List<Font>();
            List<Fill> fills = stylesheet.Fills != null ? stylesheet.Fills.Elements<Fill>().ToList() : new List<Fill>();
            List<Border> borders = stylesheet.Borders != null ? stylesheet.Borders.Elements<Border>().ToList() : new List<Border>();
            if (fonts.Count > 0)
            {
                // Font 0 is the package's default font. It is applied to format 0, and its name
                // and size also become the workbook's standard font and size.
                ExtendedFormatImpl normal = m_book.InnerExtFormats[0];
                ApplyFont(fonts[0], normal);
                m_book.StandardFont = normal.m_fontName;
                m_book.StandardFontSize = normal.m_fontSize;
            }
            // styleNames runs parallel to cellStyleXfs: slot i holds the name of the cell style
            // that uses xf i, or null when no named style points at it.
            List<string> styleNames = new List<string>();
            List<CellFormat> styleFormats = stylesheet.CellStyleFormats != null ? stylesheet.CellStyleFormats.Elements<CellFormat>().ToList() : new List<CellFormat>();
            for (int i = 0; i < styleFormats.Count; i++)
                styleNames.Add(null);
            if (stylesheet.CellStyles != null)
            {
                foreach (CellStyle style in stylesheet.CellStyles.Elements<CellStyle>())
                {
                    // A cell style is skipped when it lacks a name or an xfId, or when its xfId is
                    // past the end of cellStyleXfs.
                    if (style.FormatId == null || style.FormatId.Value >= styleNames.Count || style.Name == null)
                        continue;
                    string name = StyleName(style);
                    styleNames[(int)style.FormatId.Value] = name;
                    // A style the workbook already has is left as it is; only new styles get the
                    // formatting of their cellStyleXfs entry.
                    if (!m_book.Styles.Contains(name))
                    {
                        IStyle added = m_book.Styles[name] ?? m_book.Styles.Add(name);
                        ExtendedFormatImpl format = ((ExtendedFormatBase)added).Format;
                        ApplyCellFormat(styleFormats[(int)style.FormatId.Value], format, fonts, fills, borders);
                    }
                }
            }
            if (stylesheet.CellFormats != null)
            {
                // Each cellXfs entry starts from a new format and gets only its own attributes.
                // The named style it refers to through xfId contributes its name, not its
                // formatting.
                foreach (CellFormat cellFormat in stylesheet.CellFormats.Elements<CellFormat>())
                {
                    ExtendedFormatImpl format = new ExtendedFormatImpl(m_book);
                    ApplyCellFormat(cellFormat, format, fonts, fills, borders);
                    if (cellFormat.FormatId != null && cellFormat.FormatId.Value < styleNames.Count && styleNames[(int)cellFormat.FormatId.Value] != null)
                        format.m_styleName = styleNames[(int)cellFormat.FormatId.Value];
                    // m_xfMap grows in step with cellXfs, so position i in the package keeps
                    // mapping to the right workbook format even when Add returns a different
                    // index.
                    m_xfMap.Add(m_book.InnerExtFormats.Add(format));
                }
            }
            // dxfs are not turned into formats here; ReadConditionalFormatting applies them rule
            // by rule.
            if (stylesheet.DifferentialFormats != null)
                m_dxfs.AddRange(stylesheet.DifferentialFormats.Elements<DifferentialFormat>());
        }

        /// <summary>
        /// Maps a cell style to the name used in the workbook's style collection. Known builtinId
        /// values win. Otherwise spaces and percent signs are removed, hyphens become underscores,
        /// and a case-insensitive match against BuiltInStyles returns the member's spelling. Any
        /// other name is returned unchanged, so user-defined styles keep their names.
        /// </summary>
        private static string StyleName(CellStyle style)
        {
            if (style.BuiltinId != null)
            {
                switch (style.BuiltinId.Value)
                {
                    case 0: return "Normal";
                    case 3: return "Comma";
                    case 4: return "Currency";
                    case 5: return "Percent";
                    case 6: return "Comma0";
                    case 7: return "Currency0";
                    case 15: return "Title";
                    case 16: return "Heading1";
                    case 17: return "Heading2";
                    case 18: return "Heading3";
                    case 19: return "Heading4";
                }
            }
            string name = style.Name.Value;
            BuiltInStyles builtIn;
            // Example: Check Cell is compacted to CheckCell and Output-Total to Output_Total
            // before the lookup. A failed lookup returns the original name, not the compacted one.
            string compact = name.Replace(" ", string.Empty).Replace("%", string.Empty).Replace("-", "_");
            if (Enum.TryParse(compact, true, out builtIn))
                return builtIn.ToString();
            return name;
        }

        /// <summary>
        /// Copies one xf element onto format. Only attributes present in the element change the
        /// format, so the target's values remain for everything else. Font, fill and border ids
        /// index the lists built by ReadStyles and are ignored when out of range.
        /// </summary>
        private void ApplyCellFormat(CellFormat cellFormat, ExtendedFormatImpl format, List<Font> fonts, List<Fill> fills, List<Border> borders)
        {
            if (cellFormat.NumberFormatId != null)
                format.m_numberFormat = NumberFormat(cellFormat.NumberFormatId.Value);
            if (cellFormat.FontId != null && cellFormat.FontId.Value < fonts.Count)
                ApplyFont(fonts[(int)cellFormat.FontId.Value], format);
            if (cellFormat.FillId != null && cellFormat.FillId.Value < fills.Count)
                ApplyFill(fills[(int)cellFormat.FillId.Value], format);
            if (cellFormat.BorderId != null && cellFormat.BorderId.Value < borders.Count)
                ApplyBorder(borders[(int)cellFormat.BorderId.Value], format);
            if (cellFormat.QuotePrefix != null && cellFormat.QuotePrefix.Value)
                format.m_quotePrefix = true;
            Alignment alignment = cellFormat.Alignment;
            if (alignment != null)
            {
                // Alignments map through XlsxSerializator's parallel value and enum arrays. A
                // value missing from the array gives index -1, which Math.Max turns into the first
                // entry.
                if (alignment.Horizontal != null)
                    format.m_hAlign = XlsxSerializator.HAligns[Math.Max(0, Array.IndexOf(XlsxSerializator.HAlignValues, alignment.Horizontal.Value))];
                if (alignment.Vertical != null)
                    format.m_vAlign = XlsxSerializator.VAligns[Math.Max(0, Array.IndexOf(XlsxSerializator.VAlignValues, alignment.Vertical.Value))];
                if (alignment.Indent != null)
                    format.m_indent = (int)alignment.Indent.Value;
                // textRotation is copied as a number, with no conversion of its range.
                if (alignment.TextRotation != null)
                    format.m_rotation = (int)alignment.TextRotation.Value;
                if (alignment.WrapText != null)
                    format.m_wrap = alignment.WrapText.Value;
                if (alignment.ShrinkToFit != null)
                    format.m_shrink = alignment.ShrinkToFit.Value;
            }
            Protection protection = cellFormat.Protection;
            if (protection != null)
            {
                if (protection.Locked != null)
                    format.m_locked = protection.Locked.Value;
                if (protection.Hidden != null)
                    format.m_hidden = protection.Hidden.Value;
            }
        }

        /// <summary>
        /// Copies a font element onto format. Bold, italic, strike and underline are always reset
        /// from the element, so a font without them clears earlier settings; size and name change
        /// only when present.
        /// </summary>
        private void ApplyFont(Font font, ExtendedFormatImpl format)
        {
            format.m_bold = IsOn(font.Bold);
            format.m_italic = IsOn(font.Italic);
            format.m_strikeout = IsOn(font.Strike);
            format.m_underline = ExcelUnderline.None;
            if (font.Underline != null)
            {
                // An underline element with no val means single underline; val none maps back to
                // no underline.
                UnderlineValues value = font.Underline.Val != null ? font.Underline.Val.Value : UnderlineValues.Single;
                format.m_underline = value == UnderlineValues.Double ? ExcelUnderline.Double : value == UnderlineValues.SingleAccounting ? ExcelUnderline.SingleAccounting : value == UnderlineValues.DoubleAccounting ? ExcelUnderline.DoubleAccounting : value == UnderlineValues.None ? ExcelUnderline.None : ExcelUnderline.Single;
            }
            if (font.VerticalTextAlignment != null && font.VerticalTextAlignment.Val != null)
                format.m_fontVAlign = font.VerticalTextAlignment.Val.Value == VerticalAlignmentRunValues.Superscript ? ExcelFontVertialAlignment.Superscript : font.VerticalTextAlignment.Val.Value == VerticalAlignmentRunValues.Subscript ? ExcelFontVertialAlignment.Subscript : ExcelFontVertialAlignment.Baseline;
            if (font.FontSize != null && font.FontSize.Val != null)
                format.m_fontSize = font.FontSize.Val.Value;
            if (font.FontName != null && font.FontName.Val != null)
                format.m_fontName = font.FontName.Val.Value;
            Color color = font.Color;
            // A font counts as automatic color when it has no color, an auto color, or theme color
            // 1 without a tint; after ReadTheme's swap, index 1 holds the scheme's dk1. Automatic
            // fonts store black as their color.
            bool automatic = color == null || (color.Auto != null && color.Auto.Value) || (color.Theme != null && color.Theme.Value == 1 && color.Tint == null);
            format.m_fontAutoColor = automatic;
            format.m_fontColor = automatic ? ColorExtension.Black : ReadColor(color, ColorExtension.Black);
        }

        /// <summary>
        /// A boolean property element counts as on when it is present with no val or with val true;
        /// an absent element means off.
        /// </summary>
        private static bool IsOn(BooleanPropertyType property)
        {
            return property != null && (property.Val == null || property.Val.Value);
        }

        /// <summary>
        /// Copies a fill onto format. A gradient fill is reduced to a solid fill in its first
        /// stop's color. A gradient with no stops, or a fill with neither child, leaves the format
        /// unchanged.
        /// </summary>
        private void ApplyFill(Fill fill, ExtendedFormatImpl format)
        {
            PatternFill pattern = fill.PatternFill;
            if (pattern == null)
            {
                if (fill.GradientFill != null)
                {
                    GradientStop stop = fill.GradientFill.Elements<GradientStop>().FirstOrDefault();
                    if (stop != null)
                    {
                        format.m_fillPattern = ExcelPattern.Solid;
                        format.m_fillColor = ReadColor(stop.Color, ColorExtension.White);
                    }
                }
                return;
            }
            PatternValues type = pattern.PatternType != null ? pattern.PatternType.Value : PatternValues.None;
            int index = Array.IndexOf(XlsxSerializator.PatternValuesList, type);
            // An unknown pattern type becomes Solid, while a patternFill with no patternType
            // counts as none.
            format.m_fillPattern = index < 0 ? ExcelPattern.Solid : XlsxSerializator.Patterns[index];
            if (format.m_fillPattern == ExcelPattern.None)
                return;
            // For a solid fill, fgColor is the fill color. For other patterns, fgColor becomes the
            // pattern color and bgColor the fill color, with black and white as their fallbacks.
            if (format.m_fillPattern == ExcelPattern.Solid)
                format.m_fillColor = ReadColor(pattern.ForegroundColor, ColorExtension.Black);
            else
            {
                format.m_patternColor = ReadColor(pattern.ForegroundColor, ColorExtension.Black);
                format.m_fillColor = ReadColor(pattern.BackgroundColor, ColorExtension.White);
            }
        }

        /// <summary>
        /// Copies borders into six slots of m_borderStyles and m_borderColors: 0 left, 1 top, 2
        /// bottom, 3 right, 4 diagonal down, 5 diagonal up. The single diagonal element is used for
        /// each direction whose flag is set, so when both flags are set the same line is copied
        /// into slots 4 and 5.
        /// </summary>
        private void ApplyBorder(Border border, ExtendedFormatImpl format)
        {
            ReadSide(border.LeftBorder, format, 0);
            ReadSide(border.TopBorder, format, 1);
            ReadSide(border.BottomBorder, format, 2);
            ReadSide(border.RightBorder, format, 3);
            if (border.DiagonalDown != null && border.DiagonalDown.Value)
                ReadSide(border.DiagonalBorder, format, 4);
            if (border.DiagonalUp != null && border.DiagonalUp.Value)
                ReadSide(border.DiagonalBorder, format, 5);
        }

        /// <summary>
        /// A side with no style is left as it was, and an unknown style becomes Thin. The color
        /// falls back to black when absent.
        /// </summary>
        private void ReadSide(BorderPropertiesType side, ExtendedFormatImpl format, int slot)
        {
            if (side == null || side.Style == null)
                return;
            int index = Array.IndexOf(XlsxSerializator.BorderStyleValuesList, side.Style.Value);
            format.m_borderStyles[slot] = index < 0 ? ExcelLineStyle.Thin : XlsxSerializator.LineStyles[index];
            format.m_borderColors[slot] = ReadColor(side.Color, ColorExtension.Black);
        }

        /// <summary>
        /// Translates a package style index into a workbook format index; a missing index, or one
        /// past cellXfs, gives 0. Example: with m_xfMap holding 0 and 17, s=1 gives 17 and s=5
        /// gives 0.
        /// </summary>
        private int MapXf(uint? index)
        {
            if (index == null || index.Value >= m_xfMap.Count)
                return 0;
            return m_xfMap[(int)index.Value];
        }

        #endregion

        #region Worksheet

        /// <summary>
        /// Reads one worksheet part into sheet. Sheet properties, view, default sizes and columns
        /// come first, then cell data, protection, filter, merges, conditional formats, validations
        /// and hyperlinks, and finally the comments, drawing and table parts related to this part.
        /// Every style index goes through m_xfMap, so ReadStyles must already have run. A part
        /// without a worksheet element leaves the sheet empty.
        /// </summary>
        private void ReadWorksheet(WorksheetImpl sheet, WorksheetPart part)
        {
            Worksheet worksheet = part.Worksheet;
            if (worksheet == null)
                return;
            SheetProperties properties = worksheet.SheetProperties;
            if (properties != null && properties.OutlineProperties != null)
            {
                if (properties.OutlineProperties.SummaryBelow != null)
                    sheet.PageSetup.IsSummaryRowBelow = properties.OutlineProperties.SummaryBelow.Value;
                if (properties.OutlineProperties.SummaryRight != null)
                    sheet.PageSetup.IsSummaryColumnRight = properties.OutlineProperties.SummaryRight.Value;
            }
            // The tab color is read as ARGB and then turned into a palette index by
            // ColorExtension.ArgbToIndex, so the stored color is a palette entry.
            if (properties != null && properties.TabColor != null)
                sheet.TabColor = ColorExtension.ArgbToIndex(ReadColor(properties.TabColor, ColorExtension.Black));
            ReadView(sheet, worksheet.GetFirstChild<SheetViews>());
            SheetFormatProperties format = worksheet.GetFirstChild<SheetFormatProperties>();
            if (format != null)
            {
                // defaultRowHeight is in points and is stored unchanged.
                if (format.DefaultRowHeight != null)
                    sheet.StandardHeight = format.DefaultRowHeight.Value;
                // CustomHeight is assigned even when the attribute is absent, so such a sheet gets
                // false.
                sheet.CustomHeight = format.CustomHeight != null && format.CustomHeight.Value;
                // defaultColWidth wins. Otherwise baseColWidth plus 0.71 is used, so baseColWidth
                // 8 gives 8.71. With neither, StandardWidth keeps its value.
                if (format.DefaultColumnWidth != null)
                    sheet.StandardWidth = format.DefaultColumnWidth.Value;
                else if (format.BaseColumnWidth != null)
                    sheet.StandardWidth = format.BaseColumnWidth.Value + 0.71;
            }
            Columns columns = worksheet.GetFirstChild<Columns>();
            if (columns != null)
            {
                // A col element covers columns min to max, and each of them gets its own column
                // info, with max capped at WorksheetImpl.MaxColumnCount. Elements missing min or
                // max are skipped.
                foreach (Column column in columns.Elements<Column>())
                {
                    if (column.Min == null || column.Max == null)
                        continue;
                    for (uint c = column.Min.Value; c <= Math.Min(column.Max.Value, WorksheetImpl.MaxColumnCount); c++)
                    {
                        ColumnInfoRecord info = sheet.GetOrCreateColumnInfo((int)c);
                        if (column.Width != null)
                            info.ColumnWidth = (ushort)Math.Min(ushort.MaxValue, Math.Round(column.Width.Value * 256));
                        // customWidth, hidden and collapsed are written on every covered column,
                        // so an absent attribute sets the flag to false.
                        info.IsUserSet = column.CustomWidth != null && column.CustomWidth.Value;
                        info.IsHidden = column.Hidden != null && column.Hidden.Value;
                        if (column.Style != null)
                            info.ExtendedFormatIndex = (ushort)MapXf(column.Style.Value);
                        if (column.OutlineLevel != null)
                            info.OutlineLevel = column.OutlineLevel.Value;
                        info.IsCollapsed = column.Collapsed != null && column.Collapsed.Value;
                    }
                }
            }
            SheetData data = worksheet.GetFirstChild<SheetData>();
            if (data != null)
                ReadSheetData(sheet, data);
            SheetProtection protection = worksheet.GetFirstChild<SheetProtection>();
            // Protection is applied only when the sheet attribute is true. Each attribute set to
            // true locks that action, and an absent attribute takes the default passed as the
            // second argument. Every action that ends up unlocked adds its flag to allowed:
            // formatCells="0" adds FormattingCells, and an absent objects attribute adds Objects
            // because its default is unlocked.
            if (protection != null && protection.Sheet != null && protection.Sheet.Value)
            {
                ExcelSheetProtection allowed = ExcelSheetProtection.None;
                Action<BooleanValue, bool, ExcelSheetProtection> allow = (value, defaultLocked, flag) =>
                {
                    bool locked = value != null ? value.Value : defaultLocked;
                    if (!locked)
                        allowed |= flag;
                };
                allow(protection.Objects, false, ExcelSheetProtection.Objects);
                allow(protection.Scenarios, false, ExcelSheetProtection.Scenarios);
                allow(protection.FormatCells, true, ExcelSheetProtection.FormattingCells);
                allow(protection.FormatColumns, true, ExcelSheetProtection.FormattingColumns);
                allow(protection.FormatRows, true, ExcelSheetProtection.FormattingRows);
                allow(protection.InsertColumns, true, ExcelSheetProtection.InsertingColumns);
                allow(protection.InsertRows, true, ExcelSheetProtection.InsertingRows);
                allow(protection.InsertHyperlinks, true, ExcelSheetProtection.InsertingHyperlinks);
                allow(protection.DeleteColumns, true, ExcelSheetProtection.DeletingColumns);
                allow(protection.DeleteRows, true, ExcelSheetProtection.DeletingRows);
                allow(protection.SelectLockedCells, false, ExcelSheetProtection.LockedCells);
                allow(protection.Sort, true, ExcelSheetProtection.Sorting);
                allow(protection.AutoFilter, true, ExcelSheetProtection.Filtering);
                allow(protection.PivotTables, true, ExcelSheetProtection.UsingPivotTables);
                allow(protection.SelectUnlockedCells, false, ExcelSheetProtection.UnLockedCells);
                // No password or hash is carried over: Protect receives null together with the
                // allowed flags.
                sheet.Protect(null, allowed);
            }
            // An autoFilter without ref is skipped.
            AutoFilter autoFilter = worksheet.GetFirstChild<AutoFilter>();
            if (autoFilter != null && autoFilter.Reference != null)
                ReadAutoFilter(sheet, autoFilter);
            MergeCells merges = worksheet.GetFirstChild<MergeCells>();
            if (merges != null)
            {
                foreach (MergeCell merge in merges.Elements<MergeCell>())
                {
                    int r1, c1, r2, c2;
                    // Merge references that do not parse are skipped.
                    if (merge.Reference != null && RangeImpl.TryParseAddress(merge.Reference.Value, out r1, out c1, out r2, out c2))
                        sheet.AddMerge(r1, c1, r2, c2, false);
                }
            }
            // Every conditionalFormatting element is read, not only the first, and each becomes
            // its own block.
            foreach (ConditionalFormatting formatting in worksheet.Elements<ConditionalFormatting>())
                ReadConditionalFormatting(sheet, formatting);
            DataValidations validations = worksheet.GetFirstChild<DataValidations>();
            if (validations != null)
                foreach (DataValidation validation in validations.Elements<DataValidation>())
                    ReadValidation(sheet, validation);
            Hyperlinks links = worksheet.GetFirstChild<Hyperlinks>();
            if (links != null)
                ReadHyperlinks(sheet, part, links);
            // Comments, pictures and tables come from parts related to the worksheet part rather
            // than from the sheet XML itself.
            if (part.WorksheetCommentsPart != null && part.WorksheetCommentsPart.Comments != null)
                ReadComments(sheet, part.WorksheetCommentsPart.Comments);
            if (part.DrawingsPart != null && part.DrawingsPart.WorksheetDrawing != null)
                ReadDrawing(sheet, part.DrawingsPart);
            foreach (TableDefinitionPart tablePart in part.TableDefinitionParts)
                ReadTable(sheet, tablePart.Table);
        }

        /// <summary>
        /// Reads only the first sheetView. Absent attributes leave the sheet's settings alone, and
        /// a zoom of 0 is ignored.
        /// </summary>
        private static void ReadView(WorksheetImpl sheet, SheetViews views)
        {
            SheetView view = views != null ? views.Elements<SheetView>().FirstOrDefault() : null;
            if (view == null)
                return;
            if (view.ShowGridLines != null)
                sheet.IsGridLinesVisible = view.ShowGridLines.Value;
            if (view.ShowRowColHeaders != null)
                sheet.IsRowColumnHeadersVisible = view.ShowRowColHeaders.Value;
            if (view.ZoomScale != null && view.ZoomScale.Value > 0)
                sheet.Zoom = (int)view.ZoomScale.Value;
            int r1, c1, r2, c2;
            if (view.TopLeftCell != null && RangeImpl.TryParseAddress(view.TopLeftCell.Value, out r1, out c1, out r2, out c2))
            {
                // The parsed topLeftCell is one-based, while FirstVisibleRow and
                // FirstVisibleColumn are zero-based, so B3 gives row 2 and column 1.
                sheet.FirstVisibleRow = r1 - 1;
                sheet.FirstVisibleColumn = c1 - 1;
            }
            Pane pane = view.Pane;
            // Only frozen panes are read; a split that is not frozen leaves the sheet unsplit. The
            // sheet's HorizontalSplit takes the pane's VerticalSplit and its VerticalSplit takes
            // the pane's HorizontalSplit, with a missing value giving 0.
            if (pane != null && pane.State != null && (pane.State.Value == PaneStateValues.Frozen || pane.State.Value == PaneStateValues.FrozenSplit))
            {
                sheet.HorizontalSplit = pane.VerticalSplit != null ? (int)pane.VerticalSplit.Value : 0;
                sheet.VerticalSplit = pane.HorizontalSplit != null ? (int)pane.HorizontalSplit.Value : 0;
            }
        }

        /// <summary>
        /// Reads every row and cell. A row without r follows the previous row, starting at 1. A
        /// cell without r goes one column right of the previous cell in the same row, starting at
        /// column 1. The shared formula table lives for one sheet only, since si indexes are scoped
        /// to a sheet.
        /// </summary>
        private void ReadSheetData(WorksheetImpl sheet, SheetData data)
        {
            Dictionary<uint, KeyValuePair<string, int[]>> sharedFormulas = new Dictionary<uint, KeyValuePair<string, int[]>>();
            int nextRow = 1;
            foreach (Row row in data.Elements<Row>())
            {
                int rowIndex = row.RowIndex != null ? (int)row.RowIndex.Value : nextRow;
                nextRow = rowIndex + 1;
                // Row storage is created only when the row carries something to keep: a height,
                // the hidden flag, an outline level above 0, or a custom format. Plain rows get no
                // storage, and only their cells are read.
                if (row.CustomHeight != null && row.CustomHeight.Value && row.Height != null || row.Hidden != null && row.Hidden.Value || row.OutlineLevel != null && row.OutlineLevel.Value > 0 || row.CustomFormat != null && row.CustomFormat.Value || row.Height != null)
                {
                    RowStorage storage = sheet.GetOrCreateRow(rowIndex);
                    // Heights are in points and stored in twentieths of a point, so ht=15 gives
                    // 300.
                    if (row.Height != null)
                    {
                        // A height without customHeight was fitted to the row's fonts.
                        storage.Height = (ushort)Math.Round(row.Height.Value * 20);
                        storage.HasRowHeight = true;
                        // IsBadFontHeight marks a custom height, and AutoHeight is always its
                        // opposite.
                        storage.IsBadFontHeight = row.CustomHeight != null && row.CustomHeight.Value;
                        storage.AutoHeight = !storage.IsBadFontHeight;
                    }
                    storage.IsHidden = row.Hidden != null && row.Hidden.Value;
                    if (row.OutlineLevel != null)
                        storage.OutlineLevel = row.OutlineLevel.Value;
                    storage.IsCollapsed = row.Collapsed != null && row.Collapsed.Value;
                    // The row style is used only when customFormat is set; an s attribute on its
                    // own is ignored.
                    if (row.CustomFormat != null && row.CustomFormat.Value && row.StyleIndex != null)
                    {
                        storage.IsFormatted = true;
                        storage.ExtendedFormatIndex = MapXf(row.StyleIndex.Value);
                    }
                }
                int nextColumn = 1;
                foreach (Cell cell in row.Elements<Cell>())
                {
                    int r = rowIndex, c = nextColumn, r2, c2;
                    // When present, the cell reference sets both row and column, and nextColumn
                    // then continues from that column.
                    if (cell.CellReference != null)
                        RangeImpl.TryParseAddress(cell.CellReference.Value, out r, out c, out r2, out c2);
                    nextColumn = c + 1;
                    ReadCell(sheet, r, c, cell, sharedFormulas);
                }
            }
        }

        /// <summary>
        /// Reads one c element into the sheet's cell store. The style index goes through MapXf, and
        /// the value is decoded by its t attribute, which defaults to number. The formula, whether
        /// plain, shared or array, then decides whether the value is kept as a cached formula
        /// result or as a constant.
        /// </summary>
        private void ReadCell(WorksheetImpl sheet, int row, int column, Cell cell, Dictionary<uint, KeyValuePair<string, int[]>> sharedFormulas)
        {
            CellData data = sheet.GetOrCreateCell(row, column);
            data.XFIndex = MapXf(cell.StyleIndex != null ? cell.StyleIndex.Value : null);
            CellValues type = cell.DataType != null ? cell.DataType.Value : CellValues.Number;
            string text = cell.CellValue != null ? cell.CellValue.Text : null;
            object value = null;
            if (type == CellValues.SharedString)
            {
                int index;
                // A shared string index that does not parse, or lies past the end of the list,
                // leaves the cell without a value; only its style and formula are kept.
                if (text != null && int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out index) && index < m_sharedStrings.Count)
                {
                    SharedStringItem item = m_sharedStrings[index];
                    value = item.InnerText;
                    // The plain text is always stored, and a rich text object is built only when
                    // the item has runs.
                    if (item.Elements<Run>().Any())
                        data.RichText = ReadRichText(sheet, row, column, item, data.XFIndex);
                }
            }
            else if (type == CellValues.InlineString)
                value = cell.InlineString != null ? cell.InlineString.InnerText : string.Empty;
            else if (type == CellValues.Boolean)
                value = text == "1" || string.Equals(text, "true", StringComparison.OrdinalIgnoreCase);
            else if (type == CellValues.Error)
                value = new CellError(text ?? "#N/A");
            else if (type == CellValues.String)
                value = text ?? string.Empty;
            else if (text != null)
            {
                // Any other type, including the default number and the date type, is first parsed
                // as an invariant number. Text that is not a number is tried as a date and stored
                // as an OLE Automation date number, and text that is neither leaves value null.
                double number;
                if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                    value = number;
                else
                {
                    DateTime date;
                    if (DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out date))
                        value = date.ToOADate();
                }
            }
            CellFormula formula = cell.CellFormula;
            string formulaText = formula != null ? formula.Text : null;
            if (formula != null)
            {
                // The master cell of a shared formula carries the formula text and records it,
                // with its position, under si. Later cells with the same si and no text get the
                // master's text moved by their distance from it. Example: a master at row 2,
                // column 2 and a dependent at row 4, column 2 pass offsets 2 and 0 to
                // FormulaReferences.Offset. A dependent read before its master, or whose si is
                // unknown, keeps an empty formula.
                if (formula.FormulaType != null && formula.FormulaType.Value == CellFormulaValues.Shared && formula.SharedIndex != null)
                {
                    KeyValuePair<string, int[]> master;
                    if (!string.IsNullOrEmpty(formulaText))
                        sharedFormulas[formula.SharedIndex.Value] = new KeyValuePair<string, int[]>(formulaText, new[] { row, column });
                    else if (sharedFormulas.TryGetValue(formula.SharedIndex.Value, out master))
                        formulaText = FormulaReferences.Offset(master.Key, row - master.Value[0], column - master.Value[1]);
                }
                // Every cell in an array formula's ref, this one included, gets the formula text
                // and one shared ArrayRecord, so the whole range refers to the same array.
                if (formula.FormulaType != null && formula.FormulaType.Value == CellFormulaValues.Array && formula.Reference != null)
                {
                    int r1, c1, r2, c2;
                    if (RangeImpl.TryParseAddress(formula.Reference.Value, out r1, out c1, out r2, out c2))
                    {
                        ArrayRecord record = new ArrayRecord { FirstRow = r1, FirstColumn = c1, LastRow = r2, LastColumn = c2, Formula = formulaText };
                        for (int r = r1; r <= r2; r++)
                            for (int c = c1; c <= c2; c++)
                            {
                                CellData member = sheet.GetOrCreateCell(r, c);
                                member.Formula = formulaText;
                                member.Array = record;
                            }
                    }
                }
            }
            // A formula keeps its cached value as FormulaValue and is stamped with the workbook's
            // current CalcStamp. Stored text that decoded to nothing becomes an empty string.
            if (!string.IsNullOrEmpty(formulaText))
            {
                data.Formula = formulaText;
                // A formula stored with no value (no <v>, or an empty one) is left uncomputed, so
                // that reading it computes it.
                data.FormulaValue = !string.IsNullOrEmpty(text) ? value ?? string.Empty : null;
                data.CalcStamp = m_book.CalcStamp;
            }
            else if (data.Array != null && value != null)
            {
                // A member of an array range read after its anchor has no f element of its own, so
                // its cached value goes to FormulaValue instead of Value.
                data.FormulaValue = value;
                data.CalcStamp = m_book.CalcStamp;
            }
            else if (value != null)
            {
                // Constants set Value and a Type derived from the value's runtime type. A cell
                // with neither value nor formula keeps only its style.
                data.Value = value;
                data.Type = CellData.TypeOf(value);
            }
        }

        /// <summary>
        /// Builds rich text for a shared string that has runs. Each child of the si element that is
        /// a run or plain text starts a run at the running character position, and positions
        /// advance by each child's InnerText length. Example: a plain "ab" run followed by a bold
        /// "cd" run gives runs starting at 0 and 2.
        /// </summary>
        private RichTextString ReadRichText(WorksheetImpl sheet, int row, int column, SharedStringItem item, int xfIndex)
        {
            RichTextString rich = new RichTextString(new RangeImpl(sheet, row, column));
            int position = 0;
            foreach (OpenXmlElement element in item.ChildElements)
            {
                Run run = element as Run;
                string text = element.InnerText;
                if (run != null && run.RunProperties != null)
                {
                    // A run with properties starts from a copy of the cell's format, so size, name
                    // and color not set in the run keep the cell's values. Bold, italic, strike
                    // and underline are reset from the run, and any underline element counts as
                    // single.
                    ExtendedFormatImpl font = m_book.InnerExtFormats[xfIndex].Clone();
                    RunProperties properties = run.RunProperties;
                    font.m_bold = properties.GetFirstChild<Bold>() != null && IsOn(properties.GetFirstChild<Bold>());
                    font.m_italic = properties.GetFirstChild<Italic>() != null && IsOn(properties.GetFirstChild<Italic>());
                    font.m_strikeout = properties.GetFirstChild<Strike>() != null && IsOn(properties.GetFirstChild<Strike>());
                    font.m_underline = properties.GetFirstChild<Underline>() != null ? ExcelUnderline.Single : ExcelUnderline.None;
                    FontSize size = properties.GetFirstChild<FontSize>();
                    if (size != null && size.Val != null)
                        font.m_fontSize = size.Val.Value;
                    RunFont name = properties.GetFirstChild<RunFont>();
                    if (name != null && name.Val != null)
                        font.m_fontName = name.Val.Value;
                    Color color = properties.GetFirstChild<Color>();
                    if (color != null)
                    {
                        font.m_fontAutoColor = false;
                        font.m_fontColor = ReadColor(color, ColorExtension.Black);
                    }
                    VerticalTextAlignment vertical = properties.GetFirstChild<VerticalTextAlignment>();
                    if (vertical != null && vertical.Val != null)
                        font.m_fontVAlign = vertical.Val.Value == VerticalAlignmentRunValues.Superscript ? ExcelFontVertialAlignment.Superscript : vertical.Val.Value == VerticalAlignmentRunValues.Subscript ? ExcelFontVertialAlignment.Subscript : ExcelFontVertialAlignment.Baseline;
                    rich.Runs.Add(new RichTextString.Run { Start = position, Font = font });
                }
                else if (element is Run || element is Text)
                    rich.Runs.Add(new RichTextString.Run { Start = position, Font = m_book.InnerExtFormats[xfIndex] });
                position += text.Length;
            }
            return rich;
        }

        /// <summary>
        /// Sets the filter range from ref first, so the collection has one entry per column. A
        /// filterColumn whose colId is past that count, or that has no filters element, is skipped.
        /// Listed values become a text filter, and blank="1" adds an empty string to the list.
        /// </summary>
        private static void ReadAutoFilter(WorksheetImpl sheet, AutoFilter autoFilter)
        {
            int r1, c1, r2, c2;
            if (!RangeImpl.TryParseAddress(autoFilter.Reference.Value, out r1, out c1, out r2, out c2))
                return;
            AutoFiltersCollection filters = (AutoFiltersCollection)sheet.AutoFilters;
            filters.FilterRange = new RangeImpl(sheet, r1, c1, r2, c2);
            foreach (FilterColumn column in autoFilter.Elements<FilterColumn>())
            {
                Filters values = column.GetFirstChild<Filters>();
                if (values == null || column.ColumnId == null || column.ColumnId.Value >= filters.Count)
                    continue;
                List<string> texts = values.Elements<Filter>().Where(f => f.Val != null).Select(f => f.Val.Value).ToList();
                if (values.Blank != null && values.Blank.Value)
                    texts.Add(string.Empty);
                filters[(int)column.ColumnId.Value].AddTextFilter(texts);
            }
        }

        /// <summary>
        /// Creates one hyperlink per element whose ref names a range the sheet resolves. An r:id
        /// points to a relationship: absolute file URIs become File or Unc links with the local
        /// path, and anything else becomes a Url link with the URI text as written. Without r:id,
        /// location makes a link inside the workbook; with r:id, location becomes the sub-address.
        /// </summary>
        private void ReadHyperlinks(WorksheetImpl sheet, WorksheetPart part, Hyperlinks links)
        {
            foreach (Hyperlink link in links.Elements<Hyperlink>())
            {
                if (link.Reference == null)
                    continue;
                IRange range = sheet.TryGetRange(link.Reference.Value);
                if (range == null)
                    continue;
                HyperLinkImpl created = (HyperLinkImpl)sheet.HyperLinks.Add(range);
                if (link.Id != null)
                {
                    // The relationship is looked up by id among the worksheet part's hyperlink
                    // relationships; an unknown id leaves the type and address unset.
                    HyperlinkRelationship relationship = part.HyperlinkRelationships.FirstOrDefault(h => h.Id == link.Id.Value);
                    if (relationship != null)
                    {
                        Uri uri = relationship.Uri;
                        if (uri.IsAbsoluteUri && uri.IsFile)
                        {
                            created.Type = uri.IsUnc ? ExcelHyperLinkType.Unc : ExcelHyperLinkType.File;
                            created.Address = uri.LocalPath;
                        }
                        else
                        {
                            created.Type = ExcelHyperLinkType.Url;
                            created.Address = uri.OriginalString;
                        }
                    }
                    if (link.Location != null)
                        created.SubAddress = link.Location.Value;
                }
                else if (link.Location != null)
                {
                    created.Type = ExcelHyperLinkType.Workbook;
                    created.Address = link.Location.Value;
                }
                if (link.Tooltip != null)
                    created.ScreenTip = link.Tooltip.Value;
                if (link.Display != null)
                    created.SetDisplayText(link.Display.Value);
            }
        }

        /// <summary>
        /// Each comment is placed at the first cell of its ref, and refs that do not parse are
        /// skipped. Rich comment text is flattened to plain text. authorId indexes the authors
        /// list, and an out-of-range id leaves the author unset.
        /// </summary>
        private static void ReadComments(WorksheetImpl sheet, Comments comments)
        {
            List<string> authors = comments.Authors != null ? comments.Authors.Elements<Author>().Select(a => a.Text).ToList() : new List<string>();
            if (comments.CommentList == null)
                return;
            foreach (Comment comment in comments.CommentList.Elements<Comment>())
            {
                int r1, c1, r2, c2;
                if (comment.Reference == null || !RangeImpl.TryParseAddress(comment.Reference.Value, out r1, out c1, out r2, out c2))
                    continue;
                ICommentShape shape = sheet.Comments.AddComment(r1, c1);
                shape.Text = comment.CommentText != null ? comment.CommentText.InnerText : string.Empty;
                if (comment.AuthorId != null && comment.AuthorId.Value < authors.Count)
                    shape.Author = authors[(int)comment.AuthorId.Value];
            }
        }

        /// <summary>
        /// Reads pictures from the drawing part. Only anchors holding a picture, a from marker and
        /// an embedded image relationship to an image part are used; other shapes, and anchors
        /// without a from marker, are skipped. Offsets and sizes are in EMUs and are divided by
        /// 9525, the number of EMUs in one pixel at 96 dots per inch.
        /// </summary>
        private static void ReadDrawing(WorksheetImpl sheet, DrawingsPart drawingsPart)
        {
            foreach (OpenXmlCompositeElement anchor in drawingsPart.WorksheetDrawing.ChildElements.OfType<OpenXmlCompositeElement>())
            {
                Xdr.Picture picture = anchor.GetFirstChild<Xdr.Picture>();
                Xdr.FromMarker from = anchor.GetFirstChild<Xdr.FromMarker>();
                if (picture == null || from == null || picture.BlipFill == null || picture.BlipFill.Blip == null || picture.BlipFill.Blip.Embed == null)
                    continue;
                ImagePart image = drawingsPart.GetPartById(picture.BlipFill.Blip.Embed.Value) as ImagePart;
                if (image == null)
                    continue;
                byte[] bytes;
                using (Stream data = image.GetStream())
                using (MemoryStream buffer = new MemoryStream())
                {
                    data.CopyTo(buffer);
                    bytes = buffer.ToArray();
                }
                BitmapShapeImpl shape = new BitmapShapeImpl(sheet, bytes) { ContentType = image.ContentType };
                // Markers are zero-based while the shape's columns and rows are one-based, hence
                // the + 1. The marker offsets are then added to Left and Top.
                shape.LeftColumn = int.Parse(from.ColumnId.Text, CultureInfo.InvariantCulture) + 1;
                shape.TopRow = int.Parse(from.RowId.Text, CultureInfo.InvariantCulture) + 1;
                shape.Left += (int)(long.Parse(from.ColumnOffset.Text, CultureInfo.InvariantCulture) / 9525);
                shape.Top += (int)(long.Parse(from.RowOffset.Text, CultureInfo.InvariantCulture) / 9525);
                Xdr.Extent extent = anchor.GetFirstChild<Xdr.Extent>();
                Xdr.ToMarker to = anchor.GetFirstChild<Xdr.ToMarker>();
                A.Transform2D transform = picture.ShapeProperties != null ? picture.ShapeProperties.Transform2D : null;
                // Size comes from the anchor's ext element first, then from the picture's xfrm
                // extents, and only when both are missing from the to marker's cell.
                if (extent != null)
                {
                    shape.Width = (int)(extent.Cx.Value / 9525);
                    shape.Height = (int)(extent.Cy.Value / 9525);
                }
                else if (transform != null && transform.Extents != null)
                {
                    shape.Width = (int)(transform.Extents.Cx.Value / 9525);
                    shape.Height = (int)(transform.Extents.Cy.Value / 9525);
                }
                else if (to != null)
                {
                    shape.RightColumn = int.Parse(to.ColumnId.Text, CultureInfo.InvariantCulture) + 1;
                    shape.BottomRow = int.Parse(to.RowId.Text, CultureInfo.InvariantCulture) + 1;
                }
                // Rotation is stored in 60000ths of a degree, and integer division drops any
                // fraction, so 5400000 gives 90.
                if (transform != null && transform.Rotation != null)
                    shape.ShapeRotation = transform.Rotation.Value / 60000;
                Xdr.NonVisualDrawingProperties names = picture.NonVisualPictureProperties != null ? picture.NonVisualPictureProperties.NonVisualDrawingProperties : null;
                if (names != null)
                {
                    shape.Name = names.Name;
                    shape.AlternativeText = names.Description;
                }
                sheet.InnerShapes.Add(shape);
            }
        }

        /// <summary>
        /// Creates a table over ref when the range resolves. A missing name becomes Table followed
        /// by the next count, a missing headerRowCount means a header row is shown, and totals show
        /// only when totalsRowCount is above 0. The style name must match a TableBuiltInStyles
        /// member exactly, otherwise None is set. Column names are copied by position, and extra
        /// columns are ignored.
        /// </summary>
        private static void ReadTable(WorksheetImpl sheet, Table table)
        {
            if (table == null || table.Reference == null)
                return;
            IRange range = sheet.TryGetRange(table.Reference.Value);
            if (range == null)
                return;
            ListObject created = (ListObject)sheet.ListObjects.Create(table.Name != null ? table.Name.Value : "Table" + (sheet.ListObjects.Count + 1), range);
            if (table.DisplayName != null)
                created.DisplayName = table.DisplayName.Value;
            created.ShowHeaderRow = table.HeaderRowCount == null || table.HeaderRowCount.Value != 0;
            created.ShowTotals = table.TotalsRowCount != null && table.TotalsRowCount.Value > 0;
            TableStyleInfo style = table.TableStyleInfo;
            if (style != null)
            {
                TableBuiltInStyles builtIn;
                created.BuiltInTableStyle = style.Name != null && Enum.TryParse(style.Name.Value, out builtIn) ? builtIn : TableBuiltInStyles.None;
                created.ShowFirstColumn = style.ShowFirstColumn != null && style.ShowFirstColumn.Value;
                created.ShowLastColumn = style.ShowLastColumn != null && style.ShowLastColumn.Value;
                created.ShowTableStyleRowStripes = style.ShowRowStripes != null && style.ShowRowStripes.Value;
                created.ShowTableStyleColumnStripes = style.ShowColumnStripes != null && style.ShowColumnStripes.Value;
            }
            if (table.TableColumns != null)
            {
                int i = 0;
                foreach (TableColumn column in table.TableColumns.Elements<TableColumn>())
                {
                    if (i < created.Columns.Count && column.Name != null)
                        created.Columns[i].Name = column.Name.Value;
                    i++;
                }
            }
        }

        #endregion

        #region Conditional formats and validations

        /// <summary>
        /// Turns one conditionalFormatting element into a block over its sqref ranges, joined with
        /// spaces. Rules are added in ascending priority, with a missing priority counting as 0.
        /// Value, text, blank, error, time period and formula rules then take their style from the
        /// dxf named by dxfId, while color scales, data bars and icon sets continue before that
        /// step. An element without rules adds no block.
        /// </summary>
        private void ReadConditionalFormatting(WorksheetImpl sheet, ConditionalFormatting formatting)
        {
            if (formatting.SequenceOfReferences == null)
                return;
            string address = string.Join(" ", formatting.SequenceOfReferences.Items.Select(i => i.Value).ToArray());
            ConditionalFormats block = new ConditionalFormats(sheet, address);
            foreach (ConditionalFormattingRule rule in formatting.Elements<ConditionalFormattingRule>().OrderBy(r => r.Priority != null ? r.Priority.Value : 0))
            {
                ConditionalFormatImpl format = (ConditionalFormatImpl)block.AddCondition();
                if (rule.Priority != null)
                    format.Priority = rule.Priority.Value;
                format.StopIfTrue = rule.StopIfTrue != null && rule.StopIfTrue.Value;
                List<string> formulas = rule.Elements<Formula>().Select(f => f.Text).ToList();
                ConditionalFormatValues type = rule.Type != null ? rule.Type.Value : ConditionalFormatValues.Expression;
                if (type == ConditionalFormatValues.CellIs)
                {
                    format.FormatType = ExcelCFType.CellValue;
                    // A missing operator is read as between, which ReadOperator also returns for
                    // any value it does not map.
                    format.Operator = ReadOperator(rule.Operator != null ? rule.Operator.Value : ConditionalFormattingOperatorValues.Between);
                    if (formulas.Count > 0) format.FirstFormula = formulas[0];
                    if (formulas.Count > 1) format.SecondFormula = formulas[1];
                }
                else if (type == ConditionalFormatValues.ContainsText || type == ConditionalFormatValues.NotContainsText || type == ConditionalFormatValues.BeginsWith || type == ConditionalFormatValues.EndsWith)
                {
                    format.FormatType = ExcelCFType.SpecificText;
                    format.Text = rule.Text != null ? rule.Text.Value : null;
                    // The rule type picks the text operator, and the text attribute holds the
                    // string being compared; rule formulas are not read for these types.
                    format.Operator = type == ConditionalFormatValues.NotContainsText ? ExcelComparisonOperator.NotContainsText : type == ConditionalFormatValues.BeginsWith ? ExcelComparisonOperator.BeginsWith : type == ConditionalFormatValues.EndsWith ? ExcelComparisonOperator.EndsWith : ExcelComparisonOperator.ContainsText;
                }
                else if (type == ConditionalFormatValues.ContainsBlanks)
                    format.FormatType = ExcelCFType.Blank;
                else if (type == ConditionalFormatValues.NotContainsBlanks)
                    format.FormatType = ExcelCFType.NoBlank;
                else if (type == ConditionalFormatValues.ContainsErrors)
                    format.FormatType = ExcelCFType.ContainsErrors;
                else if (type == ConditionalFormatValues.NotContainsErrors)
                    format.FormatType = ExcelCFType.NotContainsErrors;
                else if (type == ConditionalFormatValues.TimePeriod)
                {
                    format.FormatType = ExcelCFType.TimePeriod;
                    // An unknown timePeriod maps to the first entry of TimePeriods.
                    if (rule.TimePeriod != null)
                        format.TimePeriodType = XlsxSerializator.TimePeriods[Math.Max(0, Array.IndexOf(XlsxSerializator.TimePeriodValuesList, rule.TimePeriod.Value))];
                }
                else if (type == ConditionalFormatValues.ColorScale && rule.GetFirstChild<ColorScale>() != null)
                {
                    format.FormatType = ExcelCFType.ColorScale;
                    List<ConditionalFormatValueObject> points = rule.GetFirstChild<ColorScale>().Elements<ConditionalFormatValueObject>().ToList();
                    List<Color> colors = rule.GetFirstChild<ColorScale>().Elements<Color>().ToList();
                    // A color scale has 2 or 3 points, so the cfvo count is clamped to that range:
                    // one cfvo still gives two criteria with only the first read, and four give
                    // three. Colors pair with points by position.
                    format.ColorScale.SetConditionCount(Math.Max(2, Math.Min(3, points.Count)));
                    for (int i = 0; i < format.ColorScale.Criteria.Count && i < points.Count; i++)
                    {
                        ReadCfvo(points[i], format.ColorScale.Criteria[i]);
                        if (i < colors.Count)
                            format.ColorScale.Criteria[i].FormatColorRGB = ColorExtension.FromArgb(ReadColor(colors[i], ColorExtension.Black));
                    }
                    continue;
                }
                else if (type == ConditionalFormatValues.DataBar && rule.GetFirstChild<DataBar>() != null)
                {
                    format.FormatType = ExcelCFType.DataBar;
                    List<ConditionalFormatValueObject> points = rule.GetFirstChild<DataBar>().Elements<ConditionalFormatValueObject>().ToList();
                    // The first cfvo is the bar's minimum and the second its maximum; any further
                    // ones are ignored.
                    if (points.Count > 0) ReadCfvo(points[0], format.DataBar.MinPoint);
                    if (points.Count > 1) ReadCfvo(points[1], format.DataBar.MaxPoint);
                    Color color = rule.GetFirstChild<DataBar>().GetFirstChild<Color>();
                    if (color != null)
                        format.DataBar.BarColor = ColorExtension.FromArgb(ReadColor(color, ColorExtension.Black));
                    if (rule.GetFirstChild<DataBar>().ShowValue != null)
                        format.DataBar.ShowValue = rule.GetFirstChild<DataBar>().ShowValue.Value;
                    continue;
                }
                else if (type == ConditionalFormatValues.IconSet && rule.GetFirstChild<IconSet>() != null)
                {
                    format.FormatType = ExcelCFType.IconSet;
                    // A missing iconSet attribute means 3TrafficLights1, and an unknown name maps
                    // to ThreeTrafficLights1.
                    string name = rule.GetFirstChild<IconSet>().IconSetValue != null ? rule.GetFirstChild<IconSet>().IconSetValue.InnerText : "3TrafficLights1";
                    int index = Array.IndexOf(XlsxSerializator.IconNames, name);
                    format.IconSet.IconSet = index < 0 ? ExcelIconSetType.ThreeTrafficLights1 : XlsxSerializator.IconTypes[index];
                    format.IconSet.ReverseOrder = rule.GetFirstChild<IconSet>().Reverse != null && rule.GetFirstChild<IconSet>().Reverse.Value;
                    // showValue="0" shows only the icon; when showValue is absent or true, values
                    // are shown too.
                    format.IconSet.ShowIconOnly = rule.GetFirstChild<IconSet>().ShowValue != null && !rule.GetFirstChild<IconSet>().ShowValue.Value;
                    List<ConditionalFormatValueObject> points = rule.GetFirstChild<IconSet>().Elements<ConditionalFormatValueObject>().ToList();
                    for (int i = 0; i < points.Count && i < format.IconSet.IconCriteria.Count; i++)
                        ReadCfvo(points[i], format.IconSet.IconCriteria[i]);
                    continue;
                }
                else
                {
                    // Every other rule type, including expression and any type not handled above,
                    // becomes a formula rule using its first formula.
                    format.FormatType = ExcelCFType.Formula;
                    if (formulas.Count > 0) format.FirstFormula = formulas[0];
                }
                // With no dxfId, or one past the list, the rule gets no formatting.
                if (rule.FormatId != null && rule.FormatId.Value < m_dxfs.Count)
                    ReadDxf(m_dxfs[(int)rule.FormatId.Value], format);
            }
            if (block.Count > 0)
                sheet.ConditionalFormats.Add(block);
        }

        /// <summary>
        /// Maps a cellIs operator, with Between covering both between and any value not listed.
        /// </summary>
        private static ExcelComparisonOperator ReadOperator(ConditionalFormattingOperatorValues op)
        {
            if (op == ConditionalFormattingOperatorValues.NotBetween) return ExcelComparisonOperator.NotBetween;
            if (op == ConditionalFormattingOperatorValues.Equal) return ExcelComparisonOperator.Equal;
            if (op == ConditionalFormattingOperatorValues.NotEqual) return ExcelComparisonOperator.NotEqual;
            if (op == ConditionalFormattingOperatorValues.GreaterThan) return ExcelComparisonOperator.Greater;
            if (op == ConditionalFormattingOperatorValues.LessThan) return ExcelComparisonOperator.Less;
            if (op == ConditionalFormattingOperatorValues.GreaterThanOrEqual) return ExcelComparisonOperator.GreaterOrEqual;
            if (op == ConditionalFormattingOperatorValues.LessThanOrEqual) return ExcelComparisonOperator.LessOrEqual;
            return ExcelComparisonOperator.Between;
        }

        /// <summary>
        /// Copies one cfvo onto a condition point. Types not listed become Automatic, and a missing
        /// val becomes "0". gte="0" makes the comparison strict; when gte is absent or true, the
        /// operator is left as it was.
        /// </summary>
        private static void ReadCfvo(ConditionalFormatValueObject cfvo, IConditionValue point)
        {
            ConditionalFormatValueObjectValues type = cfvo.Type != null ? cfvo.Type.Value : ConditionalFormatValueObjectValues.Number;
            if (type == ConditionalFormatValueObjectValues.Min) point.Type = ConditionValueType.LowestValue;
            else if (type == ConditionalFormatValueObjectValues.Max) point.Type = ConditionValueType.HighestValue;
            else if (type == ConditionalFormatValueObjectValues.Percent) point.Type = ConditionValueType.Percent;
            else if (type == ConditionalFormatValueObjectValues.Percentile) point.Type = ConditionValueType.Percentile;
            else if (type == ConditionalFormatValueObjectValues.Formula) point.Type = ConditionValueType.Formula;
            else if (type == ConditionalFormatValueObjectValues.Number) point.Type = ConditionValueType.Number;
            else point.Type = ConditionValueType.Automatic;
            point.Value = cfvo.Val != null ? cfvo.Val.Value : "0";
            if (cfvo.GreaterThanOrEqual != null && !cfvo.GreaterThanOrEqual.Value)
                point.Operator = ConditionalFormatOperator.GreaterThan;
        }

        /// <summary>
        /// Applies a differential format to a condition. Only font attributes that are present
        /// change the condition, but any font element marks the font format as present. Any
        /// underline becomes single underline.
        /// </summary>
        private void ReadDxf(DifferentialFormat dxf, ConditionalFormatImpl format)
        {
            Font font = dxf.Font;
            if (font != null)
            {
                if (font.Bold != null) format.IsBold = IsOn(font.Bold);
                if (font.Italic != null) format.IsItalic = IsOn(font.Italic);
                if (font.Strike != null) format.IsStrikeThrough = IsOn(font.Strike);
                if (font.Underline != null) format.Underline = ExcelUnderline.Single;
                if (font.Color != null) format.FontColorArgb = ReadColor(font.Color, ColorExtension.Black);
                format.IsFontFormatPresent = true;
            }
            if (dxf.NumberingFormat != null && dxf.NumberingFormat.FormatCode != null)
                format.NumberFormat = dxf.NumberingFormat.FormatCode.Value;
            Fill fill = dxf.Fill;
            if (fill != null && fill.PatternFill != null)
            {
                PatternFill pattern = fill.PatternFill;
                // The fill color is taken from bgColor when present, else from fgColor. Pattern
                // type and pattern color are set only for patterns other than solid and none, with
                // the pattern color taken from fgColor.
                if (pattern.BackgroundColor != null)
                    format.BackColorArgb = ReadColor(pattern.BackgroundColor, ColorExtension.White);
                else if (pattern.ForegroundColor != null)
                    format.BackColorArgb = ReadColor(pattern.ForegroundColor, ColorExtension.White);
                if (pattern.PatternType != null && pattern.PatternType.Value != PatternValues.Solid && pattern.PatternType.Value != PatternValues.None)
                {
                    int index = Array.IndexOf(XlsxSerializator.PatternValuesList, pattern.PatternType.Value);
                    format.FillPattern = index < 0 ? ExcelPattern.Solid : XlsxSerializator.Patterns[index];
                    if (pattern.ForegroundColor != null)
                        format.ColorRGB = ColorExtension.FromArgb(ReadColor(pattern.ForegroundColor, ColorExtension.Black));
                }
            }
            Border border = dxf.Border;
            if (border != null)
            {
                // Slots follow ApplyBorder's order, 0 left, 1 top, 2 bottom, 3 right; diagonals
                // are not read for conditions.
                BorderPropertiesType[] sides = { border.LeftBorder, border.TopBorder, border.BottomBorder, border.RightBorder };
                for (int slot = 0; slot < 4; slot++)
                {
                    if (sides[slot] == null || sides[slot].Style == null)
                        continue;
                    int index = Array.IndexOf(XlsxSerializator.BorderStyleValuesList, sides[slot].Style.Value);
                    format.SetStyle(slot, index < 0 ? ExcelLineStyle.Thin : XlsxSerializator.LineStyles[index]);
                    format.SetColor(slot, ReadColor(sides[slot].Color, ColorExtension.Black));
                }
            }
        }

        /// <summary>
        /// Builds one validation over every area in sqref, skipping references that do not parse,
        /// and attaches it once it is filled. Type and operator map through XlsxSerializator's
        /// parallel arrays, with unknown values taking the first entry. An absent type counts as
        /// none and an absent operator as between; missing flags are false and missing texts null.
        /// </summary>
        private static void ReadValidation(WorksheetImpl sheet, DataValidation validation)
        {
            if (validation.SequenceOfReferences == null)
                return;
            DataValidationImpl created = new DataValidationWrapper(sheet.DataValidations, sheet);
            foreach (StringValue reference in validation.SequenceOfReferences.Items)
            {
                int r1, c1, r2, c2;
                if (RangeImpl.TryParseAddress(reference.Value, out r1, out c1, out r2, out c2))
                    created.AddArea(r1, c1, r2, c2);
            }
            DataValidationValues type = validation.Type != null ? validation.Type.Value : DataValidationValues.None;
            created.AllowType = XlsxSerializator.DVTypes[Math.Max(0, Array.IndexOf(XlsxSerializator.DVTypeValues, type))];
            DataValidationOperatorValues op = validation.Operator != null ? validation.Operator.Value : DataValidationOperatorValues.Between;
            created.CompareOperator = XlsxSerializator.DVOperators[Math.Max(0, Array.IndexOf(XlsxSerializator.DVOperatorValues, op))];
            created.IsEmptyCellAllowed = validation.AllowBlank != null && validation.AllowBlank.Value;
            // showDropDown is copied unchanged to IsSuppressDropDownArrow; in SpreadsheetML a true
            // value hides the in-cell list arrow.
            created.IsSuppressDropDownArrow = validation.ShowDropDown != null && validation.ShowDropDown.Value;
            created.ShowPromptBox = validation.ShowInputMessage != null && validation.ShowInputMessage.Value;
            created.ShowErrorBox = validation.ShowErrorMessage != null && validation.ShowErrorMessage.Value;
            // An errorStyle other than warning or information is read as stop; with no errorStyle,
            // the validation keeps its own default.
            if (validation.ErrorStyle != null)
                created.ErrorStyle = validation.ErrorStyle.Value == DataValidationErrorStyleValues.Warning ? ExcelErrorStyle.Warning : validation.ErrorStyle.Value == DataValidationErrorStyleValues.Information ? ExcelErrorStyle.Info : ExcelErrorStyle.Stop;
            created.PromptBoxTitle = validation.PromptTitle != null ? validation.PromptTitle.Value : null;
            created.PromptBoxText = validation.Prompt != null ? validation.Prompt.Value : null;
            created.ErrorBoxTitle = validation.ErrorTitle != null ? validation.ErrorTitle.Value : null;
            created.ErrorBoxText = validation.Error != null ? validation.Error.Value : null;
            // Formula text is copied as written in formula1 and formula2.
            if (validation.Formula1 != null)
                created.FirstFormula = validation.Formula1.Text;
            if (validation.Formula2 != null)
                created.SecondFormula = validation.Formula2.Text;
            sheet.DataValidations.Attach(created);
        }

        #endregion
    }
}
