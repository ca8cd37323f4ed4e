/*
 * Passes the table cell being rendered for one calendar day, together with that day's date, to
 * handlers.
 */
using System;
using System.Web.UI.WebControls;
using System.Web.UI;

namespace Syncfusion.Web.UI.WebControls.Shared
{
    public class RenderDayEventArgs: EventArgs
    {
        TableCell m_tcCell;
        /// <summary>
        /// The DateTime.Now initializer is always replaced by the constructor's date.
        /// </summary>
        DateTime m_dtCalendarDay = DateTime.Now;

        public RenderDayEventArgs(Control cTableCell, DateTime dtDate)
        {
            // Throws InvalidCastException if the control passed in is not a TableCell.
            m_tcCell = (System.Web.UI.WebControls.TableCell)cTableCell;
            m_dtCalendarDay = dtDate;
        }

        public System.Web.UI.WebControls.TableCell Cell
        {
            get
            {
                return m_tcCell;
            }
        }

        public System.DateTime CalendarDay
        {
            get
            {
                return m_dtCalendarDay;
            }
        }
    }
}
