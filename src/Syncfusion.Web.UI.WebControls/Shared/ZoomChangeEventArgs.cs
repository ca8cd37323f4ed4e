/*
 * Carries the selected date, the zoom view name and a selected month and year for a zoom change,
 * all set once in the constructor and exposed read-only.
 */
using System;

namespace Syncfusion.Web.UI.WebControls.Shared
{
    public class ZoomChangeEventArgs
    {
        private DateTime m_dtSelectedDate;
        private string m_sZoomView;
        private int m_iSelectedMonth;
        private int m_iSelectedYear;

        /// <summary>
        /// The month and year arrive as separate arguments and are not derived from dtSelectedDate,
        /// so they can differ from that date's own month and year.
        /// </summary>
        public ZoomChangeEventArgs(DateTime dtSelectedDate, string sZoomView, int iSelectedMonth, int iSelectedYear)
        {
            m_dtSelectedDate = dtSelectedDate;
            m_sZoomView = sZoomView;
            m_iSelectedMonth = iSelectedMonth;
            m_iSelectedYear = iSelectedYear;
        }
        
        public DateTime SelectedDate
        {
            get
            {
                return m_dtSelectedDate;
            }
        }

        public string ZoomView
        {
            get
            {
                return m_sZoomView;
            }
        }

        public int SelectedMonth
        {
            get
            {
                return m_iSelectedMonth;
            }
        }

        public int SelectedYear
        {
            get
            {
                return m_iSelectedYear;
            }
        }
    }
}
