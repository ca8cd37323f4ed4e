using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Web.UI.Design;
using System.Web.UI.HtmlControls;
using Syncfusion.Web.UI.WebControls.Tools.RibbonControl;

namespace Syncfusion.Web.UI.WebControls.Tools
{
    /// <summary>
    /// Represents a class that holds RibbonTab.
    /// </summary>
    [ParseChildren(true)]
    public class RibbonTabContext : RibbonControl.RibbonCore
    {
        /// <summary>
        /// Tabs are held only in this list, not in view state, so they are rebuilt from markup on
        /// each request.
        /// </summary>
        List<RibbonTab> Tab = new List<RibbonTab>();

        /// <summary>
        /// Specifies the ContextColor Property of the RibbonTabContext.
        /// </summary>
        [Browsable(true)]
        [Category("Appearance")]
        public string ContextColor
        {
            get
            {
                return GetContextColor();
            }
            set
            {
                SetContextColor(value);
            }
        }

        /// <summary>
        /// Specifies the Text Property of the RibbonTabContext.
        /// </summary>
        [Category("Appearance")]
        [Browsable(true)]
        public string Text
        {
            get
            {
                return GetText();
            }
            set
            {
                setText(value);
            }
        }

        /// <summary>
        /// Specifies the Tabs Property of the RibbonTabContext.
        /// </summary>
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [Category("Appearance")]
        [Browsable(true)]
        public List<RibbonTab> Tabs
        {
            get
            {
                return this.Tab;
            }
        }

        /// <summary>
        /// Specifies the Name Property of the RibbonTabContext.
        /// </summary>
        [Browsable(true)]
        [Category("Appearance")]
        public string Name
        {
            get
            {
                return GetName();
            }
            set
            {
                SetName(value);
            }
        }

        /// <summary>
        /// Protected method GetViewStateValue.
        /// </summary>
        /// <param name="sKey">Public parameter sKey.</param>
        /// <param name="oDefValue">Public parameter oDefValue.</param>
        /// <returns>Return object.</returns>
        protected object GetViewStateValue(string sKey, object oDefValue)
        {
            // A missing key yields the default, which for ContextColor is
            // RibbonDefaults.ContextColor rather than empty.
            object oValue = ViewState[sKey];
            if (oValue == null)
                oValue = oDefValue;
            return oValue;
        }

        /// <summary>
        /// Protected method SetViewStateValue.
        /// </summary>
        /// <param name="sKey">Public parameter sKey.</param>
        /// <param name="oValue">Public parameter oValue.</param>
        /// <param name="oDefValue">Public parameter oDefValue.</param>
        protected void SetViewStateValue(string sKey, object oValue, object oDefValue)
        {
            // The comparison is ordinal string equality, so "#FFFFFF" differs from the default
            // "#ffffff" and is stored.
            bool bDefault = oValue != null && oValue.Equals(oDefValue);
            if (oValue != null && !bDefault)
            {
                ViewState[sKey] = oValue;
            }
            else
            {
                // Setting null or the default clears the key; for example, setting "#ffffff" and
                // reading back returns "#ffffff" from defaults.
                ViewState[sKey] = null;
            }
        }

        /// <summary>
        /// Private method SetContextColor.
        /// </summary>
        /// <param name="value">Parameter value.</param>
        private void SetContextColor(string value)
        {
            // Setter and getter must pass the same default, or a cleared key would read back as a
            // different value from the one that was dropped.
            this.SetViewStateValue("ContextColor", value, RibbonDefaults.ContextColor);
        }

        /// <summary>
        /// Private method GetContextColor.
        /// </summary>
        /// <returns>Return string.</returns>
        private string GetContextColor()
        {
            return (string)this.GetViewStateValue("ContextColor", RibbonDefaults.ContextColor);
        }

        /// <summary>
        /// PRivate method SetName.
        /// </summary>
        /// <param name="value">Parameter value.</param>
        private void SetName(string value)
        {
            this.SetViewStateValue("Name", value, string.Empty);
        }

        /// <summary>
        /// Private method GetName.
        /// </summary>
        /// <returns>Return string.</returns>
        private string GetName()
        {
            // An unset or null Name reads back as an empty string, never null.
            return (string)this.GetViewStateValue("Name", string.Empty);
        }
        
        /// <summary>
        /// Private method setText.
        /// </summary>
        /// <param name="value">Parameter value.</param>
        private void setText(string value)
        {
            this.SetViewStateValue("Text", value, string.Empty);
        }

        /// <summary>
        /// Private method GetText.
        /// </summary>
        /// <returns>Return string.</returns>
        private string GetText()
        {
            return (string)this.GetViewStateValue("Text", string.Empty);
        }
    }
}
