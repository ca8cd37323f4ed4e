using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Syncfusion.Calculate;
using Syncfusion.XlsIO.Implementation.Collections;

namespace Syncfusion.XlsIO.Implementation
{
    /// <summary>
    /// An in-memory workbook: its sheets, the shared cell formats, named styles and names. It
    /// reads and writes .xlsx files.
    /// </summary>
    public class WorkbookImpl : IWorkbook
    {
        private readonly ApplicationImpl m_application;

        private readonly WorkbooksCollection m_parent;

        private readonly WorksheetsCollection m_worksheets;

        private readonly WorkbookNamesCollection m_names;

        private readonly StylesCollection m_styles;

        private readonly ExtendedFormatsCollection m_extFormats;

        private int m_activeSheetIndex;

        private int m_calcStamp;

        private int m_sheetFamilyId = int.MinValue;

        private string m_password;

        private readonly BuiltInDocumentProperties m_properties = new BuiltInDocumentProperties();

        private readonly Collections.CustomXmlPartsCollection m_customXmlParts = new Collections.CustomXmlPartsCollection();

        internal WorkbookImpl(ApplicationImpl application, WorkbooksCollection parent, ExcelVersion version)
        {
            m_application = application;
            m_parent = parent;
            Version = version;
            StandardFont = application.StandardFont;
            StandardFontSize = application.StandardFontSize;
            m_extFormats = new ExtendedFormatsCollection(this);
            m_worksheets = new WorksheetsCollection(this);
            m_names = new WorkbookNamesCollection(this, null);
            m_styles = new StylesCollection(this);
        }

        public IApplication Application
        {
            get { return m_application; }
        }

        public object Parent
        {
            get { return m_parent; }
        }

        public IWorksheets Worksheets
        {
            get { return m_worksheets; }
        }

        public ITabSheets TabSheets
        {
            get { return m_worksheets; }
        }

        public IWorksheet ActiveSheet
        {
            get { return m_worksheets.Count > 0 ? m_worksheets[Math.Min(m_activeSheetIndex, m_worksheets.Count - 1)] : null; }
        }

        internal int ActiveSheetIndex
        {
            get { return m_activeSheetIndex; }
            set { m_activeSheetIndex = value; }
        }

        public INames Names
        {
            get { return m_names; }
        }

        public IStyles Styles
        {
            get { return m_styles; }
        }

        /// <summary>
        /// The formats of the cells; index 0 is the default format.
        /// </summary>
        public ExtendedFormatsCollection InnerExtFormats
        {
            get { return m_extFormats; }
        }

        public ICustomXmlParts CustomXmlparts
        {
            get { return m_customXmlParts; }
        }

        public IBuiltInDocumentProperties BuiltInDocumentProperties
        {
            get { return m_properties; }
        }

        public string PasswordToOpen { get; set; }

        private readonly List<ISlicerCache> m_slicerCaches = new List<ISlicerCache>();

        private readonly List<string> m_slicerNames = new List<string>();

        /// <summary>
        /// The slicer caches of the workbook: what each slicer filters and its items.
        /// </summary>
        internal List<ISlicerCache> SlicerCacheCollection
        {
            get { return m_slicerCaches; }
        }

        /// <summary>
        /// The column names the slicers were made for, one entry per slicer (new slicer names are
        /// numbered from them).
        /// </summary>
        internal List<string> SlicerNames
        {
            get { return m_slicerNames; }
        }

        private readonly Dictionary<string, Person> m_persons = new Dictionary<string, Person>();

        /// <summary>
        /// The authors of threaded comments and mentions, by display name.
        /// </summary>
        internal Dictionary<string, Person> PersonDictionary
        {
            get { return m_persons; }
        }

        /// <summary>
        /// The author of new comments: the author of the document.
        /// </summary>
        public string Author
        {
            get { return m_properties.Author; }
            set { m_properties.Author = value; }
        }

        /// <summary>
        /// A new identifier for a threaded comment or a person, in braces.
        /// </summary>
        internal string GenerateGUID()
        {
            return "{" + Guid.NewGuid().ToString().ToUpperInvariant() + "}";
        }

        public ExcelVersion Version { get; set; }

        /// <summary>
        /// The number of rows of a sheet in the workbook's file format.
        /// </summary>
        public int MaxRowCount
        {
            get { return Version == ExcelVersion.Excel97to2003 ? 65536 : WorksheetImpl.MaxRowCount; }
        }

        public int MaxColumnCount
        {
            get { return Version == ExcelVersion.Excel97to2003 ? 256 : WorksheetImpl.MaxColumnCount; }
        }

        public string FullFileName { get; internal set; }

        public string StandardFont { get; set; }

        public double StandardFontSize { get; set; }

        public bool IsCellProtection { get; private set; }

        public bool IsWindowProtection { get; private set; }

        /// <summary>
        /// True for a workbook created in memory, false for one read from a file.
        /// </summary>
        public bool IsCreated { get; internal set; }

        /// <summary>
        /// True while the workbook is being read from a file.
        /// </summary>
        public bool IsConverting { get; internal set; }

        /// <summary>
        /// Whether the workbook is being read from a file (as <see cref="IsConverting"/>).
        /// </summary>
        internal bool Loading
        {
            get { return IsConverting; }
        }

        private readonly ExternBookCollection m_externBooks = new ExternBookCollection();

        /// <summary>
        /// The other workbooks that formulas and linked objects of this one refer to.
        /// </summary>
        internal ExternBookCollection ExternWorkbooks
        {
            get { return m_externBooks; }
        }

        /// <summary>
        /// True once a cell was changed after the workbook was created or read.
        /// </summary>
        public bool IsCellModified { get; internal set; }

        /// <summary>
        /// A number that grows with each change of a cell; computed formula values of an older
        /// stamp are computed again.
        /// </summary>
        internal int CalcStamp
        {
            get { return m_calcStamp; }
        }

        internal void OnCellChanged()
        {
            m_calcStamp++;
            if (!IsConverting)
                IsCellModified = true;
        }

        /// <summary>
        /// The family under which the sheets of this workbook register with the calculation
        /// engine, so formulas may refer to other sheets.
        /// </summary>
        internal int SheetFamilyId
        {
            get
            {
                if (m_sheetFamilyId == int.MinValue)
                    m_sheetFamilyId = CalcEngine.CreateSheetFamilyID();
                return m_sheetFamilyId;
            }
        }

        /// <summary>
        /// The width in pixels of a column whose width is given in characters of the standard
        /// font (seven pixels a character and five of padding for an 11-point font).
        /// </summary>
        public double FileWidthToPixels(double fileWidth)
        {
            double digitWidth = MaxDigitWidth;
            return Math.Truncate(((256 * fileWidth + Math.Truncate(128 / digitWidth)) / 256) * digitWidth);
        }

        public double PixelsToWidth(double pixels)
        {
            double digitWidth = MaxDigitWidth;
            return Math.Truncate((pixels - 5) / digitWidth * 100 + 0.5) / 100;
        }

        internal double MaxDigitWidth
        {
            get { return Math.Max(1, Math.Round(StandardFontSize * 7 / 11)); }
        }

        public IRange[] FindAll(string findValue, ExcelFindType flags)
        {
            return FindAll(findValue, flags, ExcelFindOptions.None);
        }

        /// <summary>
        /// The cells of every worksheet that match, sheet by sheet.
        /// </summary>
        public IRange[] FindAll(string findValue, ExcelFindType flags, ExcelFindOptions findOptions)
        {
            List<IRange> result = new List<IRange>();
            foreach (IWorksheet sheet in m_worksheets)
            {
                IRange[] found = sheet.FindAll(findValue, flags, findOptions);
                if (found != null)
                    result.AddRange(found);
            }
            return result.Count > 0 ? result.ToArray() : null;
        }

        public void Replace(string oldValue, string newValue)
        {
            Replace(oldValue, newValue, ExcelFindOptions.None);
        }

        public void Replace(string oldValue, string newValue, ExcelFindOptions findOptions)
        {
            foreach (IWorksheet sheet in m_worksheets)
                sheet.Replace(oldValue, newValue, findOptions);
        }

        public IDataSort CreateDataSorter()
        {
            return new DataSorter(this);
        }

        public void Close()
        {
            DropInternalEngines();
            foreach (WorksheetImpl sheet in m_worksheets.InnerList)
                sheet.DisableSheetCalculations();
            if (m_parent != null)
                m_parent.Remove(this);
        }

        public void Close(bool saveChanges)
        {
            if (saveChanges && FullFileName != null)
                Save();
            Close();
        }

        public void Save()
        {
            if (FullFileName == null)
                throw new InvalidOperationException("The workbook has no file name: use SaveAs.");
            SaveAs(FullFileName);
        }

        public void SaveAs(string fileName)
        {
            SaveAs(fileName, ExcelSaveType.SaveAsXLS);
        }

        public void SaveAs(string fileName, ExcelSaveType saveType)
        {
            using (FileStream stream = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite))
                SaveAs(stream, saveType);
            FullFileName = Path.GetFullPath(fileName);
        }

        public void SaveAs(Stream stream)
        {
            SaveAs(stream, ExcelSaveType.SaveAsXLS);
        }

        public void SaveAs(Stream stream, ExcelSaveType saveType)
        {
            if (stream == null)
                throw new ArgumentNullException("stream");
            if (Version == ExcelVersion.Excel97to2003)
                Version = ExcelVersion.Excel2013;
            new XmlSerialization.XlsxSerializator(this).Serialize(stream);
        }

#if UWP
        /// <summary>
        /// Saves the workbook into a file of the app's storage, replacing what the file held.
        /// </summary>
        public async System.Threading.Tasks.Task<bool> SaveAsAsync(Windows.Storage.StorageFile file)
        {
            if (file == null)
                throw new ArgumentNullException("file");
            using (Stream stream = await file.OpenStreamForWriteAsync())
            {
                stream.SetLength(0);
                SaveAs(stream);
            }
            return true;
        }
#endif

        public void Protect(bool isProtectWindow, bool isProtectContent)
        {
            Protect(isProtectWindow, isProtectContent, null);
        }

        public void Protect(bool isProtectWindow, bool isProtectContent, string password)
        {
            IsWindowProtection = isProtectWindow;
            IsCellProtection = isProtectContent;
            m_password = password;
        }

        public void Unprotect()
        {
            Unprotect(null);
        }

        public void Unprotect(string password)
        {
            if (!string.IsNullOrEmpty(m_password) && m_password != password)
                throw new ArgumentException("The password is wrong.");
            IsWindowProtection = false;
            IsCellProtection = false;
            m_password = null;
        }

        internal List<WorksheetImpl> InnerWorksheets
        {
            get { return m_worksheets.InnerList; }
        }

        /// <summary>
        /// Drops the engines kept to compute formula values, after a cell changed.
        /// </summary>
        internal void DropInternalEngines()
        {
            foreach (WorksheetImpl sheet in m_worksheets.InnerList)
                sheet.DropInternalEngine();
        }

        internal void SetActiveSheet(WorksheetImpl sheet)
        {
            m_activeSheetIndex = sheet.Index;
        }

        /// <summary>
        /// Turns a sheet-qualified address ("Sheet2!A1:B3", "'My sheet'!C4") or a name into a
        /// range; a plain address is taken on the given sheet.
        /// </summary>
        internal IRange ParseRange(string address, IWorksheet defaultSheet)
        {
            if (string.IsNullOrEmpty(address))
                return null;
            address = address.Trim();
            if (address.StartsWith("="))
                address = address.Substring(1);
            int bang = address.LastIndexOf('!');
            IWorksheet sheet = defaultSheet;
            if (bang >= 0)
            {
                string sheetName = address.Substring(0, bang).Trim('\'').Replace("''", "'");
                sheet = m_worksheets[sheetName];
                if (sheet == null)
                    return null;
                address = address.Substring(bang + 1);
            }
            if (sheet == null)
                return null;
            IName name = (bang < 0 && defaultSheet != null) ? defaultSheet.Names[address] ?? m_names[address] : m_names[address];
            if (name != null && bang < 0)
                return name.RefersToRange;
            return ((WorksheetImpl)sheet).TryGetRange(address);
        }
    }

    /// <summary>
    /// The list of cell formats of a workbook; equal formats are kept once.
    /// </summary>
    public class ExtendedFormatsCollection : IEnumerable<ExtendedFormatImpl>
    {
        private readonly List<ExtendedFormatImpl> m_list = new List<ExtendedFormatImpl>();

        private readonly Dictionary<string, int> m_keys = new Dictionary<string, int>();

        private readonly WorkbookImpl m_book;

        internal ExtendedFormatsCollection(WorkbookImpl book)
        {
            m_book = book;
            Add(new ExtendedFormatImpl(book));
        }

        public int Count
        {
            get { return m_list.Count; }
        }

        public ExtendedFormatImpl this[int index]
        {
            get { return index >= 0 && index < m_list.Count ? m_list[index] : m_list[0]; }
        }

        /// <summary>
        /// Adds a format, or finds an equal one; gives its index.
        /// </summary>
        internal int Add(ExtendedFormatImpl format)
        {
            string key = format.Key;
            int index;
            if (m_keys.TryGetValue(key, out index) && m_list[index].Key == key)
                return index;
            for (int i = 0; i < m_list.Count; i++)
            {
                if (m_list[i].Key == key)
                {
                    m_keys[key] = i;
                    return i;
                }
            }
            format.m_index = m_list.Count;
            m_list.Add(format);
            m_keys[key] = format.m_index;
            return format.m_index;
        }

        public IEnumerator<ExtendedFormatImpl> GetEnumerator()
        {
            return m_list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
