/*
 * Describes one backstage page of a ribbon: a display Text, a Name and the path of a user control,
 * each kept in view state under its own key. Reads and writes go through the same default-aware
 * helpers, so a value equal to its default is never stored and an unset key reads back as that
 * default. A per-instance Uid gives each object its own identifier inside the assembly.
 */
using System;
using System.Drawing.Design;
using Syncfusion.Web.UI.WebControls.Tools.RibbonControl;
using System.ComponentModel;
using Syncfusion.Web.UI.WebControls.Shared.Common.Designers;
using System.Web.UI.Design;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Syncfusion.Web.UI.WebControls.Tools
{
    public class BackStagePage :RibbonCore
    {
        /// <summary>
        /// A new value is generated for every instance, and it is never written to view state.
        /// </summary>
        internal Guid Uid = Guid.NewGuid();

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
        /// The UrlProperty filter limits design-time URL picking to .ascx files, and DefaultValue
        /// matches the default the getter returns when nothing is stored.
        /// </summary>
        [Editor(typeof(UrlEditor), typeof(UITypeEditor))]
        [CategoryEx(CategoryExAttribute.ECategory.Behavior)]
        [UrlProperty("ascx")]
        [Bindable(true)]
        [Browsable(true)]
        [DefaultValue("")]
        public virtual string UserControl
        {
            get
            {
                return GetUserControl();
            }
            set
            {
                SetUserControl(value);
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

        
        private string GetUserControl()
        {
            return (string)GetViewStateValue("UserControl", "");
        }

        private void SetUserControl(string usercontrol)
        {
            SetViewStateValue("UserControl", usercontrol, "");
        }

        private void SetName(string value)
        {
            SetViewStateValue("Name", value, "");
        }

        private string GetName()
        {
            return (string)GetViewStateValue("Name", "");
        }
        

        protected object GetViewStateValue(string sKey, object oDefValue)
        {
            object oTemp;
            oTemp = ViewState[sKey];
            if (oTemp == null)
            {
                oTemp = oDefValue;
            }
            return oTemp;
        }

        protected void SetViewStateValue(string sKey, object oValue, object oDefValue)
        {
            bool equals;
            // Only a non-null value that differs from the default is stored. Null or the default
            // sets the key to null, which GetViewStateValue then maps back to the default.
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
