using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.Design;
using System.Collections.Generic;
using System.ComponentModel;
using Syncfusion.Web.UI.WebControls.Tools.RibbonControl;

namespace Syncfusion.Web.UI.WebControls.Tools
{
    /// <summary>
    /// Represents a class that holds group controls.
    /// </summary>
    [ParseChildren(true)]
    public class RibbonTab : RibbonControl.RibbonCore
    {
        /// <summary>
        /// Groups are held outside view state, so they are re-created from inner markup on every
        /// request instead of being restored on postback.
        /// </summary>
        List<RibbonGroup> RibbonGroups = new List<RibbonGroup>();

        /// <summary>
        /// A new Guid is made each time a tab object is created, so it identifies this instance
        /// only within one request and differs after every postback.
        /// </summary>
        internal Guid Uid = Guid.NewGuid();

        /// <summary>
        /// Specifies the Name Property of the RibbonTab.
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
        /// Specifies the Text Property of the RibbonTab.
        /// </summary>
        [Browsable(true)]
        [Category("Appearance")]
        public string Text
        {
            get { return GetText(); }
            set { setText(value); }
        }

        /// <summary>
        /// Specifies the Visible Property of the RibbonTab.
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
        /// Specifies the ImageUrl Property of the RibbonTab.
        /// </summary>
        [Category("Appearance")]
        [Browsable(true)]
        public string ImageUrl
        {
            get
            {
                return GetImageUrl();
            }

            set
            {
                SetImageUrl(value);
            }
        }

        /// <summary>
        /// Specifies the Groups Property of the RibbonTab.
        /// </summary>
        [Browsable(true)]
        [Category("Appearance")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        public List<RibbonGroup> Groups
        {
            get
            {
                // The backing list itself is returned, so markup parsing and code both fill it in
                // place; there is no setter.
                return RibbonGroups;
            }
        }

        /// <summary>
        /// Protected Method GetViewStateValue.
        /// </summary>
        /// <param name="sKey">Parameter sKey.</param>
        /// <param name="oDefValue">Parameter oDefValue.</param>
        /// <returns>Return object.</returns>
        protected object GetViewStateValue(string sKey, object oDefValue)
        {
            // An absent key means the property was never set or was set back to its default.
            object oValue = ViewState[sKey];
            if (oValue == null)
                oValue = oDefValue;
            return oValue;
        }

        /// <summary>
        /// Protected method SetViewStateValue.
        /// </summary>
        /// <param name="sKey">Parameter sKey.</param>
        /// <param name="oValue">Parameter oValue.</param>
        /// <param name="oDefValue">Parameter oDefValue.</param>
        protected void SetViewStateValue(string sKey, object oValue, object oDefValue)
        {
            // Equals runs on the new value, so passing null is allowed and clears the key like a
            // default.
            bool bDefault = oValue != null && oValue.Equals(oDefValue);
            if (oValue != null && !bDefault)
            {
                // Only non-default values are written, so a tab left at its defaults adds nothing
                // to view state.
                ViewState[sKey] = oValue;
            }
            else
            {
                // Storing null removes the entry; the getter then returns the default passed to
                // it.
                ViewState[sKey] = null;
            }
        }

        #region Private Methods
        /// <summary>
        /// Private method for setting Name Property.
        /// </summary>
        /// <param name="value">Parameter value.</param>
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
        /// Private method for setting Text Property.
        /// </summary>
        /// <param name="value">Parameter value.</param>
        private void setText(string value)
        {
            this.SetViewStateValue("Text", value, string.Empty);
        }

        /// <summary>
        /// Private method for getting Text Property.
        /// </summary>
        /// <returns>Return string.</returns>
        private string GetText()
        {
            return (string)this.GetViewStateValue("Text", string.Empty);
        }

        /// <summary>
        /// Private method for setting Visible Property.
        /// </summary>
        /// <param name="value">Parameter value.</param>
        private void SetVisible(bool value)
        {
            // true is the default, so only a hidden tab writes this key.
            this.SetViewStateValue("Visible", value, true);
        }

        /// <summary>
        /// Private method for getting Visible Property.
        /// </summary>
        /// <returns>Return bool.</returns>
        private bool GetVisible()
        {
            // The cast assumes "Visible" was only ever written as a bool.
            return (bool)this.GetViewStateValue("Visible", true);
        }

        /// <summary>
        /// Private method for setting ImageUrl Property.
        /// </summary>
        /// <param name="value">Parameter value.</param>
        private void SetImageUrl(string value)
        {
            this.SetViewStateValue("ImageUrl", value, string.Empty);
        }

        /// <summary>
        /// Private method for getting ImageUrl Property.
        /// </summary>
        /// <returns>Return string.</returns>
        private string GetImageUrl()
        {
            // A null or empty ImageUrl is not stored and reads back as an empty string.
            return (string)this.GetViewStateValue("ImageUrl", string.Empty);
        }

        #endregion
    }
}
