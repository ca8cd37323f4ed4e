using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Syncfusion.Web.UI.WebControls.Shared.CalendarControl;

namespace Syncfusion.Web.UI.WebControls.Shared.Common
{
    /// <summary> 
    /// Base Class for AutoFormat setting 
    /// </summary> 
    public class CommonAutoFormatBase
    {
        /// <summary>
        /// Stays empty here; ControlRootCssClass returns it unless a subclass overrides that
        /// property.
        /// </summary>
        private string c_sControlRootCssClass = "";
        private IAutoFormat m_iAutoFormatHost = null;
        /// <summary>
        /// Holds "None" only until a constructor runs, because both constructors assign the name.
        /// </summary>
        private string m_sName = "None";

        /// <summary>
        /// Initializes a new instance of the CommonAutoFormatBase class.
        /// </summary>
        /// <param name="iHost">IAutoFormat instance</param>
        public CommonAutoFormatBase(IAutoFormat iHost)
            : this(iHost, iHost.AutoFormat)
        {

        }

        /// <summary>
        /// Initializes a new instance of the CommonAutoFormatBase class.
        /// </summary>
        /// <param name="iHost">IAutoFormat instance</param>
        /// <param name="sName">Name of AutoFormat</param>
        public CommonAutoFormatBase(IAutoFormat iHost, string sName)
        {
            // Stores the host as given; a null host is allowed here and makes UseAutoFormat return
            // false.
            m_iAutoFormatHost = iHost;
            m_sName = sName;
        }


        #region Public Properties

        /// <summary>
        /// Gets Name of autoformat
        /// </summary>
        public string Name
        {
            get
            {
                return m_sName;
            }
        }
        

        /// <summary>
        /// Gets AutoFormatControl
        /// </summary>
        public IAutoFormat AutoFormatControl
        {
            get
            {
                return m_iAutoFormatHost;
            }
        }


        /// <summary>
        /// Gets UseAutoFormat
        /// </summary>
        public virtual bool UseAutoFormat
        {
            get
            {
                bool bUse = false;
                if (AutoFormatControl != null)
                {
                    // Any name other than exactly "None" turns auto formatting on, and the
                    // comparison is case-sensitive. The host's current AutoFormat is read, not the
                    // Name captured at construction.
                    bUse = AutoFormatControl.AutoFormat != "None";
                }
                return bUse;
            }
        }


        /// <summary>
        /// Gets ControlRootCssClass
        /// </summary>
        public virtual string ControlRootCssClass
        {
            get
            {
                return c_sControlRootCssClass;
            }
        }
        #endregion

    }
}
