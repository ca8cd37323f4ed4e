#region using directives
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Web.UI;
using System.Web.UI.WebControls;
using Syncfusion.jQuery;
using Syncfusion.Web.UI.WebControls.Shared;
using Syncfusion.Web.UI.WebControls.Shared.Common;
using Syncfusion.Web.UI.WebControls.Shared.Common.Designers;
using Syncfusion.Web.UI.WebControls.Shared.jQueryUIAccordionControl;
#endregion

namespace Syncfusion.Web.UI.WebControls.Shared
{
    /// <summary>
    /// The class jQueryUIAccordion is used to define all the properties of the Accordion control.
    /// The default property values of the control are defined. 
    /// Client events to keep a track of the actions happening in the control are defined. 
    /// </summary>
    [ToolboxBitmap(typeof(Utilities), "ToolboxIcons.jQueryUIAccordion.bmp")]
    [ToolboxData("<{0}:jQueryUIAccordion id=jQueryUIAccordion runat=\"server\">\n"
        + "<{0}:jQueryUIAccordionItem> </{0}:jQueryUIAccordionItem>\n"
        + "</{0}:jQueryUIAccordion>")]
    [PersistChildren(true)]
    [ParseChildren(true,"Items")]
    [Designer(typeof(jQueryUIAccordionDesigner))]
    [Serializable]
    public class jQueryUIAccordion : ScriptControl, ISerializable, INamingContainer
    {
        #region Constructors and Destructors
        /// <summary>
        /// Initializes a new instance of the jQueryUIAccordion class.
        /// </summary>
        public jQueryUIAccordion()
        {
            InitProps();
        }

        /// <summary>
        /// Deserialization constructor: no state is restored here, and InitProps is not called.
        /// </summary>
        public jQueryUIAccordion(SerializationInfo info, StreamingContext context)
        {
        }

        #endregion

        #region private fields
        /// <summary>
        /// Item list backing Items; it is created lazily by the getter, so it stays null until
        /// first read.
        /// </summary>
        [Browsable(true)]
        [CategoryEx(CategoryExAttribute.ECategory.Behavior)]
        [Bindable(true)]
        [PersistenceMode(PersistenceMode.InnerDefaultProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description("Gets/Sets the bool value to display the Accordion as an inline element or as a popup.")]
        private List<jQueryUIAccordionItem> itm = null;

        /// <summary>
        /// This static list is shared by all instances.
        /// </summary>
        private static List<jQueryUIAccordionItem> m_itm;
        #endregion

        #region private Methods

        /// <summary>
        /// Initializes all the properties.
        /// </summary>
        private void InitProps()
        {
            // Each assignment equals its default, and SetViewState stores null for defaults, so
            // this leaves ViewState empty.
            this.Active = jQueryUIAccordionDefaults.Active;
            this.Event = jQueryUIAccordionDefaults.AcEvent;
            this.AutoHeight = jQueryUIAccordionDefaults.AutoHeight;
            this.Change = jQueryUIAccordionDefaults.Change;
            this.ClearStyle = jQueryUIAccordionDefaults.ClearSpace;
            this.Collapsible = jQueryUIAccordionDefaults.Collapsible;
            this.FillSpace = jQueryUIAccordionDefaults.FillSpace;
        }
        #endregion
        #region public properties

        /// <summary>
        /// Gets the Items property.
        /// </summary>
        public List<jQueryUIAccordionItem> Items
        {
            get
            {
                if (itm == null)
                    itm = new List<jQueryUIAccordionItem>();

                return itm;
            }
        }

        /// <summary>
        /// Gets or sets the accordion item to be active on page load.
        /// </summary>
        [DefaultValue(jQueryUIAccordionDefaults.Active)]
        [CategoryEx(CategoryExAttribute.ECategory.Behavior)]
        [Browsable(true)]
        [Bindable(true)]
        [Description("Gets/Sets the accordion item to be active on page load.")]
        public int Active
        {
            get
            {
                return (int)GetViewState("Active", jQueryUIAccordionDefaults.Active);
            }
            set
            {
                SetViewState("Active", value, jQueryUIAccordionDefaults.Active);
            }
        }

        /// <summary>
        /// Gets or sets the state of the autoheight property for the accordion.
        /// </summary>
        [CategoryEx(CategoryExAttribute.ECategory.Behavior)]
        [DefaultValue(jQueryUIAccordionDefaults.AutoHeight)]
        [Bindable(true)]
        [Description("Gets/Sets the auto height property for the accordion.")]
        [Browsable(true)]
        public bool AutoHeight
        {
            get
            {
                return (bool)GetViewState("AutoHeight", jQueryUIAccordionDefaults.AutoHeight);
            }
            set
            {
                SetViewState("AutoHeight", value, jQueryUIAccordionDefaults.AutoHeight);
            }
        }
        /// <summary>
        /// Clears height and overflow styles after finishing animations.
        /// </summary>
        [DefaultValue(jQueryUIAccordionDefaults.ClearSpace)]
        [CategoryEx(CategoryExAttribute.ECategory.Behavior)]
        [Browsable(true)]
        [Bindable(true)]
        [Description("Clears height and overflow styles after finishing animations.")]
        public bool ClearStyle
        {
            get
            {
                return (bool)GetViewState("ClearStyle", jQueryUIAccordionDefaults.ClearSpace);
            }
            set
            {
                SetViewState("ClearStyle", value, jQueryUIAccordionDefaults.ClearSpace);
            }
        }

        /// <summary>
        /// Gets or sets a value whether all the sections can be closed at once.
        /// </summary>
        [Browsable(true)]
        [DefaultValue(jQueryUIAccordionDefaults.Collapsible)]
        [Bindable(true)]
        [Description("Whether all the sections can be closed at once.")]
        [CategoryEx(CategoryExAttribute.ECategory.Behavior)]
        public bool Collapsible
        {
            get
            {
                return (bool)GetViewState("Collapsible", jQueryUIAccordionDefaults.Collapsible);
            }
            set
            {
                SetViewState("Collapsible", value, jQueryUIAccordionDefaults.Collapsible);
            }
        }

        /// <summary>
        /// Gets or sets the Event on which accordion should trigger.
        /// </summary>
        [DefaultValue(jQueryUIAccordionDefaults.AcEvent)]
        [Description("The event on which to trigger the accordion.")]
        [CategoryEx(CategoryExAttribute.ECategory.Behavior)]
        [Browsable(true)]
        [Bindable(true)]
        public AccordionEvents Event
        {
            get
            {
                return (AccordionEvents)GetViewState("Event", jQueryUIAccordionDefaults.AcEvent);
            }
            set
            {
                SetViewState("Event", value, jQueryUIAccordionDefaults.AcEvent);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the accordion fills the height of the parent element.
        /// </summary>
        [Description("If set, the accordion completely fills the height of the parent element. Overrides autoheight.")]
        [CategoryEx(CategoryExAttribute.ECategory.Behavior)]
        [DefaultValue(jQueryUIAccordionDefaults.FillSpace)]
        [Browsable(true)]
        [Bindable(true)]
        public bool FillSpace
        {
            get
            {
                return (bool)GetViewState("FillSpace", jQueryUIAccordionDefaults.FillSpace);
            }
            set
            {
                SetViewState("FillSpace", value, jQueryUIAccordionDefaults.FillSpace);
            }
        }

        /// <summary>
        /// Name of a client-side function, passed to the script as the accordion's change event;
        /// empty means no handler is attached.
        /// </summary>
        [Browsable(true)]
        [Description("This event is triggered every time the accordion changes.")]
        [CategoryEx(CategoryExAttribute.ECategory.ClientEvents)]
        [DefaultValue(jQueryUIAccordionDefaults.Change)]
        [Bindable(true)]
        public string Change
        {
            get
            {
                return (string)GetViewState("Change", jQueryUIAccordionDefaults.Change);
            }
            set
            {
                SetViewState("Change", value, jQueryUIAccordionDefaults.Change);
            }
        }      
       
        /// <summary>
        /// Retrieves value of HtmlTextWriteTag key.
        /// </summary>
        protected override HtmlTextWriterTag TagKey
        {
            get
            {
                return System.Web.UI.HtmlTextWriterTag.Div;
            }
        }

        #endregion

        #region protected methods

        /// <summary>
        /// This methods will get called on Prerender of the Accordion
        /// </summary>
        /// <param name="e">event argument for the PreRender event. </param>
        protected override void OnPreRender(EventArgs e)
        {
            WebResourceManager wr = new WebResourceManager(this.Page);
            wr.RegisterJQueryScriptSet();
            wr.RegisterJQueryUIScriptSet();
            base.OnPreRender(e);
        }

        /// <summary>
        /// Gets the specified ViewState value.
        /// </summary>
        /// <param name="name">The name of the view state value.</param>
        /// <param name="defValue">The default view state value.</param>
        /// <returns>The value if view state has it or default view state value.</returns>
        protected object GetViewState(string name, object defValue)
        {
            // A null entry means the value was never set or equals the default, so the default is
            // returned.
            object valueObj = this.ViewState[name];

            if (valueObj == null)
                return defValue;
            else
                return valueObj;
        }

        /// <summary>
        /// Sets the specifed ViewState name and its value.
        /// </summary>
        /// <param name="name">The name of the view state value.</param>
        /// <param name="oValue">The current value of the view state value.</param>
        /// <param name="defValue">The Default value if it is available it will not be saved to viewstate.</param>
        protected void SetViewState(string name, object oValue, object defValue)
        {
            // A null value is ignored and leaves the previous entry in place.
            if (oValue != null)
            {
                bool blnEquals = oValue.Equals(defValue);
                // Values equal to the default are stored as null, keeping them out of the saved
                // view state; e.g. setting Active to 0 clears its entry.
                this.ViewState[name] = (!blnEquals) ? oValue : null;
            }
        }

        /// <summary>
        /// Save Custom viewstate for the Control and Value Objects.
        /// </summary>
        /// <returns>object instance of current values.</returns>
        protected override object SaveViewState()
        {
            // When view state is enabled the saved state is a two-element array; LoadViewState
            // must read the same layout in the same order.
            if (this.EnableViewState)
                return new object[]
                {	
                    base.SaveViewState(),
                    ViewStateCompressor.SerializeObject<jQueryUIAccordion>(this)                   
                };
            else
                return base.SaveViewState();
        }

        /// <summary>
        /// Load custom Control and Value Objects from ViewState.
        /// </summary>
        /// <param name="savedState">An object instance of values.</param>
        protected override void LoadViewState(object savedState)
        {
            if (this.EnableViewState == true)
            {
                // Any other shape of saved state is skipped without loading anything, including
                // the base state.
                if (savedState != null && savedState is object[])
                {
                    object[] toSavedState = (object[])savedState;
                    base.LoadViewState(toSavedState[0]);
                    // The result of deserialization is not assigned to anything.
                    ViewStateCompressor.DeserializeObject<jQueryUIAccordion>(toSavedState[1].ToString());
                }
            }
            else
            {
                base.LoadViewState(savedState);
            }
        }     

        /// <summary>
        /// Overriden method CreateChildControls from Control class.
        /// </summary>
        protected override void CreateChildControls()
        {
            // At design time no child markup is built; the designer shows a placeholder instead.
            if (!DesignMode)
            {
                Controls.Clear();
                System.Web.UI.HtmlControls.HtmlGenericControl h3;
                System.Web.UI.HtmlControls.HtmlAnchor anchor;
                System.Web.UI.WebControls.Panel panel;
                // Each visible item becomes an h3 header holding an anchor with the item's text,
                // the "header" option sent to the script; the item itself is always added, after
                // its header, so header and content alternate.
                foreach (jQueryUIAccordionItem i in Items)
                {
                    h3 = new System.Web.UI.HtmlControls.HtmlGenericControl();
                    h3.TagName = "h3";
                    anchor = new System.Web.UI.HtmlControls.HtmlAnchor();
                    anchor.InnerHtml = i.Text;
                    anchor.HRef = "#";
                    // The panel is never added to the control tree; adding the item to it and then
                    // to this control leaves the item only under this control.
                    panel = new Panel();
                    if (!i.Visible)
                    {
                        h3.Controls.Remove(anchor);
                        this.Controls.Remove(h3);
                        panel.Controls.Remove(i);
                    }
                    else
                    {
                        h3.Controls.Add(anchor);
                        this.Controls.Add(h3);
                        panel.Controls.Add(i);
                    }
                    this.Controls.Add(i);
                }
                if (this.ViewState["Items"] != null)
                {
                    itm = this.Items;
                }

                // Items never returns null, so this condition is always true; since the same list
                // is passed as value and default, SetViewState stores null.
                if (itm != null || this.Items != null)
                    SetViewState("Items", itm, this.Items);
                
            }
        }
        #endregion
        #region Added Methods
      
        /// <summary>
        /// Base Object Method for serialize.
        /// </summary>
        /// <param name="info">info value to serialize.</param>
        /// <param name="context">context value to serialize.</param>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
        }

        #endregion

        /// <summary>
        /// Overriden method GetScriptDescriptors from ScriptControl class.
        /// </summary>
        /// <returns>List of ScriptDescriptor.</returns>
        protected override IEnumerable<ScriptDescriptor> GetScriptDescriptors()
        {
            yield return this.GetComponentDescriptor();
        }

        /// <summary>
        /// Overriden method GetScriptReferences from ScriptControl class.
        /// </summary>
        /// <returns>List of ScriptReference.</returns>
        protected override IEnumerable<ScriptReference> GetScriptReferences()
        {
            // No script file is referenced from here (none at all: the page's script manager takes no
            // empty reference); OnPreRender registers jQuery and jQuery UI instead.
            yield break; 
        }       
       

    /// <summary>
    /// Getting component descriptors and set the properties.
    /// </summary>
    /// <returns>The ScriptDescriptor of the Accordion</returns>
        private ScriptDescriptor GetComponentDescriptor()
        {

            jQueryComponentDescriptor jQComponentDesc = new
            jQueryComponentDescriptor("accordion", this.ClientID);

            // Must match the h3 tag written in CreateChildControls, or the script finds no section
            // headers.
            jQComponentDesc.AddProperty("header", "h3");
            if (this.CssClass != "")
            {
                jQComponentDesc.AddClass(this.CssClass);
            }
            if (this.Active != 0)
            {
                jQComponentDesc.AddProperty("active", this.Active);
            }
            if (this.Event != AccordionEvents.Click)
            {
                // The enum name is lower-cased to give the browser event name, e.g. a value named
                // MouseOver becomes "mouseover".
                jQComponentDesc.AddProperty("event", this.Event.ToString().ToLower());
            }
            if (this.FillSpace == true)
            {
                jQComponentDesc.AddProperty("fillSpace", this.FillSpace);
            }
            if (this.ClearStyle == true)
            {
                jQComponentDesc.AddProperty("clearStyle", this.ClearStyle);
            }
            // AutoHeight defaults to true, so only false is sent.
            if (this.AutoHeight == false)
            {
                jQComponentDesc.AddProperty("autoHeight", this.AutoHeight);
            }
            if (this.Collapsible == true)
            {
                jQComponentDesc.AddProperty("collapsible", this.Collapsible);
            }
            if (this.Change != "")
            {
                jQComponentDesc.AddEvent("change", this.Change);
            }

            return jQComponentDesc;

        }
    }

    namespace jQueryUIAccordionControl
    {
        /// <summary>
        /// Control Designer for insert the object when we are drag and drop.
        /// </summary>
        internal class jQueryUIAccordionDesigner : System.Web.UI.Design.ControlDesigner
        {
            /// <summary>
            /// Method override for getting design time html
            /// </summary>
            /// <returns>The design time placeholder html</returns>
            public override string GetDesignTimeHtml()
            {
                return this.CreatePlaceHolderDesignTimeHtml();
            }
        }

        /// <summary>
        /// Class for default values of jQueryUIAccordion.
        /// </summary>
        internal class jQueryUIAccordionDefaults
        {
            /// <summary>
            /// The Change default value is empty.
            /// </summary>
            public const string Change = "";

            /// <summary>
            /// The FillSpace default value is false.
            /// </summary>
            public const bool FillSpace = false;

            /// <summary>
            /// The Collapsible default value is false.
            /// </summary>
            public const bool Collapsible = false;

            /// <summary>
            /// The ClearSpace default value is false.
            /// </summary>
            public const bool ClearSpace = false;

            /// <summary>
            /// The AutoHeight default value is true.
            /// </summary>
            public const bool AutoHeight = true;

            /// <summary>
            /// The Active default value is 0.
            /// </summary>
            public const int Active = 0;

            /// <summary>
            /// The Event default value is Click.
            /// </summary>
            public const AccordionEvents AcEvent = AccordionEvents.Click;
        }
    }

}
