/*
 * Holds the settings of one menu entry in a view-state bag created on first use, for
 * MenuItemRenderer to read Text, ExtraText and ImageUrl from when it builds its controls. Four
 * settings have properties; all seven have public Get/Set methods that route through
 * GetViewStateValue and SetViewStateValue with a fixed key and the ButtonAdvDefaults value. A
 * setting equal to its default, or null, is cleared instead of stored, so reads fall back to the
 * default.
 */
using System;
using System.Web.UI;
using System.ComponentModel;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Syncfusion.Web.UI;
using Syncfusion.Web.UI.WebControls.Shared.ButtonAdvControl;

namespace Syncfusion.Web.UI.WebControls.Shared
{
    /// <summary>
    /// ParseChildren(true) maps nested markup to properties rather than child controls, and
    /// InnerProperty persists this object as nested markup inside its owner.
    /// </summary>
    [DefaultProperty("Text"),
    PersistenceMode(PersistenceMode.InnerProperty),
    ParseChildren(true),
    ToolboxData("<{0}:OfficeUIButtonItems id=OfficeUIButtonItems runat=server></{0}:OfficeUIButtonItems>")]
    public class OfficeUIButtonItems : Syncfusion.Web.UI.WebControls.Shared.ButtonAdvControl.ControlCore
    {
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

        public string ExtraText
        {
            get
            {
                return GetExtraText();
            }
            set
            {
                SetExtraText(value);
            }
        }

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

        public string ClassName
        {
            get
            {
                return GetClassName();
            }
            set
            {
                SetClassName(value);
            }
        }

        /// <summary>
        /// Public so other classes can read and write the settings directly; the properties above
        /// are thin wrappers over these methods.
        /// </summary>
        public string GetClassName()
        {
            return (string)GetViewStateValue("className", ButtonAdvDefaults.ClassName);
        }

        public void SetClassName(string className)
        {
            SetViewStateValue("className", className, ButtonAdvDefaults.ClassName);
        }

        public string GetText()
        {
            return (string)GetViewStateValue("Text", ButtonAdvDefaults.Text);
        }

        public void SetText(string textValue)
        {
            SetViewStateValue("Text", textValue, ButtonAdvDefaults.Text);
        }

        public string GetExtraText()
        {
            return (string)GetViewStateValue("ExtraText", ButtonAdvDefaults.ExtraText);
        }

        public void SetExtraText(string extraTextValue)
        {
            SetViewStateValue("ExtraText", extraTextValue, ButtonAdvDefaults.ExtraText);
        }

        public string GetImageUrl()
        {
            return (string)GetViewStateValue("ImageUrl", ButtonAdvDefaults.ImageUrl);
        }

        public void SetImageUrl(string imageUrl)
        {
            SetViewStateValue("ImageUrl", imageUrl, ButtonAdvDefaults.ImageUrl);
        }

        public string GetClientClick()
        {
            return (string)GetViewStateValue("ClientClick", ButtonAdvDefaults.ClientClick);
        }

        /// <summary>
        /// The parameter is stored under the "ClientClick" key, and GetClientClick reads it back
        /// with the empty default.
        /// </summary>
        public void SetClientClick(string navigateUrl)
        {
            SetViewStateValue("ClientClick", navigateUrl, ButtonAdvDefaults.ClientClick);
        }

        public DisplayType GetDisplayType()
        {
            return (DisplayType)GetViewStateValue("DisplayType", ButtonAdvDefaults.Type);
        }

        public void SetDisplayType(DisplayType type)
        {
            SetViewStateValue("DisplayType", type, ButtonAdvDefaults.Type);
        }

        /// <summary>
        /// The cast unboxes the stored object, so this key must only hold a bool; the boxed default
        /// true unboxes the same way.
        /// </summary>
        public bool GetEnabled()
        {
            return (bool)GetViewStateValue("Enabled", ButtonAdvDefaults.Enabled);
        }

        public void SetEnabled(bool enable)
        {
            SetViewStateValue("Enabled", enable, ButtonAdvDefaults.Enabled);
        }

        #region Private functions

        /// <summary>
        /// A missing key and a stored null both return oDefValue, so the getters never see null
        /// unless the default itself is null.
        /// </summary>
        protected object GetViewStateValue(string sKey, object oDefValue)
        {
            object oVal = ViewState[sKey];
            if (oVal == null)
            {
                oVal = oDefValue;
            }
            return oVal;
        }

        ///<param name="oDefValue">Pointer... value</param>		
        protected void SetViewStateValue(string sKey, object oValue, object oDefValue)
        {
            // Example: SetDisplayType(DisplayType.ImageBeforeText) equals the default, so null is
            // stored and GetDisplayType returns ImageBeforeText; any other member is stored as is.
            bool bDefValue = (oValue != null) && oValue.Equals(oDefValue);
            if ((oValue != null) && !bDefValue)
            {
                ViewState[sKey] = oValue;
            }
            else
            {
                ViewState[sKey] = null;
            }
        }
        #endregion // Private functions
    }
}
