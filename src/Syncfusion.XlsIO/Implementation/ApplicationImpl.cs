/*
 * Holds an engine's application object together with the defaults that new workbooks take,
 * converts sizes between measure units by way of pixels, and keeps the list of workbooks.
 * WorkbooksCollection builds every WorkbookImpl with the application's current DefaultVersion.
 * Create names and adds sheets, while Open parses a stream with XlsxParser and keeps the book's
 * IsConverting flag set during the parse. Both append the book to the list, and ActiveSheet reads
 * from the last book in it, so the newest workbook decides the answer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Syncfusion.XlsIO.Implementation.Collections;

namespace Syncfusion.XlsIO.Implementation
{
    /// <summary>
    /// The application of an engine: its workbooks and the defaults that new workbooks take.
    /// </summary>
    public class ApplicationImpl : IApplication
    {
        /// <summary>
        /// Every pixel conversion in both directions uses this fixed resolution.
        /// </summary>
        private const double DefaultDpi = 96;

        private readonly ExcelEngine m_engine;

        private readonly WorkbooksCollection m_workbooks;

        internal ApplicationImpl(ExcelEngine engine)
        {
            m_engine = engine;
            m_workbooks = new WorkbooksCollection(this);
            // Create and Open read these defaults when they build each book, so changing
            // DefaultVersion later affects only books made afterwards.
            DefaultVersion = ExcelVersion.Excel2013;
            StandardFont = "Calibri";
            StandardFontSize = 11;
        }

        public IApplication Application
        {
            get { return this; }
        }

        public object Parent
        {
            get { return m_engine; }
        }

        public IWorkbooks Workbooks
        {
            get { return m_workbooks; }
        }

        public IWorksheet ActiveSheet
        {
            // With no workbooks this gives null. Otherwise it comes from the last book added,
            // which changes when Remove or Close empties the list.
            get { return m_workbooks.Count > 0 ? m_workbooks[m_workbooks.Count - 1].ActiveSheet : null; }
        }

        public ExcelVersion DefaultVersion { get; set; }

        public string StandardFont { get; set; }

        public double StandardFontSize { get; set; }

        public char ArgumentsSeparator
        {
            // The separator is always a comma, whatever the culture.
            get { return ','; }
        }

        /// <summary>
        /// Converts a size from one unit to another (pixels at 96 dots an inch).
        /// </summary>
        public static double ConvertUnits(double value, MeasureUnits from, MeasureUnits to)
        {
            // Equal units return at once, so an unknown unit passed as both from and to does not
            // throw.
            if (from == to)
                return value;
            // Every conversion goes through pixels. For example, 72 points become 72 * 96 / 72 =
            // 96 pixels, and then 96 / 96 = 1 inch.
            return ConvertFromPixel(ConvertToPixels(value, from), to);
        }

        public static double ConvertToPixels(double value, MeasureUnits from)
        {
            switch (from)
            {
                case MeasureUnits.Pixel: return value;
                case MeasureUnits.Point: return value * DefaultDpi / 72;
                case MeasureUnits.Inch: return value * DefaultDpi;
                case MeasureUnits.Millimeter: return value * DefaultDpi / 25.4;
                case MeasureUnits.Centimeter: return value * DefaultDpi / 2.54;
                // An em is taken as 16 pixels, independent of DefaultDpi and StandardFontSize.
                case MeasureUnits.Em: return value * 16;
                default: throw new ArgumentOutOfRangeException("from");
            }
        }

        public static double ConvertFromPixel(double value, MeasureUnits to)
        {
            switch (to)
            {
                case MeasureUnits.Pixel: return value;
                case MeasureUnits.Point: return value * 72 / DefaultDpi;
                case MeasureUnits.Inch: return value / DefaultDpi;
                case MeasureUnits.Millimeter: return value * 25.4 / DefaultDpi;
                case MeasureUnits.Centimeter: return value * 2.54 / DefaultDpi;
                case MeasureUnits.Em: return value / 16;
                default: throw new ArgumentOutOfRangeException("to");
            }
        }
    }
}

namespace Syncfusion.XlsIO.Implementation.Collections
{
    /// <summary>
    /// The workbooks of an application.
    /// </summary>
    public class WorkbooksCollection : IWorkbooks
    {
        private readonly ApplicationImpl m_application;

        private readonly List<IWorkbook> m_list = new List<IWorkbook>();

        internal WorkbooksCollection(ApplicationImpl application)
        {
            m_application = application;
        }

        public IApplication Application
        {
            get { return m_application; }
        }

        public object Parent
        {
            get { return m_application; }
        }

        public int Count
        {
            get { return m_list.Count; }
        }

        public IWorkbook this[int index]
        {
            get { return m_list[index]; }
        }

        public IWorkbook Create()
        {
            return Create(3);
        }

        public IWorkbook Create(int worksheetsQuantity)
        {
            // This produces "Sheet1" through "SheetN". A count of zero gives a book with no
            // sheets, and a negative count throws when the array is allocated.
            string[] names = new string[worksheetsQuantity];
            for (int i = 0; i < names.Length; i++)
                names[i] = "Sheet" + (i + 1);
            return Create(names);
        }

        public IWorkbook Create(string[] names)
        {
            // A null names array throws at the foreach after the book has been built, so that book
            // never reaches the list.
            WorkbookImpl book = new WorkbookImpl(m_application, this, m_application.DefaultVersion);
            book.IsCreated = true;
            foreach (string name in names)
                book.Worksheets.Create(name);
            // The book is added only after all its sheets were created, so a failure partway
            // through leaves it out of the list.
            m_list.Add(book);
            return book;
        }

        public IWorkbook Add()
        {
            return Create();
        }

        public IWorkbook Open(Stream stream)
        {
            return Open(stream, ExcelOpenType.Automatic);
        }

        public IWorkbook Open(Stream stream, ExcelOpenType openType)
        {
            if (stream == null)
                throw new ArgumentNullException("stream");
            WorkbookImpl book = new WorkbookImpl(m_application, this, m_application.DefaultVersion);
            // The flag is cleared in finally even if parsing throws. The book is added to the list
            // only when parsing succeeds.
            book.IsConverting = true;
            try
            {
                new XmlSerialization.XlsxParser(book).Parse(stream);
            }
            finally
            {
                book.IsConverting = false;
            }
            m_list.Add(book);
            return book;
        }

        public IWorkbook Open(string fileName)
        {
            // FileShare.ReadWrite lets other processes keep the file open. The stream is disposed
            // on return, after parsing has finished.
            using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                WorkbookImpl book = (WorkbookImpl)Open(stream);
                book.FullFileName = Path.GetFullPath(fileName);
                return book;
            }
        }

        public void Close()
        {
            // The loop iterates over a copy, so it still completes if closing a book removes that
            // book from m_list.
            foreach (IWorkbook book in m_list.ToArray())
                book.Close();
            m_list.Clear();
        }

        internal void Remove(IWorkbook book)
        {
            // List.Remove ignores a book that is not in the list.
            m_list.Remove(book);
        }

        public IEnumerator<IWorkbook> GetEnumerator()
        {
            // This enumerates the live list, so adding or removing a workbook during enumeration
            // throws InvalidOperationException.
            return m_list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
