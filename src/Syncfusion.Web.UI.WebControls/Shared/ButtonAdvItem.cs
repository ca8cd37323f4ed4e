/*
 * Describes one entry of a button's drop-down menu, keeping each setting in the view state
 * inherited from ControlCore. Every public property forwards to a private getter/setter pair,
 * which goes through GetViewStateValue and SetViewStateValue with a fixed key and the matching
 * ButtonAdvDefaults value. Only values that differ from the default are kept; storing the default
 * or null clears the key, and reading a cleared key yields the default again.
 */
using System;
using System.Web.UI;
using System.ComponentModel;
using Syncfusion.Web.UI.WebControls.Shared.ButtonAdvControl;

namespace Syncfusion.Web.UI.WebControls.Shared
{
    /// <summary>
    /// Item of the button drop-down menu.
    /// </summary>
    public class ButtonAdvItem : Syncfusion.Web.UI.WebControls.Shared.ButtonAdvControl.ControlCore
    {
        /// <summary>
        /// Browsable and Category make the property appear in the designer's property grid under
        /// Appearance.
        /// </summary>
        [Browsable(true), Category("Appearance")]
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

        [Category("Appearance"), Browsable(true)]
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

        [Browsable(true), Category("Appearance")]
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

        [Category("Appearance"), Browsable(true)]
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

        [Category("Appearance"), Browsable(true)]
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
        /// Example: setting Enabled to false stores false; setting it back to true clears the key,
        /// and the getter returns the default true.
        /// </summary>
        [Category("Appearance"), Browsable(true)]
        public bool Enabled
        {
            get
            {
                return GetEnabled();
            }
            set
            {
                SetEnabled(value);
            }
        }

        private string GetClassName()
        {
            // The key is spelled "className" here while the others start with a capital; it is the
            // key, not the property name, that must match between getter and setter.
            return (string)GetViewStateValue("className", ButtonAdvDefaults.ClassName);
        }

        private void SetClassName(string className)
        {
            SetViewStateValue("className", className, ButtonAdvDefaults.ClassName);
        }

        private string GetText()
        {
            return (string)GetViewStateValue("Text", ButtonAdvDefaults.Text);
        }

        private void SetText(string textValue)
        {
            SetViewStateValue("Text", textValue, ButtonAdvDefaults.Text);
        }

        private string GetExtraText()
        {
            return (string)GetViewStateValue("ExtraText", ButtonAdvDefaults.ExtraText);
        }

        private void SetExtraText(string extraTextValue)
        {
            SetViewStateValue("ExtraText", extraTextValue, ButtonAdvDefaults.ExtraText);
        }

        private string GetImageUrl()
        {
            return (string)GetViewStateValue("ImageUrl", ButtonAdvDefaults.ImageUrl);
        }

        private void SetImageUrl(string imageUrl)
        {
            SetViewStateValue("ImageUrl", imageUrl, ButtonAdvDefaults.ImageUrl);
        }

        /// <summary>
        /// The stored object is unboxed straight to DisplayType, so this key must only ever hold a
        /// DisplayType value.
        /// </summary>
        private DisplayType GetDisplayType()
        {
            return (DisplayType)GetViewStateValue("DisplayType", ButtonAdvDefaults.Type);
        }

        private void SetDisplayType(DisplayType type)
        {
            SetViewStateValue("DisplayType", type, ButtonAdvDefaults.Type);
        }

        private bool GetEnabled()
        {
            return (bool)GetViewStateValue("Enabled", ButtonAdvDefaults.Enabled);
        }

        private void SetName(string value)
        {
            SetViewStateValue("Name", value, ButtonAdvDefaults.Name);
        }

        private string GetName()
        {
            return (string)GetViewStateValue("Name", ButtonAdvDefaults.Name);
        }

        private void SetEnabled(bool enable)
        {
            SetViewStateValue("Enabled", enable, ButtonAdvDefaults.Enabled);
        }

        #region Private functions

        /// <summary>
        /// Treats a missing key and a stored null alike, returning oDefValue in both cases; the
        /// caller casts the result, so the default must have the type the caller expects.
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

        protected void SetViewStateValue(string sKey, object oValue, object oDefValue)
        {
            // Worked example with Text: "" equals the default "", so null is stored and GetText
            // returns ""; "Save" differs, so it is stored as is. A null value is never stored
            // either, so passing null reads back as the default.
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
