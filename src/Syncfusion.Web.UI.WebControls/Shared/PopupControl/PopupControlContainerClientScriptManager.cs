/*
 * Supplies the client-script details for a popup control container. It gives the script class name
 * and a constructor argument string that pairs GetControlID(true) with the parent control ID
 * stored at construction. It also builds code that loads attributes through
 * window._sfPopupManager, with construction code optionally appended.
 */
namespace Syncfusion.Web.UI.WebControls.Shared.PopupControl
{
    internal class PopupControlContainerClientScriptManager : PopupClientScriptManager
    {
        private const string c_sScriptObjectClass = "SF_PopupCont";
        /// <summary>
        /// Produces two quoted script string arguments, for example "popup1","panel2".
        /// </summary>
        private const string c_sConstructParameter = "\"{0}\",\"{1}\"";
        private string m_sParentControlId;

        //	Constructor(s)
        public PopupControlContainerClientScriptManager(PopupBase ctrlPopup, string sScriptObj, string sControlId)
            : base(ctrlPopup, sScriptObj)
        {
            m_sParentControlId = sControlId;
        }

        //	Methods
        public override string GetScriptObjectClass()
        {
            return c_sScriptObjectClass;
        }
        public override string ConstructorParameter
        {
            get
            {
                return string.Format(c_sConstructParameter, GetControlID(true), m_sParentControlId);
            }
        }
        public override string BuildControlSetAttributesCode(string sAttributes, bool bAddCreateCode)
        {
            // sAttributes is inserted without quotes, so it must already be a valid script
            // expression.
            string sCode = string.Format("window._sfPopupManager.LoadAttributes( \"{0}\", {1} );", HostControl.ClientID, sAttributes);

            // Construction code is appended only when the caller asks for it and the host control
            // allows client construction code.
            if ((bAddCreateCode) && (HostControl.RegisterClientConstructionCode))
            {
                sCode += BuildControlConstructionCreateCode();
            }
            return sCode;
        }
    }
}
