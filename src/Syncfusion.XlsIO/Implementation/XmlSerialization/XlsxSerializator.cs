/*
 * Converts an in-memory workbook into an .xlsx package. Serialize walks the sheets in order, and
 * for each one WriteWorksheet builds the sheet XML and its side parts: tables, drawings, comments
 * and hyperlink relationships. While it does so, it fills state that all sheets share: the shared
 * string list, the custom number formats, the differential formats of conditional rules, the table
 * id counter and the calculation chain. Only after every sheet is written does Serialize build the
 * stylesheet and the shared string part from that state, so this order of calls must hold.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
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
    /// Writes a workbook as an .xlsx package (SpreadsheetML) through the Open XML SDK: sheets,
    /// cells with formulas and their computed values, formats, named styles, names, merges,
    /// row and column sizes, panes, hyperlinks, comments, conditional formats, validations,
    /// filters, tables and pictures.
    /// </summary>
    internal class XlsxSerializator
    {
        /// <summary>
        /// The workbook whose sheets, names, formats, styles and properties are read throughout.
        /// </summary>
        private readonly WorkbookImpl m_book;

        /// <summary>
        /// Maps the text of a plain string cell to its index in m_sharedItems, so equal texts share
        /// one entry; rich strings are never entered here.
        /// </summary>
        private readonly Dictionary<string, int> m_sharedStrings = new Dictionary<string, int>();

        /// <summary>
        /// Items of the shared string table in index order. Plain and rich items share this one
        /// list, so an index handed to a cell is always its position here.
        /// </summary>
        private readonly List<SharedStringItem> m_sharedItems = new List<SharedStringItem>();

        /// <summary>
        /// Custom number format codes and the ids given to them, starting at 164. Cell formats,
        /// style formats and conditional rule formats all fill it, and it becomes the numFmts list
        /// of the stylesheet.
        /// </summary>
        private readonly Dictionary<string, uint> m_numberFormats = new Dictionary<string, uint>();

        /// <summary>
        /// One differential format for each conditional rule that gets one, in the order the rules
        /// were written; a rule's FormatId is its index here.
        /// </summary>
        private readonly List<DifferentialFormat> m_dxfs = new List<DifferentialFormat>();

        /// <summary>
        /// Next table id. It counts across all sheets, so every table in the workbook gets a
        /// distinct id.
        /// </summary>
        private uint m_tableId = 1;

        /// <summary>
        /// The formula cells written, in the order they were written: the calculation chain.
        /// </summary>
        private readonly CalculationChain m_calcChain = new CalculationChain();

        /// <summary>
        /// SheetId of the sheet being written. Serialize sets it just before WriteWorksheet so that
        /// WriteCell can tag calculation chain entries with it.
        /// </summary>
        private uint m_currentSheetId;

        internal XlsxSerializator(WorkbookImpl book)
        {
            m_book = book;
        }

        /// <summary>
        /// Writes the whole package to stream. The package is built in a MemoryStream because the
        /// SDK finishes it only when the document is disposed, and the custom XML rename must then
        /// edit the finished zip before anything reaches the caller's stream.
        /// </summary>
        internal void Serialize(Stream stream)
        {
            using (MemoryStream buffer = new MemoryStream())
            {
                using (SpreadsheetDocument document = SpreadsheetDocument.Create(buffer, SpreadsheetDocumentType.Workbook))
                {
                    WorkbookPart workbookPart = document.AddWorkbookPart();
                    Workbook workbook = new Workbook();
                    workbookPart.Workbook = workbook;
                    // Both lock flags come from the workbook: LockStructure from IsCellProtection
                    // and LockWindows from IsWindowProtection. The element is left out when
                    // neither flag is set.
                    if (m_book.IsWindowProtection || m_book.IsCellProtection)
                        workbook.Append(new WorkbookProtection { LockStructure = m_book.IsCellProtection, LockWindows = m_book.IsWindowProtection });
                    // A negative active sheet index is clamped to 0 so that ActiveTab stays a
                    // valid unsigned value.
                    workbook.Append(new BookViews(new WorkbookView { ActiveTab = (uint)Math.Max(0, m_book.ActiveSheetIndex) }));
                    Sheets sheets = workbook.AppendChild(new Sheets());
                    DefinedNames names = new DefinedNames();
                    // Sheet ids run from 1 in sheet order; the calculation chain entries refer to
                    // these same ids.
                    uint sheetId = 1;
                    foreach (WorksheetImpl sheet in m_book.InnerWorksheets)
                    {
                        WorksheetPart part = workbookPart.AddNewPart<WorksheetPart>();
                        // Must be set before WriteWorksheet, which reads it for every formula cell
                        // it writes.
                        m_currentSheetId = sheetId;
                        WriteWorksheet(part, sheet);
                        // The part's relationship id links this sheet entry to the worksheet part
                        // just written.
                        Sheet entry = new Sheet { Name = sheet.Name, SheetId = sheetId++, Id = workbookPart.GetIdOfPart(part) };
                        // Visible is the default state and writes no attribute; any state that is
                        // neither Visible nor Hidden is written as VeryHidden.
                        if (sheet.Visibility != WorksheetVisibility.Visible)
                            entry.State = sheet.Visibility == WorksheetVisibility.Hidden ? SheetStateValues.Hidden : SheetStateValues.VeryHidden;
                        sheets.Append(entry);
                        // Sheet-scoped names carry the sheet's Index as LocalSheetId. Hidden is
                        // null for visible names and is then omitted. A null Value becomes empty
                        // text.
                        foreach (IName name in sheet.Names)
                            names.Append(new DefinedName(name.Value ?? string.Empty) { Name = name.Name, LocalSheetId = (uint)sheet.Index, Hidden = name.Visible ? null : (BooleanValue)true });
                    }
                    // Workbook-scoped names come after all sheet-scoped ones and carry no
                    // LocalSheetId.
                    foreach (IName name in m_book.Names)
                        names.Append(new DefinedName(name.Value ?? string.Empty) { Name = name.Name, Hidden = name.Visible ? null : (BooleanValue)true });
                    // An empty definedNames element is never written.
                    if (names.HasChildren)
                        workbook.Append(names);
                    workbook.Append(new CalculationProperties { CalculationId = 191029U });

                    // The stylesheet is built only here, after every sheet was written, because
                    // writing the sheets is what fills m_dxfs and adds conditional rule number
                    // formats to m_numberFormats.
                    WorkbookStylesPart stylesPart = workbookPart.AddNewPart<WorkbookStylesPart>();
                    stylesPart.Stylesheet = CreateStylesheet();
                    // The shared string part exists only if some cell used a shared string; Count
                    // and UniqueCount are both set to the number of items.
                    if (m_sharedItems.Count > 0)
                    {
                        SharedStringTablePart stringsPart = workbookPart.AddNewPart<SharedStringTablePart>();
                        stringsPart.SharedStringTable = new SharedStringTable(m_sharedItems) { Count = (uint)m_sharedItems.Count, UniqueCount = (uint)m_sharedItems.Count };
                    }
                    if (!string.IsNullOrEmpty(m_book.BuiltInDocumentProperties.ApplicationName))
                    {
                        ExtendedFilePropertiesPart properties = document.AddExtendedFilePropertiesPart();
                        properties.Properties = new DocumentFormat.OpenXml.ExtendedProperties.Properties(new DocumentFormat.OpenXml.ExtendedProperties.Application(m_book.BuiltInDocumentProperties.ApplicationName));
                    }
                    // Only formula cells that received a formula element were added, so a workbook
                    // without formulas gets no calculation chain part.
                    if (m_calcChain.HasChildren)
                        workbookPart.AddNewPart<CalculationChainPart>().CalculationChain = m_calcChain;
                    foreach (ICustomXmlPart xmlPart in m_book.CustomXmlparts)
                    {
                        DocumentFormat.OpenXml.Packaging.CustomXmlPart packagePart = workbookPart.AddCustomXmlPart(CustomXmlPartType.CustomXml);
                        // Null data becomes an empty part instead of being skipped, so each custom
                        // XML part of the workbook yields exactly one package part.
                        using (MemoryStream data = new MemoryStream(xmlPart.Data ?? new byte[0]))
                            packagePart.FeedData(data);
                    }
                    // Saves the workbook XML; the package itself is completed when the using block
                    // disposes the document.
                    workbook.Save();
                }
                // Runs after the document was disposed, so the zip in buffer is complete when it
                // is opened again.
                if (m_book.CustomXmlparts.Count > 0)
                    NameFirstCustomXmlPartAsExcelDoes(buffer);
                // The buffer is rewound so that the copy takes the whole package.
                buffer.Position = 0;
                buffer.CopyTo(stream);
            }
        }

        /// <summary>
        /// Excel numbers the custom XML parts from one (customXml/item1.xml, item2.xml, ...),
        /// and readers of the package look for item1.xml; the Open XML SDK names the first one
        /// customXml/item.xml and the next ones item2.xml, item3.xml, so the first is renamed
        /// here, with the relationship and content type that point at it.
        /// </summary>
        private static void NameFirstCustomXmlPartAsExcelDoes(MemoryStream buffer)
        {
            const string sdkName = "customXml/item.xml";
            const string excelName = "customXml/item1.xml";
            // The zip is read from its start. leaveOpen is true so that buffer stays usable for
            // the final copy in Serialize.
            buffer.Position = 0;
            using (var archive = new System.IO.Compression.ZipArchive(buffer, System.IO.Compression.ZipArchiveMode.Update, true))
            {
                var part = archive.GetEntry(sdkName);
                // There is nothing to do when the SDK name is absent or the target name is already
                // taken.
                if (part == null || archive.GetEntry(excelName) != null)
                    return;
                // Zip entries have no rename, so the content is copied into a new entry and the
                // old entry is then deleted.
                var renamed = archive.CreateEntry(excelName);
                using (Stream from = part.Open())
                using (Stream to = renamed.Open())
                    from.CopyTo(to);
                part.Delete();
                // ToList takes a snapshot because entries are deleted and created inside the loop.
                // Only relationship parts and the content types part are searched for references
                // to the renamed part.
                foreach (var entry in archive.Entries.ToList())
                {
                    if (!entry.FullName.EndsWith(".rels", StringComparison.Ordinal) && entry.FullName != "[Content_Types].xml")
                        continue;
                    string text;
                    using (var reader = new StreamReader(entry.Open()))
                        text = reader.ReadToEnd();
                    // The closing quote ties the match to the end of an attribute value. So
                    // "/customXml/item.xml" in the content types and "../customXml/item.xml" in a
                    // relationship are both rewritten, and only values that end in that exact path
                    // change.
                    string changed = text.Replace(sdkName + "\"", excelName + "\"");
                    // Entries that do not mention the part are left untouched.
                    if (changed == text)
                        continue;
                    string name = entry.FullName;
                    // The entry is replaced by a new entry under the same name that holds the
                    // edited text.
                    entry.Delete();
                    using (var writer = new StreamWriter(archive.CreateEntry(name).Open()))
                        writer.Write(changed);
                }
            }
        }

        #region Worksheet

        /// <summary>
        /// Builds one worksheet element and the parts it links to. Children are appended in the
        /// sequence the SpreadsheetML worksheet schema fixes: properties, dimension, views, format,
        /// columns, data, protection, filter, merges, conditional formats, validations, hyperlinks,
        /// margins, drawing and table parts. Any new block must go at its schema position, not at
        /// the end.
        /// </summary>
        private void WriteWorksheet(WorksheetPart part, WorksheetImpl sheet)
        {
            Worksheet worksheet = new Worksheet();
            part.Worksheet = worksheet;
            IPageSetup pageSetup = sheet.PageSetup;
            // sheetPr is written only when it carries something: a tab colour, or an outline
            // summary that is not below or not to the right.
            if (!pageSetup.IsSummaryRowBelow || !pageSetup.IsSummaryColumnRight || sheet.TabColor != 0)
            {
                SheetProperties properties = new SheetProperties();
                if (sheet.TabColor != 0)
                    properties.Append(new TabColor { Rgb = Hex(ColorExtension.IndexToArgb(sheet.TabColor)) });
                properties.Append(new OutlineProperties { SummaryBelow = pageSetup.IsSummaryRowBelow, SummaryRight = pageSetup.IsSummaryColumnRight });
                worksheet.Append(properties);
            }
            // The dimension is the used range's local address, such as A1:D20.
            worksheet.Append(new SheetDimension { Reference = sheet.UsedRange.AddressLocal });
            SheetView view = new SheetView { WorkbookViewId = 0U };
            // Only the active sheet's view is marked as selected. Visible gridlines, visible
            // headers and a zoom of 100 are defaults and are not written.
            if (sheet.Index == m_book.ActiveSheetIndex)
                view.TabSelected = true;
            if (!sheet.IsGridLinesVisible)
                view.ShowGridLines = false;
            if (!sheet.IsRowColumnHeadersVisible)
                view.ShowRowColHeaders = false;
            if (sheet.Zoom != 100)
                view.ZoomScale = (uint)sheet.Zoom;
            // FirstVisibleRow and FirstVisibleColumn are zero-based: with row 4 and column 2,
            // GetCellName(3, 5) gives a top-left cell of C5.
            if (sheet.FirstVisibleRow > 0 || sheet.FirstVisibleColumn > 0)
                view.TopLeftCell = RangeImpl.GetCellName(sheet.FirstVisibleColumn + 1, sheet.FirstVisibleRow + 1);
            if (sheet.IsFreezePanes)
            {
                // VerticalSplit serves as the column offset and HorizontalSplit as the row offset.
                // With VerticalSplit 2 and HorizontalSplit 3, the pane starts at C4, xSplit is 2,
                // ySplit is 3 and the active pane is bottom-right. A row split alone gives
                // bottom-left; a column split alone gives top-right.
                Pane pane = new Pane { State = PaneStateValues.Frozen, TopLeftCell = RangeImpl.GetCellName(sheet.VerticalSplit + 1, sheet.HorizontalSplit + 1) };
                if (sheet.VerticalSplit > 0)
                    pane.HorizontalSplit = sheet.VerticalSplit;
                if (sheet.HorizontalSplit > 0)
                    pane.VerticalSplit = sheet.HorizontalSplit;
                pane.ActivePane = sheet.HorizontalSplit > 0 && sheet.VerticalSplit > 0 ? PaneValues.BottomRight : sheet.HorizontalSplit > 0 ? PaneValues.BottomLeft : PaneValues.TopRight;
                view.Append(pane);
            }
            worksheet.Append(new SheetViews(view));
            SheetFormatProperties format = new SheetFormatProperties { DefaultRowHeight = sheet.StandardHeight };
            if (sheet.CustomHeight)
                format.CustomHeight = true;
            // The tolerance keeps a stored width such as 8.4300001 from being written as a custom
            // default width.
            if (Math.Abs(sheet.StandardWidth - 8.43) > 0.001)
                format.DefaultColumnWidth = sheet.StandardWidth;
            // Outline levels of 0 are omitted for both rows and columns; only grouped sheets write
            // them.
            if (sheet.RowsOutlineLevel > 0)
                format.OutlineLevelRow = (byte)sheet.RowsOutlineLevel;
            if (sheet.ColumnsOutlineLevel > 0)
                format.OutlineLevelColumn = (byte)sheet.ColumnsOutlineLevel;
            worksheet.Append(format);
            // An empty cols element is left out; only columns with stored information produce
            // entries.
            Columns columns = WriteColumns(sheet);
            if (columns.HasChildren)
                worksheet.Append(columns);
            // sheetData is always written, even when there are no rows, because the worksheet
            // schema requires it.
            worksheet.Append(WriteSheetData(sheet));
            // The Protection flags list what users may still do, while each SheetProtection
            // attribute set to true forbids that action, so every flag is inverted. With Sorting
            // allowed, (allowed & Sorting) is nonzero and Sort becomes false. An empty password
            // writes no hash.
            if (sheet.IsPasswordProtected)
            {
                ExcelSheetProtection allowed = sheet.Protection;
                worksheet.Append(new SheetProtection
                {
                    Sheet = true,
                    Password = string.IsNullOrEmpty(sheet.Password) ? null : new HexBinaryValue(PasswordHash(sheet.Password)),
                    Objects = (allowed & ExcelSheetProtection.Objects) == 0,
                    Scenarios = (allowed & ExcelSheetProtection.Scenarios) == 0,
                    FormatCells = (allowed & ExcelSheetProtection.FormattingCells) == 0,
                    FormatColumns = (allowed & ExcelSheetProtection.FormattingColumns) == 0,
                    FormatRows = (allowed & ExcelSheetProtection.FormattingRows) == 0,
                    InsertColumns = (allowed & ExcelSheetProtection.InsertingColumns) == 0,
                    InsertRows = (allowed & ExcelSheetProtection.InsertingRows) == 0,
                    InsertHyperlinks = (allowed & ExcelSheetProtection.InsertingHyperlinks) == 0,
                    DeleteColumns = (allowed & ExcelSheetProtection.DeletingColumns) == 0,
                    DeleteRows = (allowed & ExcelSheetProtection.DeletingRows) == 0,
                    SelectLockedCells = (allowed & ExcelSheetProtection.LockedCells) == 0,
                    Sort = (allowed & ExcelSheetProtection.Sorting) == 0,
                    AutoFilter = (allowed & ExcelSheetProtection.Filtering) == 0,
                    PivotTables = (allowed & ExcelSheetProtection.UsingPivotTables) == 0,
                    SelectUnlockedCells = (allowed & ExcelSheetProtection.UnLockedCells) == 0,
                });
            }
            // The filter element is written only when a filter range is set.
            AutoFiltersCollection filters = (AutoFiltersCollection)sheet.AutoFilters;
            if (filters.FilterRange != null)
                worksheet.Append(WriteAutoFilter(filters));
            if (sheet.Merges.Count > 0)
            {
                // Each merged region becomes one local address such as B2:D4, built from its first
                // and last row and column.
                MergeCells merges = new MergeCells { Count = (uint)sheet.Merges.Count };
                foreach (WorksheetImpl.MergedRegion merge in sheet.Merges)
                    merges.Append(new MergeCell { Reference = new RangeImpl(sheet, merge.FirstRow, merge.FirstColumn, merge.LastRow, merge.LastColumn).AddressLocal });
                worksheet.Append(merges);
            }
            // Priorities count up across every rule of the sheet, so the first rule written gets
            // priority 1 and no two rules share a number.
            int priority = 1;
            foreach (ConditionalFormats block in sheet.ConditionalFormats)
            {
                // Block addresses are space-separated, for example "A1:A5 C1:C5", and become the
                // sqref list of the block.
                ConditionalFormatting formatting = new ConditionalFormatting { SequenceOfReferences = new ListValue<StringValue>(block.Address.Split(' ').Select(a => new StringValue(a))) };
                foreach (ConditionalFormatImpl rule in block)
                    formatting.Append(WriteRule(rule, priority++, block));
                // A block that has no rules produces no element.
                if (formatting.HasChildren)
                    worksheet.Append(formatting);
            }
            if (sheet.DataValidations.Count > 0)
            {
                // Count equals the collection size; each validation writes its own address list.
                DataValidations validations = new DataValidations { Count = (uint)sheet.DataValidations.Count };
                foreach (DataValidationImpl validation in sheet.DataValidations)
                    validations.Append(WriteValidation(validation));
                worksheet.Append(validations);
            }
            if (sheet.HyperLinks.Count > 0)
            {
                Hyperlinks links = new Hyperlinks();
                foreach (HyperLinkImpl link in sheet.HyperLinks)
                {
                    // The display text and tooltip are copied as they are; the target depends on
                    // the link type below.
                    Hyperlink element = new Hyperlink { Reference = link.Range.AddressLocal, Display = link.TextToDisplay, Tooltip = link.ScreenTip };
                    // Links inside the workbook get no relationship: Location takes Address, or
                    // SubAddress when Address is null.
                    if (link.Type == ExcelHyperLinkType.Workbook)
                        element.Location = link.Address ?? link.SubAddress;
                    else if (!string.IsNullOrEmpty(link.Address))
                    {
                        Uri uri;
                        string target = link.Type == ExcelHyperLinkType.Unc || link.Type == ExcelHyperLinkType.File ? "file:///" + link.Address.Replace('\\', '/').TrimStart('/') : link.Address;
                        // A target that Uri cannot parse gets no relationship id, but the link
                        // element is still written. The relationship is external and belongs to
                        // this worksheet part.
                        if (Uri.TryCreate(target, UriKind.RelativeOrAbsolute, out uri))
                            element.Id = part.AddHyperlinkRelationship(uri, true).Id;
                        // A sub-address on an external link is kept as its Location.
                        if (link.SubAddress != null)
                            element.Location = link.SubAddress;
                    }
                    links.Append(element);
                }
                worksheet.Append(links);
            }
            // Margins are always written with these fixed values, whatever the page setup holds.
            worksheet.Append(new PageMargins { Left = 0.7, Right = 0.7, Top = 0.75, Bottom = 0.75, Header = 0.3, Footer = 0.3 });
            // The drawing element must come after pageMargins and before tableParts, and this call
            // order keeps that. WriteComments adds only a part and appends no worksheet element.
            WriteDrawing(part, worksheet, sheet);
            WriteComments(part, sheet);
            if (sheet.ListObjects.Count > 0)
            {
                TableParts tableParts = new TableParts { Count = (uint)sheet.ListObjects.Count };
                // Each table gets its own part, linked from the worksheet by relationship id, and
                // takes its id from the workbook-wide counter.
                foreach (ListObject table in sheet.ListObjects)
                {
                    TableDefinitionPart tablePart = part.AddNewPart<TableDefinitionPart>();
                    tablePart.Table = WriteTable(table);
                    tableParts.Append(new TablePart { Id = part.GetIdOfPart(tablePart) });
                }
                worksheet.Append(tableParts);
            }
        }

        /// <summary>
        /// Emits one col element for each column with stored information. Min always equals Max, so
        /// adjacent identical columns are not merged into a range. The array is read from index 1
        /// to MaxColumnCount, and index 0 is never used.
        /// </summary>
        private Columns WriteColumns(WorksheetImpl sheet)
        {
            Columns columns = new Columns();
            ColumnInfoRecord[] infos = sheet.ColumnInformation;
            for (int c = 1; c <= WorksheetImpl.MaxColumnCount; c++)
            {
                ColumnInfoRecord info = infos[c];
                if (info == null)
                    continue;
                // ColumnWidth is stored in 1/256 of a character: 2560 gives a width of 10.
                Column column = new Column { Min = (uint)c, Max = (uint)c, Width = info.ColumnWidth / 256.0 };
                // CustomWidth is set for user-set widths and for widths that differ from the
                // standard width in the same units. For example, 8.43 * 256 = 2158.08, which
                // rounds to 2158.
                if (info.IsUserSet || info.ColumnWidth != (ushort)Math.Round(sheet.StandardWidth * 256))
                    column.CustomWidth = true;
                if (info.IsHidden)
                    column.Hidden = true;
                // Format 0 is the default and writes no style.
                if (info.ExtendedFormatIndex != 0)
                    column.Style = info.ExtendedFormatIndex;
                if (info.OutlineLevel > 0)
                    column.OutlineLevel = (byte)info.OutlineLevel;
                if (info.IsCollapsed)
                    column.Collapsed = true;
                columns.Append(column);
            }
            return columns;
        }

        /// <summary>
        /// Walks the row storage by zero-based index and writes one row element per stored row,
        /// numbered one higher than its index. Cells come out in the order the row storage
        /// enumerates them. WriteCell may drop a cell, so a stored row can end up with no cells.
        /// </summary>
        private SheetData WriteSheetData(WorksheetImpl sheet)
        {
            SheetData data = new SheetData();
            RowsList rows = sheet.CellRecords.Table.Rows;
            for (int i = 0; i < rows.GetCount(); i++)
            {
                RowStorage storage = rows[i];
                if (storage == null)
                    continue;
                int rowIndex = i + 1;
                Row row = new Row { RowIndex = (uint)rowIndex };
                if (storage.HasRowHeight)
                {
                    // Height is stored in twentieths of a point: 300 gives 15 points. CustomHeight
                    // is set only when the stored flag says so.
                    row.Height = storage.Height / 20.0;
                    if (storage.IsBadFontHeight)
                        row.CustomHeight = true;
                }
                if (storage.IsHidden)
                    row.Hidden = true;
                if (storage.OutlineLevel > 0)
                    row.OutlineLevel = (byte)storage.OutlineLevel;
                if (storage.IsCollapsed)
                    row.Collapsed = true;
                if (storage.IsFormatted)
                {
                    // The row style is paired with CustomFormat, the flag that makes the style
                    // apply to the row.
                    row.StyleIndex = (uint)storage.ExtendedFormatIndex;
                    row.CustomFormat = true;
                }
                foreach (KeyValuePair<int, CellData> pair in storage.Cells)
                {
                    Cell cell = WriteCell(sheet, rowIndex, pair.Key, pair.Value);
                    if (cell != null)
                        row.Append(cell);
                }
                // RowIndex is always set, so HasAttributes is always true here. An empty row is
                // therefore kept exactly when one of the listed storage flags holds.
                if (row.HasChildren || row.HasAttributes && (storage.HasRowHeight || storage.IsHidden || storage.OutlineLevel > 0 || storage.IsFormatted || storage.IsCollapsed))
                    data.Append(row);
            }
            return data;
        }

        /// <summary>
        /// Turns one stored cell into a c element. It returns null for a blank cell with the
        /// default format, which needs no element. Formula cells get their formula, a calculation
        /// chain entry and their computed value; other cells get their constant through WriteValue
        /// or a rich shared string.
        /// </summary>
        private Cell WriteCell(WorksheetImpl sheet, int row, int column, CellData data)
        {
            if (data.IsBlank && data.XFIndex == 0)
                return null;
            // GetCellName takes the column first: column 3, row 5 gives C5.
            Cell cell = new Cell { CellReference = RangeImpl.GetCellName(column, row) };
            if (data.XFIndex != 0)
                cell.StyleIndex = (uint)data.XFIndex;
            if (data.Formula != null)
            {
                CellFormula formula = new CellFormula(data.Formula);
                // For an array formula, only the top-left cell of the array range carries the
                // formula with its ref. Every other cell of the range keeps just its value and
                // gets no calculation chain entry.
                if (data.Array != null)
                {
                    if (data.Array.FirstRow != row || data.Array.FirstColumn != column)
                        formula = null;
                    else
                    {
                        formula.FormulaType = CellFormulaValues.Array;
                        formula.Reference = new RangeImpl(sheet, data.Array.FirstRow, data.Array.FirstColumn, data.Array.LastRow, data.Array.LastColumn).AddressLocal;
                    }
                }
                if (formula != null)
                {
                    cell.Append(formula);
                    // The chain records cells in the order they are written, with the current
                    // sheet's id.
                    m_calcChain.Append(new CalculationCell { CellReference = cell.CellReference.Value, SheetId = (int)m_currentSheetId });
                }
                // The value is asked of the sheet for this cell. It is written with formula set to
                // true, so a string result is stored inline as str instead of going into the
                // shared table.
                object value = sheet.GetFormulaValue(data, row, column);
                WriteValue(cell, value, true);
                return cell;
            }
            // A blank cell with a non-default format is kept only to carry its style.
            if (data.IsBlank)
                return cell;
            // Only a string with formatted rich text goes through SharedRichString; plain strings
            // and unformatted rich text share entries through WriteValue.
            if (data.Value is string && data.RichText != null && data.RichText.IsFormatted)
            {
                cell.DataType = CellValues.SharedString;
                cell.CellValue = new CellValue(SharedRichString((string)data.Value, data.RichText, data.XFIndex));
                return cell;
            }
            WriteValue(cell, data.Value, false);
            return cell;
        }

        /// <summary>
        /// Chooses the cell type from the runtime type of value. A double keeps the default number
        /// type; booleans become 1 or 0; errors are written with their ToString text; strings go
        /// inline for formulas and into the shared table otherwise. Any other value, null included,
        /// leaves the cell without a value.
        /// </summary>
        private void WriteValue(Cell cell, object value, bool formula)
        {
            // The "R" format with the invariant culture keeps every digit and uses a dot as the
            // decimal separator, so 0.1 is written as 0.1 and never as a culture-specific 0,1.
            if (value is double)
                cell.CellValue = new CellValue(((double)value).ToString("R", CultureInfo.InvariantCulture));
            else if (value is bool)
            {
                cell.DataType = CellValues.Boolean;
                cell.CellValue = new CellValue((bool)value ? "1" : "0");
            }
            else if (value is CellError)
            {
                cell.DataType = CellValues.Error;
                cell.CellValue = new CellValue(value.ToString());
            }
            else if (value is string)
            {
                if (formula)
                {
                    cell.DataType = CellValues.String;
                    cell.CellValue = new CellValue((string)value);
                }
                else
                {
                    cell.DataType = CellValues.SharedString;
                    cell.CellValue = new CellValue(SharedString((string)value).ToString(CultureInfo.InvariantCulture));
                }
            }
        }

        /// <summary>
        /// Returns the shared table index of text, adding an item on first use. The new index is
        /// the list size before the add: with three items present, a new text gets index 3, and
        /// asking again for that text returns 3 without adding anything.
        /// </summary>
        private int SharedString(string text)
        {
            int index;
            if (!m_sharedStrings.TryGetValue(text, out index))
            {
                index = m_sharedItems.Count;
                // Space Preserve keeps leading and trailing spaces when the text is read back.
                m_sharedItems.Add(new SharedStringItem(new Text(text) { Space = SpaceProcessingModeValues.Preserve }));
                m_sharedStrings[text] = index;
            }
            return index;
        }

        /// <summary>
        /// Adds a new shared item made of one formatted run per text span and returns its index as
        /// text. Rich items are never looked up in m_sharedStrings, so equal rich texts each get
        /// their own item.
        /// </summary>
        private string SharedRichString(string text, RichTextString rich, int xfIndex)
        {
            SharedStringItem item = new SharedStringItem();
            List<RichTextString.Run> runs = new List<RichTextString.Run>(rich.Runs);
            // Text before the first run, or the whole text when there are no runs, takes the font
            // of the cell's own format xfIndex.
            if (runs.Count == 0 || runs[0].Start > 0)
                runs.Insert(0, new RichTextString.Run { Start = 0, Font = m_book.InnerExtFormats[xfIndex] });
            for (int i = 0; i < runs.Count; i++)
            {
                // A run spans from its start to the next run's start, both clipped to the text
                // length. For "Hello World" with runs at 0 and 6, the spans are "Hello " and
                // "World". Spans that are empty after clipping are skipped.
                int start = Math.Min(runs[i].Start, text.Length);
                int end = i + 1 < runs.Count ? Math.Min(runs[i + 1].Start, text.Length) : text.Length;
                if (end <= start)
                    continue;
                ExtendedFormatImpl f = runs[i].Font;
                RunProperties properties = new RunProperties();
                if (f.m_bold) properties.Append(new Bold());
                if (f.m_italic) properties.Append(new Italic());
                if (f.m_strikeout) properties.Append(new Strike());
                // An automatic font colour writes no colour element for the run.
                if (!f.m_fontAutoColor) properties.Append(new Color { Rgb = Hex(f.m_fontColor) });
                properties.Append(new FontSize { Val = f.m_fontSize });
                if (f.m_underline != ExcelUnderline.None) properties.Append(new Underline { Val = Underline(f.m_underline) });
                if (f.m_fontVAlign != ExcelFontVertialAlignment.Baseline) properties.Append(new VerticalTextAlignment { Val = f.m_fontVAlign == ExcelFontVertialAlignment.Superscript ? VerticalAlignmentRunValues.Superscript : VerticalAlignmentRunValues.Subscript });
                properties.Append(new RunFont { Val = f.m_fontName });
                item.Append(new Run(properties, new Text(text.Substring(start, end - start)) { Space = SpaceProcessingModeValues.Preserve }));
            }
            m_sharedItems.Add(item);
            // The index is the position of the item just added, in the same list that plain
            // strings use.
            return (m_sharedItems.Count - 1).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Single and any underline kind not listed map to a single underline.
        /// </summary>
        private static UnderlineValues Underline(ExcelUnderline underline)
        {
            switch (underline)
            {
                case ExcelUnderline.Double: return UnderlineValues.Double;
                case ExcelUnderline.SingleAccounting: return UnderlineValues.SingleAccounting;
                case ExcelUnderline.DoubleAccounting: return UnderlineValues.DoubleAccounting;
                default: return UnderlineValues.Single;
            }
        }

        /// <summary>
        /// Writes the filter range and, for each filter column whose items are a CombinationFilter,
        /// the list of accepted texts; columns with any other kind of filter are left out. An empty
        /// text stands for blank cells and sets the Blank flag instead of adding a value. ColumnId
        /// is the column's Index as stored.
        /// </summary>
        private static AutoFilter WriteAutoFilter(AutoFiltersCollection filters)
        {
            AutoFilter filter = new AutoFilter { Reference = filters.FilterRange.AddressLocal };
            foreach (AutoFilterImpl column in filters.Filters)
            {
                CombinationFilter combination = column.FilteredItems as CombinationFilter;
                if (combination == null)
                    continue;
                Filters values = new Filters();
                foreach (string text in combination.TextFiltersCollection)
                {
                    if (text.Length == 0)
                        values.Blank = true;
                    else
                        values.Append(new Filter { Val = text });
                }
                filter.Append(new FilterColumn(values) { ColumnId = (uint)column.Index });
            }
            return filter;
        }

        /// <summary>
        /// Computes a 16-bit hash of the password and returns it as four hex digits. Characters are
        /// taken from last to first: each is XORed in, and the value is then rotated left within 15
        /// bits, with bit 14 wrapping to bit 0. Finally the length and a fixed constant are XORed
        /// in. For "a" (0x61): 0x61 rotates to 0xC2, XOR with length 1 gives 0xC3, and XOR with
        /// 0xCE4B gives CE88.
        /// </summary>
        private static string PasswordHash(string password)
        {
            int hash = 0;
            for (int i = password.Length - 1; i >= 0; i--)
            {
                hash ^= password[i];
                // The mask keeps the value below 0x8000, so after the final XORs the result still
                // fits in four hex digits.
                hash = ((hash >> 14) & 0x01) | ((hash << 1) & 0x7FFF);
            }
            hash ^= password.Length;
            hash ^= 0xCE4B;
            return hash.ToString("X4");
        }

        #endregion

        #region Conditional formats and validations

        /// <summary>
        /// Builds one cfRule for rule. Value, text, blank and error rules get formulas and a
        /// differential format from AddDxf; colour scales, data bars and icon sets return early
        /// with their own child elements and no differential format. Text, blank and error formulas
        /// refer to the top-left cell of the block's first range, written as a relative reference,
        /// so each cell of the range tests itself.
        /// </summary>
        private ConditionalFormattingRule WriteRule(ConditionalFormatImpl rule, int priority, ConditionalFormats block)
        {
            ConditionalFormattingRule element = new ConditionalFormattingRule { Priority = priority };
            if (rule.StopIfTrue)
                element.StopIfTrue = true;
            // For the address "B2:B9 D2:D9", the first range is B2:B9 and topLeft is B2.
            string topLeft = block.Address.Split(' ')[0].Split(':')[0];
            switch (rule.FormatType)
            {
                case ExcelCFType.CellValue:
                    element.Type = ConditionalFormatValues.CellIs;
                    element.Operator = new EnumValue<ConditionalFormattingOperatorValues>(OperatorValue(rule.Operator));
                    // A leading = is stripped because formulas in the package are stored without
                    // it.
                    if (rule.FirstFormula != null)
                        element.Append(new Formula(rule.FirstFormula.TrimStart('=')));
                    // A second formula is written only for Between and NotBetween, the only
                    // operators that use two bounds.
                    if (rule.SecondFormula != null && (rule.Operator == ExcelComparisonOperator.Between || rule.Operator == ExcelComparisonOperator.NotBetween))
                        element.Append(new Formula(rule.SecondFormula.TrimStart('=')));
                    break;
                case ExcelCFType.Formula:
                    element.Type = ConditionalFormatValues.Expression;
                    element.Append(new Formula((rule.FirstFormula ?? string.Empty).TrimStart('=')));
                    break;
                case ExcelCFType.SpecificText:
                    // Quotes in the searched text are doubled for the formula's string literal,
                    // while the length and the Text attribute use the raw text. For example,
                    // BeginsWith "ab" on B2:B9 gives LEFT(B2,2)="ab".
                    string text = (rule.Text ?? string.Empty).Replace("\"", "\"\"");
                    if (rule.Operator == ExcelComparisonOperator.BeginsWith)
                    {
                        element.Type = ConditionalFormatValues.BeginsWith;
                        element.Operator = ConditionalFormattingOperatorValues.BeginsWith;
                        element.Append(new Formula("LEFT(" + topLeft + "," + (rule.Text ?? string.Empty).Length + ")=\"" + text + "\""));
                    }
                    else if (rule.Operator == ExcelComparisonOperator.EndsWith)
                    {
                        element.Type = ConditionalFormatValues.EndsWith;
                        element.Operator = ConditionalFormattingOperatorValues.EndsWith;
                        element.Append(new Formula("RIGHT(" + topLeft + "," + (rule.Text ?? string.Empty).Length + ")=\"" + text + "\""));
                    }
                    else if (rule.Operator == ExcelComparisonOperator.NotContainsText)
                    {
                        element.Type = ConditionalFormatValues.NotContainsText;
                        element.Operator = ConditionalFormattingOperatorValues.NotContains;
                        element.Append(new Formula("ISERROR(SEARCH(\"" + text + "\"," + topLeft + "))"));
                    }
                    else
                    {
                        element.Type = ConditionalFormatValues.ContainsText;
                        element.Operator = ConditionalFormattingOperatorValues.ContainsText;
                        element.Append(new Formula("NOT(ISERROR(SEARCH(\"" + text + "\"," + topLeft + ")))"));
                    }
                    element.Text = rule.Text;
                    break;
                case ExcelCFType.Blank:
                    element.Type = ConditionalFormatValues.ContainsBlanks;
                    // TRIM makes a cell that holds only spaces count as blank.
                    element.Append(new Formula("LEN(TRIM(" + topLeft + "))=0"));
                    break;
                case ExcelCFType.NoBlank:
                    element.Type = ConditionalFormatValues.NotContainsBlanks;
                    element.Append(new Formula("LEN(TRIM(" + topLeft + "))>0"));
                    break;
                case ExcelCFType.ContainsErrors:
                    element.Type = ConditionalFormatValues.ContainsErrors;
                    element.Append(new Formula("ISERROR(" + topLeft + ")"));
                    break;
                case ExcelCFType.NotContainsErrors:
                    element.Type = ConditionalFormatValues.NotContainsErrors;
                    element.Append(new Formula("NOT(ISERROR(" + topLeft + "))"));
                    break;
                case ExcelCFType.TimePeriod:
                    element.Type = ConditionalFormatValues.TimePeriod;
                    // No formula is written for a time period; the rule type and the period
                    // attribute carry the whole rule.
                    element.TimePeriod = TimePeriod(rule.TimePeriodType);
                    break;
                case ExcelCFType.ColorScale:
                    element.Type = ConditionalFormatValues.ColorScale;
                    ColorScale scale = new ColorScale();
                    // All value points come first and their colours follow in the same order, so
                    // the n-th colour belongs to the n-th point.
                    foreach (IColorConditionValue point in rule.ColorScale.Criteria)
                        scale.Append(Cfvo(point));
                    foreach (IColorConditionValue point in rule.ColorScale.Criteria)
                        scale.Append(new Color { Rgb = Hex(ColorExtension.ToArgb(point.FormatColorRGB)) });
                    element.Append(scale);
                    return element;
                case ExcelCFType.DataBar:
                    element.Type = ConditionalFormatValues.DataBar;
                    // Only the maximum point passes isMax, so an automatic maximum becomes max
                    // instead of min.
                    DataBar bar = new DataBar(Cfvo(rule.DataBar.MinPoint), Cfvo(rule.DataBar.MaxPoint, true), new Color { Rgb = Hex(ColorExtension.ToArgb(rule.DataBar.BarColor)) });
                    if (!rule.DataBar.ShowValue)
                        bar.ShowValue = false;
                    element.Append(bar);
                    return element;
                case ExcelCFType.IconSet:
                    element.Type = ConditionalFormatValues.IconSet;
                    // The icon set name comes from the IconNames table, by the set's position in
                    // the enum.
                    IconSet icons = new IconSet { IconSetValue = new EnumValue<IconSetValues>(IconSetValue(rule.IconSet.IconSet)) };
                    if (rule.IconSet.ReverseOrder)
                        icons.Reverse = true;
                    if (rule.IconSet.ShowIconOnly)
                        icons.ShowValue = false;
                    foreach (IConditionValue point in rule.IconSet.IconCriteria)
                        icons.Append(Cfvo(point));
                    element.Append(icons);
                    return element;
                default:
                    // An unknown rule type falls back to an expression. Its formula is used
                    // without stripping a leading =, and FALSE is used when there is none.
                    element.Type = ConditionalFormatValues.Expression;
                    element.Append(new Formula(rule.FirstFormula ?? "FALSE"));
                    break;
            }
            // The differential format is registered here, so its index is the rule's place in
            // m_dxfs.
            element.FormatId = (uint)AddDxf(rule);
            return element;
        }

        /// <summary>
        /// Maps a comparison operator to its cellIs operator; Between and any operator not listed
        /// map to Between.
        /// </summary>
        private static ConditionalFormattingOperatorValues OperatorValue(ExcelComparisonOperator op)
        {
            switch (op)
            {
                case ExcelComparisonOperator.NotBetween: return ConditionalFormattingOperatorValues.NotBetween;
                case ExcelComparisonOperator.Equal: return ConditionalFormattingOperatorValues.Equal;
                case ExcelComparisonOperator.NotEqual: return ConditionalFormattingOperatorValues.NotEqual;
                case ExcelComparisonOperator.Greater: return ConditionalFormattingOperatorValues.GreaterThan;
                case ExcelComparisonOperator.Less: return ConditionalFormattingOperatorValues.LessThan;
                case ExcelComparisonOperator.GreaterOrEqual: return ConditionalFormattingOperatorValues.GreaterThanOrEqual;
                case ExcelComparisonOperator.LessOrEqual: return ConditionalFormattingOperatorValues.LessThanOrEqual;
                default: return ConditionalFormattingOperatorValues.Between;
            }
        }

        /// <summary>
        /// TimePeriods and TimePeriodValuesList are parallel: an entry in one pairs with the entry
        /// at the same index in the other, so both must keep the same length and order.
        /// </summary>
        internal static readonly CFTimePeriods[] TimePeriods = { CFTimePeriods.Today, CFTimePeriods.Yesterday, CFTimePeriods.Tomorrow, CFTimePeriods.Last7Days, CFTimePeriods.ThisWeek, CFTimePeriods.LastWeek, CFTimePeriods.NextWeek, CFTimePeriods.ThisMonth, CFTimePeriods.LastMonth, CFTimePeriods.NextMonth };

        internal static readonly TimePeriodValues[] TimePeriodValuesList = { TimePeriodValues.Today, TimePeriodValues.Yesterday, TimePeriodValues.Tomorrow, TimePeriodValues.Last7Days, TimePeriodValues.ThisWeek, TimePeriodValues.LastWeek, TimePeriodValues.NextWeek, TimePeriodValues.ThisMonth, TimePeriodValues.LastMonth, TimePeriodValues.NextMonth };

        private static TimePeriodValues TimePeriod(CFTimePeriods period)
        {
            // The period's position in TimePeriods selects the package value at that same
            // position.
            return TimePeriodValuesList[Array.IndexOf(TimePeriods, period)];
        }

        /// <summary>
        /// Enum.GetValues returns the icon set types in the enum's numeric order, and IconNames
        /// must list the package names in exactly that order.
        /// </summary>
        internal static readonly ExcelIconSetType[] IconTypes = (ExcelIconSetType[])Enum.GetValues(typeof(ExcelIconSetType));

        internal static readonly string[] IconNames = { "3Arrows", "3ArrowsGray", "3Flags", "3TrafficLights1", "3TrafficLights2", "3Signs", "3Symbols", "3Symbols2", "4Arrows", "4ArrowsGray", "4RedToBlack", "4Rating", "4TrafficLights", "5Arrows", "5ArrowsGray", "5Rating", "5Quarters", "3Stars", "3Triangles", "5Boxes" };

        private static IconSetValues IconSetValue(ExcelIconSetType type)
        {
            // The type's index in IconTypes picks its name, which becomes the icon set value.
            return new IconSetValues(IconNames[Array.IndexOf(IconTypes, type)]);
        }

        /// <summary>
        /// Converts a condition value into a cfvo element. Automatic and unknown types become min,
        /// or max when isMax is set. A value is written only for types that need one, with a
        /// leading = removed. A GreaterThan operator writes gte false, which excludes the threshold
        /// itself; otherwise the attribute keeps its default.
        /// </summary>
        private static ConditionalFormatValueObject Cfvo(IConditionValue point, bool isMax = false)
        {
            ConditionalFormatValueObject cfvo = new ConditionalFormatValueObject();
            switch (point.Type)
            {
                case ConditionValueType.LowestValue: cfvo.Type = ConditionalFormatValueObjectValues.Min; break;
                case ConditionValueType.HighestValue: cfvo.Type = ConditionalFormatValueObjectValues.Max; break;
                case ConditionValueType.Percent: cfvo.Type = ConditionalFormatValueObjectValues.Percent; break;
                case ConditionValueType.Percentile: cfvo.Type = ConditionalFormatValueObjectValues.Percentile; break;
                case ConditionValueType.Formula: cfvo.Type = ConditionalFormatValueObjectValues.Formula; break;
                case ConditionValueType.Number: cfvo.Type = ConditionalFormatValueObjectValues.Number; break;
                default: cfvo.Type = isMax ? ConditionalFormatValueObjectValues.Max : ConditionalFormatValueObjectValues.Min; break;
            }
            if (point.Type != ConditionValueType.LowestValue && point.Type != ConditionValueType.HighestValue && point.Type != ConditionValueType.Automatic && point.Value != null)
                cfvo.Val = point.Value.TrimStart('=');
            if (point.Operator == ConditionalFormatOperator.GreaterThan)
                cfvo.GreaterThanOrEqual = false;
            return cfvo;
        }

        /// <summary>
        /// Builds a differential format from the rule's own font, number format, fill and border
        /// settings, appends it to m_dxfs and returns its index. Only the parts the rule marks as
        /// present are written. Identical rules are not merged, so each call adds one entry.
        /// </summary>
        private int AddDxf(ConditionalFormatImpl rule)
        {
            DifferentialFormat dxf = new DifferentialFormat();
            if (rule.IsFontFormatPresent)
            {
                Font font = new Font();
                if (rule.IsBold) font.Append(new Bold());
                if (rule.IsItalic) font.Append(new Italic());
                if (rule.IsStrikeThrough) font.Append(new Strike());
                if (rule.IsFontColorPresent) font.Append(new Color { Rgb = Hex(rule.FontColorArgb) });
                if (rule.Underline != ExcelUnderline.None) font.Append(new Underline { Val = Underline(rule.Underline) });
                dxf.Append(font);
            }
            if (!string.IsNullOrEmpty(rule.NumberFormat))
                dxf.Append(new NumberingFormat { NumberFormatId = NumberFormatId(rule.NumberFormat), FormatCode = rule.NumberFormat });
            if (rule.IsBackgroundColorPresent || rule.IsPatternFormatPresent)
            {
                PatternFill pattern = new PatternFill();
                // Solid and None leave patternType unset; any other pattern writes its package
                // value.
                if (rule.FillPattern != ExcelPattern.Solid && rule.FillPattern != ExcelPattern.None)
                    pattern.PatternType = PatternValue(rule.FillPattern);
                if (rule.IsPatternFormatPresent)
                    pattern.Append(new ForegroundColor { Rgb = Hex(rule.PatternColorArgb) });
                pattern.Append(new BackgroundColor { Rgb = Hex(rule.BackColorArgb) });
                dxf.Append(new Fill(pattern));
            }
            if (rule.IsBorderFormatPresent)
            {
                Border border = new Border();
                // Slots 0, 3, 1 and 2 are left, right, top and bottom. They are taken in that
                // order to match the element order a border requires, and CreateBorder uses the
                // same slot numbering.
                int[] order = { 0, 3, 1, 2 };
                foreach (int slot in order)
                {
                    BorderPropertiesType side = slot == 0 ? new LeftBorder() : slot == 3 ? new RightBorder() : slot == 1 ? new TopBorder() : new BottomBorder();
                    // A side with no line is still appended, empty, so all four side elements are
                    // present.
                    if (rule.GetStyle(slot) != ExcelLineStyle.None)
                    {
                        side.Style = LineStyle(rule.GetStyle(slot));
                        side.Append(new Color { Rgb = Hex(rule.GetColor(slot)) });
                    }
                    border.Append(side);
                }
                dxf.Append(border);
            }
            m_dxfs.Add(dxf);
            return m_dxfs.Count - 1;
        }

        /// <summary>
        /// DVOperators and DVOperatorValues are parallel arrays. Index 0, Between, must stay first
        /// because WriteValidation treats index 0 as the default.
        /// </summary>
        internal static readonly ExcelDataValidationComparisonOperator[] DVOperators =
        {
            ExcelDataValidationComparisonOperator.Between, ExcelDataValidationComparisonOperator.NotBetween, ExcelDataValidationComparisonOperator.Equal,
            ExcelDataValidationComparisonOperator.NotEqual, ExcelDataValidationComparisonOperator.Greater, ExcelDataValidationComparisonOperator.Less,
            ExcelDataValidationComparisonOperator.GreaterOrEqual, ExcelDataValidationComparisonOperator.LessOrEqual,
        };

        internal static readonly DataValidationOperatorValues[] DVOperatorValues =
        {
            DataValidationOperatorValues.Between, DataValidationOperatorValues.NotBetween, DataValidationOperatorValues.Equal,
            DataValidationOperatorValues.NotEqual, DataValidationOperatorValues.GreaterThan, DataValidationOperatorValues.LessThan,
            DataValidationOperatorValues.GreaterThanOrEqual, DataValidationOperatorValues.LessThanOrEqual,
        };

        /// <summary>
        /// DVTypes and DVTypeValues are parallel arrays, looked up by position.
        /// </summary>
        internal static readonly ExcelDataType[] DVTypes = { ExcelDataType.Any, ExcelDataType.Integer, ExcelDataType.Decimal, ExcelDataType.User, ExcelDataType.Date, ExcelDataType.Time, ExcelDataType.TextLength, ExcelDataType.Formula };

        internal static readonly DataValidationValues[] DVTypeValues = { DataValidationValues.None, DataValidationValues.Whole, DataValidationValues.Decimal, DataValidationValues.List, DataValidationValues.Date, DataValidationValues.Time, DataValidationValues.TextLength, DataValidationValues.Custom };

        /// <summary>
        /// Builds one dataValidation element for a validation and its space-separated address list.
        /// The type, flags, texts and up to two formulas are copied across; the operator and error
        /// style are written only when they differ from the defaults.
        /// </summary>
        private static DataValidation WriteValidation(DataValidationImpl validation)
        {
            DataValidation element = new DataValidation
            {
                Type = DVTypeValues[Array.IndexOf(DVTypes, validation.AllowType)],
                AllowBlank = validation.IsEmptyCellAllowed,
                ShowInputMessage = validation.ShowPromptBox,
                ShowErrorMessage = validation.ShowErrorBox,
                SequenceOfReferences = new ListValue<StringValue>(validation.Address.Split(' ').Select(a => new StringValue(a))),
            };
            // Index 0 (Between, the default) and index -1 (an operator missing from the table)
            // both leave the operator attribute unset.
            int op = Array.IndexOf(DVOperators, validation.CompareOperator);
            if (op > 0)
                element.Operator = DVOperatorValues[op];
            // The package attribute showDropDown set to true hides the in-cell list arrow, so it
            // takes the suppress flag directly.
            if (validation.IsSuppressDropDownArrow)
                element.ShowDropDown = true;
            // Stop is the default error style. Warning is written as Warning, and any other style
            // as Information.
            if (validation.ErrorStyle != ExcelErrorStyle.Stop)
                element.ErrorStyle = validation.ErrorStyle == ExcelErrorStyle.Warning ? DataValidationErrorStyleValues.Warning : DataValidationErrorStyleValues.Information;
            element.PromptTitle = validation.PromptBoxTitle;
            element.Prompt = validation.PromptBoxText;
            element.ErrorTitle = validation.ErrorBoxTitle;
            element.Error = validation.ErrorBoxText;
            // A leading = is removed from each formula; a formula that is null writes no element.
            if (validation.FirstFormula != null)
                element.Append(new Formula1(validation.FirstFormula.TrimStart('=')));
            if (validation.SecondFormula != null)
                element.Append(new Formula2(validation.SecondFormula.TrimStart('=')));
            return element;
        }

        #endregion

        #region Tables, comments and pictures

        /// <summary>
        /// Builds the table definition for one table and takes the next workbook-wide id. Spaces in
        /// the display name become underscores, so "Sales Data" becomes Sales_Data. Column ids run
        /// from 1 in column order. The style name is the built-in style enum's name, or none for
        /// TableBuiltInStyles.None.
        /// </summary>
        private Table WriteTable(ListObject table)
        {
            uint id = m_tableId++;
            IRange location = table.Location;
            Table element = new Table
            {
                Id = id,
                Name = table.Name,
                DisplayName = (table.DisplayName ?? table.Name).Replace(' ', '_'),
                Reference = location.AddressLocal,
                TotalsRowShown = false,
            };
            // Without a header row, HeaderRowCount 0 is written and no autoFilter is added.
            if (!table.ShowHeaderRow)
                element.HeaderRowCount = 0U;
            if (table.ShowHeaderRow)
                element.Append(new AutoFilter { Reference = location.AddressLocal });
            TableColumns columns = new TableColumns { Count = (uint)table.Columns.Count };
            uint columnId = 1;
            foreach (IListObjectColumn column in table.Columns)
                columns.Append(new TableColumn { Id = columnId++, Name = column.Name });
            element.Append(columns);
            element.Append(new TableStyleInfo
            {
                Name = table.BuiltInTableStyle == TableBuiltInStyles.None ? null : table.BuiltInTableStyle.ToString(),
                ShowFirstColumn = table.ShowFirstColumn,
                ShowLastColumn = table.ShowLastColumn,
                ShowRowStripes = table.ShowTableStyleRowStripes,
                ShowColumnStripes = table.ShowTableStyleColumnStripes,
            });
            return element;
        }

        /// <summary>
        /// Writes the comments part of a sheet, and only when the sheet has comments. Authors are
        /// collected in first-seen order without duplicates, with a null author counting as empty
        /// text. Each comment's AuthorId is the index of its author in that list.
        /// </summary>
        private static void WriteComments(WorksheetPart part, WorksheetImpl sheet)
        {
            if (sheet.Comments.Count == 0)
                return;
            WorksheetCommentsPart commentsPart = part.AddNewPart<WorksheetCommentsPart>();
            List<string> authors = new List<string>();
            CommentList list = new CommentList();
            foreach (ICommentShape comment in sheet.Comments)
            {
                string author = comment.Author ?? string.Empty;
                if (!authors.Contains(author))
                    authors.Add(author);
                list.Append(new Comment(new CommentText(new Text(comment.Text ?? string.Empty) { Space = SpaceProcessingModeValues.Preserve }))
                {
                    // GetCellName takes the column first, then the row.
                    Reference = RangeImpl.GetCellName(comment.Column, comment.Row),
                    AuthorId = (uint)authors.IndexOf(author),
                });
            }
            commentsPart.Comments = new Comments(new Authors(authors.Select(a => new Author(a))), list);
        }

        /// <summary>
        /// Adds a drawing part that holds every bitmap shape with image data, each anchored at one
        /// cell and given its own image part. Pictures without data are skipped, and nothing is
        /// added when none remain. The drawing element is appended to the worksheet at the point
        /// where the caller invokes this method.
        /// </summary>
        private static void WriteDrawing(WorksheetPart part, Worksheet worksheet, WorksheetImpl sheet)
        {
            List<BitmapShapeImpl> pictures = sheet.InnerShapes.InnerList.OfType<BitmapShapeImpl>().Where(p => p.ImageData != null).ToList();
            if (pictures.Count == 0)
                return;
            DrawingsPart drawingsPart = part.AddNewPart<DrawingsPart>();
            Xdr.WorksheetDrawing drawing = new Xdr.WorksheetDrawing();
            // Drawing object ids start at 1 in each drawing part.
            uint id = 1;
            foreach (BitmapShapeImpl picture in pictures)
            {
                // The extension is the content type after its first six characters, so image/jpeg
                // gives .jpeg. A missing type is treated as image/png.
                string contentType = picture.ContentType ?? "image/png";
                ImagePart imagePart = drawingsPart.AddImagePart(new PartTypeInfo(contentType, "." + contentType.Substring(6)));
                using (MemoryStream data = new MemoryStream(picture.ImageData))
                    imagePart.FeedData(data);
                // Width and Height are multiplied by 9525 to give the extents: a 100 by 50 picture
                // gives 952500 by 476250.
                long emu = 9525;
                // LeftColumn and TopRow are one-based while markers are zero-based, hence the
                // minus one. Both offsets are zero, so the picture starts at the cell's top-left
                // corner. Rotation is multiplied by 60000, so 90 becomes 5400000.
                Xdr.OneCellAnchor anchor = new Xdr.OneCellAnchor(
                    Marker<Xdr.FromMarker>(picture.LeftColumn - 1, picture.TopRow - 1),
                    new Xdr.Extent { Cx = picture.Width * emu, Cy = picture.Height * emu },
                    new Xdr.Picture(
                        new Xdr.NonVisualPictureProperties(
                            new Xdr.NonVisualDrawingProperties { Id = id++, Name = picture.Name, Description = picture.AlternativeText },
                            new Xdr.NonVisualPictureDrawingProperties(new A.PictureLocks { NoChangeAspect = true })),
                        new Xdr.BlipFill(new A.Blip { Embed = drawingsPart.GetIdOfPart(imagePart) }, new A.Stretch(new A.FillRectangle())),
                        new Xdr.ShapeProperties(
                            new A.Transform2D(new A.Offset { X = 0, Y = 0 }, new A.Extents { Cx = picture.Width * emu, Cy = picture.Height * emu }) { Rotation = picture.ShapeRotation * 60000 },
                            new A.PresetGeometry(new A.AdjustValueList()) { Preset = A.ShapeTypeValues.Rectangle })),
                    new Xdr.ClientData());
                drawing.Append(anchor);
            }
            drawingsPart.WorksheetDrawing = drawing;
            worksheet.Append(new Drawing { Id = part.GetIdOfPart(drawingsPart) });
        }

        /// <summary>
        /// Builds a from or to marker with zero offsets, writing column and row as invariant
        /// decimal text.
        /// </summary>
        private static T Marker<T>(int column, int row) where T : OpenXmlCompositeElement, new()
        {
            T marker = new T();
            marker.Append(new Xdr.ColumnId(column.ToString(CultureInfo.InvariantCulture)), new Xdr.ColumnOffset("0"), new Xdr.RowId(row.ToString(CultureInfo.InvariantCulture)), new Xdr.RowOffset("0"));
            return marker;
        }

        #endregion

        #region Styles

        /// <summary>
        /// Returns the id of a number format code. A built-in code keeps its built-in index. Each
        /// new custom code gets the next id from 164 in first-use order: 164 for the first, 165 for
        /// the second. Repeating a code returns its earlier id.
        /// </summary>
        private uint NumberFormatId(string format)
        {
            int builtIn = FormatParser.FormatParserImpl.GetBuiltInIndex(format);
            if (builtIn >= 0)
                return (uint)builtIn;
            uint id;
            if (!m_numberFormats.TryGetValue(format, out id))
            {
                id = (uint)(164 + m_numberFormats.Count);
                m_numberFormats[format] = id;
            }
            return id;
        }

        /// <summary>
        /// Builds the stylesheet from every extended format of the workbook. Fonts, fills and
        /// borders are deduplicated by text keys through Intern, so formats that look the same
        /// share an entry. Each extended format becomes the cellXfs entry at the same index, which
        /// is why cell, row and column style indexes are written straight from the stored format
        /// index. Named styles are collected as they are met, and each becomes a cellStyleXfs entry
        /// and a cellStyles entry at the same position.
        /// </summary>
        private Stylesheet CreateStylesheet()
        {
            List<string> fontKeys = new List<string>();
            List<Font> fonts = new List<Font>();
            // The first two fills, none and gray125, are always present at ids 0 and 1; a format
            // with no pattern uses fill 0.
            List<string> fillKeys = new List<string> { "none", "gray125" };
            List<Fill> fills = new List<Fill> { new Fill(new PatternFill { PatternType = PatternValues.None }), new Fill(new PatternFill { PatternType = PatternValues.Gray125 }) };
            List<string> borderKeys = new List<string>();
            List<Border> borders = new List<Border>();
            CellFormats cellFormats = new CellFormats();
            // Normal is index 0, so formats of the Normal style point at the first style format.
            List<string> styleNames = new List<string> { "Normal" };
            foreach (ExtendedFormatImpl format in m_book.InnerExtFormats)
            {
                uint fontId = Intern(fontKeys, fonts, FontKey(format), () => CreateFont(format));
                // The fill key joins the pattern, fill colour and pattern colour, so two formats
                // with the same three values share one fill.
                uint fillId = format.m_fillPattern == ExcelPattern.None ? 0 : Intern(fillKeys, fills, "fill" + format.m_fillPattern + format.m_fillColor + "/" + format.m_patternColor, () => CreateFill(format));
                uint borderId = Intern(borderKeys, borders, BorderKey(format), () => CreateBorder(format));
                if (!styleNames.Contains(format.m_styleName))
                    styleNames.Add(format.m_styleName);
                // FormatId links the cell format to its named style by the style's position in
                // styleNames, which is also its position in cellStyleXfs.
                CellFormat cellFormat = new CellFormat
                {
                    NumberFormatId = NumberFormatId(format.m_numberFormat),
                    FontId = fontId,
                    FillId = fillId,
                    BorderId = borderId,
                    FormatId = (uint)styleNames.IndexOf(format.m_styleName),
                };
                // Each Apply flag is set only when that part's id differs from 0.
                if (cellFormat.NumberFormatId.Value != 0) cellFormat.ApplyNumberFormat = true;
                if (fontId != 0) cellFormat.ApplyFont = true;
                if (fillId != 0) cellFormat.ApplyFill = true;
                if (borderId != 0) cellFormat.ApplyBorder = true;
                if (format.m_quotePrefix) cellFormat.QuotePrefix = true;
                Alignment alignment = CreateAlignment(format);
                if (alignment != null)
                {
                    cellFormat.Append(alignment);
                    cellFormat.ApplyAlignment = true;
                }
                // Locked and not hidden is the default protection, so the element is written only
                // for unlocked or hidden formats.
                if (!format.m_locked || format.m_hidden)
                {
                    cellFormat.Append(new Protection { Locked = format.m_locked, Hidden = format.m_hidden });
                    cellFormat.ApplyProtection = true;
                }
                cellFormats.Append(cellFormat);
            }
            // Counts are set after all children have been appended.
            cellFormats.Count = (uint)cellFormats.ChildElements.Count;
            CellStyleFormats styleFormats = new CellStyleFormats();
            CellStyles cellStyles = new CellStyles();
            for (int i = 0; i < styleNames.Count; i++)
            {
                // A style name that has no style in the workbook is described by format 0.
                IStyle style = m_book.Styles[styleNames[i]];
                ExtendedFormatImpl format = style != null ? ((ExtendedFormatBase)style).Format : m_book.InnerExtFormats[0];
                styleFormats.Append(new CellFormat
                {
                    NumberFormatId = NumberFormatId(format.m_numberFormat),
                    FontId = Intern(fontKeys, fonts, FontKey(format), () => CreateFont(format)),
                    FillId = format.m_fillPattern == ExcelPattern.None ? 0 : Intern(fillKeys, fills, "fill" + format.m_fillPattern + format.m_fillColor + "/" + format.m_patternColor, () => CreateFill(format)),
                    BorderId = Intern(borderKeys, borders, BorderKey(format), () => CreateBorder(format)),
                });
                CellStyle cellStyle = new CellStyle { Name = styleNames[i], FormatId = (uint)i };
                // BuiltinId is written only for names that BuiltInStyleId knows.
                int builtInId = BuiltInStyleId(styleNames[i]);
                if (builtInId >= 0)
                    cellStyle.BuiltinId = (uint)builtInId;
                cellStyles.Append(cellStyle);
            }
            Stylesheet stylesheet = new Stylesheet();
            // numFmts is written now from m_numberFormats, which by this point holds the codes of
            // cell formats, style formats and conditional rule formats.
            if (m_numberFormats.Count > 0)
            {
                NumberingFormats numberingFormats = new NumberingFormats { Count = (uint)m_numberFormats.Count };
                foreach (KeyValuePair<string, uint> pair in m_numberFormats)
                    numberingFormats.Append(new NumberingFormat { NumberFormatId = pair.Value, FormatCode = pair.Key });
                stylesheet.Append(numberingFormats);
            }
            // The child order (numFmts, fonts, fills, borders, cellStyleXfs, cellXfs, cellStyles,
            // dxfs) follows the stylesheet schema.
            stylesheet.Append(new Fonts(fonts) { Count = (uint)fonts.Count });
            stylesheet.Append(new Fills(fills) { Count = (uint)fills.Count });
            stylesheet.Append(new Borders(borders) { Count = (uint)borders.Count });
            styleFormats.Count = (uint)styleFormats.ChildElements.Count;
            stylesheet.Append(styleFormats);
            stylesheet.Append(cellFormats);
            cellStyles.Count = (uint)cellStyles.ChildElements.Count;
            stylesheet.Append(cellStyles);
            // m_dxfs was filled while the sheets were written, so conditional rule FormatIds point
            // into this list.
            stylesheet.Append(new DifferentialFormats(m_dxfs) { Count = (uint)m_dxfs.Count });
            return stylesheet;
        }

        /// <summary>
        /// Returns the builtinId for a known style name, or -1. Accent names are computed: the
        /// character after Accent gives the accent number, and a tint after one separator character
        /// picks an offset, with 20, 40 and 60 giving 1 to 3 and anything else 0. Accent2 gives 29
        /// + 1 * 4 + 0 = 33; Accent1 with tint 20 gives 29 + 0 + 1 = 30.
        /// </summary>
        private static int BuiltInStyleId(string name)
        {
            switch (name)
            {
                case "Normal": return 0;
                case "Comma": return 3;
                case "Currency": return 4;
                case "Percent": return 5;
                case "Comma0": return 6;
                case "Currency0": return 7;
                case "Hyperlink": return 8;
                case "Note": return 10;
                case "WarningText": return 11;
                case "Title": return 15;
                case "Heading1": return 16;
                case "Heading2": return 17;
                case "Heading3": return 18;
                case "Heading4": return 19;
                case "Input": return 20;
                case "Output": return 21;
                case "Calculation": return 22;
                case "CheckCell": return 23;
                case "LinkedCell": return 24;
                case "Total": return 25;
                case "Good": return 26;
                case "Bad": return 27;
                case "Neutral": return 28;
                case "ExplanatoryText": return 53;
                default:
                    if (name.StartsWith("Accent") && name.Length >= 7)
                    {
                        int accent = name[6] - '1';
                        int tint = name.Length > 7 ? int.Parse(name.Substring(8)) : 100;
                        int offset = tint == 20 ? 1 : tint == 40 ? 2 : tint == 60 ? 3 : 0;
                        return 29 + accent * 4 + offset;
                    }
                    return -1;
            }
        }

        /// <summary>
        /// Returns the index of key in keys, adding the key and a new item from create on first
        /// use. keys and items grow together, so an index in one is the index in the other. create
        /// is not called for a key already present. The lookup is a linear search.
        /// </summary>
        private static uint Intern<T>(List<string> keys, List<T> items, string key, Func<T> create)
        {
            int index = keys.IndexOf(key);
            if (index < 0)
            {
                keys.Add(key);
                items.Add(create());
                index = keys.Count - 1;
            }
            return (uint)index;
        }

        /// <summary>
        /// Joins every font attribute that CreateFont writes into one key. An automatic colour keys
        /// as auto whatever the stored colour, which matches CreateFont, since it ignores the
        /// stored colour in that case.
        /// </summary>
        private static string FontKey(ExtendedFormatImpl f)
        {
            return f.m_fontName + "|" + f.m_fontSize + "|" + f.m_bold + f.m_italic + f.m_strikeout + f.m_underline + f.m_fontVAlign + "|" + (f.m_fontAutoColor ? "auto" : f.m_fontColor.ToString());
        }

        /// <summary>
        /// Keys all six border slots, the four sides and both diagonals: a slot with no line adds
        /// -, otherwise its style and colour.
        /// </summary>
        private static string BorderKey(ExtendedFormatImpl f)
        {
            string key = string.Empty;
            for (int i = 0; i < 6; i++)
                key += f.m_borderStyles[i] == ExcelLineStyle.None ? "-" : f.m_borderStyles[i] + ":" + f.m_borderColors[i] + ";";
            return key;
        }

        /// <summary>
        /// An automatic colour is written as theme colour 1 and any other colour as ARGB; the
        /// family number 2 is always written.
        /// </summary>
        private static Font CreateFont(ExtendedFormatImpl f)
        {
            Font font = new Font();
            if (f.m_bold) font.Append(new Bold());
            if (f.m_italic) font.Append(new Italic());
            if (f.m_strikeout) font.Append(new Strike());
            if (f.m_underline != ExcelUnderline.None) font.Append(new Underline { Val = Underline(f.m_underline) });
            if (f.m_fontVAlign != ExcelFontVertialAlignment.Baseline) font.Append(new VerticalTextAlignment { Val = f.m_fontVAlign == ExcelFontVertialAlignment.Superscript ? VerticalAlignmentRunValues.Superscript : VerticalAlignmentRunValues.Subscript });
            font.Append(new FontSize { Val = f.m_fontSize });
            font.Append(f.m_fontAutoColor ? new Color { Theme = 1U } : new Color { Rgb = Hex(f.m_fontColor) });
            font.Append(new FontName { Val = f.m_fontName });
            font.Append(new FontFamilyNumbering { Val = 2 });
            return font;
        }

        /// <summary>
        /// For a solid fill, the fill colour is the foreground and the background is indexed 64.
        /// For other patterns, the pattern colour is the foreground and the fill colour the
        /// background.
        /// </summary>
        private static Fill CreateFill(ExtendedFormatImpl f)
        {
            PatternFill pattern = new PatternFill { PatternType = PatternValue(f.m_fillPattern) };
            if (f.m_fillPattern == ExcelPattern.Solid)
            {
                pattern.Append(new ForegroundColor { Rgb = Hex(f.m_fillColor) });
                pattern.Append(new BackgroundColor { Indexed = 64U });
            }
            else
            {
                pattern.Append(new ForegroundColor { Rgb = Hex(f.m_patternColor) });
                pattern.Append(new BackgroundColor { Rgb = Hex(f.m_fillColor) });
            }
            return new Fill(pattern);
        }

        /// <summary>
        /// Patterns and PatternValuesList are parallel arrays. PatternValue looks up by position,
        /// so both must keep the same length and order.
        /// </summary>
        internal static readonly ExcelPattern[] Patterns = { ExcelPattern.None, ExcelPattern.Solid, ExcelPattern.Percent50, ExcelPattern.Percent70, ExcelPattern.Percent25, ExcelPattern.DarkHorizontal, ExcelPattern.DarkVertical, ExcelPattern.DarkDownwardDiagonal, ExcelPattern.DarkUpwardDiagonal, ExcelPattern.ForwardDiagonal, ExcelPattern.Percent75, ExcelPattern.Horizontal, ExcelPattern.Vertical, ExcelPattern.LightDownwardDiagonal, ExcelPattern.LightUpwardDiagonal, ExcelPattern.Angle, ExcelPattern.Percent60, ExcelPattern.Percent10, ExcelPattern.Percent05 };

        internal static readonly PatternValues[] PatternValuesList = { PatternValues.None, PatternValues.Solid, PatternValues.MediumGray, PatternValues.DarkGray, PatternValues.LightGray, PatternValues.DarkHorizontal, PatternValues.DarkVertical, PatternValues.DarkDown, PatternValues.DarkUp, PatternValues.DarkGrid, PatternValues.DarkTrellis, PatternValues.LightHorizontal, PatternValues.LightVertical, PatternValues.LightDown, PatternValues.LightUp, PatternValues.LightGrid, PatternValues.LightTrellis, PatternValues.Gray125, PatternValues.Gray0625 };

        private static PatternValues PatternValue(ExcelPattern pattern)
        {
            int index = Array.IndexOf(Patterns, pattern);
            // A pattern missing from the table is written as solid.
            return index < 0 ? PatternValues.Solid : PatternValuesList[index];
        }

        /// <summary>
        /// LineStyles holds the line style enum in numeric order, and BorderStyleValuesList must
        /// match it entry for entry.
        /// </summary>
        internal static readonly ExcelLineStyle[] LineStyles = (ExcelLineStyle[])Enum.GetValues(typeof(ExcelLineStyle));

        internal static readonly BorderStyleValues[] BorderStyleValuesList = { BorderStyleValues.None, BorderStyleValues.Thin, BorderStyleValues.Medium, BorderStyleValues.Dashed, BorderStyleValues.Dotted, BorderStyleValues.Thick, BorderStyleValues.Double, BorderStyleValues.Hair, BorderStyleValues.MediumDashed, BorderStyleValues.DashDot, BorderStyleValues.MediumDashDot, BorderStyleValues.DashDotDot, BorderStyleValues.MediumDashDotDot, BorderStyleValues.SlantDashDot };

        private static BorderStyleValues LineStyle(ExcelLineStyle style)
        {
            return BorderStyleValuesList[Array.IndexOf(LineStyles, style)];
        }

        /// <summary>
        /// Builds a border from the six slots of a format: 0 left, 3 right, 1 top, 2 bottom, 4
        /// diagonal down and 5 diagonal up. Sides without a line are appended empty. There is only
        /// one diagonal element, so it takes slot 4's style and colour when slot 4 is set and slot
        /// 5's otherwise; the direction flags say which diagonals are drawn.
        /// </summary>
        private static Border CreateBorder(ExtendedFormatImpl f)
        {
            Border border = new Border();
            // The helper sets style and colour on a side only when its slot has a line, and
            // returns the same element.
            Func<BorderPropertiesType, int, BorderPropertiesType> side = (element, slot) =>
            {
                if (f.m_borderStyles[slot] != ExcelLineStyle.None)
                {
                    element.Style = LineStyle(f.m_borderStyles[slot]);
                    element.Append(new Color { Rgb = Hex(f.m_borderColors[slot]) });
                }
                return element;
            };
            if (f.m_borderStyles[4] != ExcelLineStyle.None) border.DiagonalDown = true;
            if (f.m_borderStyles[5] != ExcelLineStyle.None) border.DiagonalUp = true;
            border.Append(side(new LeftBorder(), 0));
            border.Append(side(new RightBorder(), 3));
            border.Append(side(new TopBorder(), 1));
            border.Append(side(new BottomBorder(), 2));
            int diagonal = f.m_borderStyles[4] != ExcelLineStyle.None ? 4 : 5;
            border.Append(side(new DiagonalBorder(), diagonal));
            return border;
        }

        /// <summary>
        /// HAligns and HAlignValues, like VAligns and VAlignValues, are parallel arrays looked up
        /// by position.
        /// </summary>
        internal static readonly ExcelHAlign[] HAligns = { ExcelHAlign.HAlignGeneral, ExcelHAlign.HAlignLeft, ExcelHAlign.HAlignCenter, ExcelHAlign.HAlignRight, ExcelHAlign.HAlignFill, ExcelHAlign.HAlignJustify, ExcelHAlign.HAlignCenterAcrossSelection, ExcelHAlign.HAlignDistributed };

        internal static readonly HorizontalAlignmentValues[] HAlignValues = { HorizontalAlignmentValues.General, HorizontalAlignmentValues.Left, HorizontalAlignmentValues.Center, HorizontalAlignmentValues.Right, HorizontalAlignmentValues.Fill, HorizontalAlignmentValues.Justify, HorizontalAlignmentValues.CenterContinuous, HorizontalAlignmentValues.Distributed };

        internal static readonly ExcelVAlign[] VAligns = { ExcelVAlign.VAlignTop, ExcelVAlign.VAlignCenter, ExcelVAlign.VAlignBottom, ExcelVAlign.VAlignJustify, ExcelVAlign.VAlignDistributed };

        internal static readonly VerticalAlignmentValues[] VAlignValues = { VerticalAlignmentValues.Top, VerticalAlignmentValues.Center, VerticalAlignmentValues.Bottom, VerticalAlignmentValues.Justify, VerticalAlignmentValues.Distributed };

        /// <summary>
        /// Returns null when the format uses every default: general, bottom, and no indent,
        /// rotation, wrap or shrink. No alignment element is then written; otherwise only the
        /// non-default attributes are set.
        /// </summary>
        private static Alignment CreateAlignment(ExtendedFormatImpl f)
        {
            if (f.m_hAlign == ExcelHAlign.HAlignGeneral && f.m_vAlign == ExcelVAlign.VAlignBottom && f.m_indent == 0 && f.m_rotation == 0 && !f.m_wrap && !f.m_shrink)
                return null;
            Alignment alignment = new Alignment();
            if (f.m_hAlign != ExcelHAlign.HAlignGeneral)
                alignment.Horizontal = HAlignValues[Array.IndexOf(HAligns, f.m_hAlign)];
            if (f.m_vAlign != ExcelVAlign.VAlignBottom)
                alignment.Vertical = VAlignValues[Array.IndexOf(VAligns, f.m_vAlign)];
            if (f.m_indent != 0)
                alignment.Indent = (uint)f.m_indent;
            if (f.m_rotation != 0)
                alignment.TextRotation = (uint)f.m_rotation;
            if (f.m_wrap)
                alignment.WrapText = true;
            if (f.m_shrink)
                alignment.ShrinkToFit = true;
            return alignment;
        }

        /// <summary>
        /// Reinterprets the ARGB int as unsigned and writes eight uppercase hex digits, so a
        /// negative value keeps its alpha: -16776961 is 0xFF0000FF and gives FF0000FF.
        /// </summary>
        internal static string Hex(int argb)
        {
            return ((uint)argb).ToString("X8");
        }

        #endregion
    }
}
