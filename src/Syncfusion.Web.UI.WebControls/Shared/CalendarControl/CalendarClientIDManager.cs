using Syncfusion.Web.UI.WebControls.Shared;

namespace Syncfusion.Web.UI.WebControls.Shared.CalendarControl
{
    /// <summary>
    /// Class to manage client ids 
    /// </summary>
    public class CalendarClientIDManager
    {
        /// <summary>
        /// These suffixes are joined to a prefix to form element IDs. Any rendered markup or client
        /// script that looks the elements up must use the same values, so renaming one breaks that
        /// lookup.
        /// </summary>
        private const string c_sRootTableIDPart = "RootTable";
        private const string c_sHiddenElIDPart = "HiddenEl";
        private const string c_sHiddenDataElIDPart = "HiddenDataEl";
        private const string c_sMonthsDropDownIDPart = "MonthsDropDown";
        private const string c_sYearsDropDownIDPart = "YearsDropDown";

        private string m_sControlID;
        private string m_sControlClientID;
        private string m_sControlUniqueClientID;

        /// <summary>
        /// This prefix is used only for client-side IDs. Server-side IDs are built on m_sControlID
        /// instead.
        /// </summary>
        private string m_sIDPrefix;

        /// <summary>
        /// Initializes a new instance of the CalendarClientIDManager class.
        /// </summary>
        /// <param name="sControlID">Control ID</param>
        /// <param name="sControlClientID">Control Client ID</param>
        /// <param name="sControlUniqueClientID">Control Unique Client ID</param>
        /// <param name="sClientIDPrefix">Client ID Prefix</param>
        public CalendarClientIDManager
            (string sControlID,
            string sControlClientID,
            string sControlUniqueClientID,
            string sClientIDPrefix)
        {
            m_sControlID = sControlID;
            m_sControlClientID = sControlClientID;
            m_sControlUniqueClientID = sControlUniqueClientID;

            // An empty prefix falls back to the control's client ID, so the child element IDs stay
            // tied to this control's client ID.
            m_sIDPrefix = Utilities.IsStringEmpty(sClientIDPrefix) ? m_sControlClientID : sClientIDPrefix;
            Utilities.IsDesignTime();
        }


        /// <summary>
        /// Gets ID of the control 
        /// </summary>
        /// <param name="bClient">Whether Client ID or Not</param>
        /// <returns>Control ID</returns>
        public string GetControlID(bool bClient)
        {
            // A true bClient returns the client ID, and false returns the server ID. The prefix is
            // not applied to either one.
            string sResult = bClient ? m_sControlClientID : m_sControlID;

            return sResult;
        }

        /// <summary>
        /// Gets ID of HiddenEl
        /// </summary>
        /// <param name="bClient">Whether Client ID or Not</param>
        /// <returns>control ID</returns>
        public string GetHiddenElID(bool bClient)
        {
            // The result is the prefix combined with "HiddenEl". The prefix comes from
            // GetCalendarIDPrefix, so client and server callers get different IDs.
            string sResult = Utilities.CombineIDParts(GetCalendarIDPrefix(bClient), c_sHiddenElIDPart);
            return sResult;
        }

        /// <summary>
        /// Gets ID of HiddenDataEl
        /// </summary>
        /// <param name="bClient">Whether Client ID or Not</param>
        /// <returns>control ID</returns>
        public string GetHiddenDataElID(bool bClient)
        {
            // Uses the same prefix rule as GetHiddenElID. Only the suffix differs, so the two
            // hidden fields never share an ID.
            string sResult = Utilities.CombineIDParts(GetCalendarIDPrefix(bClient), c_sHiddenDataElIDPart);
            return sResult;
        }

        /// <summary>
        /// Gets ID of RootTable
        /// </summary>
        /// <param name="bClient">Whether Client ID or Not</param>
        /// <returns>control ID</returns>
        public string GetRootTableID(bool bClient)
        {
            string sResult = Utilities.CombineIDParts(GetCalendarIDPrefix(bClient), c_sRootTableIDPart);
            return sResult;
        }

        /// <summary>
        /// Gets ID of ControlUniqueClientID
        /// </summary>
        /// <returns>Control Unique ClientID</returns>
        public string GetControlUniqueClientID()
        {
            // Returned exactly as passed to the constructor, with no prefix applied.
            return m_sControlUniqueClientID;
        }

        /// <summary>
        /// Geta ID of MonthsDropDown
        /// </summary>
        /// <param name="bClient">Whether Client ID or Not</param>
        /// <returns>control ID</returns>
        public string GetMonthsDropDownID(bool bClient)
        {
            // Uses the same prefix rule as the other element IDs. The year drop-down differs only
            // by its suffix.
            string sResult = Utilities.CombineIDParts(GetCalendarIDPrefix(bClient), c_sMonthsDropDownIDPart);
            return sResult;
        }

        /// <summary>
        /// Gets ID of YearsDropDown
        /// </summary>
        /// <param name="bClient">Whether Client ID or Not</param>
        /// <returns>control ID</returns>
        public string GetYearsDropDownID(bool bClient)
        {
            string sResult = Utilities.CombineIDParts(GetCalendarIDPrefix(bClient), c_sYearsDropDownIDPart);
            return sResult;
        }

        private string GetCalendarIDPrefix(bool bClient)
        {
            // Client IDs use the configured prefix, or the client ID if none was given. Server IDs
            // always use the plain control ID, so the two can differ for the same element.
            string sResult = bClient ? m_sIDPrefix : m_sControlID;
            return sResult;
        }
    }
}
