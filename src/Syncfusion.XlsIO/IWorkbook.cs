using System;
using System.Collections.Generic;
using System.IO;

namespace Syncfusion.XlsIO
{
    /// <summary>
    /// A workbook: its sheets, names and styles; it opens from and saves to a stream or a file.
    /// </summary>
    public interface IWorkbook : IParentApplication
    {
        IWorksheets Worksheets { get; }

        ITabSheets TabSheets { get; }

        IWorksheet ActiveSheet { get; }

        INames Names { get; }

        IStyles Styles { get; }

        ExcelVersion Version { get; set; }

        int MaxRowCount { get; }

        int MaxColumnCount { get; }

        bool IsCellProtection { get; }

        bool IsWindowProtection { get; }

        double StandardFontSize { get; set; }

        string StandardFont { get; set; }

        IRange[] FindAll(string findValue, ExcelFindType flags);

        IRange[] FindAll(string findValue, ExcelFindType flags, ExcelFindOptions findOptions);

        /// <summary>
        /// Gets the custom XML parts kept in the workbook's package.
        /// </summary>
        ICustomXmlParts CustomXmlparts { get; }

        void Replace(string oldValue, string newValue);

        void Replace(string oldValue, string newValue, ExcelFindOptions findOptions);

        IDataSort CreateDataSorter();

        IBuiltInDocumentProperties BuiltInDocumentProperties { get; }

        /// <summary>
        /// The password asked for when the saved file is opened (kept with the workbook; the
        /// writer here does not encrypt the package).
        /// </summary>
        string PasswordToOpen { get; set; }

        void Close();

        void Close(bool saveChanges);

        void Save();

        void SaveAs(string fileName);

        void SaveAs(string fileName, ExcelSaveType saveType);

        void SaveAs(Stream stream);

        void SaveAs(Stream stream, ExcelSaveType saveType);

#if UWP
        /// <summary>
        /// Saves the workbook into a file of the app's storage.
        /// </summary>
        System.Threading.Tasks.Task<bool> SaveAsAsync(Windows.Storage.StorageFile file);
#endif

        void Protect(bool isProtectWindow, bool isProtectContent);

        void Protect(bool isProtectWindow, bool isProtectContent, string password);

        void Unprotect();

        void Unprotect(string password);
    }

    /// <summary>
    /// A sheet that has a tab: a worksheet (or a chart sheet).
    /// </summary>
    public interface ITabSheet : IParentApplication
    {
        string Name { get; set; }

        int Index { get; }

        int TabIndex { get; }

        IWorkbook Workbook { get; }

        WorksheetVisibility Visibility { get; set; }

        bool IsPasswordProtected { get; }

        ExcelSheetProtection Protection { get; }

        void Remove();

        void Move(int iNewIndex);

        void Protect(string password);

        void Protect(string password, ExcelSheetProtection options);

        void Unprotect(string password);
    }

    public interface ITabSheets : IParentApplication, IEnumerable<ITabSheet>
    {
        int Count { get; }

        ITabSheet this[int index] { get; }

        void Move(int iOldIndex, int iNewIndex);
    }

    /// <summary>
    /// The worksheets of a workbook; the name indexer gives null when no sheet has that name.
    /// </summary>
    public interface IWorksheets : IParentApplication, IEnumerable<IWorksheet>
    {
        int Count { get; }

        IWorksheet this[int index] { get; }

        IWorksheet this[string sheetName] { get; }

        IWorksheet Create();

        IWorksheet Create(string name);

        void Remove(IWorksheet sheet);

        void Remove(string sheetName);

        void Remove(int index);

        IRange[] FindAll(string findValue, ExcelFindType flags);
    }

    /// <summary>
    /// A defined name: a range or a formula under a name, for the workbook or one sheet.
    /// </summary>
    public interface IName : IParentApplication
    {
        int Index { get; }

        string Name { get; set; }

        IRange RefersToRange { get; set; }

        string Value { get; set; }

        bool Visible { get; set; }

        string Scope { get; }

        IWorksheet Worksheet { get; }

        void Delete();
    }

    public interface INames : IParentApplication, IEnumerable<IName>
    {
        int Count { get; }

        IName this[int index] { get; }

        IName this[string name] { get; }

        IName Add(string name);

        IName Add(string name, IRange namedObject);

        IName Add(IName name);

        void Remove(string name);

        void RemoveAt(int index);

        bool Contains(string name);
    }

    /// <summary>
    /// The named cell styles of a workbook.
    /// </summary>
    public interface IStyles : IParentApplication, IEnumerable<IStyle>
    {
        int Count { get; }

        IStyle this[int index] { get; }

        IStyle this[string name] { get; }

        IStyle Add(string name);

        IStyle Add(string name, object basedOn);

        bool Contains(string name);

        void Remove(string styleName);
    }
}
