/*
 * Builds the JavaScript line that creates a client-side table scroller object. The constructor
 * stores the client ID and the frozen column and row counts. It also picks the script variable
 * name: the one passed in, or one derived from the hosted table ID. ControlConstructionCode
 * formats these values into a window-level assignment each time it is read.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Syncfusion.Web.UI.WebControls.Shared.Common;

namespace Syncfusion.Web.UI.WebControls.Shared
{
    /// <summary>
    /// Generates client side TableScroller component, which can be attached to the table
    /// via ID for automatic table column fixing.
    /// </summary>
    public class TableScrollerClientScriptManager
    {

        #region Fields

        /// <summary>
        /// For example, a hosted table ID of grid1 gives _sf_ts_grid1 before RemoveServiceSymbols
        /// is applied.
        /// </summary>
        private const string c_sScriptObjectNameTemplate = "_sf_ts_{0}";
        /// <summary>
        /// For example, object _sf_ts_grid1, client ID grid1, 2 frozen columns and 1 frozen row
        /// yield window._sf_ts_grid1 = new SF_TableScrollerObject("grid1", 2, 1); followed by a
        /// newline.
        /// </summary>
        private const string c_sControlConstructTemplate = "window.{0} = new SF_{1}(\"{2}\", {3}, {4});\n";
        private const string c_sControlName = "TableScrollerObject";

        private string m_sScriptObj = null;
        private string m_sHostedTableID = null;
        private string m_sClientID = null;

        private int m_nFrozenCols = 0;
        private int m_nFrozenRows = 0;
        #endregion Fields

        #region Construction and init
        public TableScrollerClientScriptManager(string sHostedTableID, string sClientID, int nFrozenCols, int nFrozenRows, string sScriptObjID)
        {
            this.m_sHostedTableID = sHostedTableID;
            this.m_sClientID = sClientID;
            this.m_nFrozenCols = nFrozenCols;
            this.m_nFrozenRows = nFrozenRows;

            // An empty script object ID falls back to the derived name, so callers may leave it
            // out.
            if (Utilities.IsStringEmpty(sScriptObjID))
            {
                m_sScriptObj = BuildScriptObjectName(sHostedTableID);
            }
            else
            {
                m_sScriptObj = sScriptObjID;
            }
            
        }
        #endregion Construction and init

        #region Public interface

        public string ControlConstructionCode
        {
            get { return BuildControlConstructionCode(); }
        }

        public string ScriptObjectName
        {
            get { return this.m_sScriptObj; }
        }

        #endregion Public interface 



        #region Implementation

        protected string ControlName
        {
            get { return c_sControlName; }
        }

        private string BuildControlConstructionCode()
        {
            string sCode = string.Empty;
            // The client ID, not the hosted table ID, is the string handed to the script
            // constructor; the frozen counts are written as plain numbers.
            sCode += string.Format(c_sControlConstructTemplate,ScriptObjectName,ControlName,this.m_sClientID,this.m_nFrozenCols,this.m_nFrozenRows);
            return sCode;
        }

        private static string BuildScriptObjectName(string sHostingTableID)
        {
            string sRet = string.Format(c_sScriptObjectNameTemplate, sHostingTableID);
            sRet = Syncfusion.Web.UI.WebControls.Shared.Common.Utilities.RemoveServiceSymbols(sRet);
            return sRet;
        }
        #endregion Implementation
    }

}
