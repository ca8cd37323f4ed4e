/*
 * Represents an extra gallery entry whose text, image URL and CSS class are kept in view state.
 * Each property passes through a private getter and setter that call the two helpers at the end of
 * the class. The helpers fall back to GalleryViewDefaults and keep only values that differ from
 * the default.
 */
using System;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using Syncfusion.Web.UI.WebControls.Shared;
using Syncfusion.Web.UI.WebControls.Shared.GalleryViewControl;

namespace Syncfusion.Web.UI.WebControls.Shared
{
    public class GalleryViewExtraItem : ControlCore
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

        /// <summary>
        /// The getter and the setter share the key "className". If their spellings differ, written
        /// values are never read back.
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
        /// Returns the stored value, or oDefValue when the key is missing or holds null. An unset
        /// property therefore reads as its default: for example, Text reads "" before any
        /// assignment.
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
        /// Null values and values equal to the default are both written as null, so
        /// GetViewStateValue then returns the default. For example, SetText("") stores null and
        /// Text reads "", while SetText("Next") stores "Next".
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
