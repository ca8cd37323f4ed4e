using System;
using System.IO;

namespace Syncfusion.XlsIO
{
    /// <summary>
    /// An object of the model that knows the application and the object that holds it.
    /// </summary>
    public interface IParentApplication
    {
        IApplication Application { get; }

        object Parent { get; }
    }

    /// <summary>
    /// Runs over the items of a collection or a range without notifying for each change.
    /// </summary>
    public interface IOptimizedUpdate
    {
        void BeginUpdate();

        void EndUpdate();
    }

    /// <summary>
    /// The root of the object model: the open workbooks and the defaults new workbooks take.
    /// </summary>
    public interface IApplication : IParentApplication
    {
        IWorkbooks Workbooks { get; }

        IWorksheet ActiveSheet { get; }

        string StandardFont { get; set; }

        double StandardFontSize { get; set; }

        /// <summary>
        /// The character that separates the arguments of a function (and the areas of an address).
        /// </summary>
        char ArgumentsSeparator { get; }
    }

    /// <summary>
    /// The workbooks of an application.
    /// </summary>
    public interface IWorkbooks : IParentApplication, System.Collections.Generic.IEnumerable<IWorkbook>
    {
        int Count { get; }

        IWorkbook this[int index] { get; }

        IWorkbook Create();

        IWorkbook Create(int worksheetsQuantity);

        IWorkbook Create(string[] names);

        IWorkbook Add();

        IWorkbook Open(Stream stream);

        IWorkbook Open(Stream stream, ExcelOpenType openType);

        IWorkbook Open(string fileName);

        void Close();
    }
}
