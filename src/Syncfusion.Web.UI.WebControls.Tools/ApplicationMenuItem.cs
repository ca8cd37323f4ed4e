/*
 * Represents one application-menu entry whose Text and ImageUrl are kept in view state through a
 * pair of helpers, while child entries sit in a plain list, so menus can nest to any depth.
 * Setting a property to its default clears the view-state key instead of storing it. Reading an
 * absent key falls back to that same default.
 */
using Syncfusion.Web.UI.WebControls.Tools.RibbonControl;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web.UI;

namespace Syncfusion.Web.UI.WebControls.Tools
{
    public class ApplicationMenuItem : RibbonCore
    {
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
                SetText(value);
            }
        }


        /// <summary>
        /// Child items are held in memory only, not in view state; the list is created once per
        /// instance and never replaced, since Items has no setter.
        /// </summary>
        private List<ApplicationMenuItem> _menuItems = new List<ApplicationMenuItem>();

        [Browsable(true)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [Category("Appearance")]
        public List<ApplicationMenuItem> Items
        {
            get
            {

                return _menuItems;
            }
        }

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

        private string GetText()
        {
            return (string)GetViewStateValue("Text", "");
        }

        private void SetText(string textValue)
        {
            SetViewStateValue("Text", textValue, "");
        }

        private string GetImageUrl()
        {
            return (string)GetViewStateValue("ImageUrl", "");
        }

        private void SetImageUrl(string imageUrl)
        {
            SetViewStateValue("ImageUrl", imageUrl, "");
        }


        protected object GetViewStateValue(string sKey, object oDefValue)
        {
            object oTemp;
            oTemp = ViewState[sKey];
            // A missing key, including one cleared by SetViewStateValue, yields the caller's
            // default rather than null.
            if (oTemp == null)
            {
                oTemp = oDefValue;
            }
            return oTemp;
        }

        protected void SetViewStateValue(string sKey, object oValue, object oDefValue)
        {
            bool equals;
            // A null value or one equal to the default removes the entry. For example, setting
            // ImageUrl to its default clears the key, and later reads return the default without
            // it being saved.
            equals = oValue != null && oValue.Equals(oDefValue);
            if (oValue != null && !equals)
            {
                ViewState[sKey] = oValue;
            }
            else
            {
                ViewState[sKey] = null;
            }
        }

    }
}
