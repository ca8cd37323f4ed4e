using System;
using Syncfusion.XlsIO.Implementation;

namespace Syncfusion.XlsIO
{
    /// <summary>
    /// The entry of the object model: it holds the application, whose Workbooks create and open
    /// workbooks. Disposing it closes them.
    /// </summary>
    public class ExcelEngine : IDisposable
    {
        private ApplicationImpl m_appl;

        public ExcelEngine()
        {
            m_appl = new ApplicationImpl(this);
        }

        public IApplication Excel
        {
            get { return m_appl; }
        }

        public bool ThrowNotSavedOnDestroy { get; set; }

        public void Dispose()
        {
            if (m_appl != null)
            {
                m_appl.Workbooks.Close();
                m_appl = null;
            }
            GC.SuppressFinalize(this);
        }
    }
}
