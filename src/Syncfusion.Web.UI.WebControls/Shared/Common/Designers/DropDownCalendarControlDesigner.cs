/*
 * Designer for the drop-down calendar control, built on the text box auto-format designer. When
 * ShowDropDown is set, it places the calendar's rendered HTML under the base text box HTML, so the
 * drop-down shows on the design surface.
 */
using System.Windows.Forms.Design;
using System.Web.UI;
using System.Web.UI.Design;
using System.Drawing.Design;


namespace Syncfusion.Web.UI.WebControls.Shared.Common.Designers
{
    /// <summary>
    /// Provides builtin design time support for <see cref="DropDownCalendarControl"/>. Redenders appropriate Design time html.
    /// </summary>
    class DropDownCalendarControlDesigner : BaseTextBoxAutoFormatDesigner
    {

        #region Properties
        public DropDownCalendarControl DropDownCalendar
        {
            get { return this.ViewControl as DropDownCalendarControl; }
        }
        #endregion Properties

        public override string GetDesignTimeHtml()
        {
            string sControlHtml = base.GetDesignTimeHtml();

            // For example, with ShowDropDown false the base HTML is returned unchanged. With it
            // true, a two-row table holds the box in row one and the calendar in row two.
            if (DropDownCalendar.ShowDropDown)
            {
                string sCalendarHtml = Utilities.GetControlHtml(DropDownCalendar.Calendar);
                string sTemplate =
                    "<table cellpadding='0' cellspacing='0'>" +
                    "<tr><td>{0}</td></tr>" +
                    "<tr><td>{1}</td></tr>" +
                    "</table>";

                sControlHtml = string.Format(sTemplate, sControlHtml, sCalendarHtml);
            }
            
            return sControlHtml;
        }



        
    }
}
