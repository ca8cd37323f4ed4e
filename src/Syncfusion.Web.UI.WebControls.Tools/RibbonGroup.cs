using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections.Generic;
using System.Drawing.Design;
using System.Web.UI.Design;
using System.ComponentModel;
using Syncfusion.Web.UI.WebControls.Tools.RibbonControl;

namespace Syncfusion.Web.UI.WebControls.Tools
{
    /// <summary>
    /// Represents a class that holds divisions.
    /// </summary>
    [ParseChildren(true)]
    public class RibbonGroup : RibbonControl.RibbonCore
    {
        /// <summary>
        /// Divisions live only in this list, not in view state, so they are rebuilt from markup on
        /// every request rather than restored from a postback.
        /// </summary>
        List<RibbonGroupDivison> _division = new List<RibbonGroupDivison>();

        /// <summary>
        /// Specifies the Text of the RibbonGroup.
        /// </summary>
        [Category("Appearance")]
        [Browsable(true)]
        public string Text
        {
            get { return GetText(); }
            set { setText(value); }
        }

        /// <summary>
        /// Specifies the Visible Property of the RibbonGroup.
        /// </summary>
        [Category("Appearance")]
        [Browsable(true)]
        public bool Visible
        {
            get
            {
                return GetVisible();
            }
            set
            {
                SetVisible(value);
            }
        }

        /// <summary>
        /// Specifies the Name Property of the RibbonGroup.
        /// </summary>
        [Category("Appearance")]
        [Browsable(true)]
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
        /// Specifies the ShowExpander Property of the RibbonGroup.
        /// </summary>
        [Browsable(true)]
        [Category("Appearance")]
        public bool ShowExpander
        {
            get
            {
                return GetShowExpander();
            }
            set
            {
                SetShowExpander(value);
            }
        }

        /// <summary>
        /// Specifies the Division Property of the RibbonGroup.
        /// </summary>
        [Browsable(true)]
        [Category("Appearance")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public List<RibbonGroupDivison> Division
        {
            get
            {
                return this._division;
            }
        }

        /// <summary>
        /// Protected method GetViewStateValue.
        /// </summary>
        /// <param name="sKey">public parameter sKey.</param>
        /// <param name="oDefValue">public parameter oDefValue.</param>
        /// <returns>Return object.</returns>
        protected object GetViewStateValue(string sKey, object oDefValue)
        {
            // A missing key and a key cleared to null both read back as the default, so callers
            // never see null for a stored default.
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
            // A value equal to the default is not stored; clearing the key keeps view state small
            // and lets the default be used on the next read.
            bool bDefault = oValue != null && oValue.Equals(oDefValue);
            if (oValue != null && !bDefault)
            {
                ViewState[sKey] = oValue;
            }
            else
            {
                // A null value also clears the key, so setting Text or Name to null later reads
                // back as an empty string.
                ViewState[sKey] = null;
            }
        }

        #region Private Methods
        private void setText(string value)
        {
            this.SetViewStateValue("Text", value, string.Empty);
        }

        private string GetText()
        {
            return (string)this.GetViewStateValue("Text", string.Empty);
        }

        private void SetName(string value)
        {
            this.SetViewStateValue("Name", value, string.Empty);
        }

        private string GetName()
        {
            return (string)this.GetViewStateValue("Name", string.Empty);
        }

        private void SetShowExpander(bool value)
        {
            // The key is "Expander", not "ShowExpander"; the getter must use the same key.
            this.SetViewStateValue("Expander", value, true);
        }

        private bool GetShowExpander()
        {
            // The cast is to bool, so this key must only ever hold a bool; true is the default, so
            // storing true removes the entry.
            return (bool)this.GetViewStateValue("Expander", true);
        }

        private void SetVisible(bool value)
        {
            this.SetViewStateValue("Visible", value, true);
        }

        private bool GetVisible()
        {
            // A false value is the only state written to view state for this key.
            return (bool)this.GetViewStateValue("Visible", true);
        }
        #endregion
    }
}
