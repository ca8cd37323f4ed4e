/*
 * Server control that renders a div holding an unordered list of anchor links, one for each
 * visible tab item, followed by the tab items themselves. It also gives ASP.NET AJAX a descriptor
 * that starts the jQuery UI "tabs" widget on that div. Options live in ViewState through
 * GetViewState and SetViewState, which store nothing for a value equal to its default; the
 * descriptor likewise sends most options only when they differ from those defaults. OnPreRender
 * registers the jQuery and jQuery UI scripts, and Render rebuilds the child controls just before
 * output. SaveViewState adds a serialized copy of the control beside the base state, and
 * LoadViewState expects the same two-element array back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Web.UI;
using System.Web.UI.Design;
using System.Runtime.Serialization;
using System.Security.Permissions;
using Syncfusion.Web.UI.WebControls.Shared.Common;
using System.Web.UI.HtmlControls;
using Syncfusion.Web.UI.WebControls.Shared.Common.Designers;
using System.Web.UI.WebControls;

namespace Syncfusion.Web.UI.WebControls.Shared
{    
    /// <summary> 
    /// Tab control rendered as a jQuery UI tabs widget inside a div HTML element
    /// </summary>
    [Serializable]
    [ToolboxData("<{0}:jQueryUITab id=jQueryUITab runat=\"server\">\n" +
			"<{0}:jQueryUITabItem> </{0}:jQueryUITabItem>\n" +
		"</{0}:jQueryUITab>")]
    [PersistChildren(true)]
	[ParseChildren(true, "Items")]
    [Designer(typeof(jQueryUITabControl.jQueryUITabDesigner))]
    [ToolboxBitmap(typeof(Utilities), "ToolboxIcons.jQueryUITabs.bmp")]
    public class jQueryUITab : ScriptControl, ISerializable, INamingContainer
    {
        /// <summary>
        /// Default for Disabled. Because SetViewState compares by Equals, which for arrays compares
        /// references, any non-null array differs from this null and is stored.
        /// </summary>
        private int[] _disabled;
        # region jQueryUITab Default Constructor
        /// <summary>
        /// Constructor jQueryUITab
        /// </summary>
        public jQueryUITab()
            : base()
        {
            // InitProps sets each option to its default value, so ViewState starts with no stored
            // values for those options.
            _disabled = null;
            InitProps();
        }        
    # endregion

    # region jQueryUITab Serialization Constructor
    /// <summary>
    /// Serialization Constructor
    /// </summary>
    /// <param name="info"></param>
    /// <param name="context"></param>
        public jQueryUITab(SerializationInfo info, StreamingContext context) : base()
        {
        }
    # endregion

        #region Items
        /// <summary>
        /// Parsed child markup fills this list through the Items default property named in
        /// ParseChildren.
        /// </summary>
        [Browsable(false), CategoryEx(CategoryExAttribute.ECategory.Behavior), Bindable(true), Description("Gets/Sets the list of tab items."),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), PersistenceMode(PersistenceMode.InnerDefaultProperty)]
        private List<jQueryUITabItem> itm;
        /// <summary>
        /// Gets/Sets the list of tab items.
        /// </summary>
        public List<jQueryUITabItem> Items
        {
            get
            {
                // The list is created on first access, so Items never returns null.
                if (itm == null)
                {
                    itm = new List<jQueryUITabItem>();
                }
                return itm;
            }
        }
        #endregion

        # region Cache
		/// <summary>
		/// Gets/Sets the bool value to cache remote tabs content
		/// </summary>
        [Browsable(true)]
        [CategoryEx(CategoryExAttribute.ECategory.Behavior)]
        [Bindable(true)]
        [Description("Gets/Sets the bool value to cache remote tabs content")]
        [DefaultValue(false)]
		public bool Cache 
        {
			get 
            {
                // A missing ViewState entry reads as false.
                return (bool)GetViewState("Cache", false);
			}
			set 
            {
                SetViewState("Cache", value, false);
            }
        }
		# endregion

        #region Collapsible
        /// <summary>
        /// Gets/Sets the bool value to allow an already selected tab to get unselected.
        /// </summary>
		[Bindable(true)]
		[Description("Gets/Sets the bool value to allow an already selected tab to get unselected.")]
        [Browsable(true)]
        [CategoryEx(CategoryExAttribute.ECategory.Behavior)]
		[DefaultValue(false)]
		public  bool Collapsible {
			get {
                return (bool)GetViewState("Collapsible", false);
			}
			set {
                SetViewState("Collapsible", value, false);
			}
		}
		#endregion

        #region Disabled
        [Bindable(true)]
        [Browsable(false)]
        [Description("Gets/Sets the array of indexes of tabs to be disabled.")]
        [CategoryEx(CategoryExAttribute.ECategory.Behavior)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DefaultValue(null)]
		public int[] Disabled {
			get {
                // With nothing stored, this returns _disabled, which is null unless changed.
                return (int[])GetViewState("Disabled", _disabled);
			}
			set {                
                SetViewState("Disabled", value, _disabled);
			}
		}
		#endregion

        #region Selected
        /// <summary>
        /// Gets/Sets the index of the tab to get selected during loading.
        /// </summary>
        [Browsable(true)]
        [CategoryEx(CategoryExAttribute.ECategory.Behavior)]
        [Description("Gets/Sets the index of the tab to get selected during loading.")]
        [Bindable(true)]
		[DefaultValue(0)]               
        public int Selected
        {
            get
            {
                // The index is zero-based, and 0 is the default, which the descriptor leaves out.
                return (int)GetViewState("Selected", 0);
            }
            set
            {
                SetViewState("Selected", value, 0);
            }
        }
        #endregion

        #region GetViewState SetViewState
        /// <summary>
        /// A null entry stands for "use the default", which is how SetViewState records default
        /// values.
        /// </summary>
        protected object GetViewState(string name, object defValue)
        {
            object val = ViewState[name];

            if (val == null)
            {
                return defValue;
            }
            else
            {
                return val;
            }
        }

        /// <summary>
        /// Example: setting Selected to 0 stores null because it equals the default, while Selected
        /// = 2 stores the boxed 2. A null value is ignored and leaves any stored entry unchanged.
        /// </summary>
        protected void SetViewState(string name, Object oValue, Object defValue)
        {
            if (oValue != null)
            {
                bool bEqual = oValue.Equals(defValue);
                // Boxed values compare with Equals, so boxed ints, enums and strings match their
                // default by value.
                ViewState[name] = !bEqual ? oValue : null;
            }
        }
        #endregion
        #region Event
        /// <summary>
        /// Gets/Sets the event at which tab will be selected.
        /// </summary>
        [Browsable(true)]
        [CategoryEx(CategoryExAttribute.ECategory.Behavior)]
        [Bindable(true),Description("Gets/Sets the event at which tab will be selected.")]
        [DefaultValue(jQueryUITabControl.TabEvents.Click)]
		public jQueryUITabControl.TabEvents Event {
			get {                
                // The enum name is lower-cased before it is sent to the client.
                return (jQueryUITabControl.TabEvents)GetViewState("Event", jQueryUITabControl.TabEvents.Click);
			}
			set {
                SetViewState("Event", value, jQueryUITabControl.TabEvents.Click);
			}
		}
		#endregion

        #region Spinner
        /// <summary>
        /// Gets/Sets the event at which tab will be selected.
        /// </summary>
        [Browsable(true)]
        [CategoryEx(CategoryExAttribute.ECategory.Behavior)]
        [Bindable(true), Description("Gets/Sets the event at which tab will be selected.")]
		[DefaultValue("<em>Loading&#8230;</em>")]
		public  string Spinner {
			get {
                // The descriptor sends this markup only when it differs from this default string.
                return (string)GetViewState("Spinner", "<em>Loading&#8230;</em>");
			}
			set {
                SetViewState("Spinner", value, "<em>Loading&#8230;</em>");
			}
		}
		#endregion

        #region onSelect
        /// <summary>
        /// Gets/Sets the event at which tab will be selected.
        /// </summary>
        [Browsable(true)]
        [CategoryEx(CategoryExAttribute.ECategory.ClientEvents)]
        [Bindable(true), Description("Gets/Sets the event at which tab will be selected.")]
		[DefaultValue("")]
		public string OnSelect {
			get {
                return (string)GetViewState("OnSelect", "");
			}
			set {
                SetViewState("OnSelect", value, "");
			}
		}
        #endregion
        #region OnLoad

        /// <summary>
        /// Gets/Sets callback function to trigger on tab load.
        /// </summary>
        [CategoryEx(CategoryExAttribute.ECategory.ClientEvents)]
        [Bindable(true), Description("Gets/Sets callback function to trigger on tab load.")]
        [DefaultValue("")]
        [Browsable(true)]
		public  string OnLoad {
			get {
                return (string)GetViewState("OnLoad", "");
			}
			set {
                SetViewState("OnLoad", value, "");
			}
		}
		#endregion

        #region OnShow
        /// <summary>
        /// Gets/Sets callback function to trigger on tab show.
        /// </summary>
        [Browsable(true)]
        [CategoryEx(CategoryExAttribute.ECategory.ClientEvents)]
        [Bindable(true), Description("Gets/Sets callback function to trigger on tab show.")]
        [DefaultValue("")]
		public string OnShow {
			get {
				return (string)GetViewState("OnShow", "");
			}
			set {
				SetViewState("OnShow", value, "");
			}
		}
        #endregion
        #region OnAdd
        /// <summary>
        /// Gets/Sets callback function to trigger on tab add.
        /// </summary>
        [Browsable(true)]
        [CategoryEx(CategoryExAttribute.ECategory.ClientEvents)]
        [Bindable(true), Description("Gets/Sets callback function to trigger on tab add.")]
        [DefaultValue("")]
		public string OnAdd {
			get {
				return (string)GetViewState("OnAdd", "");
			}
			set {
				SetViewState("OnAdd", value, "");
			}
		}
		#endregion
        #region OnRemove
        /// <summary>
        /// Gets/Sets callback function to trigger on tab remove.
        /// </summary>
        [Browsable(true)]
        [CategoryEx(CategoryExAttribute.ECategory.ClientEvents)]
        [Bindable(true), Description("Gets/Sets callback function to trigger on tab remove.")]
        [DefaultValue("")]
		public string OnRemove {
			get {
				return (string)GetViewState("OnRemove", "");
			}
			set {
				SetViewState("OnRemove", value, "");
			}
		}
		#endregion 
        #region OnEnable
        /// <summary>
        /// Gets/Sets callback function to trigger on tab enable.
        /// </summary>
        [Browsable(true)]
        [CategoryEx(CategoryExAttribute.ECategory.ClientEvents)]
        [DefaultValue("")]
        [Bindable(true), Description("Gets/Sets callback function to trigger on tab enable.")]
		public string OnEnable {
			get {
				return (string)GetViewState("OnEnable", "");
			}
			set {
				SetViewState("OnEnable", value, "");
			}
		}
		#endregion
        #region OnDisable
        /// <summary>
        /// Gets/Sets callback function to trigger on disable.
        /// </summary>
        [Browsable(true)]
        [CategoryEx(CategoryExAttribute.ECategory.ClientEvents)]
        [DefaultValue("")]
        [Bindable(true), Description("Gets/Sets callback function to trigger on disable.")]
        public string OnDisable
        {
            get
            {
                return (string)GetViewState("OnDisable", "");
            }
            set
            {
                SetViewState("OnDisable", value, "");
            }
        }
		#endregion
        #region InitProps
        /// <summary>
        /// Resets every option except Disabled and Items. Each assignment equals its default, so
        /// each one stores null in ViewState.
        /// </summary>
        public void InitProps()
        {
            Cache = false;
            Collapsible = false;
            Event = jQueryUITabControl.TabEvents.Click;
            Selected = 0;
            Spinner = "<em>Loading&#8230;</em>";
            OnAdd = "";
            OnDisable = "";
            OnEnable = "";
            OnLoad = "";
            OnRemove = "";
            OnSelect = "";
            OnShow = "";
        }
        #endregion

        // Identify wrapping tag that will be rendered in client side for the ScriptControl.
        protected override HtmlTextWriterTag TagKey
        {
            get
            {
                // The widget is attached to this div through the ClientID passed to the
                // descriptor.
                return HtmlTextWriterTag.Div;
            }
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
        }

        protected override void OnPreRender(EventArgs e)
        {
            // The scripts are registered before base.OnPreRender, which registers this script
            // control with the page's ScriptManager.
            WebResourceManager wm = new WebResourceManager(this.Page);
            wm.RegisterJQueryScriptSet();
            wm.RegisterJQueryUIScriptSet();
            base.OnPreRender(e);
        }
        
        protected override void Render(HtmlTextWriter writer)
        {
            // Rebuilding just before rendering makes the output reflect Items as they stand at
            // render time.
            CreateChildControls();
            base.Render(writer);
        }

        protected override object SaveViewState()
        {
            // Element 0 holds the base state and element 1 holds a serialized copy of this
            // control. LoadViewState reads them back in the same order.
            if (this.EnableViewState)
            {
                return new object[2]{
                    base.SaveViewState(),
                    ViewStateCompressor.SerializeObject(this)
                };
            }
            else
            {
                return base.SaveViewState();
            }
        }

        protected override void LoadViewState(object savedState)
        {
            if (this.EnableViewState)
            {
                // When view state is enabled but the saved state is not an array (for example
                // null), nothing is loaded, not even base state.
                if (savedState != null && savedState is object[])
                {
                    var objects = (object[])savedState;
                    base.LoadViewState(objects[0]);
                    // The second element is passed as a string.
                    ViewStateCompressor.DeserializeObject<jQueryUITab>(objects[1].ToString());
                }
            }
            else
            {
                base.LoadViewState(savedState);
            }
        }

        protected override void CreateChildControls()
        {
            // Clearing first keeps repeated calls from adding the header list and items twice.
            this.Controls.Clear();
            // Its tag is set only when the first item is seen, and it is added to Controls only
            // after the last item, so with no items no list is rendered.
            System.Web.UI.HtmlControls.HtmlGenericControl ulClient = new System.Web.UI.HtmlControls.HtmlGenericControl();
            foreach (jQueryUITabItem tab in Items)
            {
                if (Items.IndexOf(tab) == 0)
                {
                    ulClient.TagName = "ul";
                }
                HtmlGenericControl li = new HtmlGenericControl();
                li.TagName = "li";
                HtmlAnchor anchor = new HtmlAnchor();
                anchor.InnerHtml = tab.Text;
                // A missing ID is filled from the item's 1-based position; for example, the third
                // item becomes "Item3".
                if (tab.ID == null)
                {
                    tab.ID = "Item" + (Items.IndexOf(tab) + 1).ToString();
                }
                // Example: with ClientID "tabs1" and ID "Item3", the link is "#tabs1_Item3", the
                // id the widget uses to find the panel.
                anchor.HRef = "#" + this.ClientID + "_" + tab.ID.ToString();
                // A hidden item gets no list entry and loses all its child controls, removed from
                // last to first so the indexes stay valid.
                if (tab.Visible == false)
                {
                    li.Controls.Remove(anchor);
                    for (int i = tab.Controls.Count - 1; i >= 0; i-- )
                    {
                        tab.Controls.RemoveAt(i);
                    }
                    ulClient.Controls.Remove(li);
                }
                else
                {
                    li.Controls.Add(anchor);
                    ulClient.Controls.Add(li);
                }
                // This runs once, at the last item, so the complete header list goes in before any
                // item content.
                if (Items.IndexOf(tab) == (Items.Count - 1))
                {
                    this.Controls.Add(ulClient);
                }
            }
            if (this.ViewState["Items"] != null)
            {
                itm = Items;
            }
            if (itm != null || Items != null)
            {
                SetViewState("Items", itm, Items);
            }
            
            // Every item, hidden or not, is appended after the header list in Items order.
            foreach (jQueryUITabItem tab in Items)
            {
                Panel panel = new Panel();
                
                // Add controls to created panel
                panel.Controls.Add(tab);

                // Add the panel to current control
                this.Controls.Add(tab);
            }
            
        }
            
        #region ISerializable Members

        /// <summary>
        /// Adds no entries to the serialization info.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
        }
        #endregion

        #region Client Script Generation (IScriptControl Members)  

            /// <summary>
            /// Core method to get the list of script descriptor for each runtime supporting Ajax call.
            /// </summary>
        protected override IEnumerable<ScriptDescriptor> GetScriptDescriptors()
        {
            // One "tabs" component descriptor targets the element with this control's client id.
            var desc = new jQuery.jQueryComponentDescriptor("tabs", this.ClientID);
            desc.AddClass(this.CssClass);
            // "cache" is always sent. The options below it are sent only when they differ from
            // their defaults.
            desc.AddProperty("cache",this.Cache);            
            if (this.Collapsible ==  true)
            {
                desc.AddProperty("collapsible",this.Collapsible);
            }
            if (this.Event != jQueryUITabControl.TabEvents.Click)
            {
                // For example, the Click member would become "click", but Click is the default and
                // is never sent.
                desc.AddProperty("event", this.Event.ToString().ToLower());
            }
            if (this.Selected != 0)
            {
                desc.AddProperty("selected",this.Selected);
            }
            if (this.Spinner != "<em>Loading&#8230;</em>")
            {
                desc.AddProperty("spinner", this.Spinner);
            }
            if (this.Disabled != null)
            {
                // The array goes to the client as given, with each value a tab index.
                desc.AddProperty("disabled", this.Disabled);
            }
            // Each callback string is attached to the matching client event only when it is not
            // empty.
            if (this.OnAdd != "")
            {
                desc.AddEvent("add", this.OnAdd);
            }
            if (this.OnRemove != "")
            {
                desc.AddEvent("remove", this.OnRemove);
            }
            if (this.OnEnable != "")
            {
                desc.AddEvent("enable", this.OnEnable);
            }
            if (this.OnDisable != "")
            {
                desc.AddEvent("disable", this.OnDisable);
            }
            if (this.OnLoad != "")
            {
                desc.AddEvent("load", this.OnLoad);
            }
            if (this.OnSelect != "")
            {
                desc.AddEvent("select", this.OnSelect);
            }
            if (this.OnShow != "")
            {
                desc.AddEvent("show", this.OnShow);
            }
            // This is the control's only descriptor.
            yield return desc;
        }

        /// <summary>
        /// Used to get necessary references outside your control.
        /// </summary>
        protected override IEnumerable<ScriptReference> GetScriptReferences()
        {
            // No script file is referenced from here (none at all: the page's script manager takes no
            // empty reference); OnPreRender registers jQuery and jQuery UI instead.
            yield break;
        }

        #endregion           
    }   
}
