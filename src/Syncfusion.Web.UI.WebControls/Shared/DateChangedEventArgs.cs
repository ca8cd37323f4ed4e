/*
 * Carries the new and previous dates of a date change; both are set in the constructor and exposed
 * read-only.
 */
using System;

namespace Syncfusion.Web.UI.WebControls.Shared
{
    public class DateChangedEventArgs
    {
        private DateTime m_dtNewDate;
        private DateTime m_dtPerivousDate;

        /// <summary>
        /// The new date comes first and the previous date second.
        /// </summary>
        public DateChangedEventArgs(DateTime dtNewDate, DateTime dtPreviousDate)
        {
            m_dtNewDate = dtNewDate;
            m_dtPerivousDate = dtPreviousDate;
        }

        public DateTime NewDate
        {
            get
            {
                return m_dtNewDate;
            }
        }

        public DateTime PreviousDate
        {
            get
            {
                return m_dtPerivousDate;
            }
        }

    }
}
