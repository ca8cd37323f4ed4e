/*
 * Represents one gallery entry whose text, name, extra text, screen tip, image URL and CSS class
 * are kept in view state. Each public property forwards to a private getter and setter that use a
 * fixed key and a default from GalleryViewDefaults. The setters go through SetViewStateValue,
 * which keeps only non-null values that differ from the default. The getters go through
 * GetViewStateValue, which returns the default when nothing is stored. All these defaults are
 * empty strings, so a property set to "" or null reads back as "".
 */
using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using Syncfusion.Web.UI.WebControls.Shared;
using Syncfusion.Web.UI.WebControls.Shared.GalleryViewControl;

namespace Syncfusion.Web.UI.WebControls.Shared
{
    public class GalleryViewItem : ControlCore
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
        /// ExtraText is stored under its own key, separate from Text, so setting one leaves the
        /// other unchanged.
        /// </summary>
        [Category("Appearance")]
        [Browsable(true)]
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

        [Category("Appearance")]
        [Browsable(true)]
        public string ScreenTip
        {
            get
            {
                return GetScreenTip();
            }
            set
            {
                setScreenTip(value);
            }
        }

        [Browsable(true)]
        [Category("Appearance")]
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

        [Category("Appearance")]
        [Browsable(true)]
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
        private void SetExtraText(string value)
        {

            SetViewStateValue("ExtraText", value, GalleryViewDefaults.ExtraText);

        }

        private string GetExtraText()
        {
            return (string)GetViewStateValue("ExtraText", GalleryViewDefaults.ExtraText);
        }

        /// <summary>
        /// The screen tip uses the lowercase key "screentip" in both the setter and the getter, so
        /// both must change together.
        /// </summary>
        private void setScreenTip(string value)
        {
            SetViewStateValue("screentip", value, GalleryViewDefaults.ScreenTip);
        }

        private void SetName(string value)
        {
            SetViewStateValue("Name", value, GalleryViewDefaults.Name);
        }

        private string GetName()
        {
            return (string)GetViewStateValue("Name", GalleryViewDefaults.Name);
        }

        private string GetScreenTip()
        {
            return (string)GetViewStateValue("screentip", GalleryViewDefaults.ScreenTip);
        }


        /// <summary>
        /// Uses the same "className" key and default that GalleryViewExtraItem uses for its class
        /// name.
        /// </summary>
        private string GetClassName()
        {
            return (string)GetViewStateValue("className", GalleryViewDefaults.ClassName);
        }

        private void SetClassName(string className)
        {
            SetViewStateValue("className", className, GalleryViewDefaults.ClassName);
        }


        private string GetText()
        {
            return (string)GetViewStateValue("Text", GalleryViewDefaults.Text);
        }

        private void SetText(string textValue)
        {
            SetViewStateValue("Text", textValue, GalleryViewDefaults.Text);
        }

        private string GetImageUrl()
        {
            return (string)GetViewStateValue("ImageUrl", GalleryViewDefaults.ImageUrl);
        }

        private void SetImageUrl(string imageUrl)
        {
            SetViewStateValue("ImageUrl", imageUrl, GalleryViewDefaults.ImageUrl);
        }

        /// <summary>
        /// A stored value is returned as is, and a missing or null entry yields oDefValue. For
        /// example, GetName returns "" until a non-empty name is set.
        /// </summary>
        protected object GetViewStateValue(string sKey, object oDefValue)
        {
            Object oValue = ViewState[sKey];

            if (oValue == null)
            {
                oValue = oDefValue;
            }
            return oValue;
        }
        /// <summary>
        /// bIsDefault is false for null, so the else branch catches both null and default values.
        /// Setting ScreenTip to "Tip" stores "Tip", and setting it back to "" stores null, so the
        /// getter returns "" again.
        /// </summary>
        protected void SetViewStateValue(string sKey, object oValue, object oDefValue)
        {
            bool bIsDefault = oValue != null && oValue.Equals(oDefValue);

            if (oValue != null && !bIsDefault)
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
