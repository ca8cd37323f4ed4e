using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Syncfusion.Web.UI.WebControls.Tools.RibbonControl;

namespace Syncfusion.Web.UI.WebControls.Tools
{
    /// <summary>
    /// Represents the class RibbonGroupDivison.
    /// </summary>
    public class RibbonGroupDivison : RibbonControl.RibbonCore
    {
        /// <summary>
        /// Content controls are held in a plain list and are not added to this control's Controls
        /// collection or view state, so they exist only as parsed from markup on each request.
        /// </summary>
        List<System.Web.UI.Control> _controls = new List<System.Web.UI.Control>();

        /// <summary>
        /// Specifies the Text Property of the RibbonGroupDivison.
        /// </summary>
        [Category("Appearance")]
        [Browsable(true)]
        public string Text
        {
            get { return GetText(); }
            set { setText(value); }
        }

        /// <summary>
        /// Specifies the Name Property of the RibbonGroupDivison.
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
        /// Specifies the Content Property of the RibbonGroupDivison.
        /// </summary>
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [Browsable(true)]
        [Category("Appearance")]
        public List<System.Web.UI.Control> Content
        {
            get
            {
                return _controls;
            }
        }
        /// <summary>
        /// Protected method GetViewStateValue.
        /// </summary>
        /// <param name="sKey">public parameter sKey.</param>
        /// <param name="oDefValue">public parameter oDefValue.</param>
        /// <returns>Returns an object.</returns>
        protected object GetViewStateValue(string sKey, object oDefValue)
        {
            // Falls back to the default when the key is absent or was cleared because the value
            // matched the default.
            object oValue = ViewState[sKey];
            if (oValue == null)
                oValue = oDefValue;
            return oValue;
        }

        /// <summary>
        /// Protected method SetViewStateValue.
        /// </summary>
        /// <param name="sKey">public parameter sKey.</param>
        /// <param name="oValue">public parameter oValue.</param>
        /// <param name="oDefValue">public parameter oDefValue.</param>
        protected void SetViewStateValue(string sKey, object oValue, object oDefValue)
        {
            // Equals is called on the new value, so a null value never throws and is treated like
            // a default.
            bool bDefault = oValue != null && oValue.Equals(oDefValue);
            if (oValue != null && !bDefault)
            {
                ViewState[sKey] = oValue;
            }
            else
            {
                // Removing the key means an empty string for Text or Name is never persisted.
                ViewState[sKey] = null;
            }
        }

        /// <summary>
        /// Private method for setting Text Property.
        /// </summary>
        /// <param name="value">public parameter value.</param>
        private void setText(string value)
        {
            this.SetViewStateValue("Text", value, string.Empty);
        }

        /// <summary>
        /// Private method for setting Name Property.
        /// </summary>
        /// <param name="value">public parameter value.</param>
        private void SetName(string value)
        {
            this.SetViewStateValue("Name", value, string.Empty);
        }
        
        /// <summary>
        /// Private method for getting Name Property.
        /// </summary>
        /// <returns>Return string.</returns>
        private string GetName()
        {
            return (string)this.GetViewStateValue("Name", string.Empty);
        }

        /// <summary>
        /// Private method for getting Text Property.
        /// </summary>
        /// <returns>Return string.</returns>
        private string GetText()
        {
            // Reads the same "Text" key the setter writes; renaming one without the other loses
            // the value across postbacks.
            return (string)this.GetViewStateValue("Text", string.Empty);
        }
    }
}
