namespace Syncfusion.Web.UI.WebControls.Tools.Common
{
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing.Design;    
using Syncfusion.Web.UI.WebControls.Shared;

    // Specifies the property (e.g. cssclass) that is reset to a default value when current item is set to a certain default look state.
    // RU: Defines property name (e.g. cssclass), which will be reseted (e.g. assigned with some default value),
    // when current object state is set to default state (e.g. cleared etc.)
    [System.AttributeUsage(System.AttributeTargets.Class, AllowMultiple = true)]
    internal class DefaultLookHidePropertyAttribute : System.Attribute
        {
        /// <summary>
        /// Several instances may sit on one class, one for each pair of look state and property
        /// name to reset.
        /// </summary>
        public DefaultLookHidePropertyAttribute( DefaultLookItemState eState, string sPropertyName )
            { 
            m_eState      = eState;
            m_sPropertyName     = sPropertyName;        
            }

        public DefaultLookItemState LookState { get { return m_eState; } }
        public string                   PropertyName{ get { return m_sPropertyName; } }

        #region Members
        private DefaultLookItemState m_eState;
        private string                  m_sPropertyName    = "";
        #endregion
        }

} // end namespace Syncfusion.Web.UI.WebControls.Tools.Common
